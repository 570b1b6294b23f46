// Stand-in: the native video-call SDK's client and the server behind it, written once for the two
// platform SDK stand-ins (Com.VC.TrueConfSDK for Android, EllaTia.TCSDK for iOS). It keeps the
// session's state, changes it on each call and reports what a change implies through ICallEvents,
// at once and on the calling thread. Nothing goes over a network. The methods under "The other
// side" play the server and the peers, for the example and the tests.
using System;
using System.Collections.Generic;

namespace CallServer
{
	public interface ICallEvents<TStatus>
	{
		void ServerStatus (bool connected, string server, int port);
		void StateChanged ();
		void Login (bool loggedIn, string userId);
		void Logout ();
		void ConferenceStart ();
		void ConferenceEnd ();
		void Invite (string userId, string userName);
		void RecordRequest (string userId, string userName);
		void Accept (string userId, string userName);
		void Reject (string userId, string userName);
		void RejectTimeout (string userId, string userName);
		void UserStatusUpdate (string userId, TStatus status);
		void ChatMessageReceived (string fromUserId, string fromUserName, string message, string toUserId);
	}

	public class CallClient<TStatus> where TStatus : struct
	{
		public const int DefaultPort = 4307;

		readonly ICallEvents<TStatus> events;
		readonly TStatus offline;
		readonly Dictionary<string, TStatus> presence = new Dictionary<string, TStatus> ();
		string user, caller, recordRequester;

		/// <summary>Each chat message sent, as (to user, text).</summary>
		public readonly List<KeyValuePair<string, string>> SentMessages = new List<KeyValuePair<string, string>> ();

		/// <param name="offline">The presence of a user the server has no news of.</param>
		public CallClient (ICallEvents<TStatus> events, TStatus offline)
		{
			this.events = events;
			this.offline = offline;
		}

		public bool IsStarted { get; private set; }
		/// <summary>Nothing here drops a started client's connection.</summary>
		public bool IsConnected => IsStarted;
		public string Server { get; private set; }
		public int Port { get; private set; }
		public bool IsLoggedIn => user != null;
		public bool IsInConference => Conference != null;
		/// <summary>The peer or conference id of the conference this client is in, else null.</summary>
		public string Conference { get; private set; }
		/// <summary>The user this client calls and who has not answered yet, else null.</summary>
		public string Callee { get; private set; }
		/// <summary>The user whose recording request was accepted, else null.</summary>
		public string Recording { get; private set; }
		public bool MicrophoneMuted { get; private set; }
		public bool CameraMuted { get; private set; }

		/// <summary>A user id is user@server; a login given without a server gets this client's.</summary>
		public string MyId => user == null ? "" : user.Contains ('@') ? user : user + "@" + Server;
		public string MyName => NameOf (MyId);

		static string NameOf (string userId) => userId.Split ('@')[0];

		/// <summary>
		/// Connects to the list's first server, "host:port" or the host alone, the entries being
		/// parted by commas or semicolons. An empty list or a port that is no number starts nothing.
		/// </summary>
		public void Start (string serverList)
		{
			var first = (serverList ?? "").Split (',', ';')[0].Trim ();
			var colon = first.LastIndexOf (':');
			int port = DefaultPort;
			if (first.Length == 0 || colon > 0 && !int.TryParse (first.Substring (colon + 1), out port))
				return;
			Server = colon > 0 ? first.Substring (0, colon) : first;
			Port = port;
			IsStarted = true;
			events.ServerStatus (true, Server, Port);
			events.StateChanged ();
		}

		public void Stop ()
		{
			if (!IsStarted)
				return;
			EndSession ();
			IsStarted = false;
			events.ServerStatus (false, Server, Port);
			events.StateChanged ();
		}

		public bool LoginAs (string login)
		{
			if (!IsConnected || string.IsNullOrEmpty (login))
				return false;
			user = login;
			events.Login (true, MyId);
			events.StateChanged ();
			return true;
		}

