// Photon stand-in: PUN's extension methods (views of a GameObject, property hashtables) and team/score helpers, with the names the game's files call them by.
using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public static class Extensions
{
	public static PhotonView GetPhotonView(this GameObject go) { return go.GetComponent<PhotonView>(); }
	public static bool GetActive(this GameObject target) { return target.activeInHierarchy; }

	public static void Merge(this IDictionary target, IDictionary addHash)
	{
		if (addHash == null || target.Equals(addHash)) return;
		foreach (object key in addHash.Keys) target[key] = addHash[key];
	}

	// Copies only the string keys (custom properties) over.
	public static void MergeStringKeys(this IDictionary target, IDictionary addHash)
	{
		if (addHash == null || target.Equals(addHash)) return;
		foreach (object key in addHash.Keys) if (key is string) target[key] = addHash[key];
	}

	public static Hashtable StripToStringKeys(this IDictionary original)
	{
		Hashtable target = new Hashtable();
		if (original != null) foreach (object key in original.Keys) if (key is string) target[key] = original[key];
		return target;
	}

	public static void StripKeysWithNullValues(this IDictionary original)
	{
		List<object> nulls = new List<object>();
		foreach (object key in original.Keys) if (original[key] == null) nulls.Add(key);
		foreach (object key in nulls) original.Remove(key);
	}

	public static string ToStringFull(this IDictionary origin) { return SupportClass.DictionaryToString(origin); }

	// The game's names for these members.
	public static PhotonView HOAFEDFNBMM(GameObject go) { return go.GetPhotonView(); }
	public static string NHPIHCLLKJD(IDictionary origin) { return origin.ToStringFull(); }
	public static void PBPCPGFMOIF(IDictionary target, IDictionary addHash) { target.MergeStringKeys(addHash); }
	public static void HJPPDJOMFKC(IDictionary original) { original.StripKeysWithNullValues(); }
	public static bool HHLCGFNKGKH(GameObject target) { return target.GetActive(); }
}

// A player's team is the "team" property every client sees.
public static class TeamExtensions
{
	public static PunTeams.Team GetTeam(this PhotonPlayer player)
	{
		object teamId;
		if (player.CustomProperties.TryGetValue(PunTeams.TeamPlayerProp, out teamId)) return (PunTeams.Team)teamId;
		return PunTeams.Team.none;
	}

	public static void SetTeam(this PhotonPlayer player, PunTeams.Team team)
	{
		if (!PhotonNetwork.connectedAndReady) Debug.LogWarning("team set while " + PhotonNetwork.connectionStateDetailed);
		if (player.GetTeam() != team) player.SetCustomProperties(new Hashtable { { PunTeams.TeamPlayerProp, (byte)team } });
	}

	// The game's obfuscated name for GetTeam.
	public static PunTeams.Team PIONNPJOBGH(PhotonPlayer player) { return player.GetTeam(); }
}

// The game's name for PunTeams.Team, read as PunTeams.KCPLJKBMKGF.red.
public static class PunTeamsNames
{
	public struct TeamValues
	{
		public PunTeams.Team red { get { return PunTeams.Team.red; } }
		public PunTeams.Team blue { get { return PunTeams.Team.blue; } }
	}

	extension(PunTeams)
	{
		public static TeamValues KCPLJKBMKGF { get { return default(TeamValues); } }
	}
}

// The game's name for the score extensions of PunPlayerScores.
public static class AGDINEHDIHJ
{
	public static void PJJPKEOBMOI(this PhotonPlayer player, int scoreToAddToCurrent) { player.AddScore(scoreToAddToCurrent); }
}

// Members callers use by other names on classes the game's files hold (room info, authentication values).
public static class PunInfoExtensions
{
	extension(RoomInfo info)
	{
		public Hashtable customProperties { get { return info.CustomProperties; } }
		public byte maxPlayers { get { return info.MaxPlayers; } }
		public int playerCount { get { return info.PlayerCount; } }
		public bool open { get { return info.IsOpen; } }
		public bool visible { get { return info.IsVisible; } }
		public bool isOpen { get { return info.IsOpen; } }
		public bool isVisible { get { return info.IsVisible; } }
	}

	extension(Room room)
	{
		public int playerCount { get { return room.PlayerCount; } }
		public int maxPlayers { get { return room.MaxPlayers; } set { room.MaxPlayers = value; } }
		public bool open { get { return room.IsOpen; } set { room.IsOpen = value; } }
		public bool visible { get { return room.IsVisible; } set { room.IsVisible = value; } }
	}

	extension(AuthenticationValues values)
	{
		public string DKLJKLJFKKP { get { return values.UserId; } set { values.UserId = value; } }
		public string PCBBEJEBCBP { get { return values.Token; } set { values.Token = value; } }
		public string FIDFCLAJJLK() { return values.UserId; }
		public string CFLAJFEICIO() { return values.UserId; }
	}
}
