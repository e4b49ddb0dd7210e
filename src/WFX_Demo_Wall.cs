/*
 * Clicking this collider spawns a demo particle at the clicked point.
 */
using UnityEngine;

public class WFX_Demo_Wall : MonoBehaviour
{

	public WFX_Demo_New demo;

	private void OnMouseDown()
	{
		var a = new RaycastHit();
		if (GetComponent<Collider>().Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out a, 9999)) {
			var b = demo.spawnParticle();
			b.transform.position = a.point;
			// Turns the particle's forward axis to face along the surface normal.
			b.transform.rotation = Quaternion.FromToRotation(Vector3.forward, a.normal);
		}
	}

}
