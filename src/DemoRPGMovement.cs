/*
 * When OnJoinedRoom runs, it gets a GameObject from GFNLAKGHPAL.LILPNMILIPJ at a fixed position
 * and identity rotation, then points the camera's Target at that object's transform.
 */
using UnityEngine;

public class DemoRPGMovement : MonoBehaviour 
{
	public RPGCamera Camera;
    
    private void CreatePlayerObject()
    {
        Vector3 position = new Vector3(33.5f, 1.5f, 20.5f);
        GameObject newPlayerObject = GFNLAKGHPAL.LILPNMILIPJ("Robot Kyle RPG", position, Quaternion.identity, 0);
        Camera.Target = newPlayerObject.transform;
    }
    
    private void OnJoinedRoom()
    {
        CreatePlayerObject();
    }
}
