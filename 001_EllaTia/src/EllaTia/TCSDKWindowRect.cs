/*
 * Wraps a native Objective-C object of the class looked up by the name "TCSDKWindowRect" and
 * exposes its rect, resolution and userId properties by sending their getter and setter selectors.
 * Each constructor first sets IsDirectBinding: true when the object's runtime type is defined in
 * the binding's own assembly, false for a managed subclass defined elsewhere. When it is false,
 * messages go through objc_msgSendSuper to SuperHandle. That reaches the native implementation
 * rather than any override the subclass exports under the same selector.
 */
using System;
using System.ComponentModel;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace EllaTia {
	// @interface TCSDKWindowRect : NSObject
	[Register ("TCSDKWindowRect", true)]
	public unsafe class TCSDKWindowRect : NSObject {
		/// <summary>
		/// The native class is resolved once per type. ClassHandle returns it so the runtime knows
		/// which native class this managed type stands for.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("TCSDKWindowRect");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Default constructor: base(NSObjectFlag.Empty) skips the normal initialisation, and
		/// InitializeHandle then adopts the object that the native init returns.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export ("init")]
		public TCSDKWindowRect () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For a managed subclass, init goes to the native superclass implementation, so an
				// exported managed override of init is not re-entered from here.
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Used by subclasses that run their own init; it sends no message to the native object.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected TCSDKWindowRect (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, such as one handed back by native code; no
		/// init is sent.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal TCSDKWindowRect (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		// @property (nonatomic) CGRect rect;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("rect", ArgumentSemantic.Assign)]
		public virtual CGRect Rect {
			// A CGRect is 32 bytes on 64-bit and 16 bytes on 32-bit. It comes back in registers
			// only on a 64-bit device; a 32-bit device and the simulator need the _stret variant,
			// which writes into ret. Example: on an arm64 device with IntPtr.Size 8, the plain
			// send is used.
			get {
				CGRect ret;
				if (IsDirectBinding) {
					if (Runtime.Arch == Arch.DEVICE) {
						if (global::System.IntPtr.Size == 8)
							ret = global::ApiDefinitions.Messaging.CGRect_objc_msgSend (this.Handle, Selector.GetHandle ("rect"));
						else
							global::ApiDefinitions.Messaging.CGRect_objc_msgSend_stret (out ret, this.Handle, Selector.GetHandle ("rect"));
					} else if (global::System.IntPtr.Size == 8)
						global::ApiDefinitions.Messaging.CGRect_objc_msgSend_stret (out ret, this.Handle, Selector.GetHandle ("rect"));
					else
						global::ApiDefinitions.Messaging.CGRect_objc_msgSend_stret (out ret, this.Handle, Selector.GetHandle ("rect"));
				} else {
					if (Runtime.Arch == Arch.DEVICE) {
						if (global::System.IntPtr.Size == 8)
							ret = global::ApiDefinitions.Messaging.CGRect_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("rect"));
						else
							global::ApiDefinitions.Messaging.CGRect_objc_msgSendSuper_stret (out ret, this.SuperHandle, Selector.GetHandle ("rect"));
					} else if (global::System.IntPtr.Size == 8)
						global::ApiDefinitions.Messaging.CGRect_objc_msgSendSuper_stret (out ret, this.SuperHandle, Selector.GetHandle ("rect"));
					else
						global::ApiDefinitions.Messaging.CGRect_objc_msgSendSuper_stret (out ret, this.SuperHandle, Selector.GetHandle ("rect"));
				}
				return ret;
			}
			// Passing the struct as an argument needs no _stret variant, so one send covers every
			// architecture.
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_CGRect (this.Handle, Selector.GetHandle ("setRect:"), value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_CGRect (this.SuperHandle, Selector.GetHandle ("setRect:"), value);
				}
			}
		}

		// @property (nonatomic) CGSize resolution;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("resolution", ArgumentSemantic.Assign)]
		public virtual CGSize Resolution {
			// A CGSize is 16 bytes on 64-bit and 8 bytes on 32-bit. Only the 32-bit device uses
			// _stret; every other case, the simulator included, returns it in registers.
			get {
				CGSize ret;
				if (IsDirectBinding) {
					if (Runtime.Arch == Arch.DEVICE) {
						if (global::System.IntPtr.Size == 8)
							ret = global::ApiDefinitions.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("resolution"));
						else
							global::ApiDefinitions.Messaging.CGSize_objc_msgSend_stret (out ret, this.Handle, Selector.GetHandle ("resolution"));
					} else if (global::System.IntPtr.Size == 8)
						ret = global::ApiDefinitions.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("resolution"));
					else
						ret = global::ApiDefinitions.Messaging.CGSize_objc_msgSend (this.Handle, Selector.GetHandle ("resolution"));
				} else {
					if (Runtime.Arch == Arch.DEVICE) {
						if (global::System.IntPtr.Size == 8)
							ret = global::ApiDefinitions.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("resolution"));
						else
							global::ApiDefinitions.Messaging.CGSize_objc_msgSendSuper_stret (out ret, this.SuperHandle, Selector.GetHandle ("resolution"));
					} else if (global::System.IntPtr.Size == 8)
						ret = global::ApiDefinitions.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("resolution"));
					else
						ret = global::ApiDefinitions.Messaging.CGSize_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("resolution"));
				}
				return ret;
			}
			set {
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_CGSize (this.Handle, Selector.GetHandle ("setResolution:"), value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_CGSize (this.SuperHandle, Selector.GetHandle ("setResolution:"), value);
				}
			}
		}

		// @property (copy, nonatomic) NSString * userId;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("userId")]
		public virtual string UserId {
			get {
				if (IsDirectBinding) {
					// NSString.FromHandle gives null when the native property returns nil.
					return NSString.FromHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("userId")));
				} else {
					return NSString.FromHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("userId")));
				}
			}
			set {
				var arg0 = NSString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setUserId:"), arg0);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setUserId:"), arg0);
				}
				NSString.ReleaseNative (arg0);
			}
		}
	}
}
