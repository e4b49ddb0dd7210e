using UnityEngine;

/// <summary>
/// Add this to a UISlider to control the volume of sounds in your game.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Sound Volume")]
[RequireComponent(typeof(UISlider))]
public class UISoundVolume : MonoBehaviour
{
	void Awake ()
	{
		UISlider sl = GetComponent<UISlider>();
		// Slider shows the stored volume before the change handler is added, so this assignment
		// never writes back.
		sl.value = NGUITools.soundVolume;
		EventDelegate.Add(sl.onChange, OnChange);
	}

	void OnChange ()
	{
		// UIProgressBar.current is the slider raising this event.
		NGUITools.soundVolume = UIProgressBar.current.value;
	}
}
