/*
 * Serializable record pairing a vessel class with a count and a VesselData list.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PlayerVesselsOfCertainClass
{
    public VesselClass vesselClass;
    public int count;
    public List<VesselData> listvesselDatas;

}
