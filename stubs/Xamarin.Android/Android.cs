// Stand-in for the Xamarin.Android platform assembly (Mono.Android): the types this library uses,
// members it uses only. There is no Java VM behind them; RunOnUiThread runs the action at once on
// the calling thread.
using System;

namespace Java.Lang
{
	public class Object
	{
	}
}

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
	}
}

namespace Android.App
{
	public class Activity : Android.Content.Context
	{
		public void RunOnUiThread (Action action)
		{
			action ();
		}
	}
}

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View (Android.Content.Context context)
		{
		}
	}
}

// Namespaces that the library imports and uses nothing from.
namespace Android.Telecom
{
	class Unused
	{
	}
}

namespace Android.Media
{
	class Unused
	{
	}
}
