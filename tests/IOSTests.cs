/*
 * Runs the shared wrapper tests against the iOS wrapper, using the client of the TCSDK instance
 * that the last Start made as the other side, and adds iOS-only tests. These cover record
 * requests, extra buttons, PresentViewController, replacing the SDK instance on a new Start, the
 * need for a root view controller, per-instance events, and calls made after Stop. Each test's
 * constructor calls the static Init again with an application whose key window has a root view
 * controller, which Start needs.
 */
using System;
using CallServer;
using EllaTia;
using Foundation;
using TrueConfXamarinLib.iOS;
using TrueConfXamarinSDK;
using UIKit;
using Xunit;

namespace TrueConfXamarinLib.Tests
{
    /// <summary>
    /// Tests in one collection never run in parallel, which keeps the static Init and TCSDK shared
    /// by these tests from being changed by two tests at once.
    /// </summary>
    [Collection("iOS")]
    public class IOSTests : WrapperTests<TCSDKUserPresStatus>
    {
        readonly TrueConfIOSSDKImpl sdk = new TrueConfIOSSDKImpl();

        public IOSTests()
        {
            TrueConfIOSSDKImpl.Init(new UIApplication(new UIWindow { RootViewController = new UIViewController() }));
            Subscribe();
            // The shared Subscribe does not cover record requests, so this class subscribes to
            // them itself, in the same "Name user name" format.
            sdk.OnRecordRequestEvent += (user, name) => Events.Add($"RecordRequest {user} {name}");
        }

        protected override ITrueConfXamarinSDK Sdk => sdk;
        /// <summary>
        /// This is read after Start has run, because each Start makes a new TCSDK instance and Peer
        /// must be that instance's client.
        /// </summary>
        protected override CallClient<TCSDKUserPresStatus> Peer => TrueConfIOSSDKImpl.TCSDK.Client;
        protected override string DefaultServer => "ru10.trueconf.net";
        /// <summary>
        /// HangUp on iOS takes a forAll flag, so this override passes true to fit the shared
        /// argument-free HangUp.
        /// </summary>
        protected override bool HangUp() => sdk.HangUp(true);

        // The default constructor messages the native runtime; this one does not.
        class Button : TCSDKExtraButton
        {
            public Button() : base(NSObjectFlag.Empty)
            {
            }
        }

        [Theory]
        [InlineData(TCSDKUserPresStatus.IN_CALL, TUserPresStatus.CALL)]
        [InlineData(TCSDKUserPresStatus.AVAILIBLE, TUserPresStatus.AVAILIBLE)]
        [InlineData(TCSDKUserPresStatus.AWAY, TUserPresStatus.AWAY)]
        [InlineData(TCSDKUserPresStatus.OFFLINE, TUserPresStatus.OFFLINE)]
        [InlineData(TCSDKUserPresStatus.INCOME_CALL, TUserPresStatus.INCOME_CALL)]
        [InlineData(TCSDKUserPresStatus.INCONFERENCE, TUserPresStatus.INCONFERENCE)]
        [InlineData(TCSDKUserPresStatus.INCONFERENCE_ANDAVAILIBLE, TUserPresStatus.INCONFERENCE_ANDAVAILIBLE)]
        [InlineData(TCSDKUserPresStatus.NONE, TUserPresStatus.NONE)]
        [InlineData((TCSDKUserPresStatus)99, TUserPresStatus.NONE)]
        public void A_users_presence_is_mapped_by_call_and_by_update(TCSDKUserPresStatus status, TUserPresStatus expected)
        {
            // IN_CALL is expected to map to CALL, and 99, which is no member of the enum, is
            // expected to fall back to NONE.
            CheckPresence(status, expected);
        }

        [Fact]
        public void Accept_a_recording_request()
        {
            StartSignedIn();
            // The user joins a conference first, so the record request arrives while a conference
            // is running.
            sdk.JoinConf("team");
            Peer.IncomingRecordRequest("bob@host");
            sdk.AcceptRecord(true, "bob@host");
            // Peer.Recording holds the user whose recording was accepted; the event carries "bob",
            // the part of the id before the at sign.
            Assert.Equal("bob@host", Peer.Recording);
            Assert.Contains("RecordRequest bob@host bob", Events);
        }

        [Fact]
        public void Extra_buttons_are_handed_to_the_sdk_on_start()
        {
            var buttons = new TCSDKExtraButton[] { new Button() };
            // The buttons are given before Start and must be the very same array that the new
            // TCSDK holds, not a copy of it.
            TrueConfIOSSDKImpl.AddCustomButtons(buttons);
            sdk.Start();
            Assert.Same(buttons, TrueConfIOSSDKImpl.TCSDK.ExtraButtons);
        }

        [Fact]
        public void AddCustomButtons_refuses_null_or_empty()
        {
            Assert.Throws<ArgumentNullException>(() => TrueConfIOSSDKImpl.AddCustomButtons(null));
            // An empty array is refused with the same exception type as null.
            Assert.Throws<ArgumentNullException>(() => TrueConfIOSSDKImpl.AddCustomButtons(new TCSDKExtraButton[0]));
        }

        [Fact]
        public void PresentViewController_goes_through_the_sdk_and_completes()
        {
            sdk.Start();
            var completed = false;
            // PresentViewController is static and is called after Start, so it goes through the
            // TCSDK instance that Start made.
            TrueConfIOSSDKImpl.PresentViewController(new UIViewController(), true, null, () => completed = true);
            Assert.True(completed);
        }

        [Fact]
        public void The_sdk_instance_is_the_one_the_last_start_made()
        {
            sdk.Start();
            var first = TrueConfIOSSDKImpl.TCSDK;
            Assert.True(first.IsStarted());
            // A server string with no port, such as "other", becomes the server of the new client,
            // and the first instance is replaced.
            sdk.Start("other");
            Assert.NotSame(first, TrueConfIOSSDKImpl.TCSDK);
            Assert.Equal("other", TrueConfIOSSDKImpl.TCSDK.Client.Server);
        }

        [Fact]
        public void Start_without_a_root_view_controller_throws()
        {
            // Init replaces the application with one whose window has no root view controller; the
            // next test's constructor calls Init again and restores it.
            TrueConfIOSSDKImpl.Init(new UIApplication(new UIWindow()));
            Assert.Throws<NullReferenceException>(() => sdk.Start());
        }

        [Fact]
        public void An_event_the_app_does_not_subscribe_to_is_dropped()
        {
            // This second wrapper subscribes only to the Login event. Its ServerStatus and
            // StateChanged events are dropped and none reaches the handlers of sdk, so exactly one
            // entry is expected in Events.
            var app = new TrueConfIOSSDKImpl();
            app.OnLoginEvent += (loggedIn, user) => Events.Add($"Login {loggedIn} {user}");
            app.Start("host:5000");
            Assert.True(app.LoginAs("alice", "secret", false, false));
            Assert.Equal("Login True alice@host", Assert.Single(Events));
        }

        [Fact]
        public void AcceptRecord_once_stopped_throws()
        {
            sdk.Start();
            sdk.Stop();
            // The message is expected to say that the SDK was not started, as the shared test
            // Commands_once_stopped_throw also checks for the commands the two platforms have in
            // common.
            Assert.Contains("not started yet", Assert.Throws<NullReferenceException>(() => sdk.AcceptRecord(true, "bob")).Message);
        }
    }
}
