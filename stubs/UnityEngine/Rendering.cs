// Engine stand-in: renderers, meshes, materials and shaders keep the state the scripts set (nothing is drawn); Gizmos and Graphics draw nothing.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
	public enum ReflectionProbeUsage { Off = 0, BlendProbes = 1, BlendProbesAndSkybox = 2, Simple = 3 }
}

namespace UnityEngine
{
	public partial class Renderer : Component
	{
		bool enabledFlag = true;
		Material[] shared = new Material[0];
		[NonSerialized] Material[] instances;

		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		public bool receiveShadows { get; set; } = true;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingLayerID { get; set; }
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
		public bool useLightProbes { get; set; } = true;
		public ReflectionProbeUsage reflectionProbeUsage { get; set; } = ReflectionProbeUsage.BlendProbes;
		public Transform probeAnchor { get; set; }

		public Material sharedMaterial
		{
			get { return shared.Length > 0 ? shared[0] : null; }
			set { if (shared.Length == 0) shared = new Material[1]; shared[0] = value; }
		}
		public Material[] sharedMaterials { get { return (Material[])shared.Clone(); } set { shared = value == null ? new Material[0] : (Material[])value.Clone(); } }
		// Reading material gives this renderer its own copy of the shared material, made once.
		public Material material { get { return shared.Length == 0 ? null : Instance(0); } set { sharedMaterial = value; } }
		public Material[] materials
		{
			get { Material[] result = new Material[shared.Length]; for (int i = 0; i < shared.Length; i++) result[i] = Instance(i); return result; }
			set { sharedMaterials = value; }
		}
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
		// Visible when enabled, active and inside some enabled camera's view.
		public bool isVisible
		{
			get
			{
				if (!enabledFlag || !gameObject.activeInHierarchy) return false;
				Bounds b = bounds;
				foreach (Camera c in Camera.allCameras) if (c.Sees(b)) return true;
				return false;
			}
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
		public Transform[] bones { get; set; } = new Transform[0];
		public Transform rootBone { get; set; }
		public bool updateWhenOffscreen { get; set; }
		public Bounds localBounds { get; set; }
		public void SetBlendShapeWeight(int index, float value) { blendWeights[index] = value; }
		public float GetBlendShapeWeight(int index) { float w; return blendWeights.TryGetValue(index, out w) ? w : 0f; }
		public void BakeMesh(Mesh mesh) { if (sharedMesh != null) mesh.CopyFrom(sharedMesh); }
		internal override bool LocalBounds(out Bounds b)
		{
			b = sharedMesh != null ? sharedMesh.bounds : localBounds;
			return sharedMesh != null || localBounds.size != Vector3.zero;
		}
	}

	public partial class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
		public bool flipY { get; set; }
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
		public bool loop { get; set; }
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public float widthMultiplier { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public int numCapVertices { get; set; }
		public int numCornerVertices { get; set; }

		public int positionCount
		{
			get { return points.Count; }
			set
			{
				value = Math.Max(0, value);
				if (value < points.Count) points.RemoveRange(value, points.Count - value);
				while (points.Count < value) points.Add(Vector3.zero);
			}
		}
		public int numPositions { get { return positionCount; } set { positionCount = value; } }
		public void SetVertexCount(int count) { positionCount = count; }
		public void SetPosition(int index, Vector3 position)
		{
			if (index < 0 || index >= points.Count) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
			points[index] = position;
		}
		public Vector3 GetPosition(int index) { return index >= 0 && index < points.Count ? points[index] : Vector3.zero; }
		public void SetPositions(Vector3[] positions) { for (int i = 0; i < positions.Length && i < points.Count; i++) points[i] = positions[i]; }
		public int GetPositions(Vector3[] positions)
		{
			int n = Math.Min(positions.Length, points.Count);
			points.CopyTo(0, positions, 0, n);
			return n;
		}
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }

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

	public partial class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public float widthMultiplier { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public bool autodestruct { get; set; }
		public float minVertexDistance { get; set; } = 0.1f;
		public int positionCount { get { return 0; } }
		public void Clear() { }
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

