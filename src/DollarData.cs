// A tribute icon's data on the menu map: how much it pays and where it sits (the variant files name the same two values differently).
using UnityEngine;

public class DollarData
{
	public int dollarAmount;
	public Vector3 mapPosition;
	public int amount { get => dollarAmount; set => dollarAmount = value; }
	public Vector3 position { get => mapPosition; set => mapPosition = value; }
	public int housesAmount { get => dollarAmount; set => dollarAmount = value; }
	public Vector3 housesPosition { get => mapPosition; set => mapPosition = value; }
	public int LastOilTribuneAmount { get => dollarAmount; set => dollarAmount = value; }
	public Vector3 TribuneInfoPos { get => mapPosition; set => mapPosition = value; }
}
