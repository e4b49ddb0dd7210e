using System.Collections;
using UnityEngine;
using Xunit;

// The engine rules that the game's scripts rest on.
public class EngineRuleTests : Stage
{
	class Waiter : MonoBehaviour
	{
		public bool done;
		IEnumerator Start() { yield return new WaitForSeconds(1f); done = true; }
	}

	class Holder : MonoBehaviour { public Transform child; public Holder self; }

	[Fact]
	public void WaitForSecondsCountsScaledTime()
	{
		Time.timeScale = 0.5f;
		Waiter w = Make<Waiter>("Waiter");
		EngineHost.RunSeconds(1.9f);
		Assert.False(w.done);
		EngineHost.RunSeconds(0.2f);
		Assert.True(w.done);
	}

	[Fact]
	public void InstantiateRepointsReferencesInsideTheClone()
	{
		GameObject prefab = EngineHost.CreateAsset("Boat", go =>
		{
			Holder h = go.AddComponent<Holder>();
			h.child = new GameObject("Gun").transform;
			h.child.SetParent(go.transform);
			h.self = h;
		});
		Holder copy = Object.Instantiate(prefab).GetComponent<Holder>();
		Assert.Equal("Boat(Clone)", copy.name);
		Assert.Same(copy.transform.GetChild(0), copy.child);
		Assert.Same(copy, copy.self);
		Assert.NotSame(prefab.GetComponent<Holder>().child, copy.child);
	}
}
