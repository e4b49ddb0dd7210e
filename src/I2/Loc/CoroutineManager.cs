/*
 * Lazily creates one hidden GameObject hosting a CoroutineManager, so code without a scene object
 * gets a MonoBehaviour to use.
 */
using UnityEngine;

namespace I2.Loc
{
	public class CoroutineManager : MonoBehaviour
	{
		private static CoroutineManager mInstance;
        public static CoroutineManager pInstance
		{
			get
			{
				if (mInstance == null)
				{
					var go = new GameObject ("GoogleTranslation");
					// HideAndDontSave keeps the object out of the hierarchy and out of saved
					// scenes.
					go.hideFlags = HideFlags.HideAndDontSave;
					mInstance = go.AddComponent<CoroutineManager> ();
				}
				return mInstance;
			}
		}
	}
}