	public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }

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
		public Vector3[] normals { get { return Copy(norms); } set { norms = Copy(value); } }
		public Vector4[] tangents { get { return Copy(tangs); } set { tangs = Copy(value); } }
		public Vector2[] uv { get { return Copy(uv0); } set { uv0 = Copy(value); } }
		public Vector2[] uv2 { get { return Copy(uv1); } set { uv1 = Copy(value); } }
		public Color[] colors { get { return Copy(cols); } set { cols = Copy(value); } }
		public Color32[] colors32 { get { return Array.ConvertAll(cols, c => (Color32)c); } set { cols = value == null ? new Color[0] : Array.ConvertAll(value, c => (Color)c); } }
		public int vertexCount { get { return verts.Length; } }
		public bool isReadable { get { return true; } }
		public Bounds bounds { get { return box; } set { box = value; } }

		// All submeshes' indices together; setting them makes one submesh and recalculates the bounds, as in Unity.
		public int[] triangles
		{
			get { List<int> all = new List<int>(); foreach (int[] s in subMeshes) all.AddRange(s); return all.ToArray(); }
			set { subMeshes = new List<int[]> { Checked(value) }; RecalculateBounds(); }
		}
		public int subMeshCount
		{
			get { return subMeshes.Count; }
			set { while (subMeshes.Count < value) subMeshes.Add(new int[0]); if (value >= 1 && subMeshes.Count > value) subMeshes.RemoveRange(value, subMeshes.Count - value); }
		}
		int[] Checked(int[] indices)
		{
			indices = Copy(indices);
			foreach (int i in indices) if (i < 0 || i >= verts.Length) throw new ArgumentException("Mesh.triangles: some indices are referencing out of bounds vertices.");
			return indices;
		}
		public int[] GetTriangles(int submesh) { return Copy(subMeshes[submesh]); }
		public int[] GetIndices(int submesh) { return GetTriangles(submesh); }
		public void SetTriangles(int[] indices, int submesh) { if (submesh >= subMeshes.Count) subMeshCount = submesh + 1; subMeshes[submesh] = Checked(indices); RecalculateBounds(); }
		public void SetTriangles(List<int> indices, int submesh) { SetTriangles(indices.ToArray(), submesh); }
		public void SetIndices(int[] indices, MeshTopology topology, int submesh) { SetTriangles(indices, submesh); }
		public void SetVertices(List<Vector3> list) { vertices = list.ToArray(); }
		public void GetVertices(List<Vector3> list) { list.Clear(); list.AddRange(verts); }
		public void SetNormals(List<Vector3> list) { normals = list.ToArray(); }
		public void SetColors(List<Color> list) { colors = list.ToArray(); }
		public void SetUVs(int channel, List<Vector2> list) { if (channel == 0) uv = list.ToArray(); else if (channel == 1) uv2 = list.ToArray(); }

		public void Clear() { Clear(true); }
		public void Clear(bool keepVertexLayout)
		{
			verts = new Vector3[0]; norms = new Vector3[0]; tangs = new Vector4[0]; uv0 = new Vector2[0]; uv1 = new Vector2[0]; cols = new Color[0];
			subMeshes = new List<int[]> { new int[0] }; box = default(Bounds);
		}
		public void RecalculateBounds()
		{
			if (verts.Length == 0) { box = default(Bounds); return; }
			Bounds b = new Bounds(verts[0], Vector3.zero);
			foreach (Vector3 v in verts) b.Encapsulate(v);
			box = b;
		}
		// Area-weighted face normals summed at each vertex.
		public void RecalculateNormals()
		{
			Vector3[] n = new Vector3[verts.Length];
			foreach (int[] s in subMeshes)
				for (int i = 0; i + 2 < s.Length; i += 3)
				{
					Vector3 face = Vector3.Cross(verts[s[i + 1]] - verts[s[i]], verts[s[i + 2]] - verts[s[i]]);
					n[s[i]] += face; n[s[i + 1]] += face; n[s[i + 2]] += face;
				}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			norms = n;
		}
		public void RecalculateTangents() { tangs = new Vector4[verts.Length]; }
		public void MarkDynamic() { }
		public void UploadMeshData(bool markNoLongerReadable) { }
		public void Optimize() { }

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
		static readonly Dictionary<string, object> globals = new Dictionary<string, object>();