		public bool Logout ()
		{
			if (user == null)
				return false;
			EndSession ();
			events.Logout ();
			events.StateChanged ();
			return true;
		}

		/// <summary>Connects to the given servers, if any, signs in and, if a user is named, calls them.</summary>
		public void ScheduleLoginAs (string login, string callToUser, string serversList)
		{
			if (!string.IsNullOrEmpty (serversList))
				Start (serversList);
			if (LoginAs (login) && !string.IsNullOrEmpty (callToUser))
				CallTo (callToUser);
		}

		public bool CallTo (string peer)
		{
			if (user == null || string.IsNullOrEmpty (peer))
				return false;
			Callee = peer;
			return true;
		}

		/// <summary>Answers the pending invite; false when there is none.</summary>
		public bool AcceptCall (bool accept)
		{
			var from = caller;
			caller = null;
			if (from != null && accept)
				StartConference (from);
			return from != null;
		}

		/// <summary>Leaves the conference, or withdraws the unanswered call; false when there is neither.</summary>
		public bool Hangup ()
		{
			var had = IsInConference || Callee != null;
			Callee = null;
			EndConference ();
			return had;
		}

		public bool JoinConf (string conferenceId)
		{
			if (user == null || string.IsNullOrEmpty (conferenceId))
				return false;
			StartConference (conferenceId);
			return true;
		}

		public TStatus GetUserStatus (string peer)
		{
			return presence.TryGetValue (peer ?? "", out var status) ? status : offline;
		}

		public void MuteMicrophone (bool mute)
		{
			if (IsStarted)
				MicrophoneMuted = mute;
		}

		public void MuteCamera (bool mute)
		{
			if (IsStarted)
				CameraMuted = mute;
		}

		public bool SendChatMessage (string to, string message)
		{
			if (user == null || string.IsNullOrEmpty (to))
				return false;
			SentMessages.Add (new KeyValuePair<string, string> (to, message));
			return true;
		}

		/// <summary>A link "scheme:user" calls that user.</summary>
		public void ParseProtocolLink (string link)
		{
			var colon = (link ?? "").IndexOf (':');
			if (colon > 0)
				CallTo (link.Substring (colon + 1).TrimStart ('/'));
		}

		/// <summary>Answers the pending recording request of that user; any other answer is dropped.</summary>
		public void AcceptRecord (bool accept, string userId)
		{
			if (userId == null || userId != recordRequester)
				return;
			recordRequester = null;
			if (accept)
				Recording = userId;
		}

		void StartConference (string id)
		{
			Conference = id;
			events.ConferenceStart ();
		}

		void EndSession ()
		{
			EndConference ();
			user = Callee = caller = recordRequester = null;
		}

		void EndConference ()
		{
			if (Conference == null)
				return;
			Conference = null;
			events.ConferenceEnd ();
		}

		// The other side.

		public void IncomingCall (string peer)
		{
			if (user == null)
				return;
			caller = peer;
			events.Invite (peer, NameOf (peer));
		}

		public void IncomingRecordRequest (string peer)
		{
			if (!IsInConference)
				return;
			recordRequester = peer;
			events.RecordRequest (peer, NameOf (peer));
		}

		public void PeerAccepts ()
		{
			var peer = Answer (events.Accept);
			if (peer != null)
				StartConference (peer);
		}

		public void PeerRejects ()
		{
			Answer (events.Reject);
		}

		public void PeerDoesNotAnswer ()
		{
			Answer (events.RejectTimeout);
		}

		string Answer (Action<string, string> report)
		{
			var peer = Callee;
			Callee = null;
			if (peer != null)
				report (peer, NameOf (peer));
			return peer;
		}

		public void SetPeerStatus (string peer, TStatus status)
		{
			presence[peer] = status;
			if (IsConnected)
				events.UserStatusUpdate (peer, status);
		}

		public void IncomingChatMessage (string from, string message)
		{
			if (user != null)
				events.ChatMessageReceived (from, NameOf (from), message, MyId);
		}
	}
}
