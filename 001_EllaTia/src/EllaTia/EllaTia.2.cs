using System;
using System.ComponentModel;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace EllaTia {
	// @interface TCSDKExtraButton : NSObject
	[Register ("TCSDKExtraButton", true)]
	public unsafe class TCSDKExtraButton : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("TCSDKExtraButton");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export ("init")]
		public TCSDKExtraButton () : base (NSObjectFlag.Empty)
		{
			// Direct sends are used only when this exact type comes from the binding assembly. A
			// managed subclass from another assembly goes through the superclass send so that its
			// overrides are not re-entered.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				// InitializeHandle takes ownership of the handle returned by init and fails if
				// init returned nil, so the object never wraps a null handle.
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected TCSDKExtraButton (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal TCSDKExtraButton (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		// @property (readonly, nonatomic) BOOL enabled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("enabled")]
		public virtual bool Enabled {
			get {
				if (IsDirectBinding) {
					return global::ApiDefinitions.Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("enabled"));
				} else {
					return global::ApiDefinitions.Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("enabled"));
				}
			}
		}

		// @property (nonatomic) uint32_t key;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("key", ArgumentSemantic.Assign)]
		public virtual TCSDKConfControlsButton Key {
			get {
				if (IsDirectBinding) {
					// The native key is a uint32_t; the cast maps it onto the enum without
					// checking range, so a value with no named member still comes through as a
					// number.
					return (TCSDKConfControlsButton) global::ApiDefinitions.Messaging.UInt32_objc_msgSend (this.Handle, Selector.GetHandle ("key"));
				} else {
					return (TCSDKConfControlsButton) global::ApiDefinitions.Messaging.UInt32_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("key"));
				}
			}
			set {
				if (IsDirectBinding) {
					// Cast back to uint to match the native uint32_t; the enum values must fit in
					// 32 bits unsigned.
					global::ApiDefinitions.Messaging.void_objc_msgSend_UInt32 (this.Handle, Selector.GetHandle ("setKey:"), (uint) value);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_UInt32 (this.SuperHandle, Selector.GetHandle ("setKey:"), (uint) value);
				}
			}
		}

		// @property (readonly, nonatomic, strong) NSString * title;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("title")]
		public virtual string Title {
			get {
				if (IsDirectBinding) {
					return NSString.FromHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("title")));
				} else {
					return NSString.FromHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("title")));
				}
			}
		}

		// @property (readonly, nonatomic, strong) UIImage * image;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("image")]
		public virtual UIImage Image {
			get {
				UIImage ret;
				// GetNSObject returns null when the native property is nil, so callers must expect
				// a missing image.
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIImage> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("image")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIImage> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("image")));
				}
				return ret;
			}
		}

		// @property (readonly, nonatomic, strong) UIImage * imageTouched;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("imageTouched")]
		public virtual UIImage ImageTouched {
			get {
				UIImage ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIImage> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("imageTouched")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIImage> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("imageTouched")));
				}
				return ret;
			}
		}

		// @property (readonly, nonatomic, strong) UIImage * imageDisabled;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("imageDisabled")]
		public virtual UIImage ImageDisabled {
			get {
				UIImage ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIImage> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("imageDisabled")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIImage> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("imageDisabled")));
				}
				return ret;
			}
		}

		// @property (readonly, nonatomic, strong) UIColor * textColor;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("textColor")]
		public virtual UIColor TextColor {
			get {
				UIColor ret;
				// Returns null when no colour is set natively.
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("textColor")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("textColor")));
				}
				return ret;
			}
		}

		// @property (readonly, nonatomic, strong) UIColor * textHiColor;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("textHiColor")]
		public virtual UIColor TextHiColor {
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("textHiColor")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("textHiColor")));
				}
				return ret;
			}
		}

		// @property (readonly, nonatomic, strong) UIColor * textDisColor;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("textDisColor")]
		public virtual UIColor TextDisColor {
			get {
				UIColor ret;
				if (IsDirectBinding) {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("textDisColor")));
				} else {
					ret = global::ObjCRuntime.Runtime.GetNSObject<UIColor> (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("textDisColor")));
				}
				return ret;
			}
		}

		// @property (readonly, nonatomic, strong) TCSDKExtraButtonAction action;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("action")]
		public virtual TCSDKExtraButtonAction Action {
			// The DelegateProxy attribute ties the returned block to the trampoline type used to
			// bridge it to a managed delegate.
			[return: DelegateProxy (typeof (ObjCRuntime.Trampolines.SDTCSDKExtraButtonAction))]
			get {
				IntPtr ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("action"));
				} else {
					ret = global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("action"));
				}
				// Wraps the native block in a managed delegate that invokes it. The action is
				// read-only, so there is no path here for setting a managed handler.
				return ObjCRuntime.Trampolines.NIDTCSDKExtraButtonAction.Create (ret);
			}
		}
	}

	// @interface TCSDKWindowRect : NSObject
	[Register ("TCSDKWindowRect", true)]
	public unsafe class TCSDKWindowRect : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("TCSDKWindowRect");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export ("init")]
		public TCSDKWindowRect () : base (NSObjectFlag.Empty)
		{
			// Same rule as TCSDKExtraButton: direct sends only for the exact binding type,
			// superclass sends for subclasses from other assemblies.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected TCSDKWindowRect (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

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
			get {
				CGRect ret;
				if (IsDirectBinding) {
					// On device a 64-bit process gets a CGRect back in registers, so only that
					// case uses the plain send; 32-bit device and every simulator path fill the
					// result through the _stret variant. Swapping these variants would read
					// garbage or corrupt the stack.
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
					// Same return-convention split as the direct branch, but sent to the
					// superclass implementation for managed subclasses.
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
			set {
				if (IsDirectBinding) {
					// Setting a struct argument needs no return convention split, so one send per
					// branch is enough here.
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
			get {
				CGSize ret;
				if (IsDirectBinding) {
					// Unlike rect, a CGSize is small enough to come back in registers everywhere
					// except 32-bit device, so only that one case takes the _stret path. The
					// branch shapes of rect and resolution are not interchangeable.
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
					// Same split as the direct resolution branch, routed through the superclass
					// send.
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
					// A nil userId comes back as null.
					return NSString.FromHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("userId")));
				} else {
					return NSString.FromHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("userId")));
				}
			}
			set {
				// The native string is created here and released after the send, so the setter
				// owns it only for the duration of the call; the property is declared copy, so the
				// native side keeps its own copy. A null value is passed through as a null handle.
				var arg0 = NSString.CreateNative (value);
				if (IsDirectBinding) {
					global::ApiDefinitions.Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("setUserId:"), arg0);
				} else {
					global::ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("setUserId:"), arg0);
				}
				// Runs only after the send has returned; releasing earlier would hand the native
				// setter a freed string.
				NSString.ReleaseNative (arg0);
			}
		}
	}
}
