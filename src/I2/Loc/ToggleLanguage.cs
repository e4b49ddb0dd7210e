/*
 * Switches the active localization language to the next one every three seconds, by having the
 * method reschedule itself through Invoke, first three seconds after Start.
 */
using UnityEngine;

namespace I2.Loc
{
    public class ToggleLanguage : MonoBehaviour
    {
        void Start()
        {
            Invoke("BDAJLNLOBBO", 3f);
        }
        private void BDAJLNLOBBO()
        {
            // An unknown current language restarts at index 0; otherwise the index wraps, so with
            // three languages index 2 goes to 0.
            var languages = LocalizationManager.GetAllLanguages(true); var index = languages.IndexOf(LocalizationManager.CurrentLanguage); if (index < 0) { index = 0; } else { index = (index + 1) % languages.Count; }
            if (languages.Count > 0) { LocalizationManager.CurrentLanguage = languages[index]; }
            Invoke("BDAJLNLOBBO", 3f);
        }
    }
}
