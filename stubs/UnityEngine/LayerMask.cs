// Engine stand-in (placeholder until the physics stand-in lands): LayerMask, a bit mask of layers convertible to and from int.
using System;

namespace UnityEngine
{
	[Serializable]
	public partial struct LayerMask
	{
		int m_Mask;
		public int value { get { return m_Mask; } set { m_Mask = value; } }
		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
		public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }
	}
}
