// Stand-in for the UIKit part of the Xamarin.iOS platform assembly: the types that the binding and
// the library use, members they use only. An application is made with its key window, whose root
// view controller is set.
using Foundation;

namespace UIKit
{
	public class UIView : NSObject
	{
	}

	public class UIWindow : UIView
	{
		public UIViewController RootViewController { get; set; }
	}

	public class UIViewController : NSObject
	{
	}

	public class UIApplication : NSObject
	{
		public UIApplication (UIWindow keyWindow)
		{
			KeyWindow = keyWindow;
		}

		public UIWindow KeyWindow { get; }
	}

	public class UIImage : NSObject
	{
	}

	public class UIColor : NSObject
	{
	}

	public enum UIBlurEffectStyle
	{
	}

	public enum UIKeyboardAppearance
	{
	}

	public enum UIBarStyle
	{
	}

	public enum UIStatusBarStyle
	{
	}

	public enum UIInterfaceOrientation
	{
	}
}
