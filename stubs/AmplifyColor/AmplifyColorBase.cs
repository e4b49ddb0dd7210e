// Stand-in for Amplify Color: the colour-grading effect keeps its LUT and exposure and blends them to the volume its trigger proxy stands in (highest Priority wins) and back to the camera's own look on leaving.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AmplifyColorBase : MonoBehaviour
{
	public float Exposure = 1f;
	public Texture LutTexture;
	public Texture LutBlendTexture;
	[Range(0f, 1f)] public float BlendAmount;
	public bool UseVolumes;
	public float ExitVolumeBlendTime = 1f;
	public Transform TriggerVolumeProxy;
	public LayerMask VolumeCollisionMask = ~0;

	readonly List<AmplifyColorVolumeBase> enteredVolumes = new List<AmplifyColorVolumeBase>();
	AmplifyColorTriggerProxyBase actualTriggerProxy;
	AmplifyColorVolumeBase currentVolume;
	Texture worldLUT;
	float worldExposure = 1f, fromExposure, toExposure, blendingTime, blendingTimeCountdown;
	bool blending;
	Action onFinishBlend;

	void Start()
	{
		if (!UseVolumes) return;
		GameObject go = new GameObject(name + "+ACVolumeProxy");
		actualTriggerProxy = go.AddComponent<AmplifyColorTriggerProxy>();
		actualTriggerProxy.Reference = TriggerVolumeProxy != null ? TriggerVolumeProxy : transform;
		actualTriggerProxy.OwnerEffect = this;
		go.transform.position = actualTriggerProxy.Reference.position;
	}

	void OnDestroy() { if (actualTriggerProxy != null) Destroy(actualTriggerProxy.gameObject); }

	public void EnterVolume(AmplifyColorVolumeBase volume) { if (!enteredVolumes.Contains(volume)) enteredVolumes.Insert(0, volume); }
	public void ExitVolume(AmplifyColorVolumeBase volume) { enteredVolumes.Remove(volume); }

	public void BlendTo(Texture blendTargetLUT, float blendTimeInSec, Action onFinishBlend)
	{
		LutBlendTexture = blendTargetLUT;
		BlendAmount = 0f;
		this.onFinishBlend = onFinishBlend;
		blendingTime = blendingTimeCountdown = blendTimeInSec;
		blending = true;
	}

	void Update()
	{
		if (UseVolumes) UpdateVolumes();
		if (!blending) return;
		blendingTimeCountdown -= Time.deltaTime;
		float t = blendingTime > 0f ? Mathf.Clamp01(1f - blendingTimeCountdown / blendingTime) : 1f;
		BlendAmount = t;
		Exposure = Mathf.Lerp(fromExposure, toExposure, t);
		if (t < 1f) return;
		LutTexture = LutBlendTexture;
		LutBlendTexture = null;
		BlendAmount = 0f;
		blending = false;
		Action done = onFinishBlend;
		onFinishBlend = null;
		done?.Invoke();
	}

	void UpdateVolumes()
	{
		enteredVolumes.RemoveAll(v => v == null);
		AmplifyColorVolumeBase target = null;
		foreach (AmplifyColorVolumeBase v in enteredVolumes)
			if (v.enabled && (target == null || v.Priority > target.Priority)) target = v;
		if (target == currentVolume) return;
		// Leaving the camera's own look: remember it to come back to.
		if (currentVolume == null && !blending) { worldLUT = LutTexture; worldExposure = Exposure; }
		currentVolume = target;
		fromExposure = Exposure;
		toExposure = target != null ? target.Exposure : worldExposure;
		BlendTo(target != null ? target.LutTexture : worldLUT, target != null ? target.EnterBlendTime : ExitVolumeBlendTime, null);
	}
}

[AddComponentMenu("Image Effects/Amplify Color")]
[RequireComponent(typeof(Camera))]
public sealed class AmplifyColorEffect : AmplifyColorBase
{
}
