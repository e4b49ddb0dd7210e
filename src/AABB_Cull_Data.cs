/*
 * Holds one node of a tree of bounding volumes (Root, Node or Leaf), each with a byte index, a
 * center and scale for sphere tests and min/max corners for box tests. Queries walk the tree for a
 * point and write matching indices into a caller-supplied byte list. The xy flag selects whether
 * the second box axis tested is y or z. Every sphere test reads and may overwrite the one cached
 * radius field, so which test runs first on a node decides the value the others see.
 */
using UnityEngine;
using System.Collections.Generic;

public class AABB_Cull_Data
{
	/// <summary>
	/// Byte index (0–255) written into the query list when this node matches.
	/// </summary>
	public byte idx;
	public Vector3 pos;
	public Vector3 scale;

	/// <summary>
	/// Inclusive box corners; a coordinate equal to min or max counts as inside.
	/// </summary>
	public Vector3 min;
	public Vector3 max;

	public enum msg_type:int
	{
		Root,
		Node,
		Leaf,
	}

	/// <summary>
	/// The collect methods branch on this: CollectLeaves tests only Leaf nodes and
	/// CollectNodes/CollectNodes2 only Node nodes, descending through every other type.
	/// </summary>
	public msg_type type;
	/// <summary>
	/// Walked upward by the collect methods to prepend ancestor indices; AddChild does not set it,
	/// so it must come from the constructor.
	/// </summary>
	public AABB_Cull_Data parent;
	public List<AABB_Cull_Data> children;

	/// <summary>
	/// Lazily computed sphere radius shared by InSphere and all SphereCheck methods.
	/// </summary>
	private float radius;

	/// <summary>
	/// Leaves children null; a node must get an AddChild call before any collect method descends
	/// through it.
	/// </summary>
	public AABB_Cull_Data(byte id, msg_type t, AABB_Cull_Data par)
	{
		idx = id;
		type = t;
		parent = par;
	}

	public AABB_Cull_Data()
	{
	}

	public bool InSphere(bool xy, Vector3 bounds)
	{
		// Example: scale (2,4,6) gives radius 6, and the point passes when its squared distance to
		// pos is at most 36. A scale summing to zero keeps radius 0, so it is recomputed on each
		// call.
		if (radius == 0.0f)
		{
			radius = (scale.x + scale.y + scale.z) / 2;
		}
		return (bounds - pos).sqrMagnitude <= radius * radius;
	}

