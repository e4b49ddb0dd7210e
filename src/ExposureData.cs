/*
 * Serializable containers that hold a list of slices, each with its own list of vertex positions.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class ExpsoureData
{
	[SerializeField]
	public List<ExposureSliceData> exposureSlices;
}

[Serializable]
public class ExposureSliceData
{
	[SerializeField]
	public List<Vector3> exposureSliceVertices;
}
