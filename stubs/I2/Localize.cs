// I2 Localization stand-in: the Localize component — puts its term's translation into the text of a label on its object.
using System.Reflection;
using UnityEngine;

namespace I2.Loc
{
	[AddComponentMenu("I2/Localization/I2 Localize")]
	public class Localize : MonoBehaviour
	{
		public string mTerm = string.Empty;
		public bool AllowParameters = true;
		public EventCallback LocalizeCallBack = new EventCallback();

		// The translation being applied; a LocalizeCallBack target may change it before it reaches the label.
		public static string MainTranslation;

		[System.NonSerialized] public string LastLocalizedLanguage;

		public string Term { get { return mTerm; } set { mTerm = value; OnLocalize(true); } }

		void OnEnable() { OnLocalize(); }

		// Runs again only when the language changed since last time, unless forced. A missing term gives a null
		// MainTranslation: the callback still runs and the label keeps its text.
		public void OnLocalize(bool Force = false)
		{
			if (!enabled || gameObject == null || !gameObject.activeInHierarchy) return;
			string language = LocalizationManager.CurrentLanguage;
			if (!Force && LastLocalizedLanguage == language) return;
			bool hasCallback = LocalizeCallBack != null && LocalizeCallBack.HasCallback();
			if (!hasCallback && string.IsNullOrEmpty(mTerm)) return;
			LastLocalizedLanguage = language;

			MainTranslation = string.IsNullOrEmpty(mTerm) ? null : LocalizationManager.GetTranslation(mTerm, false);
			if (hasCallback) LocalizeCallBack.Execute(this);
			if (MainTranslation != null && AllowParameters) LocalizationManager.ApplyLocalizationParams(ref MainTranslation, gameObject);
			if (MainTranslation != null && LocalizationManager.IsRight2Left) MainTranslation = LocalizationManager.ApplyRTLfix(MainTranslation);
			if (MainTranslation != null) SetTargetText(MainTranslation);
		}

		// The target is the first other component here with a writable string `text` (UILabel, Text, TextMesh, InputField…).
		void SetTargetText(string text)
		{
			foreach (Component c in GetComponents<Component>())
			{
				if (c == this) continue;
				PropertyInfo p = c.GetType().GetProperty("text", BindingFlags.Public | BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null);
				if (p == null || !p.CanWrite || !p.CanRead) continue;
				if ((string)p.GetValue(c) != text) p.SetValue(c, text);
				return;
			}
		}

		// The game's own helper: the term's translation in the current language, fixed for right-to-left display when that language needs it.
		public static string ConvertToArabic(string term) { return LocalizationManager.GetTranslation(term, true); }
	}
}
