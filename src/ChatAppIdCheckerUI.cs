/*
 * Runs every frame, in the editor too, showing a red warning in Description while the Photon
 * server settings have no Chat AppId, and clearing it once one is set.
 */
using UnityEngine;
using UnityEngine.UI;


[ExecuteInEditMode]
public class ChatAppIdCheckerUI : MonoBehaviour
{
    public Text Description;

    public void Update()
    {
        if (string.IsNullOrEmpty(PhotonNetwork.PhotonServerSettings.ChatAppID))
        {
            Description.text = "<Color=Red>WARNING:</Color>\nTo run this demo, please set the Chat AppId in the PhotonServerSettings file.";
        }
        else
        {
            Description.text = string.Empty;
        }
    }
}
