using System;

namespace EllaTia
{
	// typedef NS_ENUM(NSInteger, TCSDKUserPresStatus)
	public enum TCSDKUserPresStatus
	{
		NONE,
		OFFLINE,
		AVAILIBLE,
		AWAY,
		IN_CALL,
		INCOME_CALL,
		INCONFERENCE,
		INCONFERENCE_ANDAVAILIBLE
	}

	// The key of a conference-controls button (uint32_t).
	public enum TCSDKConfControlsButton : uint
	{
	}

	// typedef void (^TCSDKExtraButtonAction)(void);
	public delegate void TCSDKExtraButtonAction ();
}
