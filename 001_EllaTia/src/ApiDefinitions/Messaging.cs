/*
 * Declares typed entry points into the Objective-C runtime's message-dispatch functions, so
 * binding code can call native methods by selector. Each pair binds one C signature twice. The
 * first binding goes to objc_msgSend, which looks up the method on the receiver's own class. The
 * second goes to objc_msgSendSuper, which takes a pointer to an objc_super record and starts
 * lookup at the superclass. The dispatch functions have no fixed prototype, so the caller must use
 * the exact argument and return types of the target method, and each combination needs its own
 * extern declaration on the same entry point. Callers pass a native receiver handle, a selector
 * handle, then the method's arguments in native order.
 */
namespace ApiDefinitions
{
	using System;
	using System.Runtime.InteropServices;
	using CoreGraphics;
	using Foundation;
	using ObjCRuntime;
	using UIKit;

	/// <summary>
	/// Holds only extern declarations and checks nothing. A declaration whose types do not match
	/// the selector's real method gives a wrong native call instead of a managed exception.
	/// </summary>
	internal class Messaging
	{
		/// <summary>
		/// Absolute path of the system Objective-C runtime library; every DllImport below resolves
		/// its entry point from this one library.
		/// </summary>
		const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// Reference to the assembly that defines this class, computed once when the type is first
		/// initialised.
		/// </summary>
		internal static System.Reflection.Assembly this_assembly = typeof(Messaging).Assembly;

