/*
 * Public data holder for one icon: transform, sprite, fuel bar, id and tribune values.
 */
using UnityEngine;

public class StratLocIcon : MonoBehaviour {
    public Transform thisTransfom;
    public SpriteRenderer spriteRenderer;
    public FuelBar fuelbar;
    public int stratlocid;
    public float tribuneDuration;
    public int tribuneAmount;
}
