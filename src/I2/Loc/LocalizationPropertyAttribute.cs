/*
 * Declares an empty Unity PropertyAttribute; it holds no data and sets no state.
 */
using UnityEngine;

namespace I2.Loc
{
	public class LocalizationPropertyAttribute : PropertyAttribute
	{
		public LocalizationPropertyAttribute()
		{
		}
	}
}
