// I2 Localization stand-in: a language source — terms × languages, filled from I2's plain CSV through LocalizationReader.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace I2.Loc
{
	public enum eTermType { Text, Font, Texture, AudioClip, GameObject, Sprite, Material, Child, Mesh, Object }

	public class LanguageSource : MonoBehaviour
	{
		public List<TermData> mTerms = new List<TermData>();
		public List<LanguageData> mLanguages = new List<LanguageData>();
		readonly Dictionary<string, TermData> mDictionary = new Dictionary<string, TermData>(StringComparer.Ordinal);

		static readonly string[] RTLCodes = { "ar", "he", "fa", "ur", "ps", "yi", "dv", "sd", "ug", "ku" };

		void Awake() { LocalizationManager.AddSource(this); }
		void OnDestroy() { LocalizationManager.RemoveSource(this); }

		// Header "Key,Type,Desc,<Language>[ [code]],…", then one row a term; a term already held gets the new texts.
		public string Import_CSV(string CSVstring, char Separator = ',')
		{
			List<string[]> rows = LocalizationReader.ReadCSV(CSVstring.Replace("\r\n", "\n").Replace("\r", "\n"), Separator);
			if (rows.Count == 0 || rows[0].Length < 4 || rows[0][0].Trim() != "Key") return "Bad Spreadsheet Format: the header must be Key,Type,Desc,<languages>";
			string[] header = rows[0];
			int[] column = new int[header.Length];
			for (int c = 3; c < header.Length; c++)
			{
				string name = header[c].Trim(), code = null;
				int open = name.IndexOf('['), close = name.IndexOf(']');
				if (open >= 0 && close > open) { code = name.Substring(open + 1, close - open - 1).Trim(); name = name.Substring(0, open).Trim(); }
				if (name.Length == 0) { column[c] = -1; continue; }
				int index = GetLanguageIndex(name, false, false);
				if (index < 0)
				{
					index = mLanguages.Count;
					byte flags = (byte)(code != null && Array.IndexOf(RTLCodes, code.Split('-')[0].ToLowerInvariant()) >= 0 ? 1 : 0);
					mLanguages.Add(new LanguageData { Name = name, Code = code, Flags = flags });
				}
				column[c] = index;
			}
			for (int r = 1; r < rows.Count; r++)
			{
				string[] row = rows[r];
				if (row.Length == 0 || string.IsNullOrEmpty(row[0].Trim())) continue;
				string key = row[0].Trim();
				LocalizationReader.ValidateFullTerm(ref key);
				TermData term = GetTermData(key);
				if (term == null)
				{
					term = new TermData { Term = key };
					mTerms.Add(term);
				}
				eTermType type;
				term.TermType = row.Length > 1 && Enum.TryParse(row[1].Trim(), true, out type) ? type : eTermType.Text;
				term.Description = row.Length > 2 ? row[2] : string.Empty;
				if (term.Languages.Length < mLanguages.Count) Array.Resize(ref term.Languages, mLanguages.Count);
				term.EnsureLanguagesAreLoaded();
				for (int c = 3; c < header.Length && c < row.Length; c++)
					if (column[c] >= 0) term.Languages[column[c]] = LocalizationReader.DecodeString(row[c]);
			}
			return string.Empty;
		}

		/// <summary>
		/// The skipDisabled argument is ignored here, so every language is listed; I2 leaves out
		/// disabled languages when it is true.
		/// </summary>
		public List<string> GetLanguages(bool skipDisabled = true)
		{
			List<string> names = new List<string>();
			foreach (LanguageData language in mLanguages) names.Add(language.Name);
			return names;
		}

		// With AllowDiscartingRegion, "English (Canada)", "English/Canada" and "English [en-CA]" all match "English".
		public int GetLanguageIndex(string language, bool AllowDiscartingRegion = true, bool SkipDisabled = true)
		{
			// SkipDisabled is ignored in this stub too, so a disabled language still matches; I2
			// passes over disabled languages when it is true.
			if (string.IsNullOrEmpty(language)) return -1;
			for (int i = 0; i < mLanguages.Count; i++)
				if (string.Compare(mLanguages[i].Name, language, StringComparison.OrdinalIgnoreCase) == 0) return i;
			if (!AllowDiscartingRegion) return -1;
			string bare = GetLanguageWithoutRegion(language);
			for (int i = 0; i < mLanguages.Count; i++)
				if (string.Compare(GetLanguageWithoutRegion(mLanguages[i].Name), bare, StringComparison.OrdinalIgnoreCase) == 0) return i;
			return -1;
		}

		public static string GetLanguageWithoutRegion(string language)
		{
			int index = language.IndexOfAny("(/\\[,{".ToCharArray());
			return index < 0 ? language.Trim() : language.Substring(0, index).Trim();
		}

		public TermData GetTermData(string term)
		{
			if (mDictionary.Count != mTerms.Count)
			{
				mDictionary.Clear();
				foreach (TermData t in mTerms) mDictionary[t.Term] = t;
			}
			TermData data;
			return !string.IsNullOrEmpty(term) && mDictionary.TryGetValue(term, out data) ? data : null;
		}

		// False when the term or the language is unknown here, or the term has no text in that language.
		public bool TryGetTranslation(string term, string language, out string translation)
		{
			translation = null;
			int index = GetLanguageIndex(language, false, true);
			TermData data = GetTermData(term);
			if (index < 0 || data == null) return false;
			data.EnsureLanguagesAreLoaded();
			if (index >= data.Languages.Length) return false;
			translation = data.GetTranslation(index);
			if (string.IsNullOrEmpty(translation)) { translation = null; return false; }
			return true;
		}

		// "Category/Sub/Key" → "Key" (or "Sub/Key" with OnlyMainCategory).
		public static string GetKeyFromFullTerm(string FullTerm, bool OnlyMainCategory = false)
		{
			int index = OnlyMainCategory ? FullTerm.IndexOf('/') : FullTerm.LastIndexOf('/');
			return index < 0 ? FullTerm : FullTerm.Substring(index + 1);
		}
	}
}
