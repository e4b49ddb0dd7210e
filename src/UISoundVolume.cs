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
		sl.value = OptionManager.SoundVolume;
		EventDelegate.Add(sl.onChange, OnChange);
	}

	void OnChange ()
	{
		// UIProgressBar.current is the slider raising this event.
		OptionManager.SoundVolume = UIProgressBar.current.value;
	}
}
