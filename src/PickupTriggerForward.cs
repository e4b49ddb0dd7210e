using UnityEngine;

/// <summary>
/// Sits on a child trigger zone and forwards collider events to the PickupItem on the direct
/// parent, so the item reacts when something enters the zone rather than its own collider.
/// </summary>
public class PickupTriggerForward : MonoBehaviour
{
	/// <summary>
	/// Every method below repeats the same lookup-and-forward pattern and differs only in which
	/// PickupItem member receives the collider. Several of them forward to the same target.
	/// </summary>
	public void GMADGFFPIMC(Collider other)
	{
		// The parent is looked up on every call, not cached, so reparenting the zone takes effect
		// at once. A zone placed at the scene root has no parent and the lookup throws.
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		// A parent without a PickupItem drops the event silently instead of failing.
		if (pt != null)
		{
			// what ever else is in the provided
			pt.AGCHPGJEBHD(other);
		}
	}

	public void MAOBFFDGCJE(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.HOEHHDNJPIL(other);
		}
	}

	public void JDLLLKLPLFN(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.OJMCADAOKNG(other);
		}
	}

	public void OKLAGDOHLCC(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.EDFBGLDLEOI(other);
		}
	}

	public void HMBMAJNDKBE(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.EDFBGLDLEOI(other);
		}
	}

	public void OBNMHOBHJMI(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.HOEHHDNJPIL(other);
		}
	}

	public void NDPCDEIEEFM(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.NAMGKHDLACE(other);
		}
	}

	public void ENIHNAPEOGO(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.NAMGKHDLACE(other);
		}
	}

	public void HHEPLKKIEML(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.OnTriggerEnter(other);
		}
	}

	public void BAPNPHEBFAG(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.NAMGKHDLACE(other);
		}
	}

	public void JJEEONAODGO(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.AGCHPGJEBHD(other);
		}
	}

	public void FPCDKFKANOL(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.NAMGKHDLACE(other);
		}
	}

	public void JJIOPHAPLLP(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.OnTriggerEnter(other);
		}
	}

	public void IAJBGIILILE(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.AGCHPGJEBHD(other);
		}
	}

	public void MKHDAFAFIPM(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.AGCHPGJEBHD(other);
		}
	}

	public void KKACPPFIINC(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.HDCDEHHHPBI(other);
		}
	}

	public void MJBKGGDHHGF(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.PMDILDHDJPG(other);
		}
	}

	/// <summary>
	/// Although this shares a name with a PickupItem member, it forwards to a different member, so
	/// matching names here do not mean matching targets.
	/// </summary>
	public void EDFBGLDLEOI(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.DBGOPGAOIOK(other);
		}
	}

	/// <summary>
	/// Unity calls this by name when another collider enters this trigger; it passes the collider
	/// on unchanged to the parent's handler of the same name.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.OnTriggerEnter(other);
		}
	}

	public void BDFHJCHGDOB(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.AGCHPGJEBHD(other);
		}
	}

	public void EPJODIJLMDG(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.HDCDEHHHPBI(other);
		}
	}

	public void JEAILMFGAIH(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.FMKOMNACFFB(other);
		}
	}
    /// <summary>
    /// This forwards to the PickupItem member that has the same name as the method just below it in
    /// this class, not to that class method.
    /// </summary>
    public void FBBIJGNKNDD(Collider other)
    	{
    		PickupItem pt = transform.parent.GetComponent<PickupItem>();
    		if (pt != null)
    		{
    			// what ever else is in the provided
    			pt.FMKOMNACFFB(other);
    		}
    	}

    /// <summary>
    /// The same applies here: this forwards to a different PickupItem member than the one whose
    /// name it shares.
    /// </summary>
    public void FMKOMNACFFB(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.PMDILDHDJPG(other);
		}
	}

	public void FNPIDPLLIJO(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.PMDILDHDJPG(other);
		}
	}

	public void OFINNKEMCML(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.NAMGKHDLACE(other);
		}
	}

	public void EPOMMGMBPGA(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.HOEHHDNJPIL(other);
		}
	}

	public void KHLEMJBJKMA(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.HOEHHDNJPIL(other);
		}
	}

	public void NHKMCHFHOGF(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.HDCDEHHHPBI(other);
		}
	}

	public void GIJPFBPNAOI(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.EDFBGLDLEOI(other);
		}
	}

	public void OBLAHOKFEBD(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.AGCHPGJEBHD(other);
		}
	}

	public void JPNLMAEMEIB(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.EDFBGLDLEOI(other);
		}
	}

	public void LGGMHMMHLEJ(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.AGCHPGJEBHD(other);
		}
	}

	public void CHBFHEAHFKM(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.OJMCADAOKNG(other);
		}
	}

	public void CIOIJBBJDCD(Collider other)
	{
		PickupItem pt = transform.parent.GetComponent<PickupItem>();
		if (pt != null)
		{
			// what ever else is in the provided
			pt.HOEHHDNJPIL(other);
		}
	}
}
