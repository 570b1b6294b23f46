/*
 * Runs the shared wrapper tests against the Android wrapper, with the client of the TrueConfSDK
 * singleton as the other side, and adds tests for Android-only behaviour. These cover presence
 * mapping, the events that Start raises, the app context, custom buttons, a repeated Stop and
 * Init's argument checks. Each test gets a new instance whose constructor calls the static Init
 * again and subscribes to every shared event, so tests depend on Init and on the singleton's
 * state.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using CallServer;
using Com.VC;
using TrueConfXamarinLib.Android;
using TrueConfXamarinSDK;
using Xunit;
using SdkStatus = Com.VC.Data.Enums.TUserPresStatus;

namespace TrueConfXamarinLib.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which matters because Init and
    /// TrueConfSDK.Instance are static and every test here resets and reuses them.
    /// </summary>
    [Collection("Android")]
    public class AndroidTests : WrapperTests<SdkStatus>
    {
        readonly Activity activity = new Activity();
        readonly Context context = new Context();
        readonly TrueConfAndroidSDKImpl sdk = new TrueConfAndroidSDKImpl();

        public AndroidTests()
        {
            // Init is static, so running it in each test's constructor gives every test the same
            // activity and context whatever an earlier test did.
            TrueConfAndroidSDKImpl.Init(activity, context);
            Subscribe();
        }

        protected override ITrueConfXamarinSDK Sdk => sdk;
        /// <summary>
        /// The singleton's client stands for the server and the other users, and it records what
        /// the wrapper sent to them.
        /// </summary>
        protected override CallClient<SdkStatus> Peer => TrueConfSDK.Instance.Client;
        protected override string DefaultServer => TrueConfSDK.DefaultServer;
        protected override bool HangUp() => sdk.HangUp();

        [Theory]
        [InlineData(SdkStatus.UserBusy, TUserPresStatus.UserBusy)]
        [InlineData(SdkStatus.UserBusy1, TUserPresStatus.UserBusy1)]
        [InlineData(SdkStatus.UserBusy2, TUserPresStatus.UserBusy2)]
        [InlineData(SdkStatus.UserBusy3, TUserPresStatus.UserBusy3)]
        [InlineData(SdkStatus.UserUndef, TUserPresStatus.UserUndef)]
        [InlineData(SdkStatus.UserOnline, TUserPresStatus.UserOnline)]
        [InlineData(SdkStatus.UserOffline, TUserPresStatus.UserOffline)]
        [InlineData(SdkStatus.UserUnknown, TUserPresStatus.UserUnknown)]
        [InlineData((SdkStatus)99, TUserPresStatus.UserUndef)]
        public void A_users_presence_is_mapped_by_call_and_by_update(SdkStatus status, TUserPresStatus expected)
        {
            // The value 99 matches no member of the SDK's enum and is expected to fall back to
            // UserUndef, both in the answer to a query and in the update event.
            CheckPresence(status, expected);
        }

        [Fact]
        public void Start_hands_the_server_status_on_to_the_app()
        {
            sdk.Start();
            // Start with no server uses the default, localhost on port 4307, as the expected text
            // shows; the connection event comes before StateChanged.
            Assert.Equal(new[] { "ServerStatus True localhost:4307", "StateChanged" }, Events);
        }

        [Fact]
        public void The_app_context_is_the_one_the_sdk_started_with()
        {
            sdk.Start();
            Assert.Same(context, TrueConfAndroidSDKImpl.GetTrueConfAppContext());
        }

        [Fact]
        public void Custom_buttons_reach_the_sdk_only_once_started()
        {
            // A button added before Start is expected to be lost, unlike on iOS, where buttons
            // given before Start reach the SDK when it starts.
            var early = new View(context);
            TrueConfAndroidSDKImpl.AddCustomButtons(early);
            sdk.Start();
            var button = new View(context);
            TrueConfAndroidSDKImpl.AddCustomButtons(button);
            // Adding null must neither throw nor end up in the SDK's button list.
            TrueConfAndroidSDKImpl.AddCustomButtons(null);
            Assert.DoesNotContain(early, TrueConfSDK.Instance.CustomButtons);
            Assert.Contains(button, TrueConfSDK.Instance.CustomButtons);
            Assert.DoesNotContain(null, TrueConfSDK.Instance.CustomButtons);
        }

        [Fact]
        public void Stop_hands_no_event_on_and_a_second_stop_throws()
        {
            sdk.Start();
            Events.Clear();
            // The expected behaviour is that Stop raises no event, so Events stays empty after the
            // Clear above.
            sdk.Stop();
            Assert.False(sdk.IsStarted());
            Assert.Empty(Events);
            // Once stopped, a second Stop is expected to throw; the base Dispose checks IsStarted
            // first for this reason.
            Assert.Throws<NullReferenceException>(() => sdk.Stop());
        }

        [Fact]
        public void Init_refuses_a_missing_activity_or_context()
        {
            Assert.Throws<ArgumentNullException>(() => TrueConfAndroidSDKImpl.Init(null, context));
            Assert.Throws<ArgumentNullException>(() => TrueConfAndroidSDKImpl.Init(activity, null));
        }
    }
}
