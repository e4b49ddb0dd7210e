// Stand-in for Unity's standard image effects (UnityStandardAssets.ImageEffects): the support and material checks of PostEffectsBase; no image is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(Camera))]
	public class PostEffectsBase : MonoBehaviour
	{
		protected bool supportHDRTextures = true;
		protected bool supportDX11 = false;
		protected bool isSupported = true;

		protected Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
		{
			if (!s)
			{
				Debug.Log(ToString() + ": no shader");
				enabled = false;
				return null;
			}
			if (s.isSupported && m2Create && m2Create.shader == s) return m2Create;
			if (!s.isSupported)
			{
				NotSupported();
				Debug.Log(ToString() + ": shader " + s + " unsupported");
				return null;
			}
			m2Create = new Material(s);
			m2Create.hideFlags = HideFlags.DontSave;
			return m2Create;
		}

		void OnEnable() { isSupported = true; }
		protected void Start() { CheckResources(); }

		public virtual bool CheckResources()
		{
			Debug.LogWarning(ToString() + " checks no resources of its own");
			return isSupported;
		}
		// Further resource checks the game's own effects override (obfuscated names as they stand).
		public virtual bool IDHBJDJLFOJ() { return isSupported; }
		public virtual bool MIOBMNOIHOD() { return isSupported; }
		public virtual bool FAHGPAEPFBA() { return isSupported; }
		public virtual bool MNOOPHJEOCH() { return isSupported; }
		public virtual bool BIEMHHCEBLK() { return isSupported; }
		public virtual bool LAODECIKDFE() { return isSupported; }

		protected bool CheckSupport(bool needDepth)
		{
			isSupported = true;
			supportHDRTextures = SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGBHalf);
			supportDX11 = SystemInfo.graphicsShaderLevel >= 50;
			if (!SystemInfo.supportsImageEffects || (needDepth && !SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.Depth)))
			{
				NotSupported();
				return false;
			}
			if (needDepth) GetComponent<Camera>().depthTextureMode |= DepthTextureMode.Depth;
			return true;
		}

		// The check the stand-in effects share: support (with the depth texture when asked), disabled with a report when missing.
		internal bool Check(bool needDepth)
		{
			CheckSupport(needDepth);
			if (!isSupported) ReportAutoDisable();
			return isSupported;
		}

		protected void ReportAutoDisable() { Debug.LogWarning(ToString() + " turned off: unsupported here"); }
		protected void NotSupported() { enabled = false; isSupported = false; }
	}
}
