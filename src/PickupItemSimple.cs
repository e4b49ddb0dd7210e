/*
 * Networked pickup: Pickup, called directly or on trigger contact when PickupOnCollide is set,
 * sends one RPC via the server to all clients, and each client's PunPickupSimple hides the object
 * and schedules RespawnAfter to reactivate it. SentPickup blocks repeat sends until that RPC
 * returns.
 */
using UnityEngine;

[RequireComponent(typeof (PhotonView))]
public class PickupItemSimple : Photon.MonoBehaviour
{
    public bool PickupOnCollide;
    public float SecondsBeforeRespawn = 2f;
    public bool SentPickup;

    public void RespawnAfter()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(true);
        }
    }

    [PunRPC]
    public void PunPickupSimple(PhotonMessageInfo info)
    {
        // Cleared before the active check, so Pickup can send again even when this RPC is ignored.
        this.SentPickup = false;
        if (!Extensions.HHLCGFNKGKH(this.gameObject))
        {
            Debug.Log("Ignored PU RPC, cause item is inactive. " + this.gameObject);
            return;
        }

        double timeSinceRpcCall = PhotonNetwork.PLFJKNJLOJA - info.BMGLGACMCBI;
        float remainingTime = this.SecondsBeforeRespawn - (float) timeSinceRpcCall;
        // With 2 seconds and a difference of 0.5, the item hides for 1.5 seconds; a difference of
        // 2 or more leaves it active.
        if (remainingTime > 0f)
        {
            this.gameObject.SetActive(false);
            this.Invoke("RespawnAfter", remainingTime);
        }
    }

    public void Pickup()
    {
        if (this.SentPickup)
        {
            return;
        }

        this.SentPickup = true;
        this.GMKDIEEJJKP.RPC("PunPickupSimple", PhotonTargets.AllViaServer, new object[0]);
    }

    public void OnTriggerEnter(UnityEngine.Collider other)
    {
        PhotonView otherView = other.GetComponent<PhotonView>();
        if (this.PickupOnCollide && (otherView != null) && otherView.MDEONCFKLLC)
        {
            this.Pickup();
        }
    }
}
