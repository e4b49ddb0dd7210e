/*
 * Holds one CLGIFDHBNAI value, set only from inside the class, as by the second constructor, and
 * read through Data.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RasenJutsu
{
    /// <summary>
    /// Hides this field from debugger variable windows, so inspectors show only the Data property.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private CLGIFDHBNAI data;

	/// <summary>
	/// Leaves data at its type's default value.
	/// </summary>
	public RasenJutsu()
	{
	}

	public CLGIFDHBNAI Data
	{
		get
		{
			return 			data;
		}
		private set
		{
			data = value;
		}
	}

	public RasenJutsu(CLGIFDHBNAI initialData)
	{
		Data = initialData;
	}
}
