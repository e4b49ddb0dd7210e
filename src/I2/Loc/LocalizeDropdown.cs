/*
 * Fills a UnityEngine.UI Dropdown on the same GameObject with the translations of _Terms, one
 * option per term in list order. It rebuilds the options when the component is enabled, on Start,
 * and whenever a subscribed handler receives LocalizationManager.OnLocalizeEvent. The guarded
 * handlers rebuild only if the component is enabled, its GameObject is active in the hierarchy and
 * CurrentLanguage is non-empty. OnDestroy removes only OnLocalize, TryRefresh and
 * LocalizeIfActive; the other handlers need their own Unregister or Remove method.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;

namespace I2.Loc
{
    [AddComponentMenu("I2/Localization/Localize Dropdown")]
	public class LocalizeDropdown : MonoBehaviour
    {
        /// <summary>
        /// Translation keys: option i shows the translation of _Terms[i], so reordering this list
        /// reorders the options. An empty list leaves the dropdown with no options after a rebuild.
        /// </summary>
        public List<string> _Terms = new List<string> ();

        #region MonoBehaviour Functions
        /// <summary>
        /// Runs before Start, so on the first enable the options are built twice. Each later enable
        /// rebuilds them with the language current at that moment.
        /// </summary>
        void OnEnable() { OnLocalize (); }
        /// <summary>
        /// Adds OnLocalize without removing it first, so calling Start again subscribes a second
        /// copy.
        /// </summary>
        public void Start() { LocalizationManager.OnLocalizeEvent += OnLocalize; OnLocalize(); }
		/// <summary>
		/// Removing a handler that is not subscribed has no effect, so all three removals are
		/// harmless even if only OnLocalize was added.
		/// </summary>
		public void OnDestroy() { LocalizationManager.OnLocalizeEvent -= OnLocalize; LocalizationManager.OnLocalizeEvent -= TryRefresh; LocalizationManager.OnLocalizeEvent -= LocalizeIfActive; }
		#endregion

		/// <summary>
		/// Skipped while the component is disabled, its GameObject is inactive or no language is
		/// set; in those cases the current options stay as they are.
		/// </summary>
		public void OnLocalize()
        {
			if (enabled && gameObject!=null && gameObject.activeInHierarchy)
            {
				if (string.IsNullOrEmpty (LocalizationManager.CurrentLanguage))
					return;

				UpdateLocalization();
			}
		}

		/// <summary>
		/// Same guard, rebuilding through RefreshOptions.
		/// </summary>
		public void TryRefresh() 
        { 
			if (enabled && gameObject!=null && gameObject.activeInHierarchy)
            {
				if (string.IsNullOrEmpty (LocalizationManager.CurrentLanguage))
					return;

				RefreshOptions();
			}
		}

		/// <summary>
		/// Clears before adding, so a rebuild replaces the options rather than appending to them.
		/// RefreshShownValue then redraws the caption for the selected index. Does nothing when the
		/// GameObject has no Dropdown.
		/// </summary>
		public void RefreshOptions()
        {
            Dropdown cmp = GetComponent<Dropdown>();
            if (cmp == null)
                return;

            cmp.options.Clear();
            foreach (var term in _Terms)
            {
                string translation = LocalizationManager.GetTranslation(term);
                cmp.options.Add(new Dropdown.OptionData(translation));
            }

            cmp.RefreshShownValue();
        }

		/// <summary>
		/// Same rebuild as RefreshOptions.
		/// </summary>
		public void TranslateOptions() 
        { 
			Dropdown cmp = GetComponent<Dropdown>();
            if (cmp == null)
                return;

			cmp.options.Clear ();
			foreach (var term in _Terms) 
			{
                string translation = LocalizationManager.GetTranslation(term);
                cmp.options.Add(new Dropdown.OptionData(translation));
			}

			cmp.RefreshShownValue ();
		}
		
		/// <summary>
		/// Same guard, rebuilding through PopulateOptions.
		/// </summary>
		public void OnLanguageChanged() 
        { 
			if (enabled && gameObject!=null && gameObject.activeInHierarchy)
            {
				if (string.IsNullOrEmpty (LocalizationManager.CurrentLanguage))
					return;

				PopulateOptions();
			}
		}
		
		/// <summary>
		/// Removing before adding keeps OnLocalize subscribed once: after Start it is replaced
		/// rather than doubled. LocalizeIfActive then rebuilds right away under the guard.
		/// </summary>
		public void RegisterAndLocalize() { LocalizationManager.OnLocalizeEvent -= OnLocalize; LocalizationManager.OnLocalizeEvent += OnLocalize; LocalizeIfActive(); }
         
		/// <summary>
		/// Same rebuild as RefreshOptions.
		/// </summary>
		public void ReloadOptions()
		{
			Dropdown cmp = GetComponent<Dropdown>();
			if (cmp == null)
				return;

			cmp.options.Clear ();
			foreach (var term in _Terms) 
			{
                string translation = LocalizationManager.GetTranslation (term);
				cmp.options.Add(new Dropdown.OptionData(translation));
			}
			
			cmp.RefreshShownValue ();
		}
        /// <summary>
        /// Same rebuild as RefreshOptions.
        /// </summary>
        public void RebuildOptions()
        {
            Dropdown cmp = GetComponent<Dropdown>();
            if (cmp == null)
                return;

            cmp.options.Clear();
            foreach (var term in _Terms)
            {
                string translation = LocalizationManager.GetTranslation(term);
                cmp.options.Add(new Dropdown.OptionData(translation));
            }

            cmp.RefreshShownValue();
        }
        /// <summary>
        /// Same rebuild as RefreshOptions.
        /// </summary>
        public void PopulateOptions()
        {
            Dropdown cmp = GetComponent<Dropdown>();
            if (cmp == null)
                return;

            cmp.options.Clear();
            foreach (var term in _Terms)
            {
                string translation = LocalizationManager.GetTranslation(term);
                cmp.options.Add(new Dropdown.OptionData(translation));
            }

            cmp.RefreshShownValue();
        }
        /// <summary>
        /// Subscribes OnLanguageChanged, which UnregisterLanguageChanged removes; OnDestroy does
        /// not remove it.
        /// </summary>
        public void RegisterAndLocalizeNow() { LocalizationManager.OnLocalizeEvent += OnLanguageChanged; LocalizeNow(); }
        /// <summary>
        /// Same rebuild as RefreshOptions.
        /// </summary>
        public void UpdateLocalization()
        {
            Dropdown cmp = GetComponent<Dropdown>();
            if (cmp == null)
                return;

            cmp.options.Clear();
            foreach (var term in _Terms)
            {
                string translation = LocalizationManager.GetTranslation(term);
                cmp.options.Add(new Dropdown.OptionData(translation));
            }

            cmp.RefreshShownValue();
        }
        /// <summary>
        /// Removes OnLocalizeReload from the event; OnDestroy does not remove it.
        /// </summary>
        public void UnregisterReload() { LocalizationManager.OnLocalizeEvent -= OnLocalizeReload; }
        /// <summary>
        /// Same guard, rebuilding through ReloadOptions.
        /// </summary>
        public void OnLocalizeReload()
        {
            if (enabled && gameObject != null && gameObject.activeInHierarchy)
            {
                if (string.IsNullOrEmpty(LocalizationManager.CurrentLanguage))
                    return;

                ReloadOptions();
            }
        }
        /// <summary>
        /// Same guard, rebuilding through PopulateOptions.
        /// </summary>
        public void LocalizeNow()
        {
            if (enabled && gameObject != null && gameObject.activeInHierarchy)
            {
                if (string.IsNullOrEmpty(LocalizationManager.CurrentLanguage))
                    return;

                PopulateOptions();
            }
        }
        /// <summary>
        /// Same guard and result as OnLocalize.
        /// </summary>
        public void LocalizeIfActive()
        {
            if (enabled && gameObject != null && gameObject.activeInHierarchy)
            {
                if (string.IsNullOrEmpty(LocalizationManager.CurrentLanguage))
                    return;

                UpdateLocalization();
            }
        }
        /// <summary>
        /// Same rebuild as RefreshOptions.
        /// </summary>
        public void FillOptions()
        {
            Dropdown cmp = GetComponent<Dropdown>();
            if (cmp == null)
                return;

            cmp.options.Clear();
            foreach (var term in _Terms)
            {
                string translation = LocalizationManager.GetTranslation(term);
                cmp.options.Add(new Dropdown.OptionData(translation));
            }

            cmp.RefreshShownValue();
        }
        public void UnregisterLanguageChanged() { LocalizationManager.OnLocalizeEvent -= OnLanguageChanged; }
        /// <summary>
        /// Has the same effect as UnregisterLocalizationChanged.
        /// </summary>
        public void RemoveLocalizationChangedListener() { LocalizationManager.OnLocalizeEvent -= OnLocalizationChanged; }
        /// <summary>
        /// Same guard, rebuilding through PopulateOptions; OnDestroy does not unsubscribe it.
        /// </summary>
        public void OnLocalizationChanged()
        {
            if (enabled && gameObject != null && gameObject.activeInHierarchy)
            {
                if (string.IsNullOrEmpty(LocalizationManager.CurrentLanguage))
                    return;

                PopulateOptions();
            }
        }
        /// <summary>
        /// Same guard, rebuilding through FillOptions.
        /// </summary>
        public void TryLocalize()
        {
            if (enabled && gameObject != null && gameObject.activeInHierarchy)
            {
                if (string.IsNullOrEmpty(LocalizationManager.CurrentLanguage))
                    return;

                FillOptions();
            }
        }
        public void UnregisterLocalizationChanged() { LocalizationManager.OnLocalizeEvent -= OnLocalizationChanged; }
        /// <summary>
        /// Subscribes TryRefresh; OnDestroy removes it.
        /// </summary>
        public void RegisterRefresh() { LocalizationManager.OnLocalizeEvent += TryRefresh; TryLocalize(); }
        /// <summary>
        /// Adds OnLanguageChanged like RegisterAndLocalizeNow, but rebuilds at once through
        /// LocalizeIfActive. Each call adds another subscription, so repeated calls rebuild the
        /// options several times per event.
        /// </summary>
        public void RegisterLanguageChanged() { LocalizationManager.OnLocalizeEvent += OnLanguageChanged; LocalizeIfActive(); }
        /// <summary>
        /// Subscribes LocalizeIfActive; OnDestroy removes it.
        /// </summary>
        public void RegisterLocalizeIfActive() { LocalizationManager.OnLocalizeEvent += LocalizeIfActive; OnLanguageChanged(); }
    }
}
