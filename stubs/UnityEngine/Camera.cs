// Engine stand-in: Camera with Unity's perspective and orthographic projection between world, viewport and screen points.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

	public partial class Camera : Behaviour
	{
		static readonly List<Camera> cameras = new List<Camera>();
		public Camera() { cameras.Add(this); }

		public static Camera main
		{
			get
			{
				foreach (Camera c in Live()) if (c.enabled && c.CompareTag("MainCamera")) return c;
				return null;
			}
		}
		public static Camera[] allCameras { get { return Live().FindAll(c => c.enabled).ToArray(); } }
		static List<Camera> Live()
		{
			cameras.RemoveAll(c => c.destroyed);
			List<Camera> live = new List<Camera>();
			foreach (Camera c in cameras) if (c.gameObjectRef != null && c.gameObjectRef.activeInHierarchy) live.Add(c);
			return live;
		}

		float fov = 60f, near = 0.3f, far = 1000f, orthoSize = 5f, aspectValue = -1f;
		bool ortho;
		Rect viewport = new Rect(0f, 0f, 1f, 1f);
		bool customWorldToCamera, customProjection;
		Matrix4x4 worldToCamera, projection;

		public float fieldOfView { get { return fov; } set { fov = value; } }
		public bool orthographic { get { return ortho; } set { ortho = value; } }
		public float orthographicSize { get { return orthoSize; } set { orthoSize = value; } }
		public float nearClipPlane { get { return near; } set { near = value; } }
		public float farClipPlane { get { return far; } set { far = value; } }
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public int eventMask { get; set; } = -1;
		public RenderTexture targetTexture { get; set; }
		public DepthTextureMode depthTextureMode { get; set; }

		public Rect rect
		{
			get { return viewport; }
			set { viewport = Rect.MinMaxRect(Mathf.Clamp01(value.xMin), Mathf.Clamp01(value.yMin), Mathf.Clamp01(value.xMax), Mathf.Clamp01(value.yMax)); }
		}
		// The target's size: the render texture if there is one, else the screen.
		Vector2 TargetSize { get { return targetTexture != null ? new Vector2(targetTexture.width, targetTexture.height) : new Vector2(Screen.width, Screen.height); } }
		public Rect pixelRect
		{
			get { Vector2 s = TargetSize; return new Rect(viewport.x * s.x, viewport.y * s.y, viewport.width * s.x, viewport.height * s.y); }
			set { Vector2 s = TargetSize; rect = new Rect(value.x / s.x, value.y / s.y, value.width / s.x, value.height / s.y); }
		}
		public float aspect
		{
			get { if (aspectValue > 0f) return aspectValue; Rect r = pixelRect; return r.height > 0f ? r.width / r.height : 1f; }
			set { aspectValue = value; }
		}

		// View space looks down -z (OpenGL convention): the transform without scale, z flipped.
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				if (customWorldToCamera) return worldToCamera;
				return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
			}
			set { worldToCamera = value; customWorldToCamera = true; }
		}
		public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (customProjection) return projection;
				if (ortho) { float h = orthoSize, w = orthoSize * aspect; return Matrix4x4.Ortho(-w, w, -h, h, near, far); }
				return Matrix4x4.Perspective(fov, aspect, near, far);
			}
			set { projection = value; customProjection = true; }
		}

		// Screen z is the depth in world units in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = worldToCameraMatrix.MultiplyPoint3x4(position);
			Vector4 clip = projectionMatrix * new Vector4(v.x, v.y, v.z, 1f);
			Rect r = pixelRect;
			float w = clip.w == 0f ? 1e-7f : clip.w;
			return new Vector3(r.x + (clip.x / w + 1f) * 0.5f * r.width, r.y + (clip.y / w + 1f) * 0.5f * r.height, -v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Rect r = pixelRect;
			float nx = 2f * (position.x - r.x) / r.width - 1f, ny = 2f * (position.y - r.y) / r.height - 1f;
			return cameraToWorldMatrix.MultiplyPoint3x4(ViewPoint(nx, ny, position.z));
		}
		// The view-space point at depth d along the line of sight through normalized device point (nx, ny).
		Vector3 ViewPoint(float nx, float ny, float d)
		{
			if (!customProjection)
			{
				if (ortho) return new Vector3(nx * orthoSize * aspect, ny * orthoSize, -d);
				float t = Mathf.Tan(fov * 0.5f * Mathf.Deg2Rad);
				return new Vector3(nx * t * aspect * d, ny * t * d, -d);
			}
			Matrix4x4 inv = projection.inverse;
			Vector3 a = inv.MultiplyPoint(new Vector3(nx, ny, -1f)), b = inv.MultiplyPoint(new Vector3(nx, ny, 1f));
			return Vector3.LerpUnclamped(a, b, (d + a.z) / (a.z - b.z));
		}
		public Vector3 WorldToViewportPoint(Vector3 position) { return ScreenToViewportPoint(WorldToScreenPoint(position)); }
		public Vector3 ViewportToWorldPoint(Vector3 position) { return ScreenToWorldPoint(ViewportToScreenPoint(position)); }
		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
		}
		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
		}
		// The ray starts on the near plane and runs through the screen point.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 a = ScreenToWorldPoint(new Vector3(position.x, position.y, near));
			Vector3 b = ScreenToWorldPoint(new Vector3(position.x, position.y, far));
			return new Ray(a, b - a);
		}

	}
}
