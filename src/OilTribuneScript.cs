/*
 * Holds the object, positions, text and amount for one oil tribune.
 */
using UnityEngine;

public class OilTribuneScript : MonoBehaviour
{
	public GameObject oilTribuneGameObject;
	public Vector3 StartPos;
	public Transform oilTribuneTransform;

	public TextMesh amountTextMesh;
	public Vector3 lastClampedPos;
	public int amount;
}
