using System;
using Foundation;
using ObjCRuntime;

namespace EllaTia
{
	// @protocol TCWindowsDelegate <NSObject>
	[Protocol, Model]
	[BaseType(typeof(NSObject))]
	interface TCWindowsDelegate
	{
	}
}
