// Stand-in for the ObjCRuntime part of the Xamarin.iOS platform assembly, with the attributes of
// the binding generator: members that the binding uses only. The Objective-C runtime is not
// rebuilt: class, selector and symbol look-ups return plain values.
using System;
using System.Runtime.InteropServices;
using Foundation;

namespace ObjCRuntime
{
	public interface INativeObject
	{
		IntPtr Handle { get; }
	}

	public abstract class BaseWrapper : NSObject
	{
		public BaseWrapper (IntPtr handle, bool owns) : base (handle)
		{
		}
	}

	public static class Selector
	{
		public static IntPtr GetHandle (string name) => IntPtr.Zero;
	}

	public static class Class
	{
		public static IntPtr GetHandle (string name) => IntPtr.Zero;
	}

	public enum Arch
	{
		DEVICE,
		SIMULATOR
	}

	public static class Runtime
	{
		public static Arch Arch;

		public static T GetNSObject<T> (IntPtr ptr) where T : NSObject => null;
	}

	public static class Dlfcn
	{
		public static IntPtr dlopen (string path, int mode) => IntPtr.Zero;

		public static double GetDouble (IntPtr handle, string symbol) => 0;

		public static IntPtr dlsym (IntPtr handle, string symbol) => IntPtr.Zero;
	}

	/// <summary>The memory of an Objective-C block, as the runtime lays it out.</summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct BlockLiteral
	{
		IntPtr isa;
		int flags;
		int reserved;
		IntPtr invoke;
		IntPtr block_descriptor;
		IntPtr local_handle;

		/// <summary>The managed delegate that a block made from managed code carries.</summary>
		public object Target => GCHandle.FromIntPtr (local_handle).Target;

		public T GetDelegateForBlock<T> () where T : Delegate => Marshal.GetDelegateForFunctionPointer<T> (invoke);
	}

	[Flags]
	public enum BindingImplOptions
	{
		GeneratedCode = 1,
		Optimizable = 2
	}

	public sealed class BindingImplAttribute : Attribute
	{
		public BindingImplAttribute (BindingImplOptions options)
		{
		}
	}

	[AttributeUsage (AttributeTargets.ReturnValue | AttributeTargets.Parameter)]
	public sealed class DelegateProxyAttribute : Attribute
	{
		public DelegateProxyAttribute (Type delegateType)
		{
		}
	}

	public enum ArgumentSemantic
	{
		Assign,
		Weak
	}

	// The binding generator's attributes for API definitions.

	public sealed class BaseTypeAttribute : Attribute
	{
		public BaseTypeAttribute (Type type)
		{
		}
	}

	public sealed class WrapAttribute : Attribute
	{
		public WrapAttribute (string methodName)
		{
		}
	}

	public sealed class NullAllowedAttribute : Attribute
	{
	}
}
