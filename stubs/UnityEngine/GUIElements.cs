// Engine stand-in: the legacy screen elements GUIText and GUITexture, placed in viewport space by their transform.
namespace UnityEngine
{
	public partial class GUIElement : Behaviour
	{
		// The transform's x,y is the viewport point of the element's centre, its scale the share of the screen it covers; pixelInset adds pixels.
		internal Rect ScreenRect(Rect pixelInset)
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w * 0.5f + pixelInset.x, p.y * h - s.y * h * 0.5f + pixelInset.y, s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}
	}

	public partial class GUIText : GUIElement
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
	}

	public partial class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }
		// The camera only matters for a viewport smaller than the screen; the stand-in's cameras fill it.
		public Rect GetScreenRect(Camera camera) { return ScreenRect(pixelInset); }
	}
}
