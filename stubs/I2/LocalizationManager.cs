// I2 Localization stand-in: the manager — language sources, the current language, term translation with parameters, re-localizing listeners.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		public delegate void OnLocalizeCallback();
		public static event OnLocalizeCallback OnLocalizeEvent;

		// The language source the game ships: a CSV of terms × languages under Resources.
		public const string GlobalSourceName = "I2Languages";
		const string SavedLanguageKey = "I2 Language";

		public static readonly List<LanguageSource> Sources = new List<LanguageSource>();
		public static readonly List<ILocalizationParamsManager> ParamManagers = new List<ILocalizationParamsManager>();

		static LanguageSource mGlobalSource;
		static bool mInitialized, mChangeCultureInfo;
		static string mCurrentLanguage, mLanguageCode;
		static CultureInfo mStartCulture;
		public static bool IsRight2Left;

		public static string CurrentLanguage
		{
			get { InitializeIfNeeded(); return mCurrentLanguage; }
			set
			{
				InitializeIfNeeded();
				string supported = GetSupportedLanguage(value);
				if (!string.IsNullOrEmpty(supported) && mCurrentLanguage != supported)
				{
					SetLanguageAndCode(supported);
					LocalizeAll();
				}
			}
		}

		// The global source lives on a hidden object that the player's restart destroys; then the manager starts over.
		public static void InitializeIfNeeded()
		{
			Sources.RemoveAll(s => s == null);
			ParamManagers.RemoveAll(p => p is Object && (Object)p == null);
			if (mInitialized && mGlobalSource == null) Restart();
			if (mInitialized) return;
			mInitialized = true;
			GameObject go = new GameObject(GlobalSourceName);
			go.hideFlags = HideFlags.HideAndDontSave;
			Object.DontDestroyOnLoad(go);
			mGlobalSource = go.AddComponent<LanguageSource>();
			Sources.Remove(mGlobalSource);
			Sources.Insert(0, mGlobalSource);
			TextAsset csv = Resources.Load<TextAsset>(GlobalSourceName);
			if (csv != null) mGlobalSource.Import_CSV(csv.text);
			else Debug.LogWarning("[I2Loc] No language source registered as Resources/" + GlobalSourceName);
			SelectStartupLanguage();
		}

		static void Restart()
		{
			mInitialized = false;
			mGlobalSource = null;
			mCurrentLanguage = mLanguageCode = null;
			IsRight2Left = false;
			mChangeCultureInfo = false;
			if (mStartCulture != null) CultureInfo.CurrentCulture = mStartCulture;
			mStartCulture = null;
		}

		// The saved choice, else the device language, else the first language of the sources.
		static void SelectStartupLanguage()
		{
			string lang = GetSupportedLanguage(PlayerPrefs.GetString(SavedLanguageKey, ""));
			if (string.IsNullOrEmpty(lang)) lang = GetSupportedLanguage(Application.systemLanguage.ToString());
			if (string.IsNullOrEmpty(lang))
			{
				List<string> all = GetAllLanguages(true);
				if (all.Count > 0) lang = all[0];
			}
			if (!string.IsNullOrEmpty(lang)) SetLanguageAndCode(lang);
		}

		static void SetLanguageAndCode(string language)
		{
			mCurrentLanguage = language;
			mLanguageCode = null;
			IsRight2Left = false;
			foreach (LanguageSource source in Sources)
			{
				int index = source.GetLanguageIndex(language, false, true);
				if (index < 0) continue;
				mLanguageCode = source.mLanguages[index].Code;
				IsRight2Left = source.mLanguages[index].IsRightToLeft();
				break;
			}
			PlayerPrefs.SetString(SavedLanguageKey, language);
			if (mChangeCultureInfo) SetCurrentCulture();
		}

		// The name as a source spells it: exact first, then with the region (" (…)", "/…", " […]") left off.
		static string GetSupportedLanguage(string language)
		{
			if (string.IsNullOrEmpty(language)) return null;
			foreach (bool discardRegion in new[] { false, true })
				foreach (LanguageSource source in Sources)
				{
					int index = source.GetLanguageIndex(language, discardRegion, true);
					if (index >= 0) return source.mLanguages[index].Name;
				}
			return null;
		}

		public static bool HasLanguage(string Language, bool AllowDiscartingRegion = true, bool Initialize = true, bool SkipDisabled = true)
		{
			if (Initialize) InitializeIfNeeded();
			foreach (LanguageSource source in Sources)
				if (source != null && source.GetLanguageIndex(Language, false, SkipDisabled) >= 0) return true;
			if (AllowDiscartingRegion)
				foreach (LanguageSource source in Sources)
					if (source != null && source.GetLanguageIndex(Language, true, SkipDisabled) >= 0) return true;
			return false;
		}

		public static List<string> GetAllLanguages(bool SkipDisabled = true)
		{
			InitializeIfNeeded();
			List<string> languages = new List<string>();
			foreach (LanguageSource source in Sources)
				foreach (string name in source.GetLanguages(SkipDisabled))
					if (!languages.Contains(name)) languages.Add(name);
			return languages;
		}

		public static string GetTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null)
		{
			string translation;
			TryGetTranslation(Term, out translation, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot);
			return translation;
		}

		public static string GetTermTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null)
		{
			return GetTranslation(Term, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot);
		}

		// A term no source holds, or one with no text in the current language, gives null.
		public static bool TryGetTranslation(string Term, out string Translation, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null)
		{
			Translation = null;
			if (string.IsNullOrEmpty(Term)) return false;
			InitializeIfNeeded();
			foreach (LanguageSource source in Sources)
			{
				if (!source.TryGetTranslation(Term, CurrentLanguage, out Translation)) continue;
				if (applyParameters) ApplyLocalizationParams(ref Translation, localParametersRoot);
				// This stub passes neither maxLineLengthForRTL nor ignoreRTLnumbers on to the
				// right-to-left fix, so both arguments have no effect here. The I2 Localization
				// library's own fix uses them to wrap long lines and to keep numbers in
				// left-to-right order.
				if (IsRight2Left && FixForRTL) Translation = ApplyRTLfix(Translation);
				return true;
			}
			return false;
		}

		// Right-to-left text for a left-to-right renderer: each line's characters in reverse order (no letter shaping).
		public static string ApplyRTLfix(string line)
		{
			if (string.IsNullOrEmpty(line)) return line;
			string[] lines = line.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				char[] chars = lines[i].ToCharArray();
				System.Array.Reverse(chars);
				lines[i] = new string(chars);
			}
			return string.Join("\n", lines);
		}

		// Fills each "{[NAME]}" from the root's own parameter components first, then the global ones; unknown names stay as written.
		public static void ApplyLocalizationParams(ref string translation, GameObject root)
		{
			if (translation == null) return;
			ILocalizationParamsManager[] local = root != null ? root.GetComponents<ILocalizationParamsManager>() : new ILocalizationParamsManager[0];
			int start = 0;
			while ((start = translation.IndexOf("{[", start, System.StringComparison.Ordinal)) >= 0)
			{
				int end = translation.IndexOf("]}", start + 2, System.StringComparison.Ordinal);
				if (end < 0) break;
				string name = translation.Substring(start + 2, end - start - 2);
				string value = null;
				foreach (ILocalizationParamsManager manager in local) if ((value = manager.GetParameterValue(name)) != null) break;
				if (value == null)
					foreach (ILocalizationParamsManager manager in ParamManagers) if ((value = manager.GetParameterValue(name)) != null) break;
				if (value == null) { start = end + 2; continue; }
				translation = translation.Substring(0, start) + value + translation.Substring(end + 2);
				start += value.Length;
			}
		}

		// Every live Localize translates again, then the listeners of OnLocalizeEvent hear of it.
		public static void LocalizeAll(bool Force = false)
		{
			foreach (Localize localize in Object.FindObjectsOfType<Localize>()) localize.OnLocalize(Force);
			OnLocalizeEvent?.Invoke();
		}

		// true: the thread's culture follows the current language from now on (set at once); false: it stops following.
		public static void ApplyLanguageCulture(bool enable)
		{
			InitializeIfNeeded();
			if (enable && !mChangeCultureInfo) { mChangeCultureInfo = true; SetCurrentCulture(); }
			mChangeCultureInfo = enable;
		}

		static void SetCurrentCulture()
		{
			if (mStartCulture == null) mStartCulture = CultureInfo.CurrentCulture;
			CultureInfo culture = CultureInfo.InvariantCulture;
			try { if (!string.IsNullOrEmpty(mLanguageCode)) culture = CultureInfo.CreateSpecificCulture(mLanguageCode); }
			catch (CultureNotFoundException) { }
			CultureInfo.CurrentCulture = culture;
		}

		internal static void AddSource(LanguageSource source) { if (!Sources.Contains(source)) Sources.Add(source); }
		internal static void RemoveSource(LanguageSource source) { Sources.Remove(source); }
	}
}
