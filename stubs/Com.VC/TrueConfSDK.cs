// Stand-in for the binding of the Android video-call SDK (Com.VC) and the server behind it: the
// members the library calls, over the shared CallServer.CallClient. Callbacks go, at once and on
// the calling thread, to the listeners registered at that moment. Client plays the other side.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using CallServer;
using Com.VC.Data.Enums;
using Com.VC.Interfaces;

namespace Com.VC.Data.Enums
{
	public enum TUserPresStatus
	{
		UserBusy,
		UserBusy1,
		UserBusy2,
		UserBusy3,
		UserUndef,
		UserOnline,
		UserOffline,
		UserUnknown
	}
}

namespace Com.VC.Interfaces
{
	public interface ITrueConfListenerLoginEventsCallback
	{
		void OnLogin (bool p0, string p1);
		void OnLogout ();
	}

	public interface ITrueConfListenerChatEventsCallback
	{
		void OnChatMessageReceived (string fromUserID, string fromUserName, string message, string toUserID);
	}

	public interface ITrueConfListenerConferenceEventsCallback
	{
		void OnConferenceStart ();
		void OnConferenceEnd ();
		void OnInvite (string p0, string p1);
		void OnAccept (string p0, string p1);
		void OnReject (string p0, string p1);
		void OnRejectTimeout (string p0, string p1);
	}

	public interface ITrueConfListenerUserStatusEventsCallback
	{
		void OnUserStatusUpdate (string p0, TUserPresStatus p1);
	}

	public interface ITrueConfListenerServerStatusEventsCallback
	{
		void OnServerStatus (bool p0, string p1, int p2);
		void OnServerStateChanged ();
	}
}

namespace Com.VC
{
	public class TrueConfSDK : Java.Lang.Object, ICallEvents<TUserPresStatus>
	{
		/// <summary>The server that Start without a server list connects to.</summary>
		public const string DefaultServer = "localhost";

		public static TrueConfSDK Instance { get; } = new TrueConfSDK ();

		readonly List<Java.Lang.Object> listeners = new List<Java.Lang.Object> ();

		public CallClient<TUserPresStatus> Client { get; }

		/// <summary>The views added as custom buttons.</summary>
		public List<View> CustomButtons { get; } = new List<View> ();

		TrueConfSDK ()
		{
			Client = new CallClient<TUserPresStatus> (this, TUserPresStatus.UserOffline);
		}

		public Context AppContext { get; private set; }
		public bool IsClientStarted => Client.IsStarted;
		public bool IsConnectedToServer => Client.IsConnected;
		public bool IsInConference => Client.IsInConference;
		public bool IsLoggedIn => Client.IsLoggedIn;
		public string MyId => Client.MyId;
		public string MyName => Client.MyName;

		public void AddTrueconfListener (Java.Lang.Object listener)
		{
			if (!listeners.Contains (listener))
				listeners.Add (listener);
		}

		public void RemoveTrueconfListener (Java.Lang.Object listener)
		{
			listeners.Remove (listener);
		}

		public void Start (Context context, bool checkPermissions)
		{
			Start (context, DefaultServer, checkPermissions);
		}

		public void Start (Context context, string serverList, bool checkPermissions)
		{
			AppContext = context;
			Client.Start (serverList);
		}

		public void Stop () => Client.Stop ();

		public bool LoginAs (string user, string password, bool encryptPassword, bool enableAutoLogin) => Client.LoginAs (user);
		public bool Logout () => Client.Logout ();

		public void ScheduleLoginAs (string login, string password, bool encryptPassword, string callToUser, bool autoClose, bool loginTemp, bool loginForce, string domain, string serversList, bool isPublic)
		{
			Client.ScheduleLoginAs (login, callToUser, serversList);
		}

		public bool CallTo (string user) => Client.CallTo (user);
		public bool AcceptCall (bool accept) => Client.AcceptCall (accept);
		public bool Hangup () => Client.Hangup ();
		public bool JoinConf (string conferenceId) => Client.JoinConf (conferenceId);
		public TUserPresStatus GetUserStatus (string user) => Client.GetUserStatus (user);
		public void MuteMicrophone (bool mute) => Client.MuteMicrophone (mute);
		public void MuteCamera (bool mute) => Client.MuteCamera (mute);
		public bool MicrophoneMuted () => Client.MicrophoneMuted;
		public bool CameraMuted () => Client.CameraMuted;
		public bool SendChatMessage (string userID, string message) => Client.SendChatMessage (userID, message);
		public void ParseProtocolLink (string cmd) => Client.ParseProtocolLink (cmd);

		public void AddCustomButton (View button)
		{
			CustomButtons.Add (button);
		}

		/// <summary>Calls each listener of that kind registered at this moment.</summary>
		void Raise<T> (Action<T> call)
		{
			foreach (var listener in listeners.ToArray ())
				if (listener is T typed)
					call (typed);
		}

		void ICallEvents<TUserPresStatus>.ServerStatus (bool connected, string server, int port) => Raise<ITrueConfListenerServerStatusEventsCallback> (l => l.OnServerStatus (connected, server, port));
		void ICallEvents<TUserPresStatus>.StateChanged () => Raise<ITrueConfListenerServerStatusEventsCallback> (l => l.OnServerStateChanged ());
		void ICallEvents<TUserPresStatus>.Login (bool loggedIn, string userId) => Raise<ITrueConfListenerLoginEventsCallback> (l => l.OnLogin (loggedIn, userId));
		void ICallEvents<TUserPresStatus>.Logout () => Raise<ITrueConfListenerLoginEventsCallback> (l => l.OnLogout ());
		void ICallEvents<TUserPresStatus>.ConferenceStart () => Raise<ITrueConfListenerConferenceEventsCallback> (l => l.OnConferenceStart ());
		void ICallEvents<TUserPresStatus>.ConferenceEnd () => Raise<ITrueConfListenerConferenceEventsCallback> (l => l.OnConferenceEnd ());
		void ICallEvents<TUserPresStatus>.Invite (string userId, string userName) => Raise<ITrueConfListenerConferenceEventsCallback> (l => l.OnInvite (userId, userName));

		// The Android SDK has no recording requests.
		void ICallEvents<TUserPresStatus>.RecordRequest (string userId, string userName)
		{
		}

		void ICallEvents<TUserPresStatus>.Accept (string userId, string userName) => Raise<ITrueConfListenerConferenceEventsCallback> (l => l.OnAccept (userId, userName));
		void ICallEvents<TUserPresStatus>.Reject (string userId, string userName) => Raise<ITrueConfListenerConferenceEventsCallback> (l => l.OnReject (userId, userName));
		void ICallEvents<TUserPresStatus>.RejectTimeout (string userId, string userName) => Raise<ITrueConfListenerConferenceEventsCallback> (l => l.OnRejectTimeout (userId, userName));
		void ICallEvents<TUserPresStatus>.UserStatusUpdate (string userId, TUserPresStatus status) => Raise<ITrueConfListenerUserStatusEventsCallback> (l => l.OnUserStatusUpdate (userId, status));
		void ICallEvents<TUserPresStatus>.ChatMessageReceived (string fromUserId, string fromUserName, string message, string toUserId) => Raise<ITrueConfListenerChatEventsCallback> (l => l.OnChatMessageReceived (fromUserId, fromUserName, message, toUserId));
	}
}
