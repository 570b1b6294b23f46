/*
 * Holds the tests that both wrappers must pass, run through ITrueConfXamarinSDK. Every event the
 * app can subscribe to is logged as one text line in Events, and the peer client is driven to act
 * as the server and the other users. A derived class supplies the SDK, the peer, the default
 * server and the platform's hang-up call, and from its constructor it must call Init and then
 * Subscribe. The expected texts rely on these rules: the server comes from "host:port", and a user
 * id is the login plus "@" plus the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CallServer;
using TrueConfXamarinSDK;
using Xunit;

namespace TrueConfXamarinLib.Tests
{
    /// <summary>
    /// The jobs that both wrappers do alike, driven through ITrueConfXamarinSDK as an app does; each
    /// platform's class runs them against its own SDK stand-in, whose Client plays the other side.
    /// </summary>
    public abstract class WrapperTests<TStatus> : IDisposable where TStatus : struct
    {
        /// <summary>
        /// Holds one line per event in the order the events arrive, for example "Accept bob@host
        /// bob", and the tests compare whole sequences against it.
        /// </summary>
        protected readonly List<string> Events = new List<string>();

        protected abstract ITrueConfXamarinSDK Sdk { get; }
        protected abstract CallClient<TStatus> Peer { get; }
        protected abstract string DefaultServer { get; }
        /// <summary>
        /// Each platform's hang-up has its own signature, so each test class wraps it here.
        /// </summary>
        protected abstract bool HangUp();

        /// <summary>
        /// Each handler writes the event name followed by its arguments in their order, so a test
        /// can assert on the text alone.
        /// </summary>
        protected void Subscribe()
        {
            Sdk.OnServerStatusEvent += (connected, server, port) => Events.Add($"ServerStatus {connected} {server}:{port}");
            Sdk.OnLoginEvent += (loggedIn, user) => Events.Add($"Login {loggedIn} {user}");
            Sdk.OnLogoutEvent += () => Events.Add("Logout");
            Sdk.OnStateChangedEvent += () => Events.Add("StateChanged");
            Sdk.OnConferenceStartEvent += () => Events.Add("ConferenceStart");
            Sdk.OnConferenceEndEvent += () => Events.Add("ConferenceEnd");
            Sdk.OnInviteEvent += (user, name) => Events.Add($"Invite {user} {name}");
            Sdk.OnAcceptEvent += (user, name) => Events.Add($"Accept {user} {name}");
            Sdk.OnRejectEvent += (user, name) => Events.Add($"Reject {user} {name}");
            Sdk.OnRejectTimeOutEvent += (user, name) => Events.Add($"RejectTimeOut {user} {name}");
            Sdk.OnUserStatusUpdateEvent += (user, status) => Events.Add($"UserStatusUpdate {user} {status}");
            Sdk.OnChatMessageReceivedEvent += (from, fromName, message, to) => Events.Add($"Chat {from} {fromName} {message} {to}");
        }

        /// <summary>
        /// xUnit calls Dispose after each test. The IsStarted check matters because Stop on a
        /// wrapper that is already stopped throws, and some tests stop the SDK themselves.
        /// </summary>
        public void Dispose()
        {
            if (Sdk.IsStarted()) Sdk.Stop();
        }

        /// <summary>
        /// "host:5000" connects to server "host" on port 5000, so alice signs in as alice@host.
        /// Events is then cleared, so a test sees only what happens after sign-in.
        /// </summary>
        protected void StartSignedIn()
        {
            Sdk.Start("host:5000");
            Assert.True(Sdk.LoginAs("alice", "secret", false, false));
            Events.Clear();
        }

        /// <summary>
        /// The mapped status must come back both from a query and as exactly one update event,
        /// whose text uses the name of the mapped enum value.
        /// </summary>
        protected void CheckPresence(TStatus status, TUserPresStatus expected)
        {
            StartSignedIn();
            Peer.SetPeerStatus("bob@host", status);
            Assert.Equal(expected, Sdk.GetUserPresStatus("bob@host"));
            Assert.Equal($"UserStatusUpdate bob@host {expected}", Assert.Single(Events));
        }

        [Fact]
        public void Start_connects_to_the_default_server()
        {
            Sdk.Start();
            Assert.True(Sdk.IsStarted());
            Assert.True(Sdk.IsConnectedToServer());
            // Comparing the two values as one tuple reports the server and the port together when
            // either of them differs.
            Assert.Equal((DefaultServer, CallClient<TStatus>.DefaultPort), (Peer.Server, Peer.Port));
        }

        [Fact]
        public void Start_with_a_server_list_connects_to_its_first_server()
        {
            // Only the first entry of the comma-separated list is used: server "one", port 5000.
            Sdk.Start("one:5000,two:6000");
            Assert.True(Sdk.IsConnectedToServer());
            Assert.Equal(("one", 5000), (Peer.Server, Peer.Port));
        }

        [Fact]
        public void Sign_in_and_out()
        {
            Sdk.Start("host:5000");
            Events.Clear();
            Assert.True(Sdk.LoginAs("alice", "secret", false, false));
            Assert.True(Sdk.IsLoggedIn());
            Assert.True(Sdk.Logout());
            Assert.False(Sdk.IsLoggedIn());
            // Both sign-in and sign-out are each followed by one StateChanged, and the sign-in
            // event carries the full id.
            Assert.Equal(new[] { "Login True alice@host", "StateChanged", "Logout", "StateChanged" }, Events);
        }

        [Fact]
        public void Scheduled_sign_in_connects_signs_in_and_calls()
        {
            Sdk.Start();
            // The servers list "other:6000" overrides the server that Start connected to. Events
            // is not cleared here, so the check uses Contains and not a whole sequence.
            Sdk.ScheduleLoginAs("alice", "secret", false, "bob@other", false, false, false, "", "other:6000", false);
            Assert.True(Sdk.IsLoggedIn());
            Assert.Equal("other", Peer.Server);
            Assert.Equal("bob@other", Peer.Callee);
            Assert.Contains("Login True alice@other", Events);
        }

        [Fact]
        public void A_call_the_peer_accepts_starts_a_conference()
        {
            StartSignedIn();
            Assert.True(Sdk.CallTo("bob@host"));
            // A successful CallTo only places the call; the conference starts only when the peer
            // accepts it.
            Assert.False(Sdk.IsInConference());
            Peer.PeerAccepts();
            Assert.True(Sdk.IsInConference());
            Assert.Equal(new[] { "Accept bob@host bob", "ConferenceStart" }, Events);
        }

        [Fact]
        public void An_accepted_invite_starts_a_conference()
        {
            StartSignedIn();
            // The incoming call raises Invite, with the name taken as the part of the id before
            // the at sign, before the app accepts.
            Peer.IncomingCall("carol@host");
            Assert.True(Sdk.AcceptCall(true));
            Assert.True(Sdk.IsInConference());
            Assert.Equal(new[] { "Invite carol@host carol", "ConferenceStart" }, Events);
        }

        [Fact]
        public void A_peer_rejects_or_does_not_answer()
        {
            StartSignedIn();
            Sdk.CallTo("bob@host");
            Peer.PeerRejects();
            Sdk.CallTo("bob@host");
            Peer.PeerDoesNotAnswer();
            // Neither a rejection nor a timeout starts a conference, and each raises exactly one
            // event of its own.
            Assert.False(Sdk.IsInConference());
            Assert.Equal(new[] { "Reject bob@host bob", "RejectTimeOut bob@host bob" }, Events);
        }

        [Fact]
        public void Join_a_conference()
        {
            StartSignedIn();
            // Joining needs no answer from the peer, and the client records the conference id it
            // was given.
            Assert.True(Sdk.JoinConf("team"));
            Assert.True(Sdk.IsInConference());
            Assert.Equal("team", Peer.Conference);
            Assert.Equal("ConferenceStart", Assert.Single(Events));
        }

        [Fact]
        public void Hang_up_ends_the_conference()
        {
            StartSignedIn();
            Sdk.JoinConf("team");
            Events.Clear();
            // Hanging up raises only ConferenceEnd, because the JoinConf events were cleared
            // above.
            Assert.True(HangUp());
            Assert.False(Sdk.IsInConference());
            Assert.Equal("ConferenceEnd", Assert.Single(Events));
        }

        [Fact]
        public void Own_id_and_name()
        {
            StartSignedIn();
            Assert.Equal("alice@host", Sdk.GetMyId());
            Assert.Equal("alice", Sdk.GetMyName());
        }

        [Fact]
        public void Mute_microphone_and_camera_and_read_them_back()
        {
            Sdk.Start();
            // The camera and microphone are set to opposite values and then swapped, which shows
            // that each getter reads its own flag.
            Sdk.MuteCamera(false);
            Sdk.MuteMicrophone(true);
            Assert.True(Sdk.MicrophoneMuted());
            Assert.False(Sdk.CameraMuted());
            Sdk.MuteCamera(true);
            Sdk.MuteMicrophone(false);
            Assert.False(Sdk.MicrophoneMuted());
            Assert.True(Sdk.CameraMuted());
        }

        [Fact]
        public void Chat_is_sent_and_received()
        {
            StartSignedIn();
            Assert.True(Sdk.SendChatMessage("bob@host", "hi"));
            // SentMessages holds pairs of recipient and text, and the newest pair is the last one.
            Assert.Equal(new KeyValuePair<string, string>("bob@host", "hi"), Peer.SentMessages.Last());
            Peer.IncomingChatMessage("bob@host", "hello");
            // A received message carries the sender's id and name, the text and the recipient,
            // here alice's own id.
            Assert.Equal("Chat bob@host bob hello alice@host", Assert.Single(Events));
        }

        [Fact]
        public void A_protocol_link_is_handed_to_the_sdk()
        {
            StartSignedIn();
            // A link of the form "call:user" makes the SDK place a call to that user.
            Sdk.ParseProtocolLink("call:bob@host");
            Assert.Equal("bob@host", Peer.Callee);
        }

        [Fact]
        public void Commands_once_stopped_throw()
        {
            Sdk.Start();
            Sdk.Stop();
            Assert.False(Sdk.IsStarted());
            var commands = new Action[]
            {
                () => Sdk.LoginAs("alice", "secret", false, false), () => Sdk.Logout(), () => Sdk.IsLoggedIn(),
                () => Sdk.ScheduleLoginAs("alice", "secret", false, "", false, false, false, "", "", false),
                () => Sdk.CallTo("bob"), () => Sdk.AcceptCall(true), () => HangUp(), () => Sdk.JoinConf("team"),
                () => Sdk.IsInConference(), () => Sdk.GetMyId(), () => Sdk.GetMyName(), () => Sdk.GetUserPresStatus("bob"),
                () => Sdk.IsConnectedToServer(), () => Sdk.MuteMicrophone(true), () => Sdk.MuteCamera(true),
                () => Sdk.MicrophoneMuted(), () => Sdk.CameraMuted(), () => Sdk.SendChatMessage("bob", "hi"),
                () => Sdk.ParseProtocolLink("call:bob")
            };
            // Each command must throw a NullReferenceException whose message says the SDK was not
            // started. IsStarted is the only query left out, because it must still answer false
            // after Stop.
            foreach (var command in commands)
                Assert.Contains("not started yet", Assert.Throws<NullReferenceException>(command).Message);
        }
    }
}
