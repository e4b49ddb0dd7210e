/*
 * A MonoBehaviour holding one language name switches LocalizationManager.CurrentLanguage to it
 * through many public methods. Each method first asks LocalizationManager.HasLanguage about that
 * name and assigns it only on a true result, so a rejected name leaves the current language
 * unchanged. The methods differ only in the three boolean flags they pass to HasLanguage, and
 * several pass the same combination. A static helper class turns terms into text through
 * LocalizationManager.GetTermTranslation, with overloads that fill in default RTL arguments.
 */
using UnityEngine;

namespace I2.Loc
{
    [AddComponentMenu("I2/Localization/SetLanguage")]
	public class SetLanguage : MonoBehaviour
	{
		/// <summary>
		/// The name checked and assigned by every method below. It goes to HasLanguage and
		/// CurrentLanguage as it stands, with no trimming or case change.
		/// </summary>
		public string _Language;

		/// <summary>
		/// This is the pattern every selection method follows: HasLanguage gets _Language and three
		/// flags, here false, true, false. CurrentLanguage is set only when that returns true; on
		/// false the method does nothing and reports nothing.
		/// </summary>
		public void SelectLanguageFastPath()
		{
			if (LocalizationManager.HasLanguage( _Language, false, true, false )) LocalizationManager.CurrentLanguage = _Language;
		}

		public void SelectLanguageSafe()
		{
			if (LocalizationManager.HasLanguage( _Language, false, true, true  )) LocalizationManager.CurrentLanguage = _Language;
		}

		public void SelectLanguageAllowLocal()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, false )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageFull()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, true )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageUnverified()
		{
			// Passes the second flag as false with the first and third true; SelectLanguageBareRaw
			// and SelectLanguageBareSafe make this exact call too.
			if (LocalizationManager.HasLanguage( _Language, true, false, true   )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageMinimal()
		{
			// All three flags are false here; SelectLanguageMinimalAlt and
			// SelectLanguageMinimalCopy repeat this exact call, so the three behave identically.
			if (LocalizationManager.HasLanguage( _Language, false, false, false )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageSafeCopy()
		{
			if (LocalizationManager.HasLanguage( _Language, false, true, true  )) LocalizationManager.CurrentLanguage = _Language;
		}

		public void SelectLanguageAllowLocalFast()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, false   )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageSafeAlt()
		{
			if (LocalizationManager.HasLanguage( _Language, false, true, true   )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageAllowLocalAlt()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, false )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageFastAlt()
		{
			if (LocalizationManager.HasLanguage( _Language, false, true, false  )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageBasic()
		{
			if (LocalizationManager.HasLanguage( _Language, true, false, false   )) LocalizationManager.CurrentLanguage = _Language;
		}


		public void SelectLanguageNormal()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, false )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageStandard()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, false  )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageRaw()
		{
			if (LocalizationManager.HasLanguage( _Language, false, false, true   )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageGuarded()
		{
			if (LocalizationManager.HasLanguage( _Language, false, true, true  )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageDefault()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, false )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageBare()
		{
			if (LocalizationManager.HasLanguage( _Language, true, false, false  )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageRawGuarded()
		{
			if (LocalizationManager.HasLanguage( _Language, false, false, true  )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageMinimalAlt()
		{
			if (LocalizationManager.HasLanguage( _Language, false, false, false    )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageBareRaw()
		{
			if (LocalizationManager.HasLanguage( _Language, true, false, true  )) LocalizationManager.CurrentLanguage = _Language;
		}

		/// <summary>
		/// Private, so it can be reached only from inside the class or by name through Unity
		/// messaging such as SendMessage. It simply runs ApplyLanguage.
		/// </summary>
		void OnClick() { ApplyLanguage(); }

		public void SelectLanguageGuardedAlt()
		{
			if (LocalizationManager.HasLanguage( _Language, false, true, true   )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageMinimalCopy()
		{
			if (LocalizationManager.HasLanguage( _Language, false, false, false )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageGuardedCopy()
		{
			if (LocalizationManager.HasLanguage( _Language, false, true, true  )) LocalizationManager.CurrentLanguage = _Language;
		}

		public void SelectLanguageBareSafe()
		{
			if (LocalizationManager.HasLanguage( _Language, true, false, true   )) LocalizationManager.CurrentLanguage = _Language;
		}
		
		public void SelectLanguageNormalAlt()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, false  )) LocalizationManager.CurrentLanguage = _Language;
		}

		public void SelectLanguageRawAlt()
		{
			if (LocalizationManager.HasLanguage( _Language, false, false, true   )) LocalizationManager.CurrentLanguage = _Language;
		}

		public void SelectLanguageFullAlt()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, true )) LocalizationManager.CurrentLanguage = _Language;
		}

		public void SelectLanguageNormalCopy()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, false   )) LocalizationManager.CurrentLanguage = _Language;
		}

		public void SelectLanguageGuardedFast()
		{
			if (LocalizationManager.HasLanguage( _Language, false, true, true  )) LocalizationManager.CurrentLanguage = _Language;
		}

		/// <summary>
		/// The method OnClick reaches. It passes all three flags as true, the same call that
		/// SelectLanguageFull and SelectLanguageFullAlt make.
		/// </summary>
		public void ApplyLanguage()
		{
			if (LocalizationManager.HasLanguage( _Language, true, true, true   )) LocalizationManager.CurrentLanguage = _Language;
		}
	}

	/// <summary>
	/// Static wrappers over LocalizationManager.GetTermTranslation. Every overload forwards the
	/// term unchanged and fills any argument it lacks with a fixed default.
	/// </summary>
	public static class TextLocalizer
	{
		/// <summary>
		/// The defaults are RTL fixing on, max line length 0 and RTL numbers not ignored, so
		/// Localize(t) returns the same as Localize(t, true, 0, false).
		/// </summary>
		public static string Localize(string term)
        {
			return LocalizationManager.GetTermTranslation( term, true, 0, false );
        }

		/// <summary>
		/// The caller chooses RTL fixing; the max line length stays 0 and ignoreRTLNumbers stays
		/// false.
		/// </summary>
		public static string Localize(string term, bool fixForRTL)
		{
			return LocalizationManager.GetTermTranslation( term, fixForRTL, 0, false );
		}

		/// <summary>
		/// Only ignoreRTLNumbers is defaulted here, to false.
		/// </summary>
		public static string Localize(string term, bool fixForRTL, int maxLineLengthForRTL)
		{
			return LocalizationManager.GetTermTranslation( term, fixForRTL, maxLineLengthForRTL, false );
		}

		/// <summary>
		/// The full form passes all four values straight through, so its result is whatever
		/// GetTermTranslation returns for them.
		/// </summary>
		public static string Localize(string term, bool fixForRTL, int maxLineLengthForRTL, bool ignoreRTLNumbers)
		{
			return LocalizationManager.GetTermTranslation( term, fixForRTL, maxLineLengthForRTL, ignoreRTLNumbers );
		}
	}
}
