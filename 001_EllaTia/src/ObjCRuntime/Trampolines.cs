/*
 * Converts between the managed TCSDKExtraButtonAction delegate and native blocks, in both
 * directions. Native code calls the static Handler with the block pointer, and Invoke casts the
 * block literal's Target back to the delegate and runs it. In the other direction,
 * NIDTCSDKExtraButtonAction copies an incoming block, hands out its own Invoke as the delegate,
 * and releases the block when it is finalized.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;

namespace ObjCRuntime {
	static partial class Trampolines {
		[DllImport ("/usr/lib/libobjc.dylib")]
		static extern IntPtr _Block_copy (IntPtr ptr);

		[DllImport ("/usr/lib/libobjc.dylib")]
		static extern void _Block_release (IntPtr ptr);

		[UnmanagedFunctionPointerAttribute (CallingConvention.Cdecl)]
		internal delegate void DTCSDKExtraButtonAction (IntPtr block);

		//
		// This class bridges managed TCSDKExtraButtonAction delegates to native blocks.
		//
		static internal class SDTCSDKExtraButtonAction {
			/// <summary>
			/// Held in a static field so the function pointer given to native code is never
			/// collected.
			/// </summary>
			static internal readonly DTCSDKExtraButtonAction Handler = Invoke;

			static unsafe void Invoke (IntPtr block) {
				var descriptor = (BlockLiteral *) block;
				var del = (global::EllaTia.TCSDKExtraButtonAction) (descriptor->Target);
				if (del != null)
					del ();
			}
		} /* class SDTCSDKExtraButtonAction */

		//
		// This class bridges native blocks to managed TCSDKExtraButtonAction delegates.
		//
		internal class NIDTCSDKExtraButtonAction {
			IntPtr blockPtr;
			DTCSDKExtraButtonAction invoker;

			[Preserve (Conditional=true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe NIDTCSDKExtraButtonAction (BlockLiteral *block)
			{
				// The copy keeps the block alive after the native caller returns. It is balanced
				// by the release in the finalizer, which runs only once the delegate returned by
				// Create, and with it this instance, is unreachable.
				blockPtr = _Block_copy ((IntPtr) block);
				invoker = block->GetDelegateForBlock<DTCSDKExtraButtonAction> ();
			}

			[Preserve (Conditional=true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			~NIDTCSDKExtraButtonAction ()
			{
				_Block_release (blockPtr);
			}

			[Preserve (Conditional=true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public unsafe static global::EllaTia.TCSDKExtraButtonAction Create (IntPtr block)
			{
				// A null block becomes a null delegate instead of a wrapper around a zero pointer.
				if (block == IntPtr.Zero)
					return null;
				return new NIDTCSDKExtraButtonAction ((BlockLiteral *) block).Invoke;
			}

			[Preserve (Conditional=true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			unsafe void Invoke ()
			{
				invoker (blockPtr);
			}
		} /* class NIDTCSDKExtraButtonAction */
	}
}
