// NGUI stand-in: the inventory example's item types (InvBaseItem, InvGameItem) and InvAttachmentPoint, where an equipped item's model is shown.
using UnityEngine;

[System.Serializable]
public partial class InvBaseItem
{
	// Slot: where the item is worn (0 is none).
	public enum CHNEIMIJEEA { None, Weapon, Shield, Body, Shoulders, Bracers, Boots, Trinket, _LastDoNotUse }

	public int id16;
	public string name;
	public CHNEIMIJEEA slot = CHNEIMIJEEA.None;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
	public GameObject attachment;
	public Color color = Color.white;
}

[System.Serializable]
public partial class InvGameItem
{
	public enum Quality { Broken, Cursed, Damaged, Worn, Sturdy, Polished, Improved, Crafted, Superior, Enchanted, Epic, Legendary, _LastDoNotUse }

	[SerializeField] int mBaseItemID = 0;
	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;
	[System.NonSerialized] InvBaseItem mBaseItem;

	public InvGameItem(int id, InvBaseItem bi) { mBaseItemID = id; mBaseItem = bi; }

	public int baseItemID { get { return mBaseItemID; } }
	public InvBaseItem baseItem { get { if (mBaseItem == null) mBaseItem = InvDatabase.FindByID(baseItemID); return mBaseItem; } }
	public string name { get { return baseItem == null ? null : quality + " " + baseItem.name; } }
}

public partial class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.CHNEIMIJEEA slot;
	GameObject mPrefab;
	GameObject mChild;

	// Shows a clone of prefab here (replacing the last one; null removes it) and returns it.
	public GameObject Attach(GameObject prefab)
	{
		if (mPrefab != prefab)
		{
			mPrefab = prefab;
			if (mChild != null) Destroy(mChild);
			mChild = null;
			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = Instantiate(mPrefab, t.position, t.rotation);
				Transform ct = mChild.transform;
				ct.SetParent(t, false);
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
