// Photon stand-in: the loopback game server (Photon's master and game server in one, speaking the LoadBalancing protocol): lobby and room list, rooms, players, properties, events with their room cache, interest groups.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ExitGames.Client.Photon.LoadBalancing
{
	public static class OperationCode
	{
		public const byte Authenticate = 230, JoinLobby = 229, LeaveLobby = 228, CreateGame = 227, JoinGame = 226, JoinRandomGame = 225;
		public const byte Leave = 254, RaiseEvent = 253, SetProperties = 252, ChangeGroups = 248;
	}

	public static class EventCode
	{
		public const byte GameList = 230, GameListUpdate = 229, Join = 255, Leave = 254, PropertiesChanged = 253;
	}

	public static class ParameterCode
	{
		public const byte RoomName = 255, ActorNr = 254, TargetActorNr = 253, ActorList = 252, Properties = 251, Broadcast = 250, PlayerProperties = 249, GameProperties = 248;
		public const byte Cache = 247, ReceiverGroup = 246, Data = 245, Code = 244, CleanupCacheOnLeave = 241, Group = 240, Remove = 239, Add = 238;
		public const byte ExpectedValues = 231, ApplicationId = 224, UserId = 225, GameList = 222, AppVersion = 220, LobbyName = 213, LobbyType = 212;
	}

	public static class GamePropertyKey
	{
		public const byte MaxPlayers = 255, IsVisible = 254, IsOpen = 253, PlayerCount = 252, Removed = 251, PropsListedInLobby = 250, CleanupCacheOnLeave = 249, MasterClientId = 248;
	}

	public static class ActorProperties { public const byte PlayerName = 255; }

	public static class ErrorCode
	{
		public const short Ok = 0, OperationNotAllowedInCurrentState = -3, InvalidOperation = -2, GameIdAlreadyExists = 32766, GameFull = 32765, GameClosed = 32764, GameDoesNotExist = 32758, NoRandomMatchFound = 32760;
	}

	public class GameServer : LoopbackApplication
	{
		class Actor
		{
			public LoopbackConnection connection;
			public bool authenticated, inLobby;
			public ServerRoom room;
			public int nr;
			public Hashtable props = new Hashtable();
			public readonly HashSet<byte> groups = new HashSet<byte>();
		}

		class CachedEvent { public int sender; public byte code; public object data; }

		class ServerRoom
		{
			public string name;
			public Hashtable props = new Hashtable();
			public readonly List<Actor> actors = new List<Actor>();
			public readonly List<CachedEvent> cache = new List<CachedEvent>();
			public int nextActorNr = 1;
			public int MaxPlayers { get { object v = props[GamePropertyKey.MaxPlayers]; return v == null ? 0 : (byte)v; } }
			public bool IsOpen { get { return !false.Equals(props[GamePropertyKey.IsOpen]); } }
			public bool IsVisible { get { return !false.Equals(props[GamePropertyKey.IsVisible]); } }
			public bool Cleanup { get { return !false.Equals(props[GamePropertyKey.CleanupCacheOnLeave]); } }
			public Actor Find(int nr) { return actors.Find(a => a.nr == nr); }
		}

		readonly List<ServerRoom> rooms = new List<ServerRoom>();
		readonly List<Actor> actors = new List<Actor>();

		// What the server holds, for the host and the tests to look at.
		public byte[] InterestGroups(string roomName, int actorNr) { Actor a = Room(roomName)?.Find(actorNr); if (a == null) return new byte[0]; List<byte> g = new List<byte>(a.groups); g.Sort(); return g.ToArray(); }

		ServerRoom Room(string name) { return rooms.Find(r => r.name == name); }

		protected internal override void OnConnect(LoopbackConnection connection)
		{
			Actor a = new Actor { connection = connection };
			connection.state = a;
			actors.Add(a);
		}

		protected internal override void OnDisconnect(LoopbackConnection connection)
		{
			Actor a = (Actor)connection.state;
			if (a.room != null) LeaveRoom(a);
			actors.Remove(a);
		}

		protected internal override void OnOperation(LoopbackConnection connection, byte code, Dictionary<byte, object> p)
		{
			Actor a = (Actor)connection.state;
			if (!a.authenticated && code != OperationCode.Authenticate) { Respond(a, code, ErrorCode.OperationNotAllowedInCurrentState, "Operation not allowed before authentication."); return; }
			switch (code)
			{
				// Any Authenticate succeeds here, because ApplicationId and AppVersion are never
				// read; the Photon cloud turns away an unknown AppId and keeps clients of
				// different app versions apart.
				case OperationCode.Authenticate:
					a.authenticated = true;
					Respond(a, code, ErrorCode.Ok, null);
					break;
				// Lobby name and type are not read, so all clients share one lobby; in Photon each
				// lobby, known by name and type, lists only its own rooms.
				case OperationCode.JoinLobby:
					if (a.room != null) { Respond(a, code, ErrorCode.OperationNotAllowedInCurrentState, "Already in a room."); break; }
					a.inLobby = true;
					Respond(a, code, ErrorCode.Ok, null);
					SendRoomList(a, EventCode.GameList, rooms.FindAll(r => r.IsVisible), false);
					break;
				case OperationCode.LeaveLobby:
					a.inLobby = false;
					Respond(a, code, ErrorCode.Ok, null);
					break;
				case OperationCode.CreateGame: CreateGame(a, p); break;
				case OperationCode.JoinGame: JoinGame(a, Room(Get(p, ParameterCode.RoomName) as string), p, code); break;
				case OperationCode.JoinRandomGame: JoinRandom(a, p); break;
				case OperationCode.Leave:
					if (a.room != null) LeaveRoom(a);
					Respond(a, code, ErrorCode.Ok, null);
					break;
				case OperationCode.RaiseEvent: if (a.room != null) RaiseEvent(a, p); break;
				case OperationCode.SetProperties: SetProperties(a, p); break;
				case OperationCode.ChangeGroups: ChangeGroups(a, p); break;
				default: Respond(a, code, ErrorCode.InvalidOperation, "Unknown operation " + code); break;
			}
		}

		static object Get(Dictionary<byte, object> p, byte key) { object v; p.TryGetValue(key, out v); return v; }

		void Respond(Actor a, byte code, short result, string message, Dictionary<byte, object> parameters = null)
		{
			a.connection.Send(new OperationResponse { OperationCode = code, ReturnCode = result, DebugMessage = message, Parameters = parameters ?? new Dictionary<byte, object>() });
		}

		static void Send(Actor a, byte code, Dictionary<byte, object> parameters) { a.connection.Send(new EventData { Code = code, Parameters = parameters }); }

		void CreateGame(Actor a, Dictionary<byte, object> p)
		{
			string name = Get(p, ParameterCode.RoomName) as string;
			if (string.IsNullOrEmpty(name)) name = Guid.NewGuid().ToString();
			if (a.room != null) { Respond(a, OperationCode.CreateGame, ErrorCode.OperationNotAllowedInCurrentState, "Already in a room."); return; }
			if (Room(name) != null) { Respond(a, OperationCode.CreateGame, ErrorCode.GameIdAlreadyExists, "A game with the specified id already exist."); return; }
			ServerRoom r = new ServerRoom { name = name };
			Hashtable gameProps = Get(p, ParameterCode.GameProperties) as Hashtable;
			if (gameProps != null) foreach (KeyValuePair<object, object> e in gameProps) if (e.Value != null) r.props[e.Key] = e.Value;
			if (Get(p, ParameterCode.CleanupCacheOnLeave) is bool) r.props[GamePropertyKey.CleanupCacheOnLeave] = (bool)p[ParameterCode.CleanupCacheOnLeave];
			rooms.Add(r);
			Enter(a, r, p, OperationCode.CreateGame);
		}

		void JoinGame(Actor a, ServerRoom r, Dictionary<byte, object> p, byte code)
		{
			if (a.room != null) { Respond(a, code, ErrorCode.OperationNotAllowedInCurrentState, "Already in a room."); return; }
			if (r == null) { Respond(a, code, ErrorCode.GameDoesNotExist, "Game does not exist"); return; }
			if (!r.IsOpen) { Respond(a, code, ErrorCode.GameClosed, "Game closed"); return; }
			if (r.MaxPlayers > 0 && r.actors.Count >= r.MaxPlayers) { Respond(a, code, ErrorCode.GameFull, "Game full"); return; }
			Enter(a, r, p, code);
		}

		void JoinRandom(Actor a, Dictionary<byte, object> p)
		{
			Hashtable expected = Get(p, ParameterCode.GameProperties) as Hashtable;
			ServerRoom match = rooms.Find(r =>
			{
				if (!r.IsOpen || !r.IsVisible || (r.MaxPlayers > 0 && r.actors.Count >= r.MaxPlayers)) return false;
				if (expected != null) foreach (KeyValuePair<object, object> e in expected) if (!Equals(r.props[e.Key], e.Value)) return false;
				return true;
			});
			if (match == null) { Respond(a, OperationCode.JoinRandomGame, ErrorCode.NoRandomMatchFound, "No match found"); return; }
			JoinGame(a, match, p, OperationCode.JoinRandomGame);
		}

		void Enter(Actor a, ServerRoom r, Dictionary<byte, object> p, byte code)
		{
			a.inLobby = false;
			a.room = r;
			a.nr = r.nextActorNr++;
			a.groups.Clear();
			a.props = new Hashtable();
			Hashtable playerProps = Get(p, ParameterCode.PlayerProperties) as Hashtable;
			if (playerProps != null) foreach (KeyValuePair<object, object> e in playerProps) if (e.Value != null) a.props[e.Key] = e.Value;
			r.actors.Add(a);
			if (r.actors.Count == 1) r.props[GamePropertyKey.MasterClientId] = a.nr;
			Hashtable all = new Hashtable();
			foreach (Actor o in r.actors) all[o.nr] = new Hashtable(o.props);
			Respond(a, code, ErrorCode.Ok, null, new Dictionary<byte, object> {
				{ ParameterCode.RoomName, r.name }, { ParameterCode.ActorNr, a.nr }, { ParameterCode.GameProperties, RoomSnapshot(r, false) },
				{ ParameterCode.PlayerProperties, all }, { ParameterCode.ActorList, ActorList(r) } });
			foreach (Actor o in r.actors)
				if (o != a) Send(o, EventCode.Join, new Dictionary<byte, object> { { ParameterCode.ActorNr, a.nr }, { ParameterCode.PlayerProperties, new Hashtable(a.props) }, { ParameterCode.ActorList, ActorList(r) } });
			foreach (CachedEvent e in r.cache.ToArray())
				Send(a, e.code, new Dictionary<byte, object> { { ParameterCode.Data, e.data }, { ParameterCode.ActorNr, e.sender } });
			RoomListChanged(r, false);
		}

		void LeaveRoom(Actor a)
		{
			ServerRoom r = a.room;
			r.actors.Remove(a);
			a.room = null;
			a.groups.Clear();
			if (r.Cleanup) r.cache.RemoveAll(e => e.sender == a.nr);
			if (r.actors.Count == 0)
			{
				rooms.Remove(r);
				RoomListChanged(r, true);
				return;
			}
			int master = (int)r.props[GamePropertyKey.MasterClientId];
			bool newMaster = master == a.nr;
			if (newMaster)
			{
				int lowest = int.MaxValue;
				foreach (Actor o in r.actors) lowest = Math.Min(lowest, o.nr);
				r.props[GamePropertyKey.MasterClientId] = lowest;
			}
			foreach (Actor o in r.actors)
			{
				Send(o, EventCode.Leave, new Dictionary<byte, object> { { ParameterCode.ActorNr, a.nr }, { ParameterCode.ActorList, ActorList(r) } });
				if (newMaster) Send(o, EventCode.PropertiesChanged, new Dictionary<byte, object> { { ParameterCode.TargetActorNr, 0 }, { ParameterCode.Properties, new Hashtable { { GamePropertyKey.MasterClientId, r.props[GamePropertyKey.MasterClientId] } } } });
			}
			RoomListChanged(r, false);
		}

		static int[] ActorList(ServerRoom r) { return r.actors.ConvertAll(a => a.nr).ToArray(); }

		// All room properties for players inside; for the lobby only the well-known ones and those listed for the lobby.
		static Hashtable RoomSnapshot(ServerRoom r, bool forLobby)
		{
			Hashtable h = new Hashtable();
			string[] listed = r.props[GamePropertyKey.PropsListedInLobby] as string[];
			foreach (KeyValuePair<object, object> e in r.props)
				if (!forLobby || e.Key is byte || (listed != null && e.Key is string && Array.IndexOf(listed, (string)e.Key) >= 0)) h[e.Key] = e.Value;
			if (forLobby) { h.Remove(GamePropertyKey.MasterClientId); h.Remove(GamePropertyKey.CleanupCacheOnLeave); h.Remove(GamePropertyKey.PropsListedInLobby); }
			h[GamePropertyKey.PlayerCount] = (byte)r.actors.Count;
			return h;
		}

		void SendRoomList(Actor a, byte code, List<ServerRoom> list, bool removed)
		{
			Hashtable games = new Hashtable();
			foreach (ServerRoom r in list) games[r.name] = removed ? new Hashtable { { GamePropertyKey.Removed, true } } : RoomSnapshot(r, true);
			Send(a, code, new Dictionary<byte, object> { { ParameterCode.GameList, games } });
		}

		void RoomListChanged(ServerRoom r, bool removed)
		{
			bool gone = removed || !r.IsVisible;
			foreach (Actor a in actors) if (a.inLobby) SendRoomList(a, EventCode.GameListUpdate, new List<ServerRoom> { r }, gone);
		}

		void RaiseEvent(Actor a, Dictionary<byte, object> p)
		{
			ServerRoom r = a.room;
			byte code = (byte)p[ParameterCode.Code];
			object data = Get(p, ParameterCode.Data);
			byte cache = Get(p, ParameterCode.Cache) is byte ? (byte)p[ParameterCode.Cache] : (byte)0;
			if (cache == (byte)EventCaching.RemoveFromRoomCache)
			{
				r.cache.RemoveAll(e => (code == 0 || e.code == code) && e.sender == a.nr && Matches(e.data, data));
				return;
			}
			if (cache == (byte)EventCaching.RemoveFromRoomCacheForActorsLeft)
			{
				r.cache.RemoveAll(e => r.Find(e.sender) == null && e.sender != 0);
				return;
			}
			if (cache == (byte)EventCaching.AddToRoomCache) r.cache.Add(new CachedEvent { sender = a.nr, code = code, data = data });
			if (cache == (byte)EventCaching.AddToRoomCacheGlobal) r.cache.Add(new CachedEvent { sender = 0, code = code, data = data });
			byte receivers = Get(p, ParameterCode.ReceiverGroup) is byte ? (byte)p[ParameterCode.ReceiverGroup] : (byte)ReceiverGroup.Others;
			int[] targets = Get(p, ParameterCode.ActorList) as int[];
			byte group = Get(p, ParameterCode.Group) is byte ? (byte)p[ParameterCode.Group] : (byte)0;
			int master = (int)r.props[GamePropertyKey.MasterClientId];
			foreach (Actor o in r.actors.ToArray())
			{
				bool to = targets != null ? Array.IndexOf(targets, o.nr) >= 0
					: receivers == (byte)ReceiverGroup.All ? true
					: receivers == (byte)ReceiverGroup.MasterClient ? o.nr == master
					: o != a;
				if (!to || (group != 0 && !o.groups.Contains(group))) continue;
				Send(o, code, new Dictionary<byte, object> { { ParameterCode.Data, data }, { ParameterCode.ActorNr, a.nr } });
			}
		}

		// A removal filter matches a cached event when every key of the filter holds the same value in the event's data.
		static bool Matches(object cached, object filter)
		{
			if (filter == null) return true;
			Hashtable f = filter as Hashtable, c = cached as Hashtable;
			if (f == null || c == null) return Equals(cached, filter);
			foreach (KeyValuePair<object, object> e in f) if (!Equals(c[e.Key], e.Value)) return false;
			return true;
		}

		void SetProperties(Actor a, Dictionary<byte, object> p)
		{
			ServerRoom r = a.room;
			Hashtable props = Get(p, ParameterCode.Properties) as Hashtable;
			if (r == null || props == null) { Respond(a, OperationCode.SetProperties, ErrorCode.OperationNotAllowedInCurrentState, "Not in a room."); return; }
			int target = Get(p, ParameterCode.ActorNr) is int ? (int)p[ParameterCode.ActorNr] : 0;
			Actor owner = target == 0 ? null : r.Find(target);
			if (target != 0 && owner == null) { Respond(a, OperationCode.SetProperties, ErrorCode.InvalidOperation, "No such actor."); return; }
			Hashtable store = owner == null ? r.props : owner.props;
			Hashtable expected = Get(p, ParameterCode.ExpectedValues) as Hashtable;
			if (expected != null)
				foreach (KeyValuePair<object, object> e in expected)
					if (!Equals(store[e.Key], e.Value)) { Respond(a, OperationCode.SetProperties, ErrorCode.InvalidOperation, "Expected values did not match."); return; }
			foreach (KeyValuePair<object, object> e in props)
			{
				if (e.Value == null) store.Remove(e.Key);
				else store[e.Key] = e.Value;
			}
			Respond(a, OperationCode.SetProperties, ErrorCode.Ok, null);
			if (!false.Equals(Get(p, ParameterCode.Broadcast)))
				foreach (Actor o in r.actors)
					if (o != a || expected != null)
						Send(o, EventCode.PropertiesChanged, new Dictionary<byte, object> { { ParameterCode.TargetActorNr, target }, { ParameterCode.Properties, new Hashtable(props) }, { ParameterCode.ActorNr, a.nr } });
			if (owner == null) RoomListChanged(r, false);
		}

		void ChangeGroups(Actor a, Dictionary<byte, object> p)
		{
			byte[] remove = Get(p, ParameterCode.Remove) as byte[];
			byte[] add = Get(p, ParameterCode.Add) as byte[];
			if (remove != null) { if (remove.Length == 0) a.groups.Clear(); else foreach (byte g in remove) a.groups.Remove(g); }
			if (add != null) foreach (byte g in add) if (g != 0) a.groups.Add(g);
		}
	}
}
