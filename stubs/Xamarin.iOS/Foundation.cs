// Stand-in for the Foundation part of the Xamarin.iOS platform assembly: the types and binding
// attributes that the binding and the library use, members they use only. There is no Objective-C
// runtime behind NSObject: handles stay plain values, and InvokeOnMainThread runs the action at
// once on the calling thread, as the real one waits for it.
using System;
using ObjCRuntime;

namespace Foundation
{
	public sealed class NSObjectFlag
	{
		public static readonly NSObjectFlag Empty;
	}

	public class NSObject : INativeObject, IDisposable
	{
		public NSObject ()
		{
		}

		protected NSObject (NSObjectFlag x)
		{
		}

		protected internal NSObject (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; private set; }

		public IntPtr SuperHandle => Handle;

		protected bool IsDirectBinding { get; set; }

		public virtual IntPtr ClassHandle => IntPtr.Zero;

		protected void InitializeHandle (IntPtr handle, string initSelector)
		{
			Handle = handle;
		}

		public void InvokeOnMainThread (Action action)
		{
			action ();
		}

		public void Dispose ()
		{
		}
	}

	public class NSString : NSObject
	{
		readonly string value;

		public NSString (string str)
		{
			value = str;
		}

		public static implicit operator string (NSString str) => str?.value;

		public static string FromHandle (IntPtr handle) => null;

		public static IntPtr CreateNative (string str) => IntPtr.Zero;

		public static void ReleaseNative (IntPtr handle)
		{
		}
	}

	public class NSArray : NSObject
	{
		public static NSArray FromNSObjects<T> (params T [] items) where T : class, INativeObject => new NSArray ();
	}

	public class NSMutableArray<TValue> : NSArray where TValue : class, INativeObject
	{
	}

	public class NSDictionary : NSObject
	{
	}

	public class NSBundle : NSObject
	{
	}

	public class NSDate : NSObject
	{
	}

	public class NSUrl : NSObject
	{
	}

	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute (string selector)
		{
		}

		public ExportAttribute (string selector, ArgumentSemantic semantic)
		{
		}
	}

	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name, bool isWrapper)
		{
		}
	}

	public sealed class ProtocolAttribute : Attribute
	{
		public string Name { get; set; }
		public Type WrapperType { get; set; }
	}

	public sealed class ModelAttribute : Attribute
	{
	}

	public sealed class FieldAttribute : Attribute
	{
		public FieldAttribute (string symbolName, string libraryName)
		{
		}
	}

	public sealed class PreserveAttribute : Attribute
	{
		public bool Conditional { get; set; }
	}

	public class You_Should_Not_Call_base_In_This_Method : Exception
	{
	}
}
