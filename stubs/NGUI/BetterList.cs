// NGUI stand-in: BetterList<T>, NGUI's list with a public buffer and size (BNBIDMCCDEF<T> is the same list under its obfuscated member names).
using System.Collections.Generic;

public class BetterList<T>
{
	public T[] buffer;
	public int size;

	public T this[int i] { get { return buffer[i]; } set { buffer[i] = value; } }

	public void Add(T item)
	{
		if (buffer == null || size == buffer.Length) System.Array.Resize(ref buffer, size == 0 ? 32 : size * 2);
		buffer[size++] = item;
	}

	public bool Contains(T item) { EqualityComparer<T> comp = EqualityComparer<T>.Default; for (int i = 0; i < size; ++i) if (comp.Equals(buffer[i], item)) return true; return false; }

	public bool Remove(T item)
	{
		EqualityComparer<T> comp = EqualityComparer<T>.Default;
		for (int i = 0; i < size; ++i) if (comp.Equals(buffer[i], item)) { RemoveAt(i); return true; }
		return false;
	}

	public void RemoveAt(int index)
	{
		if (buffer == null || index < 0 || index >= size) return;
		--size;
		System.Array.Copy(buffer, index + 1, buffer, index, size - index);
		buffer[size] = default(T);
	}

	public void Clear() { size = 0; }
}

public class BNBIDMCCDEF<T> : BetterList<T>
{
	public int PKBACNHAIDF { get { return size; } set { size = value; } }
	public T[] OPJKCFFOIAO { get { return buffer; } }
	public void AAADNKBMFFO(T item) { Add(item); }
	public bool GGAAPHFOFOJ(T item) { return Remove(item); }
	public void GCMLENOACIM() { Clear(); }
}