		// Art is blank: every shader name the scripts ask for resolves to one shader object of that name.
		public static Shader Find(string name)
		{
			if (name == null) return null;
			Shader s;
			if (!shaders.TryGetValue(name, out s) || s.destroyed) shaders[name] = s = new Shader { name = name };
			return s;
		}
		public bool isSupported { get { return true; } }
		public int maximumLOD { get; set; } = -1;
		public int renderQueue { get { return 2000; } }
		public static int globalMaximumLOD { get; set; } = int.MaxValue;
		public static void WarmupAllShaders() { }

		public static int PropertyToID(string name)
		{
			int id;
			if (!ids.TryGetValue(name, out id)) { id = idNames.Count; ids[name] = id; idNames.Add(name); }
			return id;
		}
		internal static string NameOf(int id) { return id >= 0 && id < idNames.Count ? idNames[id] : "#" + id; }

		public static void EnableKeyword(string keyword) { globalKeywords.Add(keyword); }
		public static void DisableKeyword(string keyword) { globalKeywords.Remove(keyword); }
		public static bool IsKeywordEnabled(string keyword) { return globalKeywords.Contains(keyword); }
		static T Global<T>(string name, T fallback) { object v; return globals.TryGetValue(name, out v) && v is T ? (T)v : fallback; }
		public static void SetGlobalFloat(string name, float value) { globals[name] = value; }
		public static void SetGlobalFloat(int id, float value) { globals[NameOf(id)] = value; }
		public static void SetGlobalInt(string name, int value) { globals[name] = (float)value; }
		public static void SetGlobalColor(string name, Color value) { globals[name] = value; }
		public static void SetGlobalColor(int id, Color value) { globals[NameOf(id)] = value; }
		public static void SetGlobalVector(string name, Vector4 value) { globals[name] = value; }
		public static void SetGlobalVector(int id, Vector4 value) { globals[NameOf(id)] = value; }
		public static void SetGlobalTexture(string name, Texture value) { globals[name] = value; }
		public static void SetGlobalTexture(int id, Texture value) { globals[NameOf(id)] = value; }
		public static void SetGlobalMatrix(string name, Matrix4x4 value) { globals[name] = value; }
		public static float GetGlobalFloat(string name) { return Global(name, 0f); }
		public static int GetGlobalInt(string name) { return (int)Global(name, 0f); }
		public static Color GetGlobalColor(string name) { return Global(name, Color.clear); }
		public static Vector4 GetGlobalVector(string name) { return Global(name, Vector4.zero); }
		public static Texture GetGlobalTexture(string name) { return Global<Texture>(name, null); }
		public static Matrix4x4 GetGlobalMatrix(string name) { return Global(name, Matrix4x4.identity); }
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
		public Material(string contents) : this(Shader.Find("Standard")) { }

		public Shader shader { get; set; }
		public int renderQueue { get { return queue >= 0 ? queue : (shader != null ? shader.renderQueue : 2000); } set { queue = value; } }
		public int passCount { get { return 1; } }
		public string[] shaderKeywords { get { return keywords.ToArray(); } set { keywords = new List<string>(value ?? new string[0]); } }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

		Prop Find(string name) { return props.Find(p => p.name == name); }
		Prop Get(string name) { Prop p = Find(name); if (p == null) props.Add(p = new Prop { name = name }); return p; }
		public bool HasProperty(string name) { return Find(name) != null; }
		public bool HasProperty(int id) { return HasProperty(Shader.NameOf(id)); }

