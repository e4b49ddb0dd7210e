// Photon stand-in: Photon Chat's peer, channel, state and listener, and the loopback chat server (name server and front end in one) the chat client talks to.
using System;
using System.Collections.Generic;
using System.Text;
using ExitGames.Client.Photon;

namespace ExitGames.Client.Photon.Chat
{
	public enum ChatState { Uninitialized, ConnectingToNameServer, ConnectedToNameServer, Authenticating, Authenticated, DisconnectingFromNameServer, ConnectingToFrontEnd, ConnectedToFrontEnd, DisconnectingFromFrontEnd, QueuedComingFromFrontEnd, Disconnecting, Disconnected }

	public enum ChatDisconnectCause { None, DisconnectByServerUserLimit, ExceptionOnConnect, DisconnectByServer, TimeoutDisconnect, Exception, InvalidAuthentication, MaxCcuReached, InvalidRegion, OperationNotAllowedInCurrentState, CustomAuthenticationFailed }

	public interface IChatClientListener
	{
		void DebugReturn(DebugLevel level, string message);
		void OnDisconnected();
		void OnConnected();
		void OnChatStateChange(ChatState state);
		void OnGetMessages(string channelName, string[] senders, object[] messages);
		void OnPrivateMessage(string sender, object message, string channelName);
		void OnSubscribed(string[] channels, bool[] results);
		void OnUnsubscribed(string[] channels);
		void OnStatusUpdate(string user, int status, bool gotMessage, object message);
	}

	public class ChatChannel
	{
		public readonly string Name;
		public readonly List<string> Senders = new List<string>();
		public readonly List<object> Messages = new List<object>();
		public int MessageLimit;
		public bool IsPrivate { get; internal set; }

		public ChatChannel(string name) { Name = name; }

