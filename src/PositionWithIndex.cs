/*
 * Plain data pairing a Vector3 position with an integer index.
 */
using UnityEngine;

public class PositionWithIndex
{
    public Vector3 position;
    public int index;
}
