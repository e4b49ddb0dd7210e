// Engine stand-in: the asset types the scripts pass around (art is blank: they keep the state set on them).
using System;

namespace UnityEngine
{
	public partial class Texture : Object { }
	public partial class Texture2D : Texture { }
	public partial class RenderTexture : Texture { }
	public partial class Shader : Object { }
	public partial class Material : Object { }
	public partial class Sprite : Object { }
	public partial class Mesh : Object { }
	public partial class Font : Object { }
	public partial class TextAsset : Object { }
	public partial class Renderer : Component { }
	public partial class Camera : Behaviour { }
}
