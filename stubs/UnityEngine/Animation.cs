// Engine stand-in: legacy Animation and Mecanim Animator keep their states, parameters and times; clips play for their length (nothing is posed).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }

	// Animations and animators that are alive advance once a frame, before the scripts' Update.
	internal interface IAnimated { void Advance(float deltaTime); }
	internal static class AnimationClock
	{
		static readonly List<Behaviour> live = new List<Behaviour>();
		static AnimationClock() { EngineHost.BeforeFrame += Tick; }
		internal static void Add(Behaviour b) { if (!live.Contains(b)) live.Add(b); }
		static void Tick()
		{
			live.RemoveAll(b => b.destroyed);
			foreach (Behaviour b in live.ToArray())
			{
				if (!b.isActiveAndEnabled) continue;
				// AnimatePhysics is advanced here once a frame by Time.deltaTime, the same as
				// Normal, while Unity steps such animators with the physics updates.
				Animator a = b as Animator;
				((IAnimated)b).Advance(a != null && a.updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
			}
		}
	}

	public partial class AnimationClip : Object
	{
		/// <summary>
		/// A clip lasts one second unless a length is set, where in Unity the length is read-only
		/// and comes from the clip's keys.
		/// </summary>
		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
	}

	[Serializable]
	public sealed partial class AnimationState
	{
		public AnimationClip clip { get; internal set; }
		public string name { get; set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public int layer { get; set; }
		public bool enabled { get; set; }
		public float weight { get; set; }
		public WrapMode wrapMode { get; set; }
		public float length { get { return clip == null ? 0f : clip.length; } }
	}

	public sealed partial class Animation : Behaviour, IEnumerable, IAnimated
	{
		List<AnimationState> states = new List<AnimationState>();
		AnimationClip defaultClip;
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }
		public bool isPlaying { get { return states.Exists(s => s.enabled); } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }
		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }

		internal override void EngineAwake()
		{
			AnimationClock.Add(this);
			if (enabled && playAutomatically && defaultClip != null && !isPlaying) Play();
		}

		public bool Play() { return Play(PlayMode.StopSameLayer); }
		public bool Play(PlayMode mode) { return defaultClip != null && Play(defaultClip.name, mode); }
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState s = this[animation];
			if (s == null)
			{
				Debug.LogWarning("Animation.Play: no clip named " + animation);
				return false;
			}
			foreach (AnimationState o in states) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) { o.enabled = false; o.time = 0f; o.weight = 0f; }
			s.enabled = true;
			s.weight = 1f;
			return true;
		}
		// Blending is not drawn, so a cross-fade lands on its target at once.
		public void CrossFade(string animation) { Play(animation); }

		static void StopState(AnimationState s) { s.enabled = false; s.time = 0f; s.weight = 0f; }
		/// <summary>
		/// Does nothing here, since nothing is posed, where Unity's Sample applies the current
		/// states to the object's transforms at once.
		/// </summary>
		public void Sample() { }

		void IAnimated.Advance(float dt)
		{
			foreach (AnimationState s in states)
			{
				if (!s.enabled) continue;
				s.time += dt * s.speed;
				WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
				// Once (and Default) stops a state at the end of its clip and rewinds it.
				if ((mode == WrapMode.Once || mode == WrapMode.Default) && (s.speed >= 0f ? s.time >= s.length : s.time <= 0f)) StopState(s);
			}
		}
	}

	public partial class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
	}

	public struct AnimatorStateInfo
	{
		internal int shortHash, fullHash;
		internal float stateLength, stateTime, stateSpeed;
		internal bool looping;
		public float normalizedTime { get { return stateLength > 0f ? stateTime / stateLength : 0f; } }
	}

	public partial class Animator : Behaviour, IAnimated
	{
		class Layer { public string name, state; public int shortHash, fullHash; public float time, length = 1f, weight; public bool looping; }

		// Parameters and states are run state: a clone starts from none, as in Unity.
		[NonSerialized] Dictionary<int, bool> boolMap;
		[NonSerialized] List<Layer> layerList;
		Dictionary<int, bool> bools { get { return boolMap ?? (boolMap = new Dictionary<int, bool>()); } }
		List<Layer> layers { get { return layerList ?? (layerList = new List<Layer>()); } }
		public float speed { get; set; } = 1f;
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public AnimatorUpdateMode updateMode { get; set; }

		internal override void EngineAwake() { AnimationClock.Add(this); }

		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1u) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return (int)~crc;
		}

		public void SetBool(string name, bool value) { bools[StringToHash(name)] = value; }
		public bool GetBool(string name) { return GetBool(StringToHash(name)); }
		public bool GetBool(int id) { bool v; return bools.TryGetValue(id, out v) && v; }
		/// <summary>
		/// The trigger stays true until SetBool clears it, since no transition uses it here, where
		/// Unity resets a trigger once a transition uses it.
		/// </summary>
		public void SetTrigger(string name) { bools[StringToHash(name)] = true; }

		Layer GetLayer(int index)
		{
			// A negative layer means the base layer, and an index past the end adds new layers,
			// where in Unity -1 picks the first layer that holds the state and the controller
			// fixes the layer count.
			if (index < 0) index = 0;
			while (layers.Count <= index) layers.Add(new Layer { name = layers.Count == 0 ? "Base Layer" : "Layer " + layers.Count, weight = layers.Count == 0 ? 1f : 0f });
			return layers[index];
		}

		// A state's length is that of the controller's clip with its name, else one second.
		AnimationClip FindClip(Predicate<AnimationClip> match)
		{
			if (runtimeAnimatorController == null) return null;
			foreach (AnimationClip c in runtimeAnimatorController.animationClips) if (c != null && match(c)) return c;
			return null;
		}

		public void Play(string stateName, int layer, float normalizedTime) { Enter(stateName, StringToHash(stateName), layer, normalizedTime); }

		void Enter(string name, int shortHash, int layerIndex, float normalizedTime)
		{
			Layer l = GetLayer(layerIndex);
			bool same = l.shortHash == shortHash && l.state != null;
			AnimationClip clip = name == null ? null : FindClip(c => c.name == name);
			l.state = name ?? l.state ?? ""; l.shortHash = shortHash;
			l.fullHash = name == null ? shortHash : StringToHash(l.name + "." + name);
			l.length = clip != null ? clip.length : 1f;
			l.looping = clip != null && clip.wrapMode == WrapMode.Loop;
			// Negative infinity keeps the time of a state already playing and starts any other from its beginning.
			if (!float.IsNegativeInfinity(normalizedTime)) l.time = normalizedTime * l.length;
			else if (!same) l.time = 0f;
		}

		public void Update(float deltaTime) { ((IAnimated)this).Advance(deltaTime); }
		void IAnimated.Advance(float dt) { foreach (Layer l in layers) if (l.state != null) l.time += dt * speed; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			if (layerIndex < 0 || layerIndex >= layers.Count || layers[layerIndex].state == null) return new AnimatorStateInfo { stateLength = 1f, stateSpeed = 1f };
			Layer l = layers[layerIndex];
			return new AnimatorStateInfo { shortHash = l.shortHash, fullHash = l.fullHash, stateLength = l.length, stateTime = l.time, stateSpeed = 1f, looping = l.looping };
		}
	}
}
