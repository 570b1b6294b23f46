/*
 * Adapts the TrueConfSDK singleton to the cross-platform TrueConfXamarinSDK interface on Android.
 * The static Init stores an activity and a context. Start registers this object as the SDK's
 * listener and starts the SDK with that context. Command methods check IsStarted and then forward
 * their arguments to the SDK unchanged, returning its result. Listener callbacks from the SDK are
 * posted to the stored activity's UI thread and re-raised as C# events, with presence values
 * translated by GetStatus. The expected order is Init, then Start, then commands, then Stop.
 */
using System;
using Android.App;
using Android.Content;
using Android.Telecom;
using Com.VC;
using Com.VC.Data.Enums;
using static Com.VC.TrueConfSDK;
using Com.VC.Interfaces;
using Android.Views;
using Android.Media;

namespace TrueConfXamarinLib.Android
{
    /// <summary>
    /// One object plays two roles: it is handed to AddTrueconfListener and RemoveTrueconfListener
    /// as the listener for five callback groups, and it is the command surface the shared code
    /// calls.
    /// </summary>
    public class TrueConfAndroidSDKImpl : Java.Lang.Object,
            ITrueConfListenerLoginEventsCallback, ITrueConfListenerChatEventsCallback,
            ITrueConfListenerConferenceEventsCallback,
            ITrueConfListenerUserStatusEventsCallback,
            ITrueConfListenerServerStatusEventsCallback,
            TrueConfXamarinSDK.ITrueConfXamarinSDK
    {
        /// <summary>
        /// Static and taken from TrueConfSDK.Instance, so every instance of this class drives the
        /// same SDK object and shares its started and logged-in state.
        /// </summary>
        public readonly static TrueConfSDK TCSDK = TrueConfSDK.Instance;
        /// <summary>
        /// Shared by all instances and set only by Init. Start passes it to TCSDK.Start and refuses
        /// to start while it is null.
        /// </summary>
        private static Context context;
        /// <summary>
        /// Set together with context in Init, so a successful Start means it is non-null. Every
        /// callback below calls activity.RunOnUiThread on it.
        /// </summary>
        private static Activity activity;


        /// <summary>
        /// These events are raised only from the listener callbacks further down, always on the
        /// activity's UI thread. If an event has no subscriber when the posted action runs, the
        /// notification is dropped.
        /// </summary>
        public event TrueConfXamarinSDK.OnServerStatus OnServerStatusEvent;
        public event TrueConfXamarinSDK.OnLogin OnLoginEvent;
        public event TrueConfXamarinSDK.OnLogout OnLogoutEvent;

        public event TrueConfXamarinSDK.OnStateChanged OnStateChangedEvent;

        public event TrueConfXamarinSDK.OnConferenceStart OnConferenceStartEvent;
        public event TrueConfXamarinSDK.OnConferenceEnd OnConferenceEndEvent;

        public event TrueConfXamarinSDK.OnInvite OnInviteEvent;
        public event TrueConfXamarinSDK.OnAccept OnAcceptEvent;
        public event TrueConfXamarinSDK.OnReject OnRejectEvent;
        public event TrueConfXamarinSDK.OnRejectTimeOut OnRejectTimeOutEvent;

        public event TrueConfXamarinSDK.OnUserStatusUpdate OnUserStatusUpdateEvent;

        public event TrueConfXamarinSDK.OnChatMessageReceived OnChatMessageReceivedEvent;


        /// <summary>
        /// Reads the SDK's own AppContext rather than the context stored by Init. It does not check
        /// IsStarted.
        /// </summary>
        public static Context GetTrueConfAppContext()
        {
            return TCSDK.AppContext;
        }

        /**
         * This static "init" method is provided with the activity where  
         * the other sdk components are defined.
         **/
        public static void Init(Activity activity, Context context)
        {
            // Both arguments must be non-null, and neither field changes if either is null.
            // Calling Init again replaces the stored pair.
            if (activity != null && context != null)
            {
                TrueConfAndroidSDKImpl.activity = activity;
                TrueConfAndroidSDKImpl.context = context;
            } else throw new ArgumentNullException("TrueConfAndroidSDKImpl", "Activity and context can not be null, TrueConf SDK cannot init");
        }

        /**
         * Registers this object as SDK listener and starts the TrueConf SDK.
         **/
        public void Start()
        {
            if (this != null)
            {
                // The listener is registered before TCSDK.Start is called, which is why the
                // failure branch below has to remove it again.
                TCSDK.AddTrueconfListener(this);
            } else throw new ArgumentNullException("TrueConfAndroidSDKImpl", "TrueConf SDK has not initialized yet");

            // The context comes only from Init. Without a prior Init call, Start removes the
            // listener again and throws here.
            if (context != null) TCSDK.Start(context, true);
            else
            {
                TCSDK.RemoveTrueconfListener(this);
                throw new ArgumentNullException("TrueConfAndroidSDKImpl", "Context can not be null, TrueConf SDK can not start");
            }
        }

        /**
         * This method must be called always at the end of every SDK operation. 
         * It's responsibility is clean listeners, on this way we are avoiding  
         * SDK memory leakage and unexpected behave.
         **/
        public void Stop()
        {
            // Stop checks IsStarted like the commands do. Calling it before Start, or a second
            // time after the SDK reports it is no longer started, throws instead of doing nothing.
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            if (this != null) TCSDK.RemoveTrueconfListener(this);
            else throw new ArgumentNullException("TrueConfAndroidSDKImpl", "TrueConf SDK has not initialized yet");
            // The listener is removed before the SDK is stopped. A later Start call adds it again.
            TCSDK.Stop();
        }


        /// <summary>
        /// Each command from here on follows one pattern. It throws NullReferenceException with the
        /// same message while IsStarted is false. Otherwise it returns the SDK's result unchanged.
        /// </summary>
        public bool AcceptCall(bool accept)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.AcceptCall(accept);
        }

