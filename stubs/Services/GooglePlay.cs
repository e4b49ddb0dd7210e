// Third-party stand-in: Android Native plugin Google Play Games services; the player is never signed in, so connects fail and cloud saves are unavailable.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> where T : class, new()
	{
		static T instance;
		public static T Instance { get { return instance ?? (instance = new T()); } }
		public static bool HasInstance { get { return instance != null; } }
	}
}

public enum GPConnectionState { STATE_UNCONFIGURED = 0, STATE_DISCONNECTED = 1, STATE_CONNECTING = 2, STATE_CONNECTED = 3 }

public class GooglePlayResult
{
	public bool IsSucceeded { get; private set; }
	public GooglePlayResult(bool succeeded) { IsSucceeded = succeeded; }
}

public class GooglePlayConnectionResult
{
	public bool IsSuccess { get; private set; }
	public string Message { get; private set; }
	public GooglePlayConnectionResult(bool success, string message) { IsSuccess = success; Message = message; }
}

public class GooglePlayerTemplate { }

public class GP_SnapshotMeta
{
	public string Title;
	public long TotalPlayedTime;
}

public class GP_Snapshot
{
	public GP_SnapshotMeta meta = new GP_SnapshotMeta();
	public byte[] bytes = new byte[0];
}

public class GP_SpanshotLoadResult : GooglePlayResult
{
	public GP_Snapshot Snapshot { get; private set; }
	public GP_SpanshotLoadResult(bool succeeded, GP_Snapshot snapshot) : base(succeeded) { Snapshot = snapshot; }
}

// Sent only when a signed-in player's cloud save conflicts, which never happens here.
public class GP_SnapshotConflict
{
	public GP_Snapshot Snapshot { get; private set; }
	public GP_Snapshot ConflictingSnapshot { get; private set; }
	public void Resolve(GP_Snapshot snapshot) { }
}

public class GooglePlayConnection : SA.Common.Pattern.Singleton<GooglePlayConnection>
{
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;
	public static event Action<GPConnectionState> ActionConnectionStateChanged;

	// The sign-in is cancelled: connecting, then disconnected with a failed result.
	public void Connect()
	{
		ServiceCallbacks.Log("GooglePlay", "sign-in cancelled, not signed in");
		ServiceCallbacks.Raise(ActionConnectionStateChanged, GPConnectionState.STATE_CONNECTING);
		ServiceCallbacks.Later(() =>
		{
			ServiceCallbacks.Raise(ActionConnectionResultReceived, new GooglePlayConnectionResult(false, "CANCELED"));
			ServiceCallbacks.Raise(ActionConnectionStateChanged, GPConnectionState.STATE_DISCONNECTED);
		});
	}
}

public class GooglePlayManager : SA.Common.Pattern.Singleton<GooglePlayManager>
{
	/// <summary>
	/// Always null here, where the plugin gives the signed-in player's details once connected.
	/// </summary>
	public GooglePlayerTemplate player { get { return null; } }
	public void ShowLeaderBoardsUI() { ServiceCallbacks.Log("GooglePlay", "leaderboards need a signed-in player"); }
	public void ShowAchievementsUI() { ServiceCallbacks.Log("GooglePlay", "achievements need a signed-in player"); }
	public void SubmitScoreById(string leaderboardId, long score) { ServiceCallbacks.Log("GooglePlay", "not signed in, score " + score + " for " + leaderboardId + " dropped"); }
	public void IncrementAchievementById(string achievementId, int numsteps) { ServiceCallbacks.Log("GooglePlay", "not signed in, achievement " + achievementId + " +" + numsteps + " dropped"); }
}

public class GooglePlaySavedGamesManager : SA.Common.Pattern.Singleton<GooglePlaySavedGamesManager>
{
	public static event Action<GooglePlayResult> ActionAvailableGameSavesLoaded;
	public static event Action<GP_SpanshotLoadResult> ActionGameSaveLoaded, ActionGameSaveResult;
	public static event Action<GP_SnapshotConflict> ActionConflict;

	public List<GP_SnapshotMeta> AvailableGameSaves { get; private set; } = new List<GP_SnapshotMeta>();

	public void LoadAvailableSavedGames()
	{
		ServiceCallbacks.Later(() => ServiceCallbacks.Raise(ActionAvailableGameSavesLoaded, new GooglePlayResult(false)));
	}

	public void LoadSpanshotByName(string name)
	{
		ServiceCallbacks.Later(() => ServiceCallbacks.Raise(ActionGameSaveLoaded, new GP_SpanshotLoadResult(false, null)));
	}

	/// <summary>
	/// The cover image, data and played time are dropped, so nothing is stored and
	/// AvailableGameSaves stays empty, where the plugin writes a new cloud snapshot for a signed-in
	/// player.
	/// </summary>
	public void CreateNewSnapshot(string name, string description, Texture2D coverImage, byte[] data, long playedTime)
	{
		ServiceCallbacks.Log("GooglePlay", "not signed in, snapshot " + name + " not saved");
		ServiceCallbacks.Later(() => ServiceCallbacks.Raise(ActionGameSaveResult, new GP_SpanshotLoadResult(false, null)));
	}
}
