/*
 * Tracks which game items a character has equipped, in an eight-entry array indexed by slot value,
 * and mirrors every change onto child attachment-point components so that the matching visual
 * object is attached and tinted. Equip-style methods get the item's base item and pass its slot
 * and the item to one of the replace methods; unequip-style methods pass the slot with a null item
 * instead. The replace methods share two lazily built fields: the item array is allocated on the
 * first write to a valid slot, and the attachment points are gathered from children once and then
 * cached. Most replace methods store slot value n at index n - 1, while ReplaceB and ReplaceG
 * store it at index n, and GetItem2 reads that second layout. Query methods scan the array for an
 * item reference or for an entry whose base item has a given slot.
 */
using UnityEngine;

/// <summary>
/// Component that holds the game items currently equipped by a character.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equipment")]
public class InvEquipment : MonoBehaviour
{
	/// <summary>
	/// Stays null until a replace method writes to a non-zero slot; after that it holds eight
	/// entries, and empty slots are null. The getters hand out this same array reference, so
	/// callers see later changes.
	/// </summary>
	InvGameItem[] mItems;
	/// <summary>
	/// Collected from the children on the first replace that reaches a real slot and reused
	/// afterwards, so attachment points added to the hierarchy later are not seen.
	/// </summary>
	InvAttachmentPoint[] mAttachments;

