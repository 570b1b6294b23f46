/*
 * Takes a platform and five values from the command line and sets up that platform's class. It
 * then drives it through one fixed sequence using only ITrueConfXamarinSDK, except for hang-up and
 * record requests, printing each return value and every event that arrives.
 */
using System;
using Android.App;
using TrueConfXamarinLib.Android;
using TrueConfXamarinLib.iOS;
using TrueConfXamarinSDK;
using UIKit;

namespace Example
{
    /// <summary>
    /// An app's part on either platform, against the SDK stand-ins: set up, sign in, call, mute,
    /// chat, hang up, sign out and stop, printing each result and each event as it comes.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // && binds tighter than ||, so this rejects a count other than six, or a first
            // argument that is neither name. For example, "web" with six arguments fails, and so
            // does "ios" with five.
            if (args.Length != 6 || args[0] != "android" && args[0] != "ios")
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <android|ios> <server list> <user> <password> <peer> <message>");
                return 1;
            }
            string serverList = args[1], user = args[2], password = args[3], peer = args[4], message = args[5];

            ITrueConfXamarinSDK sdk;
            // The interface has no hang-up, and the two classes take different arguments for it.
            // Each branch therefore wraps its own call as a parameterless Func<bool>.
            Func<bool> hangUp;
            if (args[0] == "android")
            {
                var activity = new Activity();
                // The static Init runs before any instance is created; the same activity is passed
                // for both parameters.
                TrueConfAndroidSDKImpl.Init(activity, activity);
                var android = new TrueConfAndroidSDKImpl();
                hangUp = android.HangUp;
                sdk = android;
            }
            else
            {
                // The iOS Init takes a UIApplication whose window already has a root view
                // controller.
                TrueConfIOSSDKImpl.Init(new UIApplication(new UIWindow { RootViewController = new UIViewController() }));
                var ios = new TrueConfIOSSDKImpl();
                // Record requests exist only on the iOS class, so this handler is attached there
                // and not through the interface.
                ios.OnRecordRequestEvent += (id, name) => Console.WriteLine($"  event RecordRequest {id} {name}");
                hangUp = () => ios.HangUp(true);
                sdk = ios;
            }

            // All handlers are attached before Start, so any event raised from Start onward is
            // printed.
            sdk.OnServerStatusEvent += (connected, server, port) => Console.WriteLine($"  event ServerStatus {connected} {server}:{port}");
            sdk.OnLoginEvent += (loggedIn, id) => Console.WriteLine($"  event Login {loggedIn} {id}");
            sdk.OnLogoutEvent += () => Console.WriteLine("  event Logout");
            sdk.OnStateChangedEvent += () => Console.WriteLine("  event StateChanged");
            sdk.OnConferenceStartEvent += () => Console.WriteLine("  event ConferenceStart");
            sdk.OnConferenceEndEvent += () => Console.WriteLine("  event ConferenceEnd");
            sdk.OnInviteEvent += (id, name) => Console.WriteLine($"  event Invite {id} {name}");
            sdk.OnAcceptEvent += (id, name) => Console.WriteLine($"  event Accept {id} {name}");
            sdk.OnRejectEvent += (id, name) => Console.WriteLine($"  event Reject {id} {name}");
            sdk.OnRejectTimeOutEvent += (id, name) => Console.WriteLine($"  event RejectTimeOut {id} {name}");
            sdk.OnUserStatusUpdateEvent += (id, status) => Console.WriteLine($"  event UserStatusUpdate {id} {status}");
            sdk.OnChatMessageReceivedEvent += (from, fromName, text, to) => Console.WriteLine($"  event ChatMessageReceived {from} {fromName} {text} {to}");

            Console.WriteLine($"Start({serverList})");
            sdk.Start(serverList);
            Console.WriteLine($"IsStarted: {sdk.IsStarted()}, IsConnectedToServer: {sdk.IsConnectedToServer()}");
            // Both encryptPassword and enableAutoLogin are passed false.
            Console.WriteLine($"LoginAs({user}): {sdk.LoginAs(user, password, false, false)}");
            Console.WriteLine($"GetMyId: {sdk.GetMyId()}, GetMyName: {sdk.GetMyName()}");
            Console.WriteLine($"CallTo({peer}): {sdk.CallTo(peer)}");
            Console.WriteLine($"IsInConference: {sdk.IsInConference()}");
            sdk.MuteMicrophone(true);
            Console.WriteLine($"MuteMicrophone(true); MicrophoneMuted: {sdk.MicrophoneMuted()}");
            Console.WriteLine($"SendChatMessage({peer}, {message}): {sdk.SendChatMessage(peer, message)}");
            Console.WriteLine($"GetUserPresStatus({peer}): {sdk.GetUserPresStatus(peer)}");
            // Hang-up runs before Logout and Stop; the order of the printed lines follows the call
            // order.
            Console.WriteLine($"HangUp: {hangUp()}");
            Console.WriteLine($"Logout: {sdk.Logout()}");
            Console.WriteLine("Stop");
            sdk.Stop();
            // Printed again to show the started flag after Stop.
            Console.WriteLine($"IsStarted: {sdk.IsStarted()}");
            return 0;
        }
    }
}
