/*
 * A MonoBehaviour that holds only public serialized fields and defines no methods, so it never
 * updates them itself.
 */
using UnityEngine;

public class DollarTribuneScript : MonoBehaviour {

	public GameObject dollarTribuneGameObject;
	public Vector3 StartPos;
    public Transform dollarTribuneTransform;
    public TextMesh amountTextMesh;
    public Vector3 lastClampedPos;
    public int amount;
}