        public bool CallTo(string user)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.CallTo(user);
        }

        public string GetMyId()
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.MyId;
        }

        public string GetMyName()
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.MyName;
        }

        /// <summary>
        /// The SDK's status value goes through GetStatus, so callers only ever see the Xamarin-side
        /// enum.
        /// </summary>
        public TrueConfXamarinSDK.TUserPresStatus GetUserPresStatus(string user)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return GetStatus(TCSDK.GetUserStatus(user));
        }

        public bool HangUp()
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.Hangup();
        }

        public bool IsConnectedToServer()
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.IsConnectedToServer;
        }

        public bool IsInConference()
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.IsInConference;
        }

        public bool IsLoggedIn()
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.IsLoggedIn;
        }

        public bool JoinConf(string conferenceId)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.JoinConf(conferenceId);
        }

        /// <summary>
        /// All four arguments are forwarded in the same order. Login success is reported by the
        /// returned bool here and later through OnLogin.
        /// </summary>
        public bool LoginAs(string user, string password, bool encryptPassword, bool enableAutoLogin)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.LoginAs(user, password, encryptPassword, enableAutoLogin);
        }

        public bool Logout()
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return TCSDK.Logout();
        }

        public void ParseProtocolLink(string cmd)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            TCSDK.ParseProtocolLink(cmd);
        }

        /// <summary>
        /// Forwards all ten arguments in their declared order and returns nothing, so any outcome
        /// arrives only through the listener callbacks.
        /// </summary>
        public void ScheduleLoginAs(string login, string password, bool encryptPassword, string callToUser, bool autoClose, bool loginTemp, bool loginForce, string domain, string serversList, bool isPublic)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            TCSDK.ScheduleLoginAs(login, password, encryptPassword, callToUser, autoClose, loginTemp, loginForce, domain, serversList, isPublic);
        }

        /// <summary>
        /// Converts the SDK enum to the Xamarin enum by testing each member in turn and returning
        /// the member with the same name. For example, TUserPresStatus.UserOnline fails the four
        /// busy checks and UserUndef, then matches and yields
        /// TrueConfXamarinSDK.TUserPresStatus.UserOnline. Both GetUserPresStatus and
        /// OnUserStatusUpdate depend on it.
        /// </summary>
        private TrueConfXamarinSDK.TUserPresStatus GetStatus(TUserPresStatus status)
        {
            if (status == TUserPresStatus.UserBusy)
                return TrueConfXamarinSDK.TUserPresStatus.UserBusy;

            if (status == TUserPresStatus.UserBusy1)
                return TrueConfXamarinSDK.TUserPresStatus.UserBusy1;

            if (status == TUserPresStatus.UserBusy2)
                return TrueConfXamarinSDK.TUserPresStatus.UserBusy2;

            if (status == TUserPresStatus.UserBusy3)
                return TrueConfXamarinSDK.TUserPresStatus.UserBusy3;

            if (status == TUserPresStatus.UserUndef)
                return TrueConfXamarinSDK.TUserPresStatus.UserUndef;

            if (status == TUserPresStatus.UserOnline)
                return TrueConfXamarinSDK.TUserPresStatus.UserOnline;

            if (status == TUserPresStatus.UserOffline)
                return TrueConfXamarinSDK.TUserPresStatus.UserOffline;

            // Any value not matched by the checks above falls through to UserUndef instead of
            // throwing.
            if (status == TUserPresStatus.UserUnknown)
                return TrueConfXamarinSDK.TUserPresStatus.UserUnknown;
            else return TrueConfXamarinSDK.TUserPresStatus.UserUndef;
        }

        /// <summary>
        /// Does the same work as Start() but calls the three-argument TCSDK.Start, which passes
        /// serverList along with the stored context.
        /// </summary>
        public void Start(string serverList)
        {
            if (this != null) TCSDK.AddTrueconfListener(this);
            else throw new ArgumentNullException("TrueConfAndroidSDKImpl", "TrueConf SDK has not initialized yet");
            // If the context is missing, this removes the listener again and throws, as Start()
            // does.
            if (context != null) TCSDK.Start(context, serverList, true);
            else
            {
                TCSDK.RemoveTrueconfListener(this);
                throw new ArgumentNullException("TrueConfAndroidSDKImpl", "Context can not be null, TrueConf SDK can not start");
            }
        }

        /// <summary>
        /// Each callback from here on posts a lambda to the UI thread and returns at once. The
        /// subscriber null check runs inside the lambda, so it sees the subscribers present when
        /// the lambda executes, not those present when the SDK called in.
        /// </summary>
        public void OnAccept(string p0, string p1)
        {
            activity.RunOnUiThread(() =>
            {
                // Both strings reach subscribers exactly as the SDK passed them.
                if (OnAcceptEvent != null) OnAcceptEvent(p0, p1);
            });
        }

        public void OnChatMessageReceived(string fromUserID, string fromUserName, string message, string toUserID)
        {
            activity.RunOnUiThread(() =>
            {
                // All four message fields are forwarded in the order the SDK supplied them.
                if (OnChatMessageReceivedEvent != null) OnChatMessageReceivedEvent(fromUserID, fromUserName, message, toUserID);
            });
        }

        public void OnConferenceEnd()
        {
            activity.RunOnUiThread(() =>
            {
                if (OnConferenceEndEvent != null) OnConferenceEndEvent();
            });
        }

        public void OnConferenceStart()
        {
            activity.RunOnUiThread(() =>
            {
                if (OnConferenceStartEvent != null) OnConferenceStartEvent();
            });
        }

        public void OnInvite(string p0, string p1)
        {
            activity.RunOnUiThread(() =>
            {
                if (OnInviteEvent != null) OnInviteEvent(p0, p1);
            });
        }

        public void OnLogin(bool p0, string p1)
        {
            activity.RunOnUiThread(() =>
            {
                if (OnLoginEvent != null) OnLoginEvent(p0, p1);
            });
        }

        public void OnLogout()
        {
            activity.RunOnUiThread(() =>
            {
                if (OnLogoutEvent != null) OnLogoutEvent();
            });
        }

        public void OnReject(string p0, string p1)
        {
            activity.RunOnUiThread(() =>
            {
                if (OnRejectEvent != null) OnRejectEvent(p0, p1);
            });
        }

        /// <summary>
        /// This callback raises OnRejectTimeOutEvent. Note that the capitalisation differs from the
        /// method name.
        /// </summary>
        public void OnRejectTimeout(string p0, string p1)
        {
            activity.RunOnUiThread(() =>
            {
                if (OnRejectTimeOutEvent != null) OnRejectTimeOutEvent(p0, p1);
            });
        }

        /// <summary>
        /// The SDK's OnServerStateChanged is surfaced as OnStateChangedEvent.
        /// </summary>
        public void OnServerStateChanged()
        {
            activity.RunOnUiThread(() =>
            {
                if (OnStateChangedEvent != null) OnStateChangedEvent();
            });
        }

        /// <summary>
        /// The bool, string and int are forwarded unchanged, with no range checks.
        /// </summary>
        public void OnServerStatus(bool p0, string p1, int p2)
        {
            activity.RunOnUiThread(() =>
            {
                if (OnServerStatusEvent != null) OnServerStatusEvent(p0, p1, p2);
            });
        }

        /// <summary>
        /// This is the only callback that transforms an argument. The status is mapped through
        /// GetStatus inside the posted lambda.
        /// </summary>
        public void OnUserStatusUpdate(string p0, TUserPresStatus p1)
        {
            activity.RunOnUiThread(() =>
            {
                // The mapping runs on the UI thread, so an unmatched value reaches subscribers as
                // UserUndef.
                if (OnUserStatusUpdateEvent != null) OnUserStatusUpdateEvent(p0, GetStatus(p1));
            });
        }

        /// <summary>
        /// Unlike the commands, this static method never throws. A null view, or a client that has
        /// not started, makes it do nothing without any error.
        /// </summary>
        public static void AddCustomButtons(View customBtn)
        {
            if (customBtn != null && TCSDK.IsClientStarted)
            {
                TCSDK.AddCustomButton(customBtn);
            }
        }

        /// <summary>
        /// Keeps no state of its own. It reads the SDK's IsClientStarted flag each time and never
        /// throws, which makes it the guard every command uses.
        /// </summary>
        public bool IsStarted()
        {
            return TCSDK.IsClientStarted;
        }

        public void MuteMicrophone(bool mute)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            // The mute flag is passed straight through. The current state can be read back with
            // MicrophoneMuted.
            TCSDK.MuteMicrophone(mute);
        }

        public void MuteCamera(bool mute)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            // The mute flag is passed straight through. The current state can be read back with
            // CameraMuted.
            TCSDK.MuteCamera(mute);
        }

        public bool MicrophoneMuted()
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            // This reads the SDK's current microphone state rather than a value cached by this
            // class.
            return TCSDK.MicrophoneMuted();
        }

        public bool CameraMuted()
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            // This reads the SDK's current camera state rather than a value cached by this class.
            return TCSDK.CameraMuted();
        }

        public bool SendChatMessage(string userID, string message)
        {
            if (!IsStarted()) throw new NullReferenceException("TrueConfAndroidSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            // The SDK's bool is returned as is. Incoming messages arrive separately through
            // OnChatMessageReceived.
            return TCSDK.SendChatMessage(userID, message);
        }
    }
}
