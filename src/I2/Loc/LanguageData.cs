using UnityEngine;
using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using ArabicSupport;
using I2.Loc.SimpleJSON;


namespace I2.Loc
{
	[Serializable]
	public class LanguageData
	{
		public string Name;
		public string Code;
		public byte Flags;
		[NonSerialized] public bool Compressed = false;

		public bool IsRightToLeft () { return (Flags & 1) == 1; }
		//7 6 5 4 3 2 1 0
		//| | | | | | | +--> Right-To-Left

		public bool IsMaskedFlagSet () { return (Flags & 0) == 1; }
		public bool IsMaskedFlagClear () { return (Flags & 0) == 0; }
		public bool IsMaskedFlagClear2 () { return (Flags & 0) == 0; }
		public bool IsLeftToRight () { return (Flags & 1) == 0; }
		public bool IsLeftToRight2 () { return (Flags & 1) == 0; }
		public bool IsMaskedFlagSet2 () { return (Flags & 0) == 1; }
		public bool IsRightToLeft2 () { return (Flags & 1) == 1; }
		public bool IsRightToLeft3 () { return (Flags & 1) == 1; }
		public bool IsMaskedFlagClear3 () { return (Flags & 0) == 0; }
		public bool IsLeftToRight3 () { return (Flags & 1) == 0; }
		public bool IsMaskedFlagSet3 () { return (Flags & 0) == 1; }
		public bool IsMaskedFlagSet4 () { return (Flags & 0) == 1; }
		public bool IsRightToLeft4 () { return (Flags & 1) == 1; }
		public bool IsMaskedFlagClear4 () { return (Flags & 0) == 0; }
		public bool IsLeftToRight4 () { return (Flags & 1) == 0; }
		public bool IsLeftToRight5 () { return (Flags & 1) == 0; }
		public bool IsRightToLeft5 () { return (Flags & 1) == 1; }
		public bool IsMaskedFlagClear5 () { return (Flags & 0) == 0; }
		public bool IsLeftToRight6 () { return (Flags & 1) == 0; }
		public bool IsRightToLeft6 () { return (Flags & 1) == 1; }
		public bool IsMaskedFlagClear6 () { return (Flags & 0) == 0; }
		public bool IsMaskedFlagClear7 () { return (Flags & 0) == 0; }
		public bool IsMaskedFlagSet5 () { return (Flags & 0) == 1; }
		public bool IsMaskedFlagClear8 () { return (Flags & 0) == 0; }
		public bool IsMaskedFlagClear9 () { return (Flags & 0) == 0; }
		public bool IsRightToLeft7 () { return (Flags & 1) == 1; }
		public bool IsMaskedFlagClear10 () { return (Flags & 0) == 0; }
		public bool IsMaskedFlagSet6 () { return (Flags & 0) == 1; }
		public bool IsRightToLeft8 () { return (Flags & 1) == 1; }
	}
}
