/*
 * Exposes a native Objective-C object to managed code, with each member forwarding to one selector
 * through the objc_msgSend family. The constructors set IsDirectBinding once, and every property
 * getter and the Key setter read it to choose between sending to the object's own handle and
 * sending to SuperHandle. Only Key can be written; the other properties have getters alone. Native
 * object pointers come back as managed wrappers through Runtime.GetNSObject, the title through
 * NSString.FromHandle, the uint32 key as an enum, and the action block as a delegate.
 */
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
		/// <summary>
		/// The native class handle is looked up once, when the type is first used. ClassHandle
		/// returns it so the runtime allocates and matches instances of this native class rather
		/// than of NSObject.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("TCSDKExtraButton");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Passing NSObjectFlag.Empty keeps the base constructor from creating the native object
		/// itself. The body then sends init and lets InitializeHandle adopt the pointer that init
		/// returns, which may differ from the allocated one.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export ("init")]
		public TCSDKExtraButton () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in the binding assembly itself; a
			// managed subclass from another assembly makes it false.
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For a subclass, objc_msgSendSuper starts method lookup at the native superclass.
				// The message then reaches the native implementation instead of dispatching back
				// into a managed override of the same selector.
				InitializeHandle (global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Lets a subclass build the managed object without sending init here; this constructor
		/// only records how later messages are dispatched.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected TCSDKExtraButton (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::ApiDefinitions.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, as the runtime does when a pointer of this
		/// class surfaces in managed code; no init message is sent.
		/// </summary>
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
				// This is the same dispatch choice as in every accessor below: a direct send for
				// this exact class and a super send for subclasses.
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
					// The native uint32 is cast straight to the enum, so a value with no named
					// member still comes through as that number; for example, 7 stays 7.
					return (TCSDKConfControlsButton) global::ApiDefinitions.Messaging.UInt32_objc_msgSend (this.Handle, Selector.GetHandle ("key"));
				} else {
					return (TCSDKConfControlsButton) global::ApiDefinitions.Messaging.UInt32_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("key"));
				}
			}
			set {
				if (IsDirectBinding) {
					// The enum is cast back to uint before setKey: is sent, so the native side
					// receives the enum's raw number unchanged.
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
					// The returned NSString pointer is converted to a managed string on each read.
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
				if (IsDirectBinding) {
					// GetNSObject returns the managed wrapper already registered for this pointer
					// or creates a new one, so repeated reads of the same native image can yield
					// the same managed instance.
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
				if (IsDirectBinding) {
					// Colors follow the same wrapping path as the images above; only the selector
					// and the wrapper type change.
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
			// The attribute names the trampoline type the runtime uses when this block crosses
			// between managed and native code.
			[return: DelegateProxy (typeof (ObjCRuntime.Trampolines.SDTCSDKExtraButtonAction))]
			get {
				IntPtr ret;
				if (IsDirectBinding) {
					ret = global::ApiDefinitions.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("action"));
				} else {
					ret = global::ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("action"));
				}
				// The raw block pointer from the action selector is turned into a managed
				// TCSDKExtraButtonAction delegate by NIDTCSDKExtraButtonAction.Create rather than
				// being returned as a plain pointer.
				return ObjCRuntime.Trampolines.NIDTCSDKExtraButtonAction.Create (ret);
			}
		}
	}
}
