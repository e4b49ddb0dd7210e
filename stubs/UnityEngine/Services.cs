// Engine stand-in: web requests fail as offline (there is no network), analytics events are logged, the social platform is never signed in.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.Networking
{
	public class DownloadHandler : IDisposable
	{
		public string text { get { return ""; } }
		public byte[] data { get { return new byte[0]; } }
		public bool isDone { get; internal set; }
		public void Dispose() { }
	}
	public sealed class DownloadHandlerBuffer : DownloadHandler { }

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		public UnityWebRequest webRequest { get; internal set; }
	}

	// Every request fails the way Unity reports an unreachable host: a network error, response code 0.
	public class UnityWebRequest : IDisposable
	{
		public const string kHttpVerbGET = "GET", kHttpVerbPOST = "POST", kHttpVerbHEAD = "HEAD", kHttpVerbPUT = "PUT";
		readonly Dictionary<string, string> headers = new Dictionary<string, string>();

		public UnityWebRequest() { }
		public UnityWebRequest(string url) { this.url = url; }
		public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }

		public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET) { downloadHandler = new DownloadHandlerBuffer() }; }
		public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }
		public static UnityWebRequest Post(string uri, string postData) { return new UnityWebRequest(uri, kHttpVerbPOST) { downloadHandler = new DownloadHandlerBuffer() }; }
		public static UnityWebRequest Post(string uri, Dictionary<string, string> formFields) { return Post(uri, ""); }

		public string url { get; set; }
		public string method { get; set; } = kHttpVerbGET;
		public int timeout { get; set; }
		public DownloadHandler downloadHandler { get; set; }
		public bool isDone { get; private set; }
		public bool isNetworkError { get; private set; }
		public bool isHttpError { get { return false; } }
		public string error { get; private set; }
		public long responseCode { get { return 0; } }
		public float downloadProgress { get { return isDone ? 1f : 0f; } }
		public float uploadProgress { get { return isDone ? 1f : 0f; } }
		public ulong downloadedBytes { get { return 0; } }

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			isDone = true;
			isNetworkError = true;
			error = "Cannot resolve destination host";
			if (downloadHandler != null) downloadHandler.isDone = true;
			UnityWebRequestAsyncOperation op = new UnityWebRequestAsyncOperation { webRequest = this };
			op.Finish();
			return op;
		}
		public AsyncOperation Send() { return SendWebRequest(); }
		public void Abort() { if (!isDone) { isDone = true; isNetworkError = true; error = "Request aborted"; } }
		public void SetRequestHeader(string name, string value) { headers[name] = value; }
		public string GetRequestHeader(string name) { string v; return headers.TryGetValue(name, out v) ? v : null; }
		public string GetResponseHeader(string name) { return null; }
		public Dictionary<string, string> GetResponseHeaders() { return null; }
		public void Dispose() { }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok = 0, NotInitialized = 1, AnalyticsDisabled = 2, TooManyItems = 3, SizeLimitReached = 4, TooManyRequests = 5, InvalidData = 6, UnsupportedPlatform = 7 }

	public static partial class Analytics
	{
		public static bool enabled { get; set; } = true;
		public static AnalyticsResult CustomEvent(string customEventName) { return CustomEvent(customEventName, (IDictionary<string, object>)null); }
		public static AnalyticsResult CustomEvent(string customEventName, Vector3 position) { return Log(customEventName, "position=" + position); }
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			List<string> parts = new List<string>();
			if (eventData != null) foreach (KeyValuePair<string, object> kv in eventData) parts.Add(kv.Key + "=" + kv.Value);
			return Log(customEventName, string.Join(", ", parts));
		}
		public static AnalyticsResult Transaction(string productId, decimal amount, string currency) { return Log("Transaction", productId + " " + amount + " " + currency); }
		static AnalyticsResult Log(string name, string data)
		{
			Debug.Log("Analytics.CustomEvent: " + name + (data.Length > 0 ? " {" + data + "}" : ""));
			return AnalyticsResult.Ok;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}
	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		bool underage { get; }
		IUserProfile[] friends { get; }
		void Authenticate(Action<bool> callback);
		void Authenticate(Action<bool, string> callback);
	}
	internal sealed class HostLocalUser : ILocalUser
	{
		public string userName { get { return ""; } }
		public string id { get { return "0"; } }
		public bool authenticated { get { return false; } }
		public bool underage { get { return false; } }
		public IUserProfile[] friends { get { return new IUserProfile[0]; } }
		public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
		public void Authenticate(Action<bool, string> callback) { if (callback != null) callback(false, "Authentication failed: no social platform"); }
	}
}

namespace UnityEngine
{
	// No platform signs in: every request calls back with false.
	public static partial class Social
	{
		static readonly ILocalUser user = new HostLocalUser();
		public static ILocalUser localUser { get { return user; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { if (callback != null) callback(false); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { if (callback != null) callback(false); }
		public static void ShowLeaderboardUI() { Debug.Log("Social.ShowLeaderboardUI: not signed in"); }
		public static void ShowAchievementsUI() { Debug.Log("Social.ShowAchievementsUI: not signed in"); }
	}
}
