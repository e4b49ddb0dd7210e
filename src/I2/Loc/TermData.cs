/*
 * Holds one localization term with its key, type, description, per-language main and touch texts,
 * and a flag byte per language, and offers bit tests on those flags and text lookup that falls
 * back between the two text arrays. EnsureLanguagesAreLoaded pads the three arrays to a common
 * length so they can be indexed together.
 */
using UnityEngine;


namespace I2.Loc
{
    [System.Serializable]
    public class TermData
    {
        public string						Term = string.Empty;
		public eTermType					TermType;
		public string						Description	 = string.Empty;
		public string[]						Languages	 = new string[0];
		public string[]						Languages_Touch	 = new string[0];
		/// <summary>
		/// One byte per language index, read through bit masks by the methods below.
		/// </summary>
		public byte[]						Flags     = new byte[0];
		
		public bool HasTouchTerms () 
		{
			for (int i=0; i<Languages_Touch.Length; ++i)
				if (!string.IsNullOrEmpty(Languages_Touch[i]) && !string.IsNullOrEmpty(Languages[i]) &&  Languages_Touch[i]!=Languages[i])
					return true;
			
			return false;
		}

        public bool NeedsTouch(int idx, bool bGoogleTranslation) { return (Flags[idx] & (bGoogleTranslation ? (byte)0x8 : (byte)0x1))>0; }	

		public bool HasTouch (int idx, bool bGoogleTranslation)  { return (Flags[idx] & (bGoogleTranslation ? (byte)0x2 : (byte)0x1))>0; }	

		public bool IsSyncingLanguage (int idx, bool bGoogleTranslation) { return bGoogleTranslation ? (Flags[idx] & 0x2)>1 : (Flags[idx] & 0x1)>0; }

		public bool IsLocalizing (int idx, bool bGoogleTranslation) { return (Flags[idx] & (bGoogleTranslation ? (byte)0x4 : (byte)0x1))>0; }

		/// <summary>
		/// With Google translation any of the three low bits counts, so a flag of 0x4 gives true
		/// there but false otherwise, where only bit 0x1 is tested.
		/// </summary>
		public bool IsLanguageAccessible (int idx, bool bGoogleTranslation) { return (Flags[idx] & (bGoogleTranslation ? (byte)0x7 : (byte)0x1))>0; }		

		public bool IsTerm (string name, bool allowCategoryMismatch)
		{
			if (!allowCategoryMismatch)
				return name == Term;

			return name == LanguageSource.GetKeyFromFullTerm(Term, false);
		}

		public void EnsureLanguagesAreLoaded ()
		{
			// For lengths 3, 1 and 2 all arrays end at 3; new slots are null or zero.
			int maxSize = Mathf.Max( Languages.Length, Mathf.Max( Languages_Touch.Length, Flags.Length ) );
			if (Languages.Length!=maxSize)
                System.Array.Resize (ref Languages, maxSize);

			if (Languages_Touch.Length!=maxSize)
                System.Array.Resize (ref Languages_Touch, maxSize);

			if (Flags.Length!=maxSize)
                System.Array.Resize (ref Flags, maxSize);
		}

        // Tries to get the translation in the selected language, or a secondary translation for that language if not defined
		public string GetTranslation (int idx)
		{
			// This returns false, so the main text is tried first.
			if (ShouldTranslateFromTouch())
			{
				return  !string.IsNullOrEmpty(Languages_Touch[idx]) ? Languages_Touch[idx] : Languages[idx];
			}

			return !string.IsNullOrEmpty(Languages[idx]) ? Languages[idx] : Languages_Touch[idx];
		}

		public static bool ShouldTranslateFromTouch ()
		{
			return false;
		}
	}
}
