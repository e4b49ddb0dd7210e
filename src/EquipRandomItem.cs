/*
 * On click, picks a random item template from the first database's list, wraps it in a game item
 * with random quality and level, and equips it.
 */
using System.Collections.Generic;
using XType = InvGameItem.Quality;
using UnityEngine;

/// <summary>
/// Example script showing how to add a random item into the specified equipment.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
    public InvEquipment equipment;

    void OnClick()
    {
        if (equipment == null) return;
        List<InvBaseItem> list = InvDatabase.list[0].items;
        if (list.Count == 0) return;
        int itemLevel = 12;
        int index = Random.Range(0, list.Count);
        InvBaseItem bi = list[index];
        InvGameItem item = new InvGameItem(index, bi);
        // Unity's integer Random.Range excludes its upper bound, so the quality is cast from a
        // value between 0 and 11.
        item.quality = (XType)Random.Range(0, itemLevel);
        item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
        equipment.Equip(item);
    }
}
