/*
 * Holds a float list that Unity can serialize with its containing object.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SqrtData
{
    [SerializeField]
    public List<float> sqrtNumberData;
    /// <summary>
    /// Leaves sqrtNumberData null until it is assigned or deserialized.
    /// </summary>
    public SqrtData()
    {
        
    }
}