		public void Add(string sender, object message) { Senders.Add(sender); Messages.Add(message); TruncateMessages(); }
		public void Add(string[] senders, object[] messages) { Senders.AddRange(senders); Messages.AddRange(messages); TruncateMessages(); }
		public void TruncateMessages()
		{
			if (MessageLimit <= 0 || Messages.Count <= MessageLimit) return;
			int excess = Messages.Count - MessageLimit;
			Senders.RemoveRange(0, excess);
			Messages.RemoveRange(0, excess);
		}
		public string ToStringMessages()
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < Messages.Count; i++) sb.AppendLine(string.Format("{0}: {1}", Senders[i], Messages[i]));
			return sb.ToString();
		}

		// The chat client's names for these members.
		public string BFNAOBFJNMA { get { return Name; } }
		public bool IHNJFHFNPJO { get { return IsPrivate; } set { IsPrivate = value; } }
		public int BEHJLBIINPA { get { return MessageLimit; } set { MessageLimit = value; } }
		public void AAADNKBMFFO(string sender, object message) { Add(sender, message); }
		public void AAADNKBMFFO(string[] senders, object[] messages) { Add(senders, messages); }
	}

	// The chat client's peer: it reaches the name server set in NameServerHost (this machine), then the front end the name server names.
	public class ChatPeer : PhotonPeer
	{
		/// <summary>
		/// Points at the loopback server on this machine, while Photon Chat's peer defaults to
		/// Photon Cloud's public name server and picks the port from the connection protocol.
		/// </summary>
		public static string NameServerHost = LoopbackNetwork.LocalHost;
		public static int NameServerPort = LoopbackNetwork.ChatPort;
		public string NameServerAddress { get { return NameServerHost + ":" + NameServerPort; } }

		public ChatPeer(IPhotonPeerListener listener, ConnectionProtocol protocol) : base(listener, protocol) { }

		public bool Connect() { return Connect(NameServerAddress, "NameServer"); }

		public bool AuthenticateOnNameServer(string appId, string appVersion, string region, AuthenticationValues authValues)
		{
			Dictionary<byte, object> p = new Dictionary<byte, object> { { ChatServer.ApplicationId, appId }, { ChatServer.AppVersion, appVersion }, { ChatServer.Region, region } };
			if (authValues != null)
			{
				if (!string.IsNullOrEmpty(authValues.UserId)) p[ChatServer.UserId] = authValues.UserId;
				// Sends the token as the secret whenever one is set. Photon Chat's peer also sends
				// the custom authentication type and, when there is no token, the authentication
				// parameters and post data.
				if (!string.IsNullOrEmpty(authValues.Token)) p[ChatServer.Secret] = authValues.Token;
			}
			return OpCustom(ChatServer.Authenticate, p, true, 0, IsEncryptionAvailable);
		}

		// The chat client's names for these members.
		public string KFMIAOIHGIJ { get { return NameServerAddress; } }
		public string JCLEMBPLFIG() { return NameServerAddress; }
		public bool AOMCMOGJIPB() { return Connect(); }
		public bool LLNPAGDOACF() { return Connect(); }
		public bool CHEELNGEAIG { get { return IsEncryptionAvailable; } }
		public bool GNLLFPAKBOM(string appId, string appVersion, string region, AuthenticationValues authValues) { return AuthenticateOnNameServer(appId, appVersion, region, authValues); }
	}

	// Name server and front end in one: authentication hands out a secret and the front end's address (itself); the front end keeps channels, subscribers, friends and status.
	public class ChatServer : LoopbackApplication
	{
		public const byte Authenticate = 230, Subscribe = 0, Unsubscribe = 1, Publish = 2, SendPrivate = 3, SetStatus = 5, AddFriends = 6, RemoveFriends = 7;
		public const byte EvChatMessages = 0, EvPrivateMessage = 2, EvStatusUpdate = 4, EvSubscribe = 5, EvUnsubscribe = 6;
		public const byte Channels = 0, Channel = 1, Messages = 2, Message = 3, Senders = 4, Sender = 5, Status = 10, SkipMessage = 12, HistoryLength = 14, SubscribeResults = 15, Friends = 11;
		public const byte UserId = 225, ApplicationId = 224, AppVersion = 220, Region = 210, Secret = 221, Address = 230;
		public const short InvalidAuthentication = 32767, NotAllowed = -3;

		class User { public LoopbackConnection connection; public string userId; public bool frontEnd; public int status; public object statusMessage; public readonly HashSet<string> friends = new HashSet<string>(); }
		class ServerChannel { public readonly List<string> senders = new List<string>(); public readonly List<object> messages = new List<object>(); public readonly List<User> subscribers = new List<User>(); }

		readonly Dictionary<string, string> secrets = new Dictionary<string, string>();
		readonly Dictionary<string, ServerChannel> channels = new Dictionary<string, ServerChannel>();
		readonly List<User> users = new List<User>();

		protected internal override void OnConnect(LoopbackConnection connection) { User u = new User { connection = connection }; connection.state = u; users.Add(u); }

		protected internal override void OnDisconnect(LoopbackConnection connection)
		{
			User u = (User)connection.state;
			users.Remove(u);
			foreach (ServerChannel c in channels.Values) c.subscribers.Remove(u);
		}

		static object Get(Dictionary<byte, object> p, byte key) { object v; p.TryGetValue(key, out v); return v; }
		static void Respond(User u, byte code, short result, string message, Dictionary<byte, object> parameters = null) { u.connection.Send(new OperationResponse { OperationCode = code, ReturnCode = result, DebugMessage = message, Parameters = parameters ?? new Dictionary<byte, object>() }); }
		static void Send(User u, byte code, Dictionary<byte, object> parameters) { u.connection.Send(new EventData { Code = code, Parameters = parameters }); }

		protected internal override void OnOperation(LoopbackConnection connection, byte code, Dictionary<byte, object> p)
		{
			User u = (User)connection.state;
			if (code == Authenticate) { Authenticated(u, p); return; }
			if (!u.frontEnd) { Respond(u, code, NotAllowed, "Operation not allowed before authentication on the front end."); return; }
			switch (code)
			{
				case Subscribe:
				{
					string[] names = (string[])p[Channels];
					int history = Get(p, HistoryLength) is int ? (int)p[HistoryLength] : 0;
					bool[] results = new bool[names.Length];
					for (int i = 0; i < names.Length; i++)
					{
						ServerChannel c;
						if (!channels.TryGetValue(names[i], out c)) channels[names[i]] = c = new ServerChannel();
						if (!c.subscribers.Contains(u)) c.subscribers.Add(u);
						results[i] = true;
					}
					Respond(u, code, 0, null);
					Send(u, EvSubscribe, new Dictionary<byte, object> { { Channels, names }, { SubscribeResults, results } });
					if (history != 0)
						foreach (string name in names)
						{
							ServerChannel c = channels[name];
							int start = history < 0 ? 0 : Math.Max(0, c.messages.Count - history);
							if (start < c.messages.Count)
								Send(u, EvChatMessages, new Dictionary<byte, object> { { Channel, name }, { Messages, c.messages.GetRange(start, c.messages.Count - start).ToArray() }, { Senders, c.senders.GetRange(start, c.senders.Count - start).ToArray() } });
						}
					break;
				}
				case Unsubscribe:
				{
					string[] names = (string[])p[Channels];
					foreach (string name in names) { ServerChannel c; if (channels.TryGetValue(name, out c)) c.subscribers.Remove(u); }
					Respond(u, code, 0, null);
					Send(u, EvUnsubscribe, new Dictionary<byte, object> { { Channels, names } });
					break;
				}
				case Publish:
				{
					string name = (string)p[Channel];
					ServerChannel c;
					if (!channels.TryGetValue(name, out c) || !c.subscribers.Contains(u)) { Respond(u, code, NotAllowed, "Not subscribed to channel " + name + "."); break; }
					object message = Get(p, Message);
					c.senders.Add(u.userId);
					c.messages.Add(message);
					Respond(u, code, 0, null);
					foreach (User s in c.subscribers.ToArray())
						Send(s, EvChatMessages, new Dictionary<byte, object> { { Channel, name }, { Messages, new object[] { message } }, { Senders, new string[] { u.userId } } });
					break;
				}
				case SendPrivate:
				{
					string target = (string)p[UserId];
					object message = Get(p, Message);
					Respond(u, code, 0, null);
					Dictionary<byte, object> ev = new Dictionary<byte, object> { { Message, message }, { Sender, u.userId }, { UserId, target } };
					Send(u, EvPrivateMessage, ev);
					foreach (User t in users) if (t != u && t.frontEnd && t.userId == target) Send(t, EvPrivateMessage, new Dictionary<byte, object>(ev));
					break;
				}
				case SetStatus:
				{
					u.status = (int)p[Status];
					bool skip = true.Equals(Get(p, SkipMessage));
					if (!skip) u.statusMessage = Get(p, Message);
					Respond(u, code, 0, null);
					foreach (User f in users)
						if (f != u && f.frontEnd && f.friends.Contains(u.userId))
						{
							Dictionary<byte, object> ev = new Dictionary<byte, object> { { Sender, u.userId }, { Status, u.status } };
							if (!skip) ev[Message] = u.statusMessage;
							Send(f, EvStatusUpdate, ev);
						}
					break;
				}
				case AddFriends:
				case RemoveFriends:
				{
					string[] names = (string[])p[Friends];
					foreach (string name in names) { if (code == AddFriends) u.friends.Add(name); else u.friends.Remove(name); }
					Respond(u, code, 0, null);
					if (code == AddFriends)
						foreach (User f in users)
							if (f.frontEnd && Array.IndexOf(names, f.userId) >= 0)
								Send(u, EvStatusUpdate, new Dictionary<byte, object> { { Sender, f.userId }, { Status, f.status }, { Message, f.statusMessage } });
					break;
				}
				default: Respond(u, code, -2, "Operation " + code + " unknown."); break;
			}
		}

		void Authenticated(User u, Dictionary<byte, object> p)
		{
			string secret = Get(p, Secret) as string;
			string userId;
			if (secret != null && secrets.TryGetValue(secret, out userId) && !p.ContainsKey(ApplicationId))
			{
				u.userId = userId;
				u.frontEnd = true;
				Respond(u, Authenticate, 0, null);
				return;
			}
			userId = Get(p, UserId) as string;
			if (string.IsNullOrEmpty(Get(p, ApplicationId) as string) || string.IsNullOrEmpty(userId)) { Respond(u, Authenticate, InvalidAuthentication, "Invalid authentication: an application id and a user id are needed."); return; }
			secret = Guid.NewGuid().ToString("N");
			secrets[secret] = userId;
			u.userId = userId;
			Respond(u, Authenticate, 0, null, new Dictionary<byte, object> { { Secret, secret }, { Address, LoopbackNetwork.ChatAddress }, { UserId, userId } });
		}
	}
}

// Photon Chat's demo GUI, as far as the channel buttons (ChannelSelector) use it: ShowChannel selects a channel its chat client holds and shows its messages.
public class ChatGui : UnityEngine.MonoBehaviour
{
	public string selectedChannelName;
	public string CurrentChannelText = string.Empty;
	public ExitGames.Client.Photon.Chat.DLGJMIHLCHM chatClient;

	public void ShowChannel(string channelName)
	{
		ExitGames.Client.Photon.Chat.ChatChannel channel;
		if (string.IsNullOrEmpty(channelName) || chatClient == null || !chatClient.PKNGECOMHJJ(channelName, out channel)) { UnityEngine.Debug.Log("no chat channel " + channelName); return; }
		selectedChannelName = channelName;
		CurrentChannelText = channel.ToStringMessages();
	}
}
