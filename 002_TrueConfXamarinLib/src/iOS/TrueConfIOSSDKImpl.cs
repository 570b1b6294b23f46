/*
 * Wraps the native TrueConf iOS SDK object behind the cross-platform ITrueConfXamarinSDK interface
 * and forwards each command to one shared native instance. All state is static, so every instance
 * of this class drives the same native object, application and root view controller. Calls must
 * come in this order: Init, then AddCustomButtons if buttons are wanted, then Start or
 * Start(serverList), and only then the other commands. Most commands check that the native SDK
 * reports itself started and throw if it has not. Startup registers the native callbacks, which
 * are raised again as .NET events, with native status values translated to TUserPresStatus.
 */
using System;
using Foundation;
using EllaTia;
using TrueConfXamarinSDK;
using UIKit;

namespace TrueConfXamarinLib.iOS
{

    /// <summary>
    /// TrueConf x Xamarin iOS SDK implementation.
    /// </summary>
    public class TrueConfIOSSDKImpl : ITrueConfXamarinSDK
    {
        /// <summary>
        /// The single native SDK object, created anew by either Start overload and used by every
        /// command. It stays null until Start succeeds, which is why Stop and IsStarted test it for
        /// null.
        /// </summary>
        private static TCSDK tCSDK;

        /// <summary>
        /// Optional conference control settings supplied through Init. Null is allowed and is
        /// passed as it is to the native constructor in Start.
        /// </summary>
        static NSDictionary customConfControls;

        /// <summary>
        /// Root view controller of the key window, captured in Start. It hosts the native SDK UI
        /// and is the target that moves callbacks onto the main thread.
        /// </summary>
        static UIViewController controller;

        /// <summary>
        /// Set by Init and read by Start to find the key window, so Init has to run before either
        /// Start overload.
        /// </summary>
        static UIApplication application;

        /// <summary>
        /// Extra buttons stored by AddCustomButtons. They reach the native SDK only when AddEvents
        /// runs during startup, so they must be set before Start to take effect.
        /// </summary>
        static TCSDKExtraButton[] extraButtons;

        /// <summary>
        /// Exposes the shared native object to other code, for example so that it can present views
        /// through the SDK. It is null before Start.
        /// </summary>
        public static TCSDK TCSDK => tCSDK;


        /// <summary>
        /// Presents the view controller through the native SDK rather than through UIKit directly,
        /// so Start must already have created the native object.
        /// </summary>
        public static void PresentViewController(UIViewController c, bool animated, NSObject sender, Action completionHandler)
        {
            tCSDK.PresentViewController(c, animated, sender, completionHandler);
        }

        public bool AcceptCall(bool accept)
        {
            // Each command below repeats this guard. If the native SDK is not started, it throws a
            // NullReferenceException with the same instructive message instead of forwarding the
            // call.
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.AcceptCall(accept);
        }

        public void AcceptRecord(bool accept, string userID)
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            tCSDK.AcceptRecord(accept, userID);
        }

