/*
 * Fills a popup list on the same object with the languages from a language source, preselects the
 * current localization language, and writes each later selection back to the localization manager.
 * Start wires OnValueChange to the popup, so selections only take effect after Start has run.
 */
using UnityEngine;


namespace I2.Loc
{
	public class LanguagePopup : MonoBehaviour
	{
		/// <summary>
		/// Must be assigned before Start, which reads it without a null check.
		/// </summary>
		public LanguageSource Source;

		void Start()
		{
			// Requires a UIPopupList on this same GameObject; there is no null check.
			UIPopupList plist = GetComponent<UIPopupList>();
			plist.items = Source.GetLanguages(true);
			// Registers OnValueChange as the popup's change handler.
			EventDelegate.Set(plist.onChange, OnValueChange);
			// IndexOf returns -1 when the current language is not in the list.
			int index = plist.items.IndexOf(LocalizationManager.CurrentLanguage);
			// A missing language falls back to the first item, so index -1 selects items[0]; an
			// empty list makes items[0] throw.
			plist.value = plist.items[index >=0 ? index : 0];
		}
		
		/// <summary>
		/// Performs the same assignment as OnValueChange, as does each method below except Start.
		/// </summary>
		public void CDEAIKMHOIB()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void JOHCGNKAMOG()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void BMNHFOBMCMB()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void ACJGNCKKMAE()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void DIMLBOBAGII()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void POBDBLFKJBL()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void AMNHLKNHEAM()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void PILBGKJGIBN()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void KGDJGAEJIIC()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void EMAGILMNFOP()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void POJHIPOLNFC()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void ODALPDIAIHD()
		{
			LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void OEAIBHMHGOA()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void OnValueChange()
		{
		    // Takes the language from the popup that raised the change, so it is meaningful only
		    // inside that callback.
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void DEECLJOAMDH()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void EIEDPIEELJA()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void CLIPFMIMGNA()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void FLLOOEEHFPH()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void CKFPFOJHKBF()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void BINMLLMGOHI()
		{
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
		
		public void JPIDHLDMAHH()
		{
		    // Same assignment as OnValueChange.
		    LocalizationManager.CurrentLanguage = UIPopupList.current.value;
		}
	}
}
