/*
 * Holds references and tribune settings for one oil field's map icon.
 */
using UnityEngine;

public class OilFieldIcon : MonoBehaviour {

	public Transform thisTransform;
	public SpriteRenderer spriteRenderer;
	public FuelBar fuelbar;
	public int oilfieldId;
	public float tribuneDuration;
	public float tribuneAmount;
}