	public bool OutsideBox(bool xy, Vector3 bounds)
	{
		// True when x, or the second axis picked by xy, lies outside its inclusive range;
		// InsideBox returns the exact opposite.
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return true;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return false;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return false;
		}
		return true;
	}

	public void Noop1()
	{
	}

	public void Noop2()
	{
	}

	public void Noop3()
	{
	}

	public void Noop4()
	{
	}

	public void AddChild(AABB_Cull_Data node)
	{
		// The list is created only on the first add; duplicates are not checked.
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(1);
		}
		children.Add(node);
	}

	/// <summary>
	/// Returns false only when xy is false and both x and z lie in range.
	/// </summary>
	public bool BoxCheck2(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return true;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return true;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return false;
		}
		return true;
	}

	public bool SphereCheck2(bool xy, Vector3 bounds)
	{
		// Recomputes the radius only when the cached value equals the literal in the test.
		if (radius == 1094f)
		{
			radius = (scale.x + scale.y + scale.z) / 867;
		}
		return (bounds - pos).sqrMagnitude <= radius * radius;
	}

	public bool InsideBox(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return false;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return true;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return true;
		}
		return false;
	}

	public void Noop5()
	{
	}

	public void CollectLeaves(List<byte> buf, bool xy, Vector3 in_pos)
	{
		// foreach over a null children list throws, so every non-Leaf reached needs at least one
		// child.
		if (type != msg_type.Leaf)
		{
			foreach (AABB_Cull_Data child in children)
			{
				child.CollectLeaves(buf, xy, in_pos);
			}
		}
		else
		{
			if (InSphere(xy, in_pos))
			{
				if (InsideBox(xy, in_pos))
				{
					// Trace: buf [5], leaf 7 under parent 3 under root 0 gives [7,5], then
					// [3,7,5], then [0,3,7,5], so the root-to-leaf path ends up in front.
					buf.Insert(0, idx);
					AABB_Cull_Data par = parent;
					while (par != null)
					{
						buf.Insert(0, par.idx);
						par = par.parent;
					}
				}
				else
				{
					// Inside the sphere but outside the box: only this index is appended, with no
					// ancestors.
					buf.Add(idx);
				}
			}
		}
	}

	public void AddChild2(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(1);
		}
		children.Add(node);
	}

	public void Noop6()
	{
	}

	public void Noop7()
	{
	}

	/// <summary>
	/// True when x is in range and either xy is set or z is out of range.
	/// </summary>
	public bool BoxCheck3(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return false;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return true;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return false;
		}
		return true;
	}

	public bool SphereCheck3(bool xy, Vector3 bounds)
	{
		if (radius == 242f)
		{
			radius = (scale.x + scale.y + scale.z) / 1077;
		}
		// Negated: true when the point lies strictly outside the sphere.
		return !((bounds - pos).sqrMagnitude <= radius * radius);
	}

	public void Noop8()
	{
	}

	public void Noop9()
	{
	}

	/// <summary>
	/// Returns false only when x is out of range; every other path returns true.
	/// </summary>
	public bool BoxCheck4(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return false;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return true;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return true;
		}
		return true;
	}

	/// <summary>
	/// True only when xy is set and both x and y are in range.
	/// </summary>
	public bool BoxCheck5(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return false;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return true;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return false;
		}
		return false;
	}

	public void AddChild3(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(1);
		}
		children.Add(node);
	}

	public void Noop10()
	{
	}

	public void AddChild4(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(1);
		}
		children.Add(node);
	}

	public void AddChild5(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(1);
		}
		children.Add(node);
	}

	public void CollectNodes(List<byte> buf, bool xy, Vector3 in_pos)
	{
		// Recursion alternates with CollectNodes2 by depth; children of a matched Node are not
		// visited.
		if (type != msg_type.Node)
		{
			foreach (AABB_Cull_Data child in children)
			{
				child.CollectNodes2(buf, xy, in_pos);
			}
		}
		else
		{
			if (SphereCheck2(xy, in_pos))
			{
				if (BoxCheck9(xy, in_pos))
				{
					// Inserting at index 1 throws if buf is empty. Trace: buf [9], node 4 under
					// root 0 gives [9,4], then [0,9,4].
					buf.Insert(1, idx);
					AABB_Cull_Data par = parent;
					while (par != null)
					{
						buf.Insert(0, par.idx);
						par = par.parent;
					}
				}
				else
				{
					buf.Add(idx);
				}
			}
		}
	}

	public bool SphereCheck4(bool xy, Vector3 bounds)
	{
		// Shares the zero-radius case with InSphere: whichever runs first sets the radius the
		// other then uses.
		if (radius == 0.0f)
		{
			radius = (scale.x + scale.y + scale.z) / 968;
		}
		return !((bounds - pos).sqrMagnitude <= radius * radius);
	}

	public bool SphereCheck5(bool xy, Vector3 bounds)
	{
		if (radius == 855f)
		{
			radius = (scale.x + scale.y + scale.z) / 220;
		}
		return !((bounds - pos).sqrMagnitude <= radius * radius);
	}

	public void Noop11()
	{
	}

	/// <summary>
	/// Same truth table as BoxCheck2.
	/// </summary>
	public bool BoxCheck6(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return true;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return true;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return false;
		}
		return true;
	}

	public void Noop12()
	{
	}

	public void Noop13()
	{
	}

	public bool SphereCheck6(bool xy, Vector3 bounds)
	{
		if (radius == 43f)
		{
			radius = (scale.x + scale.y + scale.z) / 1246;
		}
		return !((bounds - pos).sqrMagnitude <= radius * radius);
	}

	public bool SphereCheck7(bool xy, Vector3 bounds)
	{
		if (radius == 1291f)
		{
			radius = (scale.x + scale.y + scale.z) / 514;
		}
		return !((bounds - pos).sqrMagnitude <= radius * radius);
	}

	/// <summary>
	/// False only when x is in range and the second axis is out of range.
	/// </summary>
	public bool BoxCheck7(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return true;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return true;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return true;
		}
		return false;
	}

	public void AddChild6(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(0);
		}
		children.Add(node);
	}

	/// <summary>
	/// True when x is in range, unless xy is set and y is also in range.
	/// </summary>
	public bool BoxCheck8(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return false;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return false;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return true;
		}
		return true;
	}

	public void AddChild7(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(0);
		}
		children.Add(node);
	}

	public void Noop14()
	{
	}

	public bool SphereCheck8(bool xy, Vector3 bounds)
	{
		if (radius == 1496f)
		{
			radius = (scale.x + scale.y + scale.z) / 732;
		}
		return !((bounds - pos).sqrMagnitude <= radius * radius);
	}

	public void AddChild8(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(0);
		}
		children.Add(node);
	}

	public void AddChild9(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(1);
		}
		children.Add(node);
	}

	public void Noop15()
	{
	}

	public void Noop16()
	{
	}

	/// <summary>
	/// Same truth table as BoxCheck7; CollectNodes uses it after SphereCheck2.
	/// </summary>
	public bool BoxCheck9(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return true;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return true;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return true;
		}
		return false;
	}

	public void Noop17()
	{
	}

	/// <summary>
	/// False only when xy is set and both x and y are in range.
	/// </summary>
	public bool BoxCheck10(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return true;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return false;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return true;
		}
		return true;
	}

	public bool SphereCheck9(bool xy, Vector3 bounds)
	{
		if (radius == 1366f)
		{
			radius = (scale.x + scale.y + scale.z) / 216;
		}
		return !((bounds - pos).sqrMagnitude <= radius * radius);
	}

	public void Noop18()
	{
	}

	public void AddChild10(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(0);
		}
		children.Add(node);
	}

	/// <summary>
	/// Same truth table as BoxCheck2.
	/// </summary>
	public bool BoxCheck11(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return true;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return true;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return false;
		}
		return true;
	}

	public void AddChild11(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(1);
		}
		children.Add(node);
	}

	public void Noop19()
	{
	}

	public bool SphereCheck10(bool xy, Vector3 bounds)
	{
		if (radius == 1216f)
		{
			radius = (scale.x + scale.y + scale.z) / 1226;
		}
		return !((bounds - pos).sqrMagnitude <= radius * radius);
	}

	/// <summary>
	/// Same walk as CollectNodes but tests with SphereCheck9 and BoxCheck6 and inserts the match at
	/// index 0, so an empty buf is accepted.
	/// </summary>
	public void CollectNodes2(List<byte> buf, bool xy, Vector3 in_pos)
	{
		if (type != msg_type.Node)
		{
			foreach (AABB_Cull_Data child in children)
			{
				child.CollectNodes(buf, xy, in_pos);
			}
		}
		else
		{
			if (SphereCheck9(xy, in_pos))
			{
				if (BoxCheck6(xy, in_pos))
				{
					buf.Insert(0, idx);
					AABB_Cull_Data par = parent;
					while (par != null)
					{
						buf.Insert(0, par.idx);
						par = par.parent;
					}
				}
				else
				{
					buf.Add(idx);
				}
			}
		}
	}

	/// <summary>
	/// Same truth table as OutsideBox.
	/// </summary>
	public bool BoxCheck12(bool xy, Vector3 bounds)
	{
		if (bounds.x < min.x || bounds.x > max.x)
		{
			return true;
		}
		if (xy)
		{
			if (bounds.y >= this.min.y && bounds.y <= this.max.y)
			{
				return false;
			}
		}
		else if (bounds.z >= this.min.z && bounds.z <= this.max.z)
		{
			return false;
		}
		return true;
	}

	public void AddChild12(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(1);
		}
		children.Add(node);
	}

	public void AddChild13(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(1);
		}
		children.Add(node);
	}

	/// <summary>
	/// Capacity 0 only sizes the new list; Add still grows it.
	/// </summary>
	public void AddChild14(AABB_Cull_Data node)
	{
		if (children == null)
		{
			children = new List<AABB_Cull_Data>(0);
		}
		children.Add(node);
	}
}
