/*
 * Turns a dragged item into a placed object when it is released over a surface that has
 * ExampleDragDropSurface. Every override here runs the same steps. It looks up that component on
 * the surface, spawns the prefab as a child of the surface at the last UICamera hit point, and, if
 * the surface asks for it, turns the copy to face the hit normal with a fixed Euler offset. It
 * then destroys the dragged item. If the surface is null or lacks the component, control passes to
 * a base-class method, which varies from override to override.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Drag and Drop Item (Example)")]
public class ExampleDragDropItem : UIDragDropItem
{
	/// <summary>
	/// Prefab instantiated under the surface on a successful drop; every placement override reads
	/// it and none of them changes it.
	/// </summary>
	public GameObject prefab;

	/// <summary>
	/// Result is either a new child object under the surface plus the destruction of this item, or,
	/// when placement is not possible, a call to ReleaseFallback1 with the same surface.
	/// </summary>
	protected override void PlaceOnSurface1 (GameObject surface)
	{
		// A null surface skips placement entirely and reaches the fallback at the end.
		if (surface != null)
		{
			// Only objects that have ExampleDragDropSurface accept the drop; for any other object
			// GetComponent yields null and the fallback runs.
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				// AddChild instantiates the prefab under the surface, so the placed copy moves
				// with the surface from then on.
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				// The copy takes the surface's localScale value as its own local scale, replacing
				// whatever scale the prefab had.
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				// UICamera.lastWorldPosition is the world point of the latest UI raycast hit, so
				// the copy appears where the pointer was at release.
				t.position = UICamera.lastWorldPosition;
				// LookRotation points the copy's forward axis along the hit normal, and the Euler
				// rotation is then applied in that local frame; when rotatePlacedObject is false
				// the copy keeps the rotation it was instantiated with.
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(131f, 257f, 1916f);
				// The dragged item is consumed; returning here keeps the fallback from also
				// running for a drop that already succeeded.
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		// Reached only for a null surface or one without ExampleDragDropSurface; handling is left
		// to the base class.
		base.ReleaseFallback1(surface);
	}

	/// <summary>
	/// Same steps as PlaceOnSurface1; only the Euler offset and the fallback method differ.
	/// </summary>
	protected override void PlaceOnSurface2 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(788f, 391f, 1027f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback2(surface);
	}

	/// <summary>
	/// Same placement steps; on failure it uses ReleaseFallback3, which PlaceOnSurface6 and
	/// PlaceOnSurface7 also call.
	/// </summary>
	protected override void PlaceOnSurface3 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(417f, 1706f, 1364f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback3(surface);
	}

	/// <summary>
	/// Same placement steps with its own Euler offset; ReleaseFallback4 is called by no other
	/// override here.
	/// </summary>
	protected override void PlaceOnSurface4 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(1406f, 514f, 411f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback4(surface);
	}

	/// <summary>
	/// Same placement steps; ReleaseFallback5 is shared with PlaceOnSurface11.
	/// </summary>
	protected override void PlaceOnSurface5 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(155f, 1614f, 377f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback5(surface);
	}

	/// <summary>
	/// Overrides the base release handler with the same placement steps, using an offset of 90
	/// degrees about X; on failure it hands the surface to the base implementation of this same
	/// method.
	/// </summary>
	protected override void OnDragDropRelease (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(90f, 0f, 0f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.OnDragDropRelease(surface);
	}

	/// <summary>
	/// Same placement steps; its fallback is ReleaseFallback3, not a sixth numbered fallback.
	/// </summary>
	protected override void PlaceOnSurface6 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(944f, 681f, 1276f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback3(surface);
	}

	/// <summary>
	/// Same placement steps, again falling back to ReleaseFallback3.
	/// </summary>
	protected override void PlaceOnSurface7 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(1922f, 368f, 1714f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback3(surface);
	}

	/// <summary>
	/// Same placement steps; ReleaseFallback6 is shared with PlaceOnSurface12.
	/// </summary>
	protected override void PlaceOnSurface8 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(1643f, 320f, 1972f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback6(surface);
	}

	/// <summary>
	/// Same placement steps, but on failure it defers to the base OnDragDropRelease instead of a
	/// ReleaseFallback method.
	/// </summary>
	protected override void PlaceOnSurface9 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(1857f, 1148f, 25f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.OnDragDropRelease(surface);
	}

	/// <summary>
	/// Same placement steps; falls back to ReleaseFallback2 like PlaceOnSurface2 and
	/// PlaceOnSurface13.
	/// </summary>
	protected override void PlaceOnSurface10 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(1072f, 1473f, 241f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback2(surface);
	}

	/// <summary>
	/// Same placement steps with its own offset; falls back to ReleaseFallback5.
	/// </summary>
	protected override void PlaceOnSurface11 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(225f, 1119f, 856f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback5(surface);
	}

	/// <summary>
	/// Same placement steps; falls back to ReleaseFallback6.
	/// </summary>
	protected override void PlaceOnSurface12 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(1072f, 1367f, 1572f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback6(surface);
	}

	/// <summary>
	/// Same placement steps; falls back to ReleaseFallback2.
	/// </summary>
	protected override void PlaceOnSurface13 (GameObject surface)
	{
		if (surface != null)
		{
			ExampleDragDropSurface start = surface.GetComponent<ExampleDragDropSurface>();

			if (start != null)
			{
				GameObject go = NGUITools.AddChild(start.gameObject, prefab);
				go.transform.localScale = start.transform.localScale;
				Transform t = go.transform;
				t.position = UICamera.lastWorldPosition;
				if (start.rotatePlacedObject) t.rotation = Quaternion.LookRotation(UICamera.lastHit.normal) * Quaternion.Euler(1688f, 371f, 1509f);
				NGUITools.Destroy(gameObject);
				return;
			}
		}
		base.ReleaseFallback2(surface);
	}
}
