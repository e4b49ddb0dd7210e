// Photon stand-in: the in-process loopback network. Servers listen on this machine's addresses inside the process; peers reach them through it, one frame per hop.
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon.Chat;
using ExitGames.Client.Photon.LoadBalancing;
using UnityEngine;

namespace ExitGames.Client.Photon
{
	// A server application: it gets the connections, the operations they send and their ends.
	public abstract class LoopbackApplication
	{
		protected internal abstract void OnConnect(LoopbackConnection connection);
		protected internal abstract void OnOperation(LoopbackConnection connection, byte operationCode, Dictionary<byte, object> parameters);
		protected internal abstract void OnDisconnect(LoopbackConnection connection);
	}

	// The server's end of one client connection.
	public sealed class LoopbackConnection
	{
		internal readonly PhotonPeer peer;
		internal readonly LoopbackApplication app;
		internal bool open = true;
		internal object state;

		internal LoopbackConnection(PhotonPeer peer, LoopbackApplication app) { this.peer = peer; this.app = app; }

		public void Send(OperationResponse response) { if (open) peer.Deliver(this, response); }
		public void Send(EventData ev) { if (open) peer.Deliver(this, ev); }
		// The client closed the connection.
		internal void Close() { if (!open) return; open = false; app.OnDisconnect(this); }
	}

	public static class LoopbackNetwork
	{
		// Where the servers listen: this machine. PhotonServerSettings points PUN here.
		public const string LocalHost = "127.0.0.1";
		public const int GamePort = 5055, ChatPort = 5058;

		static readonly Dictionary<string, LoopbackApplication> servers = new Dictionary<string, LoopbackApplication>();
		static readonly List<Func<bool>> backgroundCalls = new List<Func<bool>>();
		static readonly List<Action> clientServices = new List<Action>();
		static GameObject handler;

		public static int Session { get; private set; }
		public static GameServer Game { get; private set; }
		public static ChatServer Chat { get; private set; }
		public static string GameAddress { get { return LocalHost + ":" + GamePort; } }
		public static string ChatAddress { get { return LocalHost + ":" + ChatPort; } }
		// Server time: the frame clock, so runs repeat exactly.
		public static int ServerTimeMs { get { return (int)Math.Round(Time.unscaledTime * 1000.0); } }

		static LoopbackNetwork() { EngineHost.BeforeFrame += Frame; }

		static int handlerFrame;

		// The network lives as long as the engine: a fresh engine (its objects gone, its frame count back to zero) gets fresh servers and clients.
		public static bool Alive { get { return handler != null && Time.frameCount >= handlerFrame; } }

		public static int Ensure()
		{
			if (!Alive)
			{
				Session++;
				handlerFrame = Time.frameCount;
				servers.Clear(); backgroundCalls.Clear(); clientServices.Clear();
				Game = new GameServer();
				Chat = new ChatServer();
				servers[GameAddress] = Game;
				servers[ChatAddress] = Chat;
				handler = new GameObject("PhotonMono");
				handler.hideFlags = HideFlags.HideAndDontSave;
				handler.AddComponent<PhotonHandler>();
				UnityEngine.Object.DontDestroyOnLoad(handler);
			}
			return Session;
		}

		internal static LoopbackApplication Find(string address)
		{
			if (string.IsNullOrEmpty(address)) return null;
			string a = address.Trim();
			int scheme = a.IndexOf("://", StringComparison.Ordinal);
			if (scheme >= 0) a = a.Substring(scheme + 3);
			if (a.StartsWith("localhost", StringComparison.OrdinalIgnoreCase)) a = LocalHost + a.Substring(9);
			LoopbackApplication app;
			return servers.TryGetValue(a, out app) ? app : null;
		}

		internal static byte AddBackgroundCall(Func<bool> call) { backgroundCalls.Add(call); return (byte)backgroundCalls.Count; }
		internal static void AddClientService(Action service) { clientServices.Add(service); }

		static void Frame()
		{
			if (!Alive) return;
			PhotonNetwork.ServiceFrame();
			foreach (Action service in clientServices.ToArray()) service();
			foreach (Func<bool> call in backgroundCalls.ToArray()) if (!call()) backgroundCalls.Remove(call);
		}
	}
}

// Marks the network's life in the engine (PUN keeps a hidden PhotonMono object the same way).
public class PhotonHandler : MonoBehaviour
{
}
