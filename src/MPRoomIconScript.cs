/*
 * Turns a lobby icon into either a join button for an existing room or a create-room button,
 * filling in the team-size label and the map background. The two Make methods toggle which
 * collider is enabled, so only the matching tap handler can be reached. JoinRoomTapped relies on
 * the room info stored by MakeThisAJoinRoomButton.
 */
using UnityEngine;

public class MPRoomIconScript : MonoBehaviour
{
    public UISprite buttonBG;
    public GameObject createRoomButton;
    public UILabel roomType;
    public UILabel roomOccupancy;
    public BoxCollider joinRoomButtonCollider;
    public BoxCollider createRoomButtonCollider;
    public Transform thisTransform;

    public static readonly string twoPlayerText = "1 vs 1";
    public static readonly string fourPlayerText = "2 vs 2";
    public static readonly string sixPlayerText = "3 vs 3";
    public static readonly string eightPlayerText = "4 vs 4";

    public static readonly string baseCharlie = "Multiplayer_lobby_BaseCharlie";
    public static readonly string fishignVillage = "Multiplayer_lobby_Fvillage";
	public static readonly string portRoland = "Multiplayer_lobby_portOfRoland";

    /// <summary>
    /// Set only by MakeThisAJoinRoomButton when the mode is not None; otherwise JoinRoomTapped
    /// passes whatever was stored last, or null.
    /// </summary>
    private RoomInfo storedRoomInfo;

    public void CreateRoomTapped()
    {
        MainMenuControl.control.CreateRoomTapped();
    }

    public void JoinRoomTapped()
    {
        MainMenuControl.control.JoinRoomTapped(storedRoomInfo);
    }

    public void MakeThisAJoinRoomButton(RoomInfo roomInfo)
    {
        MultiplayerMode mode = (MultiplayerMode)roomInfo.customProperties["a"];
        // A None mode leaves the icon exactly as it was, including its colliders and labels.
        if (mode != MultiplayerMode.None)
        {
            storedRoomInfo = roomInfo;
            SetRoomTypeIconAndText(mode, roomInfo.maxPlayers);
            roomOccupancy.enabled = true;
            // For example, 3 players in a 4-player room shows "3/4".
            roomOccupancy.text = roomInfo.playerCount + "/" + roomInfo.maxPlayers;
            NGUITools.SetActive(createRoomButton, false);
            joinRoomButtonCollider.enabled = true;
            createRoomButtonCollider.enabled = false;
        }
    }

    public void MakeThisACreateRoomButton(MultiplayerMode mode, int maxPlayers)
    {
        SetRoomTypeIconAndText(mode, maxPlayers);
        roomOccupancy.enabled = false;
        NGUITools.SetActive(createRoomButton, true);
        joinRoomButtonCollider.enabled = false;
        createRoomButtonCollider.enabled = true;
    }

    private void SetRoomTypeIconAndText(MultiplayerMode mode, int maxPlayers)
    {
        // A player count other than 2, 4, 6 or 8 keeps the previous label text, and an unmatched
        // mode keeps the previous sprite.
        if (maxPlayers == 2) roomType.text = twoPlayerText;
        else if (maxPlayers == 4) roomType.text = fourPlayerText;
        else if (maxPlayers == 6) roomType.text = sixPlayerText;
        else if (maxPlayers == 8) roomType.text = eightPlayerText;
        if (mode == MultiplayerMode.BaseCharlie) buttonBG.spriteName = baseCharlie;
        else if (mode == MultiplayerMode.FishingVillage) buttonBG.spriteName = fishignVillage;
        else if (mode == MultiplayerMode.PortRoland) buttonBG.spriteName = portRoland;
    }
}
