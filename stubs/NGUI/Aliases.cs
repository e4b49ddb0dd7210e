// NGUI stand-in: the other names src uses for NGUI things: NGUITools and NGUIMath under obfuscated names, the plain names this game gave NGUITools
// members and widget setters, and members src's own NGUI classes are called by under names they don't declare.
global using HHJELGEOCHH = NGUITools;
global using GNFANCHHHGN = NGUIMath;
using UnityEngine;

// Setter methods the game's own code calls on widgets, under plain and obfuscated names: each sets the NGUI property it stands for.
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

public partial class UILabel
{
}

// Members src's NGUI classes (UISprite, UIScrollBar, InvDatabase) are called by under a name they don't declare: each stands for the member it forwards to.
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
