/*
 * Registers a callback so that a log message is written when the pool manager reports the spawn
 * pool keyed "Audio" as created. Each of the other public methods has the same single-SpawnPool
 * shape and logs a fixed text joined straight onto the pool's name.
 */
using System;
using PathologicalGames;

public class OnCreatedDelegateExample : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The text and the pool name are concatenated with no separator, so a pool named "Audio" shows
	/// up directly after the last character of the prefix.
	/// </summary>
	public void LogTutorialMap( SpawnPool pool )
	{
		UnityEngine.Debug.Log("TUTORIAL/_MAP_TUT1" + pool . poolName);
	}

	/// <summary>
	/// Empty; the registration lives in Awake, which Unity calls on the component after it is
	/// created.
	/// </summary>
	public OnCreatedDelegateExample( )
	{
	}

	public void LogToken( SpawnPool pool )
	{
		UnityEngine.Debug.Log("token" + pool . poolName);
	}

	public void LogJoin( SpawnPool pool )
	{
		UnityEngine.Debug.Log("\\join" + pool . poolName);
	}

	public void LogUnderWaterExplosion( SpawnPool pool )
	{
		UnityEngine.Debug.Log("UnderWaterExplosionOnSurfaceEffect" + pool . poolName);
	}

	public void LogSeaportTutorial( SpawnPool pool )
	{
		UnityEngine.Debug.Log("0_SeaportTutorial" + pool . poolName);
	}

	public void LogTeaPot( SpawnPool pool )
	{
		UnityEngine.Debug.Log("TeaPOT" + pool . poolName);
	}

	/// <summary>
	/// Registered from Awake; the trailing space in the prefix keeps the words apart, so pool
	/// "Audio" logs "Delegate ran for pool Audio".
	/// </summary>
	public void RunMe( SpawnPool pool )
	{
		UnityEngine.Debug.Log("Delegate ran for pool " + pool . poolName);
	}

	public void LogEnglish( SpawnPool pool )
	{
		UnityEngine.Debug.Log("en" + pool . poolName);
	}

	public void LogQuote( SpawnPool pool )
	{
		UnityEngine.Debug.Log("\"" + pool . poolName);
	}

	/// <summary>
	/// Wraps RunMe in the pool dictionary's OnCreatedDelegate type and files it under the exact
	/// name "Audio", so RunMe receives the created pool as its argument when the manager invokes
	/// it.
	/// </summary>
	private void Awake( )
	{
        PathologicalGames.PoolManager.Pools.AddOnCreatedDelegate("Audio", new PathologicalGames.SpawnPoolsDict.OnCreatedDelegate(this.RunMe));
	}

	public void LogStart( SpawnPool pool )
	{
		UnityEngine.Debug.Log("Start" + pool . poolName);
	}

	public void LogReceived( SpawnPool pool )
	{
		// The leading newline pushes "  Received: " and the pool name onto a second line of the
		// log entry.
		UnityEngine.Debug.Log("\n  Received: " + pool . poolName);
	}

	public void LogSocketType( SpawnPool pool )
	{
		UnityEngine.Debug.Log("ExitGames.Client.Photon.SocketWebTcp, Assembly-CSharp-firstpass" + pool . poolName);
	}

	public void LogCzech( SpawnPool pool )
	{
		UnityEngine.Debug.Log("Czech" + pool . poolName);
	}

	public void LogLookingForGame( SpawnPool pool )
	{
		UnityEngine.Debug.Log("Looking For Game/Group" + pool . poolName);
	}

	public void LogRussianMoldova( SpawnPool pool )
	{
		UnityEngine.Debug.Log("ru-MO" + pool . poolName);
	}

	public void LogUserLimitReached( SpawnPool pool )
	{
		UnityEngine.Debug.Log("Currently, the limit of users is reached for this title. Try again later. Disconnecting" + pool . poolName);
	}

	public void LogMissingGameObject( SpawnPool pool )
	{
		UnityEngine.Debug.Log("GO==null" + pool . poolName);
	}

	public void LogWithColon( SpawnPool pool )
	{
		UnityEngine.Debug.Log(":   " + pool . poolName);
	}

	public void LogJoinOrCreateFailed( SpawnPool pool )
	{
		UnityEngine.Debug.Log("JoinOrCreateRoom failed. In offline mode you still have to leave a room to enter another." + pool . poolName);
	}

	public void LogWithParenthesis( SpawnPool pool )
	{
		// The newline after the parenthesis puts the pool name on its own line.
		UnityEngine.Debug.Log(")\n" + pool . poolName);
	}

	public void LogPreStart( SpawnPool pool )
	{
		UnityEngine.Debug.Log("OnPreStart" + pool . poolName);
	}

	public void LogSpanishCastilian( SpawnPool pool )
	{
		UnityEngine.Debug.Log("Spanish/Castilian" + pool . poolName);
	}

	public void LogWaterEdgeBlend( SpawnPool pool )
	{
		UnityEngine.Debug.Log("WATER_EDGEBLEND_ON" + pool . poolName);
	}

	/// <summary>
	/// Logs the same text as LogWithColon.
	/// </summary>
	public void LogColonIndented( SpawnPool pool )
	{
		UnityEngine.Debug.Log(":   " + pool . poolName);
	}

	/// <summary>
	/// No string.Format is applied, so the braces are logged literally, followed by the pool name.
	/// </summary>
	public void LogFormatPattern( SpawnPool pool )
	{
		UnityEngine.Debug.Log("'{0}'{1}{2}" + pool . poolName);
	}

	public void LogCroatian( SpawnPool pool )
	{
		UnityEngine.Debug.Log("Croatian" + pool . poolName);
	}
}
