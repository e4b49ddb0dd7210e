// Engine stand-in: renderers, meshes, materials and shaders keep the state the scripts set (nothing is drawn); Gizmos and Graphics draw nothing.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
}

namespace UnityEngine
{
	public partial class Renderer : Component
	{
		bool enabledFlag = true;
		Material[] shared = new Material[0];
		[NonSerialized] Material[] instances;

		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }
		public string sortingLayerName { get; set; } = "Default";

		public Material sharedMaterial
		{
			get { return shared.Length > 0 ? shared[0] : null; }
			set { if (shared.Length == 0) shared = new Material[1]; shared[0] = value; }
		}
		// Reading material gives this renderer its own copy of the shared material, made once.
		public Material material { get { return shared.Length == 0 ? null : Instance(0); } set { sharedMaterial = value; } }
		Material Instance(int i)
		{
			if (Object.IsNull(shared[i])) return null;
			if (instances == null || instances.Length != shared.Length) Array.Resize(ref instances, shared.Length);
			if (!ReferenceEquals(instances[i], shared[i]))
			{
				Material copy = new Material(shared[i]);
				copy.name = shared[i].name + " (Instance)";
				shared[i] = instances[i] = copy;
			}
			return shared[i];
		}

		// Bounds in the renderer's own space; false when it has none (then it is a point at the transform).
		internal virtual bool LocalBounds(out Bounds b) { b = default(Bounds); return false; }
		public Bounds bounds
		{
			get
			{
				Bounds local;
				if (!LocalBounds(out local)) return new Bounds(transform.position, Vector3.zero);
				return TransformBounds(transform.localToWorldMatrix, local);
			}
		}
		internal static Bounds TransformBounds(Matrix4x4 m, Bounds b)
		{
			Vector3 e = b.extents;
			Vector3 ext = new Vector3(Mathf.Abs(m.m00) * e.x + Mathf.Abs(m.m01) * e.y + Mathf.Abs(m.m02) * e.z,
				Mathf.Abs(m.m10) * e.x + Mathf.Abs(m.m11) * e.y + Mathf.Abs(m.m12) * e.z,
				Mathf.Abs(m.m20) * e.x + Mathf.Abs(m.m21) * e.y + Mathf.Abs(m.m22) * e.z);
			return new Bounds(m.MultiplyPoint3x4(b.center), ext * 2f);
		}
	}

	public partial class MeshRenderer : Renderer
	{
		internal override bool LocalBounds(out Bounds b)
		{
			MeshFilter mf = GetComponent<MeshFilter>();
			Mesh m = mf == null ? null : mf.sharedMesh;
			b = m == null ? default(Bounds) : m.bounds;
			return m != null;
		}
	}

	public partial class SkinnedMeshRenderer : Renderer
	{
		readonly Dictionary<int, float> blendWeights = new Dictionary<int, float>();
		public Mesh sharedMesh { get; set; }
		public Bounds localBounds { get; set; }
		public void SetBlendShapeWeight(int index, float value) { blendWeights[index] = value; }
		internal override bool LocalBounds(out Bounds b)
		{
			b = sharedMesh != null ? sharedMesh.bounds : localBounds;
			return sharedMesh != null || localBounds.size != Vector3.zero;
		}
	}

	public partial class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		internal override bool LocalBounds(out Bounds b)
		{
			b = sprite == null ? default(Bounds) : sprite.bounds;
			return sprite != null;
		}
	}

	public partial class LineRenderer : Renderer
	{
		List<Vector3> points = new List<Vector3> { Vector3.zero, new Vector3(0f, 0f, 1f) };
		public bool useWorldSpace { get; set; } = true;
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public float widthMultiplier { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;

		internal override bool LocalBounds(out Bounds b)
		{
			b = default(Bounds);
			if (points.Count == 0) return false;
			Matrix4x4 toLocal = useWorldSpace ? transform.worldToLocalMatrix : Matrix4x4.identity;
			b = new Bounds(toLocal.MultiplyPoint3x4(points[0]), Vector3.zero);
			foreach (Vector3 p in points) b.Encapsulate(toLocal.MultiplyPoint3x4(p));
			b.Expand(Mathf.Max(startWidth, endWidth) * widthMultiplier);
			return true;
		}
	}

	public partial class MeshFilter : Component
	{
		Mesh meshRef;
		[NonSerialized] Mesh instance;
		public Mesh sharedMesh { get { return meshRef; } set { meshRef = value; } }
		// Like Renderer.material: the first read gives this filter its own copy of the shared mesh.
		public Mesh mesh
		{
			get
			{
				if (Object.IsNull(meshRef)) { meshRef = instance = new Mesh(); return meshRef; }
				if (!ReferenceEquals(meshRef, instance))
				{
					Mesh copy = new Mesh();
					copy.CopyFrom(meshRef);
					copy.name = meshRef.name + " Instance";
					meshRef = instance = copy;
				}
				return meshRef;
			}
			set { meshRef = value; }
		}
	}

	public partial class Mesh : Object
	{
		Vector3[] verts = new Vector3[0], norms = new Vector3[0];
		Vector4[] tangs = new Vector4[0];
		Vector2[] uv0 = new Vector2[0], uv1 = new Vector2[0];
		Color[] cols = new Color[0];
		List<int[]> subMeshes = new List<int[]> { new int[0] };
		Bounds box;

		public Mesh() { name = ""; }
		static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }

		public Vector3[] vertices { get { return Copy(verts); } set { verts = Copy(value); } }
		/// <summary>
		/// Any length is kept here. Unity rejects, with an error, a uv array whose length differs
		/// from the vertex count.
		/// </summary>
		public Vector2[] uv { get { return Copy(uv0); } set { uv0 = Copy(value); } }
		public Bounds bounds { get { return box; } set { box = value; } }

		// All submeshes' indices together; setting them makes one submesh and recalculates the bounds, as in Unity.
		public int[] triangles
		{
			get { List<int> all = new List<int>(); foreach (int[] s in subMeshes) all.AddRange(s); return all.ToArray(); }
			set { subMeshes = new List<int[]> { Checked(value) }; RecalculateBounds(); }
		}
		int[] Checked(int[] indices)
		{
			indices = Copy(indices);
			foreach (int i in indices) if (i < 0 || i >= verts.Length) throw new ArgumentException("Mesh.triangles: some indices are referencing out of bounds vertices.");
			return indices;
		}

		public void RecalculateBounds()
		{
			if (verts.Length == 0) { box = default(Bounds); return; }
			Bounds b = new Bounds(verts[0], Vector3.zero);
			foreach (Vector3 v in verts) b.Encapsulate(v);
			box = b;
		}
		// Area-weighted face normals summed at each vertex.

		internal void CopyFrom(Mesh m)
		{
			verts = Copy(m.verts); norms = Copy(m.norms); tangs = Copy(m.tangs); uv0 = Copy(m.uv0); uv1 = Copy(m.uv1); cols = Copy(m.cols);
			subMeshes = m.subMeshes.ConvertAll(s => Copy(s)); box = m.box;
		}
	}

	public partial class Shader : Object
	{
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
		static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
		static readonly List<string> idNames = new List<string>();
		static readonly HashSet<string> globalKeywords = new HashSet<string>();

		// Art is blank: every shader name the scripts ask for resolves to one shader object of that name.
		public static Shader Find(string name)
		{
			if (name == null) return null;
			Shader s;
			// A name never gives null here, whereas Unity's Shader.Find returns null for a shader
			// it cannot find.
			if (!shaders.TryGetValue(name, out s) || s.destroyed) shaders[name] = s = new Shader { name = name };
			return s;
		}
		/// <summary>
		/// Always true in this stub. Unity reports false when the shader cannot run on the current
		/// graphics hardware.
		/// </summary>
		public bool isSupported { get { return true; } }

		public static int PropertyToID(string name)
		{
			int id;
			if (!ids.TryGetValue(name, out id)) { id = idNames.Count; ids[name] = id; idNames.Add(name); }
			return id;
		}
		internal static string NameOf(int id) { return id >= 0 && id < idNames.Count ? idNames[id] : "#" + id; }

		public static void EnableKeyword(string keyword) { globalKeywords.Add(keyword); }
		public static void DisableKeyword(string keyword) { globalKeywords.Remove(keyword); }
	}

	public partial class Material : Object
	{
		// One entry per property; a list of plain entries so Instantiate copies them one by one.
		[Serializable]
		internal class Prop
		{
			public string name;
			public Vector4 value;
			public Texture texture;
			public Matrix4x4 matrix;
			public Vector2 offset, scale = Vector2.one;
		}
		List<Prop> props = new List<Prop>();
		List<string> keywords = new List<string>();
		int queue = -1;

		public Material(Shader shader) { this.shader = shader; name = ""; }
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			queue = source.queue;
			CopyPropertiesFromMaterial(source);
		}

		public Shader shader { get; set; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		Prop Find(string name) { return props.Find(p => p.name == name); }
		Prop Get(string name) { Prop p = Find(name); if (p == null) props.Add(p = new Prop { name = name }); return p; }
		/// <summary>
		/// True here only for names already set on this material through one of the setters. Unity
		/// asks the material's shader, so a property the shader declares counts even before it is
		/// set.
		/// </summary>
		public bool HasProperty(string name) { return Find(name) != null; }

		public void SetFloat(string name, float value) { Get(name).value = new Vector4(value, 0f, 0f, 0f); }
		public void SetFloat(int id, float value) { SetFloat(Shader.NameOf(id), value); }
		public float GetFloat(string name) { Prop p = Find(name); return p == null ? 0f : p.value.x; }
		public void SetInt(string name, int value) { SetFloat(name, value); }
		// A colour the material never got reads as the shaders' usual default, white.
		public void SetColor(string name, Color value) { Get(name).value = value; }
		public void SetColor(int id, Color value) { SetColor(Shader.NameOf(id), value); }
		public Color GetColor(string name) { Prop p = Find(name); return p == null ? Color.white : (Color)p.value; }
		public void SetVector(string name, Vector4 value) { Get(name).value = value; }
		public void SetTexture(string name, Texture value) { Get(name).texture = value; }
		public void SetTexture(int id, Texture value) { SetTexture(Shader.NameOf(id), value); }
		public Texture GetTexture(string name) { Prop p = Find(name); return p == null ? null : p.texture; }
		public void SetTextureOffset(string name, Vector2 value) { Get(name).offset = value; }
		public Vector2 GetTextureOffset(string name) { Prop p = Find(name); return p == null ? Vector2.zero : p.offset; }
		public void SetTextureScale(string name, Vector2 value) { Get(name).scale = value; }
		public Vector2 GetTextureScale(string name) { Prop p = Find(name); return p == null ? Vector2.one : p.scale; }

		public void CopyPropertiesFromMaterial(Material mat)
		{
			props = mat.props.ConvertAll(p => new Prop { name = p.name, value = p.value, texture = p.texture, matrix = p.matrix, offset = p.offset, scale = p.scale });
			keywords = new List<string>(mat.keywords);
		}
	}

	public partial class Projector : Behaviour
	{
		public float farClipPlane { get; set; } = 100f;
		public Material material { get; set; }
	}

	public partial class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	// Gizmos are drawn only in the editor: these keep nothing but colour and matrix.
	public static partial class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
	}

	// Nothing is drawn: a blit makes its destination the active render target and copies nothing.
	public static partial class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { RenderTexture.active = dest; }
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { RenderTexture.active = dest; }
	}
}
