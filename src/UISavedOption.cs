using UnityEngine;

/// <summary>
/// Add this script to any UIToggle, UIPopupList, or UISlider to save its state into PlayerPrefs.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Saved Option")]
public class UISavedOption : MonoBehaviour
{
	/// <summary>
	/// Key to use in PlayerPrefs. If none is specified, the game object's name is used instead.
	/// </summary>

	public string keyName;

	UIPopupList mList;
	UIToggle mCheck;
	UIProgressBar mSlider;

	/// <summary>
	/// Unity's OnEnable function.
	/// </summary>

	void OnEnable ()
	{
		// Only one control type is handled; a popup list takes priority over a toggle and a slider
		// on the same object, and with none of them the children are treated as a radio group.
		if (mList != null)
		{
			EventDelegate.Add(mList.onChange, SaveSelection);
			string s0 = PlayerPrefs.GetString(key);
			if (!string.IsNullOrEmpty(s0)) mList.value = s0;
		}
		else if (mCheck != null)
		{
			EventDelegate.Add(mCheck.onChange, SaveState);
			mCheck.value = (PlayerPrefs.GetInt(key, mCheck.startsActive ? 1 : 0) != 0);
		}
		else if (mSlider != null)
		{
			EventDelegate.Add(mSlider.onChange, SaveProgress);
			mSlider.value = PlayerPrefs.GetFloat(key, mSlider.value);
		}
		else
		{
			string s = PlayerPrefs.GetString(key);
			UIToggle[] ts = GetComponentsInChildren<UIToggle>(true);

			for (int i = 0, imax = ts.Length; i < imax; ++i)
			{
				UIToggle cb = ts[i];
				// Exactly the child whose name matches the saved string is switched on; with
				// nothing saved, every child is switched off.
				cb.value = (cb.name == s);
			}
		}
	}

	/// <summary>
	/// Unity's OnDisable function.
	/// </summary>

	void OnDisable ()
	{
		// The checks run in a different order here than in OnEnable, so an object with both a
		// toggle and a popup list unsubscribes a handler it never added.
		if (mCheck != null)
		{
			EventDelegate.Remove(mCheck.onChange, SaveState);
		}
		else if (mList != null)
		{
			EventDelegate.Remove(mList.onChange, SaveSelection);
		}
		else if (mSlider != null)
		{
			EventDelegate.Remove(mSlider.onChange, SaveProgress);
		}
		else
		{
			UIToggle[] ts = GetComponentsInChildren<UIToggle>(true);

			for (int i = 0, imax = ts.Length; i < imax; ++i)
			{
				UIToggle cb = ts[i];

				if (cb.value)
				{
					PlayerPrefs.SetString(key, cb.name);
					// Only the first checked child is stored, so the group's state is one name.
					break;
				}
			}
		}
	}

	/// <summary>
	/// Cache the attached popup list, toggle and progress bar.
	/// </summary>

	void Awake () { mList = GetComponent<UIPopupList>(); mCheck = GetComponent<UIToggle>(); mSlider = GetComponent<UIProgressBar>(); }

	/// <summary>
	/// The default key depends on the game object's name, so renaming it loses the saved value.
	/// </summary>
	string key { get { return string.IsNullOrEmpty(keyName) ? "NGUI State: " + name : keyName; } }

	/// <summary>
	/// Save the current toggle's state.
	/// </summary>

	public void SaveState () { PlayerPrefs.SetInt(key, UIToggle.current.value ? 1 : 0); }
    public void SaveSelection () { PlayerPrefs.SetString(key, UIPopupList.current.value); }
    public void SaveProgress () { PlayerPrefs.SetFloat(key, UIProgressBar.current.value); }
}
