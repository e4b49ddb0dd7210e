/*
 * Plain data pairing a target Transform with a Vector3 offset.
 */
using UnityEngine;

public class TransformOffset
{
    public Transform target;
    public Vector3 offset;
}
