// Stand-in for the rest of the Xamarin.iOS platform assembly that the binding uses: CoreGraphics,
// AVFoundation and System.nuint, and one empty class in each namespace that the binding imports
// and uses nothing from (CoreLocation, ModelIO). No System.nint is declared, so the keyword nint
// stays IntPtr.
using Foundation;

namespace CoreGraphics
{
	public struct CGRect
	{
	}

	public struct CGSize
	{
	}
}

namespace AVFoundation
{
	public class AVCaptureSession : NSObject
	{
	}
}

namespace CoreLocation
{
	class Unused
	{
	}
}

namespace ModelIO
{
	class Unused
	{
	}
}

namespace System
{
	public struct nuint
	{
	}
}
