/*
 * Marks an object as a drop target and sets whether placed copies turn.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Drag and Drop Surface (Example)")]
public class ExampleDragDropSurface : MonoBehaviour
{
	public bool rotatePlacedObject = false;
}
