// Photon stand-in: ExitGames.Client.Photon basics (Hashtable, peer, operation and event records), the peer talking to the in-process loopback server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace ExitGames.Client.Photon
{
	// Photon's Hashtable: a missing key reads as null.
	public class Hashtable : Dictionary<object, object>
	{
		public Hashtable() { }
		public Hashtable(int capacity) : base(capacity) { }
		public Hashtable(IDictionary<object, object> source) : base(source) { }
		public new object this[object key]
		{
			get { object value; return key != null && TryGetValue(key, out value) ? value : null; }
			set { base[key] = value; }
		}
		public override string ToString() { return SupportClass.DictionaryToString(this); }
	}

	public enum DebugLevel : byte { OFF = 0, ERROR = 1, WARNING = 2, INFO = 3, ALL = 5 }
	public enum ConnectionProtocol : byte { Udp = 0, Tcp = 1, WebSocket = 4, WebSocketSecure = 5 }
	public enum PeerStateValue : byte { Disconnected = 0, Connecting = 1, Connected = 3, Disconnecting = 4, InitializingApplication = 10 }
	public enum StatusCode
	{
		SecurityExceptionOnConnect = 1022, ExceptionOnConnect = 1023, Connect = 1024, Disconnect = 1025, Exception = 1026,
		TimeoutDisconnect = 1040, DisconnectByServer = 1041, EncryptionEstablished = 1048, EncryptionFailedToEstablish = 1049
	}

	public interface IPhotonPeerListener
	{
		void DebugReturn(DebugLevel level, string message);
		void OnOperationResponse(OperationResponse operationResponse);
		void OnStatusChanged(StatusCode statusCode);
		void OnEvent(EventData eventData);
	}

	public class OperationResponse
	{
		public byte OperationCode;
		public short ReturnCode;
		public string DebugMessage;
		public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
		public object this[byte parameterCode]
		{
			get { object v; Parameters.TryGetValue(parameterCode, out v); return v; }
			set { Parameters[parameterCode] = value; }
		}
		public override string ToString() { return string.Format("OperationResponse {0}: ReturnCode: {1}.", OperationCode, ReturnCode); }
		public string ToStringFull() { return string.Format("OperationResponse {0}: ReturnCode: {1} ({2}). Parameters: {3}", OperationCode, ReturnCode, DebugMessage, SupportClass.DictionaryToString(Parameters)); }
	}

	public class EventData
	{
		public byte Code;
		public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
		public object this[byte key]
		{
			get { object v; Parameters.TryGetValue(key, out v); return v; }
			set { Parameters[key] = value; }
		}
		public override string ToString() { return string.Format("Event {0}.", Code); }
	}

	public static class SupportClass
	{
		// Background calls run on the frame loop, once per frame, until the callback returns false.
		public static byte StartBackgroundCalls(Func<bool> myThread, int millisecondsInterval = 100, string taskName = "")
		{
			// millisecondsInterval and taskName are ignored here, unlike Photon, which starts a
			// thread that sleeps that interval between calls.
			LoopbackNetwork.Ensure();
			return LoopbackNetwork.AddBackgroundCall(myThread);
		}

		public static string DictionaryToString(IDictionary dictionary)
		{
			if (dictionary == null) return "null";
			StringBuilder sb = new StringBuilder("{");
			foreach (DictionaryEntry e in dictionary)
			{
				if (sb.Length > 1) sb.Append(", ");
				string value = e.Value is IDictionary ? DictionaryToString((IDictionary)e.Value) : e.Value is string ? "\"" + e.Value + "\"" : (e.Value == null ? "null" : e.Value.ToString());
				sb.Append("(" + e.Key.GetType().Name + ")" + e.Key + "=(" + (e.Value == null ? "null" : e.Value.GetType().Name) + ")" + value);
			}
			return sb.Append("}").ToString();
		}
		public static string DictionaryToString<TKey, TValue>(Dictionary<TKey, TValue> dictionary) { return DictionaryToString((IDictionary)dictionary); }
	}

	// A client connection. It never opens a socket: Connect looks the address up among the loopback servers of this process.
	// Outgoing operations reach the server on SendOutgoingCommands; answers wait until DispatchIncomingCommands.
	public class PhotonPeer
	{
		protected internal IPhotonPeerListener Listener;
		readonly Queue<Action> outgoing = new Queue<Action>();
		readonly Queue<Action> incoming = new Queue<Action>();
		LoopbackConnection connection;
		int session;

		public ConnectionProtocol TransportProtocol { get; set; }
		public DebugLevel DebugOut { get; set; } = DebugLevel.ERROR;
		/// <summary>
		/// Ping interval, quick resend attempts and sent count allowance change nothing in this
		/// stub; Photon's peer uses them to time pings and resends of reliable commands.
		/// </summary>
		public int TimePingInterval { get; set; } = 1000;
		public int QuickResendAttempts { get; set; }
		public int SentCountAllowance { get; set; } = 7;
		public PeerStateValue PeerState { get; private set; }
		public string ServerAddress { get; private set; }
		public bool IsEncryptionAvailable { get; private set; }

		public PhotonPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
		{
			Listener = listener;
			TransportProtocol = protocolType;
			session = LoopbackNetwork.Ensure();
		}

		bool Stale { get { return session != LoopbackNetwork.Session; } }

		public virtual bool Connect(string serverAddress, string applicationName)
		{
			// applicationName is ignored here; Photon sends it to the server to choose the
			// application the client connects to.
			if (PeerState != PeerStateValue.Disconnected || Stale) return false;
			PeerState = PeerStateValue.Connecting;
			ServerAddress = serverAddress;
			outgoing.Enqueue(() =>
			{
				LoopbackApplication app = LoopbackNetwork.Find(serverAddress);
				if (app == null)
				{
					Listener.DebugReturn(DebugLevel.ERROR, "Connect failed: no server listens at " + serverAddress + ".");
					Queue(() => { PeerState = PeerStateValue.Disconnected; Listener.OnStatusChanged(StatusCode.ExceptionOnConnect); });
					Queue(() => Listener.OnStatusChanged(StatusCode.Disconnect));
					return;
				}
				connection = new LoopbackConnection(this, app);
				app.OnConnect(connection);
				Queue(() => { PeerState = PeerStateValue.Connected; Listener.OnStatusChanged(StatusCode.Connect); });
			});
			return true;
		}

		public virtual void Disconnect()
		{
			if (PeerState == PeerStateValue.Disconnected) return;
			PeerState = PeerStateValue.Disconnecting;
			LoopbackConnection c = connection;
			outgoing.Clear();
			outgoing.Enqueue(() =>
			{
				if (c != null) c.Close();
				Queue(() => Closed(StatusCode.Disconnect));
			});
		}

		void Closed(StatusCode code)
		{
			connection = null;
			IsEncryptionAvailable = false;
			PeerState = PeerStateValue.Disconnected;
			Listener.OnStatusChanged(code);
		}

		public void StopThread() { outgoing.Clear(); incoming.Clear(); if (connection != null) connection.Close(); connection = null; PeerState = PeerStateValue.Disconnected; }

		public bool EstablishEncryption()
		{
			if (PeerState != PeerStateValue.Connected) return false;
			// No key exchange takes place: Photon's peer trades keys with the server, while this
			// stub reports EncryptionEstablished after one send and one dispatch.
			outgoing.Enqueue(() => Queue(() => { IsEncryptionAvailable = true; Listener.OnStatusChanged(StatusCode.EncryptionEstablished); }));
			return true;
		}

		public virtual bool OpCustom(byte customOpCode, Dictionary<byte, object> customOpParameters, bool sendReliable) { return OpCustom(customOpCode, customOpParameters, sendReliable, 0, false); }
		public virtual bool OpCustom(byte customOpCode, Dictionary<byte, object> customOpParameters, bool sendReliable, byte channelId, bool encrypt)
		{
			// sendReliable, channelId and encrypt are ignored here, so every operation arrives
			// once and in order; Photon sends unreliable operations without resends, keeps each
			// channel's order apart and encrypts when asked.
			if (PeerState != PeerStateValue.Connected || connection == null)
			{
				if (DebugOut >= DebugLevel.ERROR) Listener.DebugReturn(DebugLevel.ERROR, "Cannot send op: " + customOpCode + " Not connected. PeerState: " + PeerState);
				return false;
			}
			LoopbackConnection c = connection;
			Dictionary<byte, object> parameters = customOpParameters == null ? new Dictionary<byte, object>() : Wire(customOpParameters);
			outgoing.Enqueue(() => { if (c.open) c.app.OnOperation(c, customOpCode, parameters); });
			return true;
		}

		public virtual bool SendOutgoingCommands()
		{
			if (outgoing.Count == 0) return false;
			outgoing.Dequeue()();
			return outgoing.Count > 0;
		}

		public virtual bool DispatchIncomingCommands()
		{
			if (incoming.Count == 0) return false;
			incoming.Dequeue()();
			return true;
		}

		/// <summary>
		/// Does nothing in this stub; Photon's peer sends only the pending acknowledgements here,
		/// which keeps the connection alive while other commands wait.
		/// </summary>
		public void SendAcksOnly() { }

		public virtual void Service()
		{
			while (DispatchIncomingCommands()) { }
			while (SendOutgoingCommands()) { }
		}

		internal void Queue(Action message) { if (!Stale) incoming.Enqueue(message); }
		internal void Deliver(LoopbackConnection c, OperationResponse response)
		{
			OperationResponse copy = new OperationResponse { OperationCode = response.OperationCode, ReturnCode = response.ReturnCode, DebugMessage = response.DebugMessage, Parameters = Wire(response.Parameters) };
			Queue(() => { if (c == connection) Listener.OnOperationResponse(copy); });
		}
		internal void Deliver(LoopbackConnection c, EventData ev)
		{
			EventData copy = new EventData { Code = ev.Code, Parameters = Wire(ev.Parameters) };
			Queue(() => { if (c == connection) Listener.OnEvent(copy); });
		}

		// What crosses the wire is a copy, as after serialization: arrays and tables are never shared between sender and receivers.
		static Dictionary<byte, object> Wire(Dictionary<byte, object> parameters)
		{
			Dictionary<byte, object> copy = new Dictionary<byte, object>(parameters.Count);
			foreach (KeyValuePair<byte, object> e in parameters) copy[e.Key] = Wire(e.Value);
			return copy;
		}
		static object Wire(object value)
		{
			Hashtable table = value as Hashtable;
			if (table != null) { Hashtable copy = new Hashtable(table.Count); foreach (KeyValuePair<object, object> e in table) copy[Wire(e.Key)] = Wire(e.Value); return copy; }
			IDictionary dictionary = value as IDictionary;
			if (dictionary != null) { IDictionary copy = (IDictionary)Activator.CreateInstance(value.GetType()); foreach (DictionaryEntry e in dictionary) copy[Wire(e.Key)] = Wire(e.Value); return copy; }
			Array array = value as Array;
			if (array != null) { Array copy = (Array)array.Clone(); if (array.Rank == 1 && !array.GetType().GetElementType().IsValueType) for (int i = 0; i < copy.Length; i++) copy.SetValue(Wire(array.GetValue(i)), i); return copy; }
			return value;
		}
	}
}
