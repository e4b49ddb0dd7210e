/*
 * Plays one of two clips on this object's AudioSource when the Marco or Polo Photon RPC arrives,
 * skipping either call while the component is disabled.
 */
using UnityEngine;

public class AudioRpc : Photon.MonoBehaviour
{
	public AudioClip marco;

	public AudioClip polo;

	private AudioSource audioSource;

	private void Awake()
	{
		this.audioSource = base.GetComponent<AudioSource>();
	}

	[PunRPC]
	private void Marco()
	{
		if (!base.enabled)
		{
			return;
		}
		Debug.Log("Marco");
		this.audioSource.clip = this.marco;
		this.audioSource.Play();
	}

	[PunRPC]
	private void Polo()
	{
		if (!base.enabled)
		{
			return;
		}
		Debug.Log("Polo");
		this.audioSource.clip = this.polo;
		this.audioSource.Play();
	}

	private void OnApplicationFocus(bool focus)
	{
		// Losing application focus disables the component, so both RPCs return without playing
		// until focus returns.
		base.enabled = focus;
	}
}
