// NGUI stand-in: the other names src uses for NGUI things: NGUITools and NGUIMath under obfuscated names, widget setters under obfuscated
// names, and NGUI members that src's own NGUI classes declare only under obfuscated names.
global using HHJELGEOCHH = NGUITools;
global using GNFANCHHHGN = NGUIMath;
using UnityEngine;

// Setter methods the game's own code calls on widgets under obfuscated names: each sets the NGUI property it stands for.
public abstract partial class UIWidget
{
	public void CBDALOBLCPE(Color c) { color = c; }
	public void IBIGGFBOOMD(Color c) { color = c; }
	public Color OIPPJGLBNMD { get { return color; } set { color = value; } }
	public void GADHOPOAFEJ(int w) { width = w; }
	public void KOFJGKBMDDO(int w) { width = w; }
	public void JIEKDHEILMI(int h) { height = h; }
	public void DEFGJDEPLKB(int h) { height = h; }
}

// NGUI members of src's NGUI classes (UISprite, UIScrollBar) that those classes declare only under obfuscated names: each forwards to the member that holds it.
public static class NGUIMemberAliases
{
	extension(UISprite s)
	{
		public UIAtlas atlas { get { return s.KFLNAEOIHCI; } set { s.KFLNAEOIHCI = value; } }
		public string spriteName { get { return s.LGNCIFGKNFP; } set { s.LGNCIFGKNFP = value; } }
	}

	extension(UIScrollBar sb)
	{
		public float barSize { get { return sb.MMBJFBBGGNL; } set { sb.MMBJFBBGGNL = value; } }
	}
}