        public bool CallTo(string user)
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.CallTo(user);
        }

        public string GetMyId()
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.MyId();
        }

        public string GetMyName()
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.MyName();
        }

        public TUserPresStatus GetUserPresStatus(string user)
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            // The native status passes through GetStatus, so callers only ever see the shared
            // TUserPresStatus values.
            return GetStatus(tCSDK.GetUserStatus(user));
        }

        public bool HangUp(bool forAll)
        {

            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.Hangup(forAll);
        }

        public bool IsConnectedToServer()
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.IsConnectedToServer();
        }

        public bool IsInConference()
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.IsInConference();
        }

        public bool IsLoggedIn()
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.IsLoggedIn();
        }

        public bool JoinConf(string conferenceId)
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            tCSDK.JoinConf(conferenceId);
            return true;
        }

        public bool LoginAs(string user, string password, bool encryptPassword, bool enableAutoLogin)
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.LoginAs(user, password, encryptPassword, enableAutoLogin);
        }

        public bool Logout()
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.Logout();
        }

        /// <summary>
        /// These events are raised from the native callbacks registered in AddEvents. A handler
        /// runs only if it is subscribed at the moment the callback fires.
        /// </summary>
        public event OnServerStatus OnServerStatusEvent;
        public event OnLogin OnLoginEvent;
        public event OnLogout OnLogoutEvent;
        public event OnStateChanged OnStateChangedEvent;
        public event OnConferenceStart OnConferenceStartEvent;
        public event OnConferenceEnd OnConferenceEndEvent;
        public event OnInvite OnInviteEvent;
        public event OnRecordRequest OnRecordRequestEvent;
        public event OnAccept OnAcceptEvent;
        public event OnReject OnRejectEvent;
        public event OnRejectTimeOut OnRejectTimeOutEvent;
        public event OnUserStatusUpdate OnUserStatusUpdateEvent;
        public event OnChatMessageReceived OnChatMessageReceivedEvent;

        /// <summary>
        /// Set the UIApplication instance.
        /// 
        /// You must call this function before executing any sdk command.
        /// IOS requested
        /// </summary>
        /// <param name="uIApplication">UIApplication instance</param>
        public static void Init(UIApplication uIApplication, NSDictionary aCustomConferenceControls = null)
        {
            // Only stores the references; nothing native is created until Start. Calling Init
            // again simply replaces both values.
            application = uIApplication;
            customConfControls = aCustomConferenceControls;
        }

        void AddEvents()
        {
            // Buttons are pushed to the native SDK only when at least one was registered.
            // AddCustomButtons already rejects empty arrays, so this length test mirrors that
            // rule.
            if (extraButtons != null && extraButtons.Length > 0)
                tCSDK.SetNewExtraButtons(extraButtons);

            // Each SDK callback is passed to the app on the main thread through the root view
            // controller captured in Start. An event without subscribers is dropped.
            tCSDK.OnServerStatus(new Action<bool, NSString, nint>((connected, serverName, serverPort) => {
                controller.InvokeOnMainThread(() => {
                    // The native port arrives as nint and is narrowed to int to fit the
                    // cross-platform event signature.
                    OnServerStatusEvent?.Invoke(connected, serverName, (int)serverPort);
                });
            }));

            tCSDK.OnLogin(new Action<bool, NSString>((isLoggedIn, userID) => {
                controller.InvokeOnMainThread(() => {
                    OnLoginEvent?.Invoke(isLoggedIn, userID);
                });
            }));

            tCSDK.OnLogout(new Action(() => {
                controller.InvokeOnMainThread(() => {
                    OnLogoutEvent?.Invoke();
                });
            }));

            tCSDK.OnStateChanged(new Action(() => {
                controller.InvokeOnMainThread(() => {
                    OnStateChangedEvent?.Invoke();
                });
            }));

            tCSDK.OnConferenceStart(new Action(() => {
                // This handler raises its event directly from the native callback, without going
                // through InvokeOnMainThread.
                OnConferenceStartEvent?.Invoke();
            }));

            tCSDK.OnConferenceEnd(new Action(() => {
                controller.InvokeOnMainThread(() => {
                    OnConferenceEndEvent?.Invoke();
                });
            }));

            tCSDK.OnInvite(new Action<NSString, NSString>((userID, userName) => {
                controller.InvokeOnMainThread(() => {
                    OnInviteEvent?.Invoke(userID, userName);
                });
            }));

            tCSDK.OnRecordRequest(new Action<NSString, NSString>((userID, userName) => {
                controller.InvokeOnMainThread(() => {
                    OnRecordRequestEvent?.Invoke(userID, userName);
                });
            }));

            tCSDK.OnAccept(new Action<NSString, NSString>((userID, userName) => {
                controller.InvokeOnMainThread(() => {
                    OnAcceptEvent?.Invoke(userID, userName);
                });
            }));

            tCSDK.OnReject(new Action<NSString, NSString>((userID, userName) => {
                controller.InvokeOnMainThread(() => {
                    OnRejectEvent?.Invoke(userID, userName);
                });
            }));

            tCSDK.OnRejectTimeOut(new Action<NSString, NSString>((userID, userName) => {
                controller.InvokeOnMainThread(() => {
                    OnRejectTimeOutEvent?.Invoke(userID, userName);
                });
            }));

            tCSDK.OnUserStatusUpdate(new Action<NSString, EllaTia.TCSDKUserPresStatus>((userID, status) => {
                controller.InvokeOnMainThread(() => {
                    // Status values are translated through GetStatus here as well, so subscribers
                    // and GetUserPresStatus see the same enum.
                    OnUserStatusUpdateEvent?.Invoke(userID, GetStatus(status));
                });
            }));

            tCSDK.OnChatMessageReceived(new Action<NSString, NSString, NSString, NSString>((fromUserID, fromUserName, message, toUserID) => {
                controller.InvokeOnMainThread(() => {
                    // The four native strings are forwarded in this order: sender ID, sender name,
                    // message text, recipient ID.
                    OnChatMessageReceivedEvent?.Invoke(fromUserID, fromUserName, message, toUserID);
                });
            }));
        }

        public void Start()
        {
            // Needs the application supplied by Init. The root view controller of the current key
            // window becomes the host for the native UI and the target for main-thread dispatch.
            controller = application.KeyWindow.RootViewController;
            if (controller != null)
            {
               // Each run of Start replaces any previous native object with a fresh one, built
               // with the fixed server host and the controls given to Init.
               tCSDK = new TCSDK(controller, "ru10.trueconf.net", customConfControls);
            }
            else
                throw new NullReferenceException("UiViewController can't be null");           
            // The SDK is started before AddEvents attaches the callbacks and extra buttons.
            tCSDK.Start();
            AddEvents();
        }

        public void Stop()
        {
            // Unlike the other commands, Stop only checks for null, so it can be called whenever a
            // native object exists, whether started or not.
            if (tCSDK == null)
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            tCSDK.Stop();
        }

        public void Start(string serverList)
        {
            controller = application.KeyWindow.RootViewController;
            if (controller != null)
            {
                tCSDK = new TCSDK(controller, "ru10.trueconf.net", customConfControls);
            }
            else
                throw new NullReferenceException("UiViewController can't be null");
            // Same flow as Start(), except that the native SDK starts with the caller's server
            // list instead of the plain startup call.
            tCSDK.StartWithServersList(serverList);
            AddEvents();
        }

        public static void AddCustomButtons(TCSDKExtraButton[] extraButtons)
        {
            // Both a null array and an empty array are rejected with ArgumentNullException. The
            // array is kept by reference and read only when Start runs AddEvents.
            if (extraButtons == null || extraButtons.Length == 0)
                throw new ArgumentNullException("extraButtons");
            TrueConfIOSSDKImpl.extraButtons = extraButtons;
        }

        public bool IsStarted()
        {
            // Unlike the other members, this one tolerates a missing native object and returns
            // false instead of throwing, so it is the check to use before Start.
            if (tCSDK == null)
                return false;
            return tCSDK.IsStarted();
        }

        TUserPresStatus GetStatus(TCSDKUserPresStatus status)
        {
            // Maps each native presence value to its matching value, for example IN_CALL becomes
            // CALL. Any value not listed, like NONE, yields NONE.
            switch (status)
            {
                case TCSDKUserPresStatus.IN_CALL:
                    return TUserPresStatus.CALL;
                case TCSDKUserPresStatus.AVAILIBLE:
                    return TUserPresStatus.AVAILIBLE;
                case TCSDKUserPresStatus.AWAY:
                    return TUserPresStatus.AWAY;
                case TCSDKUserPresStatus.OFFLINE:
                    return TUserPresStatus.OFFLINE;
                case TCSDKUserPresStatus.INCOME_CALL:
                    return TUserPresStatus.INCOME_CALL;
                case TCSDKUserPresStatus.INCONFERENCE:
                    return TUserPresStatus.INCONFERENCE;
                case TCSDKUserPresStatus.INCONFERENCE_ANDAVAILIBLE:
                    return TUserPresStatus.INCONFERENCE_ANDAVAILIBLE;
                case TCSDKUserPresStatus.NONE:
                    return TUserPresStatus.NONE;
                default:
                    return TUserPresStatus.NONE;
            }
        }

        public void MuteMicrophone(bool mute)
        {
            // The mute setters return nothing, so the current state has to be read back through
            // MicrophoneMuted and CameraMuted.
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            tCSDK.MuteMicrophone(mute);
        }

        public void MuteCamera(bool mute)
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            tCSDK.MuteCamera(mute);
        }

        public bool MicrophoneMuted()
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.MicrophoneMuted();
        }

        public bool CameraMuted()
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.CameraMuted();
        }

        public bool SendChatMessage(string userID, string message)
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            return tCSDK.SendChatMessage(userID, message);
        }

        public void ParseProtocolLink(string cmd)
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            // The link text is forwarded unchanged; the native SDK interprets it.
            tCSDK.ParseProtocolLink(cmd);
        }

        public void ScheduleLoginAs(string login, string password, bool encryptPassword, string callToUser, bool autoClose, bool loginTemp, bool loginForce, string domain, string serversList, bool isPublic)
        {
            if (!tCSDK.IsStarted())
                throw new NullReferenceException("TrueConfIOSSDKImpl: xamarin sdk not started yet. Please run Start() or Start(server List) before executing any sdk command.");
            // All ten arguments are passed through unchanged and in the same order.
            tCSDK.ScheduleLoginAs(login, password, encryptPassword, callToUser, autoClose, loginTemp, loginForce, domain, serversList, isPublic);
        }
    }
}
