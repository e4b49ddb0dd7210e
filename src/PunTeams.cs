/*
 * Maintains a static map from each Team value to the players that PIONNPJOBGH assigns to it. Start
 * creates one empty list per team. UpdateTeams clears those lists and refills them from
 * PhotonNetwork.ENPFAOBKKBM, and it runs on joining a room, when a player connects or disconnects,
 * and when player properties change.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;


public class PunTeams : MonoBehaviour
{
    public static Dictionary<Team, List<PhotonPlayer>> PlayersPerTeam;

    public enum Team : byte
    {
        none,
        red,
        blue
    }

    public const string TeamPlayerProp = "team";

    public void OnDisable()
    {
        // Leaves the map with no team keys, so Start must run again before UpdateTeams can index
        // it.
        PlayersPerTeam = new Dictionary<Team, List<PhotonPlayer>>();
    }

    public void Start()
    {
        PlayersPerTeam = new Dictionary<Team, List<PhotonPlayer>>();
        // Yields none, red and blue, giving three lists.
        Array teamValues = Enum.GetValues(typeof(Team));
        foreach (object t in teamValues)
        {
            PlayersPerTeam[(Team) t] = new List<PhotonPlayer>();
        }
    }

    public void OnJoinedRoom()
    {
        UpdateTeams();
    }

    public void OnLeftRoom()
    {
        // Reuses Start to replace the map with fresh empty lists.
        Start();
    }

    public void OnPhotonPlayerConnected(PhotonPlayer newPlayer)
    {
        UpdateTeams();
    }

    public void UpdateTeams()
    {
        Array teamValues = Enum.GetValues(typeof(Team));
        foreach (object t in teamValues)
        {
            PlayersPerTeam[(Team) t].Clear();
        }

        for (int i = 0; i < PhotonNetwork.ENPFAOBKKBM.Length; i++)
        {
            PhotonPlayer player = PhotonNetwork.ENPFAOBKKBM[i];
            Team team = TeamExtensions.PIONNPJOBGH(player);
            // Each player lands in exactly one team's list per rebuild.
            PlayersPerTeam[team].Add(player);
        }
    }

    public void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer)
    {
        UpdateTeams();
    }

    public void OnPhotonPlayerPropertiesChanged(object[] playerAndUpdatedProps)
    {
        UpdateTeams();
    }
}
