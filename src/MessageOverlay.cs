/*
 * Shows every object in Objects at start and after leaving a room, and hides them all after
 * joining one.
 */
using UnityEngine;

public class MessageOverlay : MonoBehaviour
{
    public GameObject[] Objects;

    private void SetObjectsActive(bool active)
    {
        // A null entry throws here, leaving later entries unchanged.
        foreach (GameObject obj in Objects)
        {
            obj.SetActive(active);
        }
    }

    public void OnJoinedRoom()
    {
        SetObjectsActive(false);
    }

    public void Start()
    {
        SetObjectsActive(true);
    }

    public void OnLeftRoom()
    {
        SetObjectsActive(true);
    }
}
