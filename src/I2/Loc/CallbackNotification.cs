/*
 * Replaces the {PLAYER_COLOR} placeholder in the static Localize.MainTranslation with the
 * translation of the Color/Red term.
 */
using System;
using UnityEngine;

namespace I2.Loc
{
	public class CallbackNotification : MonoBehaviour
	{
		public void OnModifyLocalization()
		{
			// Null or empty text is skipped before Replace runs.
			if (string.IsNullOrEmpty(Localize.MainTranslation))
			{
				return;
			}
			string text = LocalizationManager.GetTranslation("Color/Red");
			Localize.MainTranslation = Localize.MainTranslation.Replace("{PLAYER_COLOR}", text);
		}
	}
}
