/*
 * Draws a debug panel with Unity's immediate-mode GUI while the client is in a Photon room.
 * Inspector flags switch on three sections: the local player's score, drop buttons for pickups,
 * and team lists with buttons to change team. OnGUI runs on every GUI event, so labels and buttons
 * are rebuilt on each call, and a button's action runs on the call where it reports a click.
 */
using System.Collections.Generic;
using UnityEngine;

using ExitGames.Client.Photon;
using Hashtable = ExitGames.Client.Photon.Hashtable;

/// <summary>
/// Displays a few buttons and debug information.
/// </summary>
public class PickupDemoGui : MonoBehaviour
{
    public bool ShowScores;
    public bool ShowDropButton;
    public bool ShowTeams;
    public float DropOffset = 0.5f;

    public void OnGUI()
    {
        if (!PhotonNetwork.inRoom)
        {
            return;
        }

        if (this.ShowScores)
        {
            GUILayout.Label("Your Score: " + ScoreExtensions.GetScore(PhotonNetwork.player));
        }


        if (this.ShowDropButton)
        {
            foreach (PickupItem item in PickupItem.DisabledPickupItems)
            {
                // Only items this client holds whose SecondsBeforeRespawn is zero or less get drop
                // buttons.
                if (item.PickupIsMine && item.SecondsBeforeRespawn <= 0f)
                {
                    if (GUILayout.Button("Drop " + item.name))
                    {
                        item.Drop();
                    }

                    // The as-cast gives null when TagObject is not a GameObject, which hides the
                    // "Drop here" button.
                    GameObject p = PhotonNetwork.player.TagObject as GameObject;
                    if (p != null && GUILayout.Button("Drop here " + item.name))
                    {
                        Vector3 force = UnityEngine.Random.insideUnitSphere;
                        // Clearing y keeps the drop on the horizontal plane, so with the default
                        // DropOffset of 0.5 the item lands half a unit from the player.
                        force.y = 0;
                        force = force.normalized;

                        Vector3 pos = p.transform.position + this.DropOffset * force;
                        item.Drop(pos);
                    }
                }
            }
        }


        if (this.ShowTeams)
        {
            foreach (PunTeams.Team team in PunTeams.PlayersPerTeam.Keys)
            {
                GUILayout.Label("Team: " + team);
                List<PhotonPlayer> players = PunTeams.PlayersPerTeam[team];

                foreach (PhotonPlayer player in players)
                {
                    GUILayout.Label("  " + player.ToStringFull() + " Score: " + ScoreExtensions.GetScore(player));
                }
            }

            if (GUILayout.Button("to red"))
            {
                TeamExtensions.SetTeam(PhotonNetwork.player, PunTeams.Team.red);
            }

            if (GUILayout.Button("to blue"))
            {
                TeamExtensions.SetTeam(PhotonNetwork.player, PunTeams.Team.blue);
            }
        }

    }
}
