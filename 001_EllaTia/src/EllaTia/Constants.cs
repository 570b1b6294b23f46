using System;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace EllaTia
{
	/// <summary>
	/// Reads exported symbols from the binary the app is linked into ("__Internal"). The SDK must
	/// therefore be statically linked, or the lookups fail.
	/// </summary>
	public static class Constants
	{
		// extern double DalnoTixSDKFWVersionNumber;
		[Field ("DalnoTixSDKFWVersionNumber", "__Internal")]
		public static double DalnoTixSDKFWVersionNumber
		{
			get
			{
				// Reads the double stored at the exported symbol's address each time the property
				// is accessed. Nothing is cached.
				return Dlfcn.GetDouble (Libraries.__Internal.Handle, "DalnoTixSDKFWVersionNumber");
			}
		}

		// extern const unsigned char[] DalnoTixSDKFWVersionString;
		[Field ("DalnoTixSDKFWVersionString", "__Internal")]
		public static IntPtr DalnoTixSDKFWVersionString
		{
			get
			{
				// Returns the address of the symbol's character array, not a managed string.
				// Callers must convert it themselves.
				return Dlfcn.dlsym (Libraries.__Internal.Handle, "DalnoTixSDKFWVersionString");
			}
		}
	}
}
