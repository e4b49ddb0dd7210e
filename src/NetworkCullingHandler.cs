/*
 * Keeps a networked object's view group and the cell interest groups in step with where it stands
 * in the scene's CullArea. OnEnable caches the view and area and seeds the cell lists. Start
 * either fixes everything to the area's first group or registers this component as an observed
 * component of the view. Update recomputes the cell list when the object moves and passes the
 * change to PhotonNetwork. Each serialization then rotates the view's group through the current
 * cells.
 */
using UnityEngine;

/// <summary>
/// Keeps the interest groups of a networked object in step with the cells of the cull area it is in.
/// Only the owner of the object subscribes to the active cells and, when the area is subdivided,
/// cycles the group of its view through those cells on each serialization.
/// </summary>
[RequireComponent(typeof(PhotonView))]
public class NetworkCullingHandler : MonoBehaviour, IPunObservable
{
    private int cycle;
    private CullArea cullArea;
    private System.Collections.Generic.List<byte> activeCellsLast;
    private System.Collections.Generic.List<byte> activeCells;
    private PhotonView photonView;
    private Vector3 lastPosition;
    private Vector3 currentPosition;



    private void OnEnable()
    {
        if (photonView == null)
        {
            photonView = GetComponent<PhotonView>();
            // When the view was fetched here and MDEONCFKLLC is false, the method returns before
            // the cell lists are created.
            if (!photonView.MDEONCFKLLC)
            {
                return;
            }
        }
        if (cullArea == null)
        {
            cullArea = FindObjectOfType<CullArea>();
        }
        activeCellsLast = new System.Collections.Generic.List<byte>(0);
        activeCells = new System.Collections.Generic.List<byte>(0);
        currentPosition = lastPosition = transform.position;
    }



    private void Start()
    {
        if (!photonView.MDEONCFKLLC)
        {
            return;
        }
        if (PhotonNetwork.ILJNNOEACLM)
        {
            // With no subdivisions there is only the first group, so it is assigned once and
            // cycling is never set up.
            if (cullArea.NumberOfSubdivisions == 0)
            {
                photonView.group = cullArea.FIRST_GROUP_ID;
                PhotonNetwork.FLKNENMDGIG(cullArea.FIRST_GROUP_ID, true);
                PhotonNetwork.NLALLBINDLJ(cullArea.FIRST_GROUP_ID, true);
            }
            else
            {
                // Being observed is what makes OnPhotonSerializeView run, so group cycling only
                // happens when the area has subdivisions.
                photonView.ObservedComponents.Add(this);
            }
        }
    }



    private void Update()
    {
        if (!photonView.MDEONCFKLLC)
        {
            return;
        }
        // The positions shift first, so the comparison below only sees movement made since the
        // previous frame.
        lastPosition = currentPosition;
        currentPosition = transform.position;
        if (currentPosition != lastPosition && HaveActiveCellsChanged())
        {
            UpdateInterestGroups();
        }
    }



    private void OnGUI()
    {
        if (!photonView.MDEONCFKLLC)
        {
            return;
        }
        string insideCells = "Inside cells:\n";
        string subscribedCells = "Subscribed cells:\n";
        for (int index = 0; index < activeCells.Count; index++)
        {
            // The first NumberOfSubdivisions + 1 entries are shown as inside cells, and all
            // entries are shown as subscribed.
            if (index <= cullArea.NumberOfSubdivisions)
            {
                insideCells = insideCells + activeCells[index] + "  ";
            }
            subscribedCells = subscribedCells + activeCells[index] + "  ";
        }
        GUI.Label(new Rect(x: 20, y: Screen.height - 60 - 40, width: 200, height: 40), "<color=white>" + insideCells + "</color>", new GUIStyle { alignment = TextAnchor.UpperLeft, fontSize = 16 });
        GUI.Label(new Rect(20, Screen.height - 60, 200, 40), "<color=white>" + subscribedCells + "</color>", new GUIStyle { alignment = TextAnchor.UpperLeft, fontSize = 16 });
    }



    private bool HaveActiveCellsChanged()
    {
        if (cullArea.NumberOfSubdivisions == 0)
        {
            return false;
        }
        // Copies the current list before replacing it, so UpdateInterestGroups can compare the old
        // cells with the new ones.
        activeCellsLast = new System.Collections.Generic.List<byte>(activeCells);
        activeCells = cullArea.GetActiveCells(transform.position);
        // Pads the list so index NumberOfSubdivisions exists. For example, with 2 subdivisions,
        // [5] becomes [5, FIRST_GROUP_ID, FIRST_GROUP_ID].
        while (activeCells.Count <= cullArea.NumberOfSubdivisions)
        {
            activeCells.Add(cullArea.FIRST_GROUP_ID);
        }
        if (activeCells.Count != activeCellsLast.Count)
        {
            return true;
        }
        // When the counts match, only the entry at index NumberOfSubdivisions is compared.
        if (activeCells[cullArea.NumberOfSubdivisions] != activeCellsLast[cullArea.NumberOfSubdivisions])
        {
            return true;
        }
        return false;
    }



    private void UpdateInterestGroups()
    {
        // Collects the cells that were in the previous list but are not in the current one.
        System.Collections.Generic.List<byte> disabledCells = new System.Collections.Generic.List<byte>(0);
        foreach (byte cell in activeCellsLast)
        {
            if (!activeCells.Contains(cell))
            {
                disabledCells.Add(cell);
            }
        }
        PhotonNetwork.FLKNENMDGIG(disabledCells.ToArray(), activeCells.ToArray());
        PhotonNetwork.NLALLBINDLJ(disabledCells.ToArray(), activeCells.ToArray());
    }



    public void OnPhotonSerializeView(AFIAOABIKGL stream, PhotonMessageInfo messageInfo)
    {
        // Padding is repeated here so the order tables can index into the list without going out
        // of range.
        while (activeCells.Count <= cullArea.NumberOfSubdivisions)
        {
            activeCells.Add(cullArea.FIRST_GROUP_ID);
        }
        if (cullArea.NumberOfSubdivisions == 1)
        {
            // The cycle wraps around the order table. With a table of length 3, a cycle of 2
            // becomes 0.
            cycle = (cycle + 1) % cullArea.SUBDIVISION_FIRST_LEVEL_ORDER.Length;
            photonView.group = activeCells[cullArea.SUBDIVISION_FIRST_LEVEL_ORDER[cycle]];
        }
        else if (cullArea.NumberOfSubdivisions == 2)
        {
            cycle = (cycle + 1) % cullArea.SUBDIVISION_SECOND_LEVEL_ORDER.Length;
            photonView.group = activeCells[cullArea.SUBDIVISION_SECOND_LEVEL_ORDER[cycle]];
        }
        else if (cullArea.NumberOfSubdivisions == 3)
        {
            cycle = (cycle + 1) % cullArea.SUBDIVISION_THIRD_LEVEL_ORDER.Length;
            photonView.group = activeCells[cullArea.SUBDIVISION_THIRD_LEVEL_ORDER[cycle]];
        }
    }
}