		public void SetFloat(string name, float value) { Get(name).value = new Vector4(value, 0f, 0f, 0f); }
		public void SetFloat(int id, float value) { SetFloat(Shader.NameOf(id), value); }
		public float GetFloat(string name) { Prop p = Find(name); return p == null ? 0f : p.value.x; }
		public float GetFloat(int id) { return GetFloat(Shader.NameOf(id)); }
		public void SetInt(string name, int value) { SetFloat(name, value); }
		public void SetInt(int id, int value) { SetFloat(id, value); }
		public int GetInt(string name) { return (int)GetFloat(name); }
		public int GetInt(int id) { return (int)GetFloat(id); }
		// A colour the material never got reads as the shaders' usual default, white.
		public void SetColor(string name, Color value) { Get(name).value = value; }
		public void SetColor(int id, Color value) { SetColor(Shader.NameOf(id), value); }
		public Color GetColor(string name) { Prop p = Find(name); return p == null ? Color.white : (Color)p.value; }
		public Color GetColor(int id) { return GetColor(Shader.NameOf(id)); }
		public void SetVector(string name, Vector4 value) { Get(name).value = value; }
		public void SetVector(int id, Vector4 value) { SetVector(Shader.NameOf(id), value); }
		public Vector4 GetVector(string name) { Prop p = Find(name); return p == null ? Vector4.zero : p.value; }
		public Vector4 GetVector(int id) { return GetVector(Shader.NameOf(id)); }
		public void SetTexture(string name, Texture value) { Get(name).texture = value; }
		public void SetTexture(int id, Texture value) { SetTexture(Shader.NameOf(id), value); }
		public Texture GetTexture(string name) { Prop p = Find(name); return p == null ? null : p.texture; }
		public Texture GetTexture(int id) { return GetTexture(Shader.NameOf(id)); }
		public void SetMatrix(string name, Matrix4x4 value) { Get(name).matrix = value; }
		public void SetMatrix(int id, Matrix4x4 value) { SetMatrix(Shader.NameOf(id), value); }
		public Matrix4x4 GetMatrix(string name) { Prop p = Find(name); return p == null ? Matrix4x4.identity : p.matrix; }
		public void SetTextureOffset(string name, Vector2 value) { Get(name).offset = value; }
		public void SetTextureOffset(int id, Vector2 value) { SetTextureOffset(Shader.NameOf(id), value); }
		public Vector2 GetTextureOffset(string name) { Prop p = Find(name); return p == null ? Vector2.zero : p.offset; }
		public void SetTextureScale(string name, Vector2 value) { Get(name).scale = value; }
		public void SetTextureScale(int id, Vector2 value) { SetTextureScale(Shader.NameOf(id), value); }
		public Vector2 GetTextureScale(string name) { Prop p = Find(name); return p == null ? Vector2.one : p.scale; }

		public void EnableKeyword(string keyword) { if (!keywords.Contains(keyword)) keywords.Add(keyword); }
		public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
		public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }

		public void CopyPropertiesFromMaterial(Material mat)
		{
			props = mat.props.ConvertAll(p => new Prop { name = p.name, value = p.value, texture = p.texture, matrix = p.matrix, offset = p.offset, scale = p.scale });
			keywords = new List<string>(mat.keywords);
		}
		// Blends the floats and colours two materials share.
		public void Lerp(Material start, Material end, float t)
		{
			foreach (Prop a in start.props)
			{
				Prop b = end.Find(a.name);
				if (b != null) Get(a.name).value = Vector4.Lerp(a.value, b.value, t);
			}
		}
		public bool SetPass(int pass) { return true; }
		public string GetTag(string tag, bool searchFallbacks) { return ""; }
		public string GetTag(string tag, bool searchFallbacks, string defaultValue) { return defaultValue; }
	}

	public partial class Projector : Behaviour
	{
		public float nearClipPlane { get; set; } = 0.1f;
		public float farClipPlane { get; set; } = 100f;
		public float fieldOfView { get; set; } = 60f;
		public float aspectRatio { get; set; } = 1f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 10f;
		public int ignoreLayers { get; set; }
		public Material material { get; set; }
	}

	public partial class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
		public float characterSize { get; set; } = 1f;
		public float lineSpacing { get; set; } = 1f;
		public float tabSize { get; set; } = 4f;
		public float offsetZ { get; set; }
		public bool richText { get; set; } = true;
		public Font font { get; set; }
	}

	// Gizmos are drawn only in the editor: these keep nothing but colour and matrix.
	public static partial class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawRay(Vector3 from, Vector3 direction) { }
		public static void DrawRay(Ray r) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawIcon(Vector3 center, string name) { }
		public static void DrawIcon(Vector3 center, string name, bool allowScaling) { }
		public static void DrawFrustum(Vector3 center, float fov, float maxRange, float minRange, float aspect) { }
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation) { }
		public static void DrawGUITexture(Rect screenRect, Texture texture) { }
	}

	// Nothing is drawn: a blit makes its destination the active render target and copies nothing.
	public static partial class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { RenderTexture.active = dest; }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { RenderTexture.active = dest; }
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { RenderTexture.active = dest; }
		public static void Blit(Texture source, Material mat) { RenderTexture.active = null; }
		public static void Blit(Texture source, Material mat, int pass) { RenderTexture.active = null; }
		public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer) { }
		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
		public static void DrawTexture(Rect screenRect, Texture texture) { }
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { }
	}
}