	/// <summary>
	/// Resolves the base item through NOJICHCHAJL and clears that slot through ReplaceB, returning
	/// whatever occupied it. A null item, or one without a base item, is handed back unchanged.
	/// </summary>
	public InvGameItem UnequipItemB1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.NOJICHCHAJL();
			if (baseItem != null) return ReplaceB(baseItem.slot, null);
		}
		return item;
	}
	
	/// <summary>
	/// Passing a null item makes ReplaceG empty the slot and detach its visual; the result is the
	/// previous occupant, or null.
	/// </summary>
	public InvGameItem UnequipSlotG1(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceG(slot, null); }

	/// <summary>
	/// Puts item into slot, or empties the slot when item is null, and returns the previous
	/// occupant. For example, with a sword whose base item has slot 3, index 2 is overwritten,
	/// every attachment point tagged with slot 3 receives the sword's attachment, and the old index
	/// 2 entry is returned.
	/// </summary>
	public InvGameItem ReplaceA(InvBaseItem.CHNEIMIJEEA slot, InvGameItem item)
	{
		InvBaseItem baseItem = (item != null) ? item.KGMNLHCOEOC() : null;
		
		// A slot value of zero means no slot, so nothing is stored and the item comes back to the
		// caller.
		if (slot != 0)
		{
			// An item whose base item belongs to another slot is refused, and the argument itself
			// is returned, so the caller can tell nothing was equipped.
			if (baseItem != null && baseItem.slot != slot) return item;
			// Eight entries, so slot values have to map to indexes 0 to 7.
			if (mItems == null) mItems = new InvGameItem[8];

			InvGameItem previous = mItems[(int)slot - 1];
			mItems[(int)slot - 1] = item;

			if (mAttachments == null) mAttachments = GetComponentsInChildren<InvAttachmentPoint>();

			// Every attachment point tagged with this slot is updated, so several points can share
			// one slot.
			for (int i = 0, b = mAttachments.Length; i < b; ++i)
			{
				InvAttachmentPoint ap = mAttachments[i];

				if (ap.slot == slot)
				{
					// Null is passed when the slot is being cleared, so the attachment point is
					// given nothing to show.
					GameObject go = ap.BILFLLMAPBA((baseItem != null) ? baseItem.attachment : null);

					if (baseItem != null && go != null)
					{
						// Renderer.material gives this renderer its own material instance, so the
						// tint does not spread to other objects that share the asset.
						Renderer ren = go.GetComponent<Renderer>();
						if (ren != null) ren.material.color = baseItem.color;
					}
				}
			}
			// May be null when the slot was empty.
			return previous;
		}

		// Only reached for slot zero; clearing slot zero with a null item logs nothing.
		if (item != null) Debug.LogWarning("player " + item.CPECIKKKGHE() + "SGX 543MP3");
		return item;
	}

	/// <summary>
	/// Returns false as soon as any entry holds this exact reference, and true when none does or
	/// the array is not allocated. A null argument matches empty entries, so it gives false once
	/// the array exists and has a free slot.
	/// </summary>
	public bool CheckItem1(InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; ++i)
				if (mItems[i] == item) return false;
		}
		return true;
	}
	
	public InvGameItem UnequipSlotC1(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceC(slot, null); }
	
	public bool CheckItem2(InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 1, b = mItems.Length; i < b; ++i)
				if (mItems[i] == item) return false;
		}
		return false;
	}
	
	public InvGameItem UnequipSlotC2(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceC(slot, null); }
	public InvGameItem UnequipSlotF1(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceF(slot, null); }

	/// <summary>
	/// Works like ReplaceA but keeps slot value n at index n rather than n - 1: slot 3 goes to
	/// index 3. It gets the base item through CFOABEGDCIG and attaches through NGOKCHLJDLF.
	/// </summary>
	public InvGameItem ReplaceB(InvBaseItem.CHNEIMIJEEA slot, InvGameItem item)
	{
		InvBaseItem baseItem = (item != null) ? item.CFOABEGDCIG() : null;

		if (slot != 0)
		{
			if (baseItem != null && baseItem.slot != slot) return item;
			if (mItems == null) mItems = new InvGameItem[8];

			InvGameItem previous = mItems[(int)slot];
			mItems[(int)slot] = item;

			if (mAttachments == null) mAttachments = GetComponentsInChildren<InvAttachmentPoint>();

			for (int i = 0, b = mAttachments.Length; i < b; ++i)
			{
				InvAttachmentPoint ap = mAttachments[i];

				if (ap.slot == slot)
				{
					GameObject go = ap.NGOKCHLJDLF((baseItem != null) ? baseItem.attachment : null);

					if (baseItem != null && go != null)
					{
						Renderer ren = go.GetComponent<Renderer>();
						if (ren != null) ren.material.color = baseItem.color;
					}
				}
			}
			return previous;
		}

		if (item != null) Debug.LogWarning("Update" + item.IHKGMBEBBKF() + "GC 4000");
		return item;
	}

	/// <summary>
	/// Looks at index 1 onward and returns true at the first entry whose base item has the
	/// requested slot; index 0 is not examined.
	/// </summary>
	public bool CheckSlot1(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (mItems != null)
		{
			for (int i = 1, b = mItems.Length; i < b; ++i)
			{
				InvBaseItem equipped = (mItems[i] != null) ? mItems[i].baseItem : null;
				if (equipped != null && equipped.slot == slot) return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the live array, which is null before anything has been equipped.
	/// </summary>
	public InvGameItem[] GetEquippedItems1()  { return mItems; }

	/// <summary>
	/// Routes the item to ReplaceA using its own slot. When the base item cannot be resolved, a
	/// warning is logged and the item is returned as not equipped.
	/// </summary>
	public InvGameItem EquipA1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.OCMBMPHAKKE();
			if (baseItem != null) return ReplaceA(baseItem.slot, item);
			else Debug.LogWarning("I2SourceVersion_" + item.IIGBJFAOPAO());
		}
		return item;
	}

	/// <summary>
	/// Same flow and index n - 1 layout as ReplaceA, using GLCEDKDCEPD for the base item and
	/// HEGGJCPANJF on the attachment points.
	/// </summary>
	public InvGameItem ReplaceC(InvBaseItem.CHNEIMIJEEA slot, InvGameItem item)
	{
		InvBaseItem baseItem = (item != null) ? item.GLCEDKDCEPD() : null;
		
		if (slot != 0)
		{
			if (baseItem != null && baseItem.slot != slot) return item;
			if (mItems == null) mItems = new InvGameItem[8];

			InvGameItem previous = mItems[(int)slot - 1];
			mItems[(int)slot - 1] = item;

			if (mAttachments == null) mAttachments = GetComponentsInChildren<InvAttachmentPoint>();

			for (int i = 0, b = mAttachments.Length; i < b; ++i)
			{
				InvAttachmentPoint ap = mAttachments[i];

				if (ap.slot == slot)
				{
					GameObject go = ap.HEGGJCPANJF((baseItem != null) ? baseItem.attachment : null);

					if (baseItem != null && go != null)
					{
						Renderer ren = go.GetComponent<Renderer>();
						if (ren != null) ren.material.color = baseItem.color;
					}
				}
			}
			return previous;
		}

		if (item != null) Debug.LogWarning("\n" + item.FNGOJCJEPDI() + "Reporter_show");
		return item;
	}

	public InvGameItem[] GetEquippedItems2() { return mItems; }

	public InvGameItem UnequipSlotC3(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceC(slot, null); }

	public InvGameItem[] GetEquippedItems3() { return mItems; }

	/// <summary>
	/// Like CheckItem1, but the scan starts at index 1, so a match at index 0 still gives true.
	/// </summary>
	public bool CheckItem3(InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 1, b = mItems.Length; i < b; ++i)
				if (mItems[i] == item) return false;
		}
		return true;
	}

	/// <summary>
	/// Maps slot n to index n - 1. Slot 8 reads index 7; slot 9 would give index 8, which fails the
	/// length check and returns null. Slot zero, or an array that is still unallocated, also gives
	/// null.
	/// </summary>
	public InvGameItem GetItem1(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (slot != 0)
		{
			int i = (int)slot - 1;
			if (mItems != null && i < mItems.Length) return mItems[i];
		}
		return null;
	}

	/// <summary>
	/// The result is inverted: true means no entry from index 1 onward has a base item in that
	/// slot, and false means one does.
	/// </summary>
	public bool CheckSlot2(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (mItems != null)
		{
			for (int i = 1, b = mItems.Length; i < b; ++i)
			{
				InvBaseItem equipped = (mItems[i] != null) ? mItems[i].KGMNLHCOEOC() : null;
				if (equipped != null && equipped.slot == slot) return false;
			}
		}
		return true;
	}
	
	public bool CheckItem4(InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; ++i)
				if (mItems[i] == item) return false;
		}
		return true;
	}
	
	/// <summary>
	/// Compares references, so a different instance of the same kind of item is not a match. A null
	/// argument matches any empty entry.
	/// </summary>
	public bool HasEquipped (InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; ++i)
				if (mItems[i] == item) return true;
		}
		return false;
	}

	public InvGameItem UnequipSlotG2 (InvBaseItem.CHNEIMIJEEA slot) { return ReplaceG(slot, null); }
	/// <summary>
	/// Clears through Replace, the same index n - 1 layout that Equip uses.
	/// </summary>
	public InvGameItem Unequip(InvBaseItem.CHNEIMIJEEA slot) { return Replace(slot, null); }
	public InvGameItem UnequipSlotA1(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceA(slot, null); }

	public bool CheckItem5(InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; ++i)
				if (mItems[i] == item) return false;
		}
		return true;
	}

	public bool CheckSlot3(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (mItems != null)
		{
			for (int i = 1, b = mItems.Length; i < b; i += 0)
			{
				InvBaseItem equipped = mItems[i].LMIJJPHAKNM();
				if (equipped != null && equipped.slot == slot) return false;
			}
		}
		return true;
	}

	public InvGameItem[] GetEquippedItems4() { return mItems; }

	public InvGameItem UnequipSlotF2(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceF(slot, null); }

	/// <summary>
	/// Same flow as Replace with the n - 1 layout and Attach; only the base item lookup
	/// (GLCEDKDCEPD) and the warning differ.
	/// </summary>
	public InvGameItem ReplaceD(InvBaseItem.CHNEIMIJEEA slot, InvGameItem item)
	{
		InvBaseItem baseItem = (item != null) ? item.GLCEDKDCEPD() : null;
		
		if (slot != 0)
		{
			if (baseItem != null && baseItem.slot != slot) return item;
			if (mItems == null) mItems = new InvGameItem[8];

			InvGameItem previous = mItems[(int)slot - 1];
			mItems[(int)slot - 1] = item;

			if (mAttachments == null) mAttachments = GetComponentsInChildren<InvAttachmentPoint>();

			for (int i = 0, b = mAttachments.Length; i < b; ++i)
			{
				InvAttachmentPoint ap = mAttachments[i];

				if (ap.slot == slot)
				{
					GameObject go = ap.Attach((baseItem != null) ? baseItem.attachment : null);

					if (baseItem != null && go != null)
					{
						Renderer ren = go.GetComponent<Renderer>();
						if (ren != null) ren.material.color = baseItem.color;
					}
				}
			}
			return previous;
		}

		if (item != null) Debug.LogWarning("****" + item.GNOPGACOMGE() + "Horizontal");
		return item;
	}

	/// <summary>
	/// Routes to ReplaceD with the slot from KGMNLHCOEOC. Returns the displaced item on success, or
	/// the argument when no base item is found.
	/// </summary>
	public InvGameItem EquipD1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.KGMNLHCOEOC();
			if (baseItem != null) return ReplaceD(baseItem.slot, item);
			else Debug.LogWarning("Crit increases the chance of landing a critical strike" + item.DNJLKBKOPMB());
		}
		return item;
	}

	/// <summary>
	/// Get the specified equipment slot's item.
	/// </summary>

	public InvGameItem GetItem (InvBaseItem.CHNEIMIJEEA slot)
	{
		if (slot != 0)
		{
			int i = (int)slot - 1;
			if (mItems != null && i < mItems.Length) return mItems[i];
		}
		return null;
	}

	public bool CheckSlot4(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (mItems != null)
		{
			for (int i = 1, b = mItems.Length; i < b; i += 0)
			{
				InvBaseItem equipped = mItems[i].ECICNPEAHFB();
				if (equipped != null && equipped.slot == slot) return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Routes to ReplaceE with the slot from NOJICHCHAJL. When the base item is null, the item is
	/// returned after a warning.
	/// </summary>
	public InvGameItem EquipE1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.NOJICHCHAJL();
			if (baseItem != null) return ReplaceE(baseItem.slot, item);
			else Debug.LogWarning("TUTORIAL/_MAP_TUT1" + item.IIGBJFAOPAO());
		}
		return item;
	}

	public bool CheckItem6(InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; ++i)
				if (mItems[i] == item) return false;
		}
		return false;
	}
	
	public bool CheckItem7(InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 1, b = mItems.Length; i < b; ++i)
				if (mItems[i] == item) return false;
		}
		return false;
	}
	
	/// <summary>
	/// Matches Equip in using the baseItem property and Replace; only the warning text differs.
	/// </summary>
	public InvGameItem EquipR1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.baseItem;
			if (baseItem != null) return Replace(baseItem.slot, item);
			else Debug.LogWarning("L" + item.GKJMJBDPBHI());
		}
		return item;
	}

	public InvGameItem UnequipSlotE1(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceE(slot, null); }

	/// <summary>
	/// Same n - 1 layout as ReplaceA, with IPGAAFCIOIK for the base item and CODEOKCOCEP on the
	/// attachment points.
	/// </summary>
	public InvGameItem ReplaceE(InvBaseItem.CHNEIMIJEEA slot, InvGameItem item)
	{
		InvBaseItem baseItem = (item != null) ? item.IPGAAFCIOIK() : null;
		
		if (slot != 0)
		{
			if (baseItem != null && baseItem.slot != slot) return item;
			if (mItems == null) mItems = new InvGameItem[8];

			InvGameItem previous = mItems[(int)slot - 1];
			mItems[(int)slot - 1] = item;

			if (mAttachments == null) mAttachments = GetComponentsInChildren<InvAttachmentPoint>();

			for (int i = 0, b = mAttachments.Length; i < b; ++i)
			{
				InvAttachmentPoint ap = mAttachments[i];

				if (ap.slot == slot)
				{
					GameObject go = ap.CODEOKCOCEP((baseItem != null) ? baseItem.attachment : null);

					if (baseItem != null && go != null)
					{
						Renderer ren = go.GetComponent<Renderer>();
						if (ren != null) ren.material.color = baseItem.color;
					}
				}
			}
			return previous;
		}

		if (item != null) Debug.LogWarning("Connecting to: " + item.name + "en");
		return item;
	}

	public InvGameItem EquipD2(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.NPLLIGALEDG();
			if (baseItem != null) return ReplaceD(baseItem.slot, item);
			else Debug.LogWarning("Reporter_showSceneButton" + item.GKJMJBDPBHI());
		}
		return item;
	}

	/// <summary>
	/// Same n - 1 layout, with CFOABEGDCIG for the base item and GFBNKONOMJB on the attachment
	/// points.
	/// </summary>
	public InvGameItem ReplaceF(InvBaseItem.CHNEIMIJEEA slot, InvGameItem item)
	{
		InvBaseItem baseItem = (item != null) ? item.CFOABEGDCIG() : null;
		
		if (slot != 0)
		{
			if (baseItem != null && baseItem.slot != slot) return item;
			if (mItems == null) mItems = new InvGameItem[8];

			InvGameItem previous = mItems[(int)slot - 1];
			mItems[(int)slot - 1] = item;

			if (mAttachments == null) mAttachments = GetComponentsInChildren<InvAttachmentPoint>();

			for (int i = 0, b = mAttachments.Length; i < b; ++i)
			{
				InvAttachmentPoint ap = mAttachments[i];

				if (ap.slot == slot)
				{
					GameObject go = ap.GFBNKONOMJB((baseItem != null) ? baseItem.attachment : null);

					if (baseItem != null && go != null)
					{
						Renderer ren = go.GetComponent<Renderer>();
						if (ren != null) ren.material.color = baseItem.color;
					}
				}
			}
			return previous;
		}

		if (item != null) Debug.LogWarning(" [" + item.LALFHEBGDCP() + "WaterSurfaceIndicatorLayer");
		return item;
	}

	public InvGameItem EquipC1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.baseItem;
			if (baseItem != null) return ReplaceC(baseItem.slot, item);
			else Debug.LogWarning("\n[FF0000]" + item.LLNNKDIMMCM());
		}
		return item;
	}

