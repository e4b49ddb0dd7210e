/*
 * Has LocalizationManager apply the current language's culture: Start and ForceApplyCulture pass
 * true to ApplyLanguageCulture, while ResetCulture, RestoreCulture, ApplyCulture, RefreshCulture
 * and UpdateCulture pass false.
 */
using UnityEngine;

namespace I2.Loc
{
	public class	AutoChangeCultureInfo : MonoBehaviour 
    {
		/// <summary>
		/// Runs once when the component first becomes active, with the same call as
		/// ForceApplyCulture.
		/// </summary>
		public void Start ()
        {
			LocalizationManager.ApplyLanguageCulture( true );
        }

		public void ResetCulture()
        {
			LocalizationManager.ApplyLanguageCulture( false );
        }

		public void ForceApplyCulture()
        {
			LocalizationManager.ApplyLanguageCulture( true );
        }

		public void RestoreCulture()
        {
			LocalizationManager.ApplyLanguageCulture( false );
        }

		public void ApplyCulture()
        {
			LocalizationManager.ApplyLanguageCulture( false );
        }

		public void RefreshCulture()
        {
			LocalizationManager.ApplyLanguageCulture( false );
        }

		public void UpdateCulture()
        {
			LocalizationManager.ApplyLanguageCulture( false );
        }
	}
}
