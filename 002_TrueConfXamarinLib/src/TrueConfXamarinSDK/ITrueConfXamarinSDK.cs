/*
 * Defines the event signatures, the merged presence enum and the interface that both platform
 * classes implement. Callers subscribe to the events and call the methods without knowing the
 * platform. Presence values from either platform arrive as TUserPresStatus.
 */
using System;

namespace TrueConfXamarinSDK
{
    public delegate void OnServerStatus(bool connected, string serverName, int serverPort);
    public delegate void OnLogin(bool isLoggedIn, string userID);
    public delegate void OnLogout();
    public delegate void OnStateChanged();
    public delegate void OnConferenceStart();
    public delegate void OnConferenceEnd();
    public delegate void OnInvite(string userID, string userName);
    /// <summary>
    /// Not used by the interface; the example subscribes to it only on the iOS class.
    /// </summary>
    public delegate void OnRecordRequest(string userID, string userName);
    public delegate void OnAccept(string userID, string userName);
    public delegate void OnReject(string userID, string userName);
    public delegate void OnRejectTimeOut(string userID, string userName);
    public delegate void OnUserStatusUpdate(string userID, TUserPresStatus status);
    public delegate void OnChatMessageReceived(string fromUserID, string fromUserName, string message, string toUserID);

    /// <summary>
    /// The one presence enum that both platforms map into: the Android SDK's names first, then the
    /// iOS SDK's (its IN_CALL becomes CALL).
    /// </summary>
    public enum TUserPresStatus
    {
        UserBusy,
        UserBusy1,
        UserBusy2,
        UserBusy3,
        UserUndef,
        UserOnline,
        UserOffline,
        UserUnknown,
        /// <summary>
        /// The iOS names sit at 8 to 15 here but at 0 to 7 in TCSDKUserPresStatus. For example,
        /// AWAY is 3 there, and 3 here is UserBusy3, so a plain numeric cast from the iOS value
        /// does not keep its name.
        /// </summary>
        CALL,
        AVAILIBLE,
        AWAY,
        OFFLINE,
        INCOME_CALL,
        INCONFERENCE,
        INCONFERENCE_ANDAVAILIBLE,
        NONE
    }

    /// <summary>
    /// What the Android and iOS implementations both offer. Init, HangUp, AcceptRecord and
    /// AddCustomButtons differ by platform and stay on the classes.
    /// </summary>
    public interface ITrueConfXamarinSDK
    {
        event OnServerStatus OnServerStatusEvent;
        event OnLogin OnLoginEvent;
        event OnLogout OnLogoutEvent;
        event OnStateChanged OnStateChangedEvent;
        event OnConferenceStart OnConferenceStartEvent;
        event OnConferenceEnd OnConferenceEndEvent;
        event OnInvite OnInviteEvent;
        event OnAccept OnAcceptEvent;
        event OnReject OnRejectEvent;
        event OnRejectTimeOut OnRejectTimeOutEvent;
        event OnUserStatusUpdate OnUserStatusUpdateEvent;
        event OnChatMessageReceived OnChatMessageReceivedEvent;

        void Start();
        void Start(string serverList);
        void Stop();
        bool IsStarted();

        bool LoginAs(string user, string password, bool encryptPassword, bool enableAutoLogin);
        bool Logout();
        bool IsLoggedIn();
        /// <summary>
        /// The only way named here to choose servers and a call target in the same call as signing
        /// in.
        /// </summary>
        void ScheduleLoginAs(string login, string password, bool encryptPassword, string callToUser, bool autoClose, bool loginTemp, bool loginForce, string domain, string serversList, bool isPublic);

        bool CallTo(string user);
        bool AcceptCall(bool accept);
        bool JoinConf(string conferenceId);
        bool IsInConference();

        string GetMyId();
        string GetMyName();
        /// <summary>
        /// Returns the merged enum, so callers compare against one set of names on either platform.
        /// </summary>
        TUserPresStatus GetUserPresStatus(string user);
        bool IsConnectedToServer();

        void MuteMicrophone(bool mute);
        void MuteCamera(bool mute);
        bool MicrophoneMuted();
        bool CameraMuted();

        bool SendChatMessage(string userID, string message);
        void ParseProtocolLink(string cmd);
    }
}