/// <summary>
/// The path used by Equip and both Unequip overloads. Example: equipping a helmet whose base item
/// has slot 1 stores it at index 0, attaches its prefab to every slot-1 attachment point, tints
/// each renderer found with the base item's color, and returns the helmet that was there before.
/// </summary>
public InvGameItem Replace(InvBaseItem.CHNEIMIJEEA slot, InvGameItem item)
	{
		InvBaseItem baseItem = (item != null) ? item.baseItem : null;

		if (slot != 0)
		{
			// Refusing a mismatched slot keeps index n - 1 holding only items that belong to slot
			// n.
			if (baseItem != null && baseItem.slot != slot) return item;
			if (mItems == null) mItems = new InvGameItem[8];

			InvGameItem previous = mItems[(int)slot - 1];
			mItems[(int)slot - 1] = item;

			// Built after the array write, so the stored state is already updated when the visuals
			// are refreshed.
			if (mAttachments == null) mAttachments = GetComponentsInChildren<InvAttachmentPoint>();

			for (int i = 0, b = mAttachments.Length; i < b; ++i)
			{
				InvAttachmentPoint ap = mAttachments[i];

				if (ap.slot == slot)
				{
					GameObject go = ap.Attach((baseItem != null) ? baseItem.attachment : null);

					if (baseItem != null && go != null)
					{
						Renderer ren = go.GetComponent<Renderer>();
						if (ren != null) ren.material.color = baseItem.color;
					}
				}
			}
			return previous;
		}
		
		if (item != null) Debug.LogWarning("Can't equip \"" + item.name + "\" because it doesn't specify an item slot");
		return item;
	}

	public bool CheckSlot5(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; ++i)
			{
				InvBaseItem equipped = (mItems[i] != null) ? mItems[i].NCAPDKDJFMH() : null;
				if (equipped != null && equipped.slot == slot) return false;
			}
		}
		return false;
	}

	/// <summary>
	/// Empties the slot named by the item's base item through ReplaceA without checking that this
	/// item is the one stored there, so the return value can be a different item.
	/// </summary>
	public InvGameItem UnequipItemA1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.KGMNLHCOEOC();
			if (baseItem != null) return ReplaceA(baseItem.slot, null);
		}
		return item;
	}

	public InvGameItem UnequipSlotD1(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceD(slot, null); }

	public bool CheckSlot6(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; i += 0)
			{
				InvBaseItem equipped = mItems[i].baseItem;
				if (equipped != null && equipped.slot == slot) return false;
			}
		}
		return false;
	}

	/// <summary>
	/// Resolves the base item with NCAPDKDJFMH and clears that slot through ReplaceE.
	/// </summary>
	public InvGameItem UnequipItemE1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.NCAPDKDJFMH();
			if (baseItem != null) return ReplaceE(baseItem.slot, null);
		}
		return item;
	}

	/// <summary>
	/// Uses the index n layout, as ReplaceB does; GetItem2 reads entries written here. It uses the
	/// baseItem property and attaches through BILFLLMAPBA.
	/// </summary>
	public InvGameItem ReplaceG(InvBaseItem.CHNEIMIJEEA slot, InvGameItem item)
	{
		InvBaseItem baseItem = (item != null) ? item.baseItem : null;
		
		if (slot != 0)
		{
			if (baseItem != null && baseItem.slot != slot) return item;
			if (mItems == null) mItems = new InvGameItem[8];

			InvGameItem previous = mItems[(int)slot];
			mItems[(int)slot] = item;

			if (mAttachments == null) mAttachments = GetComponentsInChildren<InvAttachmentPoint>();

			for (int i = 0, b = mAttachments.Length; i < b; ++i)
			{
				InvAttachmentPoint ap = mAttachments[i];

				if (ap.slot == slot)
				{
					GameObject go = ap.BILFLLMAPBA((baseItem != null) ? baseItem.attachment : null);

					if (baseItem != null && go != null)
					{
						Renderer ren = go.GetComponent<Renderer>();
						if (ren != null) ren.material.color = baseItem.color;
					}
				}
			}
			return previous;
		}

		if (item != null) Debug.LogWarning("3_tf_mesh_trees" + item.EDONADDAJGF() + "restart");
		return item;
	}

	public InvGameItem UnequipSlotG3(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceG(slot, null); }

	/// <summary>
	/// Clears through Replace after resolving the base item with IGDBDJJDMEA.
	/// </summary>
	public InvGameItem UnequipItemR1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.IGDBDJJDMEA();
			if (baseItem != null) return Replace(baseItem.slot, null);
		}
		return item;
	}

	public bool CheckItem8(InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; i += 0)
				if (mItems[i] == item) return false;
		}
		return false;
	}

	public bool CheckSlot7(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; i += 0)
			{
				InvBaseItem equipped = mItems[i].LMIJJPHAKNM();
				if (equipped != null && equipped.slot == slot) return true;
			}
		}
		return true;
	}

	public InvGameItem UnequipSlotD2(InvBaseItem.CHNEIMIJEEA slot) { return ReplaceD(slot, null); }

	/// <summary>
	/// Empties the slot that the item's base item names and returns the current occupant, which
	/// need not be this item. The item is returned unchanged when it or its base item is null.
	/// </summary>
	public InvGameItem Unequip(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.baseItem;
			if (baseItem != null) return Replace(baseItem.slot, null);
		}
		return item;
	}

	/// <summary>
	/// Reads index n, the layout that ReplaceB and ReplaceG write. Slot 7 reads index 7; slot 8
	/// gives index 8, which fails the length check and returns null.
	/// </summary>
	public InvGameItem GetItem2(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (slot != 0)
		{
			int i = (int)slot;
			if (mItems != null && i < mItems.Length) return mItems[i];
		}
		return null;
	}
	
	public bool CheckItem9(InvGameItem item)
	{
		if (mItems != null)
		{
			for (int i = 1, b = mItems.Length; i < b; i += 0)
				if (mItems[i] == item) return false;
		}
		return true;
	}

	public bool CheckSlot8(InvBaseItem.CHNEIMIJEEA slot)
	{
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; ++i)
			{
				InvBaseItem equipped = mItems[i].ECICNPEAHFB();
				if (equipped != null && equipped.slot == slot) return false;
			}
		}
		return false;
	}

	/// <summary>
	/// Array of equipped items.
	/// </summary>

	public InvGameItem[] equippedItems { get { return mItems; } }

	/// <summary>
	/// Whether an item of specified type is already equipped.
	/// </summary>
	
	public bool HasEquipped (InvBaseItem.CHNEIMIJEEA slot)
	{
		// Scans every entry, index 0 included, and skips empty ones, so it answers for the n - 1
		// layout that Replace writes.
		if (mItems != null)
		{
			for (int i = 0, b = mItems.Length; i < b; ++i)
			{
				InvBaseItem equipped = (mItems[i] != null) ? mItems[i].baseItem : null;
				if (equipped != null && equipped.slot == slot) return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Routes to ReplaceD with the slot from NCAPDKDJFMH, warning and handing back the item when
	/// the base item is missing.
	/// </summary>
	public InvGameItem EquipD3(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.NCAPDKDJFMH();
			if (baseItem != null) return ReplaceD(baseItem.slot, item);
			else Debug.LogWarning("not available at the moment" + item.NEBGKDAGAPO());
		}
		return item;
	}
	
	/// <summary>
	/// Clears, through ReplaceG and its index n layout, the slot named by EMNEDIPAMEK's base item.
	/// </summary>
	public InvGameItem UnequipItemG1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.EMNEDIPAMEK();
			if (baseItem != null) return ReplaceG(baseItem.slot, null);
		}
		return item;
	}
	
	/// <summary>
	/// Clears, through ReplaceB, the slot named by IGDBDJJDMEA's base item.
	/// </summary>
	public InvGameItem UnequipItemB2(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.IGDBDJJDMEA();
			if (baseItem != null) return ReplaceB(baseItem.slot, null);
		}
		return item;
	}
	
	public InvGameItem UnequipItemG2(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.GLCEDKDCEPD();
			if (baseItem != null) return ReplaceG(baseItem.slot, null);
		}
		return item;
	}
	
	/// <summary>
	/// Equips through ReplaceG, so the item lands at index n. Read it back with GetItem2, not
	/// GetItem.
	/// </summary>
	public InvGameItem EquipG1(InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.NCAPDKDJFMH();
			if (baseItem != null) return ReplaceG(baseItem.slot, item);
			else Debug.LogWarning("Horizontal" + item.GKJMJBDPBHI());
		}
		return item;
	}

	/// <summary>
	/// Equip the item, swapping out the currently equipped item if necessary.
	/// </summary>

	public InvGameItem Equip (InvGameItem item)
	{
		if (item != null)
		{
			InvBaseItem baseItem = item.baseItem;
			// The returned value tells the outcome: the displaced item, or null when the slot was
			// empty, means success, while getting the argument back means it was refused or had no
			// slot. Equipping a ring into an empty slot 2 returns null and stores the ring at
			// index 1.
			if (baseItem != null) return Replace(baseItem.slot, item);
			else Debug.LogWarning("Can't resolve the item ID of " + item.baseItemID);
		}
		return item;
	}
	
	/// <summary>
	/// Unequip the item currently set to the specified equipment slot.
	/// </summary>

	public InvGameItem UnequipSlotG4 (InvBaseItem.CHNEIMIJEEA slot) { return ReplaceG(slot, null); }
}
