/*
 * Exposes the Objective-C protocol TCConfControlsDelegate to managed code in three ways. An
 * extension method sends tcConfControlsNeedsUpdate: to any native object that implements the
 * protocol. A wrapper type represents native instances known only by the protocol. A model class
 * can be subclassed to implement the protocol in C#.
 */
namespace EllaTia
{
	using System;
	using Foundation;
	using ObjCRuntime;
	using ApiDefinitions;
	using System.ComponentModel;
	using CoreGraphics;
	using CoreLocation;
	using ModelIO;

	// @protocol TCConfControlsDelegate <NSObject>
	[Protocol(Name = "TCConfControlsDelegate", WrapperType = typeof(TCConfControlsDelegateWrapper))]
	public interface ITCConfControlsDelegate : INativeObject, IDisposable
	{
	}

	/// <summary>
	/// Sends the message to any handle typed as the protocol, whether it wraps a native object or a
	/// managed subclass.
	/// </summary>
	public static class TCConfControlsDelegate_Extensions
	{
		// -(void)tcConfControlsNeedsUpdate:(NSArray<TCSDKExtraButton *> * _Nonnull)aButtons;
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static void TcConfControlsNeedsUpdate(this ITCConfControlsDelegate This, TCSDKExtraButton[] aButtons)
		{
			// A null array becomes nil; otherwise the buttons are copied into a temporary NSArray.
			NSArray nsa_aButtons = aButtons == null ? null : NSArray.FromNSObjects<TCSDKExtraButton>(aButtons);
			// Dispatches on the receiver's own class using the array's handle, or IntPtr.Zero so
			// the native side sees nil.
			Messaging.void_objc_msgSend_IntPtr(((INativeObject)This).Handle, Selector.GetHandle("tcConfControlsNeedsUpdate:"), nsa_aButtons == null ? IntPtr.Zero : nsa_aButtons.Handle);
			// Releases the managed reference to the temporary NSArray once the call returns; the
			// native receiver keeps its own reference only if it retained the array.
			if (nsa_aButtons != null)
				nsa_aButtons.Dispose();
		}
	}

	/// <summary>
	/// Gives a managed face to a native object that arrives typed only as the protocol;
	/// Preserve(Conditional = true) keeps this constructor when the linker keeps the type.
	/// </summary>
	internal sealed class TCConfControlsDelegateWrapper : BaseWrapper, ITCConfControlsDelegate
	{
		[Preserve(Conditional = true)]
		public TCConfControlsDelegateWrapper(IntPtr handle, bool owns) : base(handle, owns)
		{
		}
	}

	// @protocol TCConfControlsDelegate <NSObject>
	[Protocol]
	[Register("ApiDefinitions__EllaTia_TCConfControlsDelegate", false)]
	[Model]
	public class TCConfControlsDelegate : NSObject, ITCConfControlsDelegate
	{
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public TCConfControlsDelegate() : base(NSObjectFlag.Empty)
		{
			// Marks the instance as possibly subclassed, so generated calls go through the
			// superclass dispatch path instead of straight to the object's class.
			IsDirectBinding = false;
			// Runs the superclass init through SuperHandle, then stores the returned handle;
			// InitializeHandle reports a failure if init yields no object.
			InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected TCConfControlsDelegate(NSObjectFlag t) : base(t)
		{
			// Creates no native object; a derived constructor must set up the handle itself.
			IsDirectBinding = false;
		}

		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal TCConfControlsDelegate(IntPtr handle) : base(handle)
		{
			// Wraps an existing native handle instead of allocating a new one.
			IsDirectBinding = false;
		}

		// @required -(void)tcConfControlsNeedsUpdate:(NSArray<TCSDKExtraButton *> * _Nonnull)aButtons;
		[Export("tcConfControlsNeedsUpdate:")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void TcConfControlsNeedsUpdate(TCSDKExtraButton[] aButtons)
		{
			// The method is required and has no inherited implementation, so every subclass must
			// override it without calling base.
			throw new You_Should_Not_Call_base_In_This_Method();
		}
	}
}
