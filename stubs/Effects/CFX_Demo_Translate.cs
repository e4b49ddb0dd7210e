// Stand-in for Cartoon FX's demo mover CFX_Demo_Translate: moves its object along an axis at a steady speed while enabled.
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour
{
	public float speed = 30f;
	public Vector3 axis = Vector3.forward;

	void Update() { transform.Translate(axis * speed * Time.deltaTime, Space.Self); }
}