		/// <summary>
		/// Names follow return type, dispatch function, then parameter types in order. So
		/// IntPtr_objc_msgSend takes nothing beyond receiver and selector and returns a
		/// pointer-sized value such as an object handle.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend(IntPtr receiever, IntPtr selector);
		/// <summary>
		/// The first argument here is not the object itself but the address of an objc_super
		/// record, which holds the object and the class whose superclass is searched; NSObject's
		/// SuperHandle supplies such an address.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper(IntPtr receiever, IntPtr selector);
		/// <summary>
		/// One pointer-sized argument after the selector, for example an object handle; IntPtr.Zero
		/// reaches the native side as nil.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_IntPtr(IntPtr receiever, IntPtr selector, IntPtr arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_IntPtr(IntPtr receiever, IntPtr selector, IntPtr arg1);
		/// <summary>
		/// Same argument shape with no result; TCConfControlsDelegate_Extensions uses it to forward
		/// an NSArray handle.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1);
		/// <summary>
		/// Getter shape: no argument beyond the selector, with the native result surfaced as a
		/// managed bool.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern bool bool_objc_msgSend(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper(IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Setter shape taking a single flag and returning nothing.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_bool(IntPtr receiver, IntPtr selector, bool arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_bool(IntPtr receiver, IntPtr selector, bool arg1);
		/// <summary>
		/// Three pointer arguments fill the argument slots in declaration order, so the native
		/// method's parameters must appear in exactly this order and count.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, IntPtr arg3);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, IntPtr arg3);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_bool(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, IntPtr arg3, bool arg4);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_bool(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, IntPtr arg3, bool arg4);
		/// <summary>
		/// Mixed pointer and flag arguments: the position of the bool matters, because each value
		/// lands in the slot its declared type and position give it.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr_bool_IntPtr_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, bool arg2, IntPtr arg3, IntPtr arg4);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr_bool_IntPtr_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, bool arg2, IntPtr arg3, IntPtr arg4);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper(IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Two pointers then two flags, with a bool result; the native method must take its
		/// parameters in this same sequence.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr_bool_bool(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, bool arg3, bool arg4);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr_bool_bool(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, bool arg3, bool arg4);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern bool bool_objc_msgSend_bool(IntPtr receiver, IntPtr selector, bool arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_bool(IntPtr receiver, IntPtr selector, bool arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_bool_IntPtr(IntPtr receiver, IntPtr selector, bool arg1, IntPtr arg2);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_bool_IntPtr(IntPtr receiver, IntPtr selector, bool arg1, IntPtr arg2);
		/// <summary>
		/// Ten arguments after the selector; every parameter must be listed with its exact type,
		/// because the dispatcher forwards the registers and stack as the caller laid them out.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr_IntPtr_bool_IntPtr_bool_bool_bool_IntPtr_IntPtr_bool(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, bool arg3, IntPtr arg4, bool arg5, bool arg6, bool arg7, IntPtr arg8, IntPtr arg9, bool arg10);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr_IntPtr_bool_IntPtr_bool_bool_bool_IntPtr_IntPtr_bool(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, bool arg3, IntPtr arg4, bool arg5, bool arg6, bool arg7, IntPtr arg8, IntPtr arg9, bool arg10);
		/// <summary>
		/// Separate int and long variants exist because the dispatcher converts nothing. A 32-bit
		/// parameter and a 64-bit one need different declarations, and using the wrong one passes a
		/// value of the wrong width.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_int(IntPtr receiver, IntPtr selector, int arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_int(IntPtr receiver, IntPtr selector, int arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_Int64(IntPtr receiver, IntPtr selector, long arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_Int64(IntPtr receiver, IntPtr selector, long arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern int int_objc_msgSend_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern int int_objc_msgSendSuper_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern int int_objc_msgSend(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern int int_objc_msgSendSuper(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern bool bool_objc_msgSend_IntPtr_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_IntPtr_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2);
		/// <summary>
		/// Getter returning a 32-bit unsigned value; it fits only methods whose native result is
		/// exactly that width.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern uint UInt32_objc_msgSend(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern uint UInt32_objc_msgSendSuper(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_UInt32(IntPtr receiver, IntPtr selector, uint arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_UInt32(IntPtr receiver, IntPtr selector, uint arg1);
		/// <summary>
		/// Nine arguments, with the only flag in eighth place; all pointer slots must be supplied,
		/// passing IntPtr.Zero for nil.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_bool_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4, IntPtr arg5, IntPtr arg6, IntPtr arg7, bool arg8, IntPtr arg9);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_IntPtr_bool_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4, IntPtr arg5, IntPtr arg6, IntPtr arg7, bool arg8, IntPtr arg9);
		/// <summary>
		/// Returns the struct by value, which matches targets whose ABI hands back a CGRect in
		/// registers, such as arm64.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern CGRect CGRect_objc_msgSend(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern CGRect CGRect_objc_msgSendSuper(IntPtr receiver, IntPtr selector);
		/// <summary>
		/// The first parameter is the hidden result pointer the ABI uses when a struct is too large
		/// for registers, and the callee writes the rectangle into it. arm64 has no
		/// objc_msgSend_stret entry point, so this form serves only hidden-pointer targets.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend_stret")]
		public static extern void CGRect_objc_msgSend_stret(out CGRect retval, IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper_stret")]
		public static extern void CGRect_objc_msgSendSuper_stret(out CGRect retval, IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Passes the rectangle by value; the CGRect type supplies the CoreGraphics field layout
		/// the native side expects.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_CGRect(IntPtr receiver, IntPtr selector, CGRect arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_CGRect(IntPtr receiver, IntPtr selector, CGRect arg1);
		/// <summary>
		/// CGSize counterparts of the rectangle declarations above, with the same choice between
		/// register return and the _stret form.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern CGSize CGSize_objc_msgSend(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern CGSize CGSize_objc_msgSendSuper(IntPtr receiver, IntPtr selector);
		/// <summary>
		/// As with CGRect, the result buffer comes first and the receiver and selector follow it.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend_stret")]
		public static extern void CGSize_objc_msgSend_stret(out CGSize retval, IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper_stret")]
		public static extern void CGSize_objc_msgSendSuper_stret(out CGSize retval, IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_CGSize(IntPtr receiver, IntPtr selector, CGSize arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_CGSize(IntPtr receiver, IntPtr selector, CGSize arg1);
		/// <summary>
		/// nuint has the native pointer width, so it matches NSUInteger on both 32-bit and 64-bit
		/// targets, where UInt32 would match only the former.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern System.nuint nuint_objc_msgSend(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern System.nuint nuint_objc_msgSendSuper(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern void void_objc_msgSend_nuint(IntPtr receiver, IntPtr selector, System.nuint arg1);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_nuint(IntPtr receiver, IntPtr selector, System.nuint arg1);
		/// <summary>
		/// 64-bit signed result on every target width, unlike nuint, whose size follows the pointer
		/// size.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern long Int64_objc_msgSend(IntPtr receiver, IntPtr selector);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern long Int64_objc_msgSendSuper(IntPtr receiver, IntPtr selector);
		/// <summary>
		/// Two pointer arguments returning a pointer-sized value, for example a handle produced
		/// from two objects.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_IntPtr_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_IntPtr_IntPtr(IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2);
		/// <summary>
		/// A pointer followed by a CGSize passed by value; the struct is copied into the call, so
		/// the callee cannot change the caller's value.
		/// </summary>
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_IntPtr_CGSize(IntPtr receiver, IntPtr selector, IntPtr arg1, CGSize arg2);
		[DllImport(LIBOBJC_DYLIB, EntryPoint = "objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_IntPtr_CGSize(IntPtr receiver, IntPtr selector, IntPtr arg1, CGSize arg2);
	}
}
