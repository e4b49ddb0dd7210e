// Stand-in for the AQUAS water asset: the parameter groups its lens-effects controller reads (state only).
using System;
using System.Collections.Generic;
using UnityEngine;

public class AQUAS_Parameters
{
	[Serializable]
	public class UnderWaterParameters
	{
		public float fogDensity;
		public Color fogColor;
		public float bloom;
	}

	[Serializable]
	public class GameObjects
	{
		public GameObject mainCamera;
		public GameObject waterLens;
		public GameObject airLens;
		public List<GameObject> waterPlanes = new List<GameObject>();
		public bool useSquaredPlanes;
		public GameObject oceanHolder;
		public GameObject oceanAboveWaterSoundHolder;
		public GameObject oceanBelowWaterSoundHolder;
	}

	[Serializable]
	public class BubbleSpawnCriteria
	{
		public int minBubbleCount;
		public int maxBubbleCount;
	}

	[Serializable]
	public class WetLens
	{
		public float wetTime;
		public float dryingTime;
		public float rundownSpeed;
		public Texture2D[] sprayFrames = new Texture2D[0];
		public Texture2D[] sprayFramesCutout = new Texture2D[0];
	}

	[Serializable]
	public class CausticSettings
	{
		public Vector2 causticIntensity; // x above water, y below
		public Vector2 causticTiling;
		public float maxCausticDepth;
	}

	[Serializable]
	public class Audio
	{
		public AudioClip[] sounds = new AudioClip[0];
		public float diveVolume;
		public float surfacingVolume;
		public float underwaterVolume;
		public float oceanVolume;
	}
}
