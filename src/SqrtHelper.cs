// The game's square-root helper: a table of square roots (SqrtData) refined by one Newton step, and the distance forms the scripts call on it.
using System.Collections.Generic;
using UnityEngine;

public class SqrtHelper : MonoBehaviour
{
	public static SqrtHelper helper;
	public SqrtData sqrtData;
	// The code never shows the table's size: without inspector data the table holds the roots of 0 .. 1023.
	public const int defaultTableSize = 1024;

	void Awake()
	{
		helper = this;
		FillTable();
	}

	void OnDestroy()
	{
		if (helper == this) helper = null;
	}

	void FillTable()
	{
		if (sqrtData == null) sqrtData = new SqrtData();
		List<float> table = sqrtData.sqrtNumberData;
		if (table != null && table.Count >= 5) return;
		table = new List<float>(defaultTableSize);
		for (int i = 0; i < defaultTableSize; i++) table.Add(Mathf.Sqrt(i));
		sqrtData.sqrtNumberData = table;
	}

	public float GetSqrt(float value)
	{
		if (!(value > 0f)) return 0f;
		List<float> table = sqrtData != null ? sqrtData.sqrtNumberData : null;
		if (table == null || table.Count < 5) { FillTable(); table = sqrtData.sqrtNumberData; }
		// Brings the value into [1, table end) by powers of 4, whose roots are powers of 2.
		float scale = 1f;
		float top = table.Count - 1;
		while (value >= top) { value *= 0.25f; scale *= 2f; }
		while (value < 1f) { value *= 4f; scale *= 0.5f; }
		int i = (int)value;
		float estimate = Mathf.Lerp(table[i], table[i + 1], value - i);
		// One Newton step turns the straight-line estimate between two table roots into a close one.
		return 0.5f * (estimate + value / estimate) * scale;
	}

	public float GetSqrt(Vector3 a, Vector3 b) => GetSqrt((a - b).sqrMagnitude);
	public float Sqrt(float value) => GetSqrt(value);
	public float VectorDistBase(float sqrMagnitude) => GetSqrt(sqrMagnitude);
	public float Vector3Distance(Vector3 a, Vector3 b) => GetSqrt(a, b);
	public float Vector3DistanceFast(Vector3 a, Vector3 b) => GetSqrt(a, b);
	// the variant files' names for the square root
	public float BKALNIOCPFD(float value) => GetSqrt(value);
	public float GGIHAEEBJJG(float value) => GetSqrt(value);
	public float ICDCHPMJBMK(float value) => GetSqrt(value);
	public float JACHCMHBOBM(float value) => GetSqrt(value);
	public float JJGNOONPLJJ(float value) => GetSqrt(value);
	public float IEGGCNHOFCC(float value) => GetSqrt(value);
	public float KMHFPLJIHFL(float value) => GetSqrt(value);
	public float EBOKGHJNKIF(float value) => GetSqrt(value);
	// ... and for the distance between two points
	public float CINOHDJIAAG(Vector3 a, Vector3 b) => GetSqrt(a, b);
	public float GLKCNEPLILJ(Vector3 a, Vector3 b) => GetSqrt(a, b);
	public float OBHFIBJAGJB(Vector3 a, Vector3 b) => GetSqrt(a, b);
	public float OELBPHIHMLH(Vector3 a, Vector3 b) => GetSqrt(a, b);
}
