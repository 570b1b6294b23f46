// Stand-in for the class EllaTia.TCSDK that the binding generator makes from the API definition
// TCSDK.cs, together with the native iOS SDK and the server behind it: the members that the
// library calls, with the definition's names and signatures, over the shared CallServer.CallClient.
// Callbacks go, at once and on the calling thread, to the handlers set through the On… setters at
// that moment. Client plays the other side.
using System;
using CallServer;
using Foundation;
using UIKit;

namespace EllaTia
{
	/// <summary>
	/// Forwards each SDK call to the one CallClient made in the constructor, which starts with
	/// OFFLINE as its status, and turns each ICallEvents callback from that client into a call of
	/// the matching stored handler, wrapping each string in an NSString. Each On… setter replaces
	/// the handler instead of adding to it, and a callback that arrives while its handler is null
	/// is dropped. PresentViewController shows nothing here and only runs the completion handler,
	/// which is why a test can check completion right after the call.
	/// </summary>
	public class TCSDK : NSObject, ICallEvents<TCSDKUserPresStatus>
	{
		readonly string serverIP;

		Action<bool, NSString, nint> onServerStatus;
		Action<bool, NSString> onLogin;
		Action onLogout, onStateChanged, onConferenceStart, onConferenceEnd;
		Action<NSString, NSString> onInvite, onRecordRequest, onAccept, onReject, onRejectTimeOut;
		Action<NSString, TCSDKUserPresStatus> onUserStatusUpdate;
		Action<NSString, NSString, NSString, NSString> onChatMessageReceived;

		public TCSDK (UIViewController vc, string serverIP, NSDictionary aCustomConfControlsImages)
		{
			this.serverIP = serverIP;
			Client = new CallClient<TCSDKUserPresStatus> (this, TCSDKUserPresStatus.OFFLINE);
		}

		public CallClient<TCSDKUserPresStatus> Client { get; }

		/// <summary>The buttons last given to SetNewExtraButtons.</summary>
		public TCSDKExtraButton [] ExtraButtons { get; private set; }

		public void Start () => Client.Start (serverIP);
		public void StartWithServersList (string serversList) => Client.Start (serversList);
		public void Stop () => Client.Stop ();
		public bool IsStarted () => Client.IsStarted;
		public bool IsLoggedIn () => Client.IsLoggedIn;
		public bool IsInConference () => Client.IsInConference;
		public bool IsConnectedToServer () => Client.IsConnected;
		public bool MicrophoneMuted () => Client.MicrophoneMuted;
		public bool CameraMuted () => Client.CameraMuted;
		public void MuteMicrophone (bool mute) => Client.MuteMicrophone (mute);
		public void MuteCamera (bool mute) => Client.MuteCamera (mute);
		public bool AcceptCall (bool accept) => Client.AcceptCall (accept);
		public void AcceptRecord (bool accept, string userID) => Client.AcceptRecord (accept, userID);
		public bool SendChatMessage (string userID, string message) => Client.SendChatMessage (userID, message);
		public void SetNewExtraButtons (TCSDKExtraButton [] btns) => ExtraButtons = btns;

		public void ScheduleLoginAs (string login, string pwd, bool encryptPassword, string callToUser, bool autoClose, bool loginTemp, bool loginForce, string domain, string serversList, bool isPublic)
		{
			Client.ScheduleLoginAs (login, callToUser, serversList);
		}

		public bool LoginAs (string user, string pwd, bool encryptPassword, bool enableAutoLogin) => Client.LoginAs (user);
		public bool CallTo (string user) => Client.CallTo (user);
		public bool Hangup (bool forAll) => Client.Hangup ();
		public bool Logout () => Client.Logout ();
		public void ParseProtocolLink (string cmd) => Client.ParseProtocolLink (cmd);
		public bool JoinConf (string conf_ID) => Client.JoinConf (conf_ID);
		public string MyId () => Client.MyId;
		public string MyName () => Client.MyName;
		public TCSDKUserPresStatus GetUserStatus (string user) => Client.GetUserStatus (user);

		public void PresentViewController (UIViewController vc, bool animated, NSObject sender, Action completionHandler)
		{
			completionHandler?.Invoke ();
		}

		public void OnServerStatus (Action<bool, NSString, nint> callback) => onServerStatus = callback;
		public void OnLogin (Action<bool, NSString> callback) => onLogin = callback;
		public void OnLogout (Action callback) => onLogout = callback;
		public void OnStateChanged (Action callback) => onStateChanged = callback;
		public void OnConferenceStart (Action callback) => onConferenceStart = callback;
		public void OnConferenceEnd (Action callback) => onConferenceEnd = callback;
		public void OnInvite (Action<NSString, NSString> callback) => onInvite = callback;
		public void OnRecordRequest (Action<NSString, NSString> callback) => onRecordRequest = callback;
		public void OnAccept (Action<NSString, NSString> callback) => onAccept = callback;
		public void OnReject (Action<NSString, NSString> callback) => onReject = callback;
		public void OnRejectTimeOut (Action<NSString, NSString> callback) => onRejectTimeOut = callback;
		public void OnUserStatusUpdate (Action<NSString, TCSDKUserPresStatus> callback) => onUserStatusUpdate = callback;
		public void OnChatMessageReceived (Action<NSString, NSString, NSString, NSString> callback) => onChatMessageReceived = callback;

		void ICallEvents<TCSDKUserPresStatus>.ServerStatus (bool connected, string server, int port) => onServerStatus?.Invoke (connected, new NSString (server), port);
		void ICallEvents<TCSDKUserPresStatus>.StateChanged () => onStateChanged?.Invoke ();
		void ICallEvents<TCSDKUserPresStatus>.Login (bool loggedIn, string userId) => onLogin?.Invoke (loggedIn, new NSString (userId));
		void ICallEvents<TCSDKUserPresStatus>.Logout () => onLogout?.Invoke ();
		void ICallEvents<TCSDKUserPresStatus>.ConferenceStart () => onConferenceStart?.Invoke ();
		void ICallEvents<TCSDKUserPresStatus>.ConferenceEnd () => onConferenceEnd?.Invoke ();
		void ICallEvents<TCSDKUserPresStatus>.Invite (string userId, string userName) => onInvite?.Invoke (new NSString (userId), new NSString (userName));
		void ICallEvents<TCSDKUserPresStatus>.RecordRequest (string userId, string userName) => onRecordRequest?.Invoke (new NSString (userId), new NSString (userName));
		void ICallEvents<TCSDKUserPresStatus>.Accept (string userId, string userName) => onAccept?.Invoke (new NSString (userId), new NSString (userName));
		void ICallEvents<TCSDKUserPresStatus>.Reject (string userId, string userName) => onReject?.Invoke (new NSString (userId), new NSString (userName));
		void ICallEvents<TCSDKUserPresStatus>.RejectTimeout (string userId, string userName) => onRejectTimeOut?.Invoke (new NSString (userId), new NSString (userName));
		void ICallEvents<TCSDKUserPresStatus>.UserStatusUpdate (string userId, TCSDKUserPresStatus status) => onUserStatusUpdate?.Invoke (new NSString (userId), status);

		void ICallEvents<TCSDKUserPresStatus>.ChatMessageReceived (string fromUserId, string fromUserName, string message, string toUserId)
		{
			onChatMessageReceived?.Invoke (new NSString (fromUserId), new NSString (fromUserName), new NSString (message), new NSString (toUserId));
		}
	}
}
