/*
 * Runs coroutines for code that has no MonoBehaviour of its own, by creating one hidden host
 * object on first use and starting each coroutine on it.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Core
{
	public class CoroutineManager : MonoBehaviour
	{
		public static Coroutine Start(IEnumerator coroutine)
		{
			GameObject gameObject;
			if (CoroutineManager.instance == null)
			{
				gameObject = new GameObject("_Coroutiner");
				gameObject.hideFlags |= HideFlags.HideAndDontSave;
				CoroutineManager.instance = gameObject.AddComponent<CoroutineManager>();
				// DontDestroyOnLoad is applied only in play mode, so running coroutines survive
				// scene loads.
				if (Application.isPlaying)
				{
					UnityEngine.Object.DontDestroyOnLoad(gameObject);
				}
			}
			return CoroutineManager.instance.StartCoroutine(coroutine);
		}

		private static CoroutineManager instance;
	}
}
