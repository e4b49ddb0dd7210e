/*
 * Drives a legacy Animation or an Animator by hand each frame, so a clip can play forward or
 * backward and report when it reaches its end. The static Play helpers may activate the target
 * object first. They then attach or reuse one component on it, store the animation source and the
 * disable direction, clear onFinished, and call the private Play, which resolves the direction,
 * positions the clip and marks a notification as pending. Update advances time by
 * RealTime.deltaTime until the clip reaches the end for its direction. It then disables itself,
 * fires onFinished and the legacy message once, and may deactivate the object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Active Animation plays the specified animation on objects that have been disabled.
/// </summary>

[AddComponentMenu("NGUI/Internal/Active Animation")]
public class ActiveAnimation : MonoBehaviour
{
	/// <summary>
	/// Holds the finishing instance only while its onFinished delegates and legacy message run, so
	/// handlers can tell which animation ended; if it is already set, a nested finish skips
	/// notification.
	/// </summary>
	public static ActiveAnimation current;

	public List<EventDelegate> onFinished = new List<EventDelegate>();

	/// <summary>
	/// Object to notify (using Unity's SendMessage func) when the animation finishes.
	/// </summary>

	[HideInInspector]
	public GameObject eventReceiver;

	/// <summary>
	/// Name of the function to call on the target object when the animation finishes.
	/// </summary>

	[HideInInspector]
	public string callWhenFinished;

	Animation mLegacyAnim;
	/// <summary>
	/// Direction of the most recent Play after Toggle is resolved; isPlaying, Finish, Reset and
	/// Update use it to decide which end of the clip counts as done.
	/// </summary>
	AnimationOrTween.Direction mLastDirection;
	/// <summary>
	/// Toggle means never auto-disable; the static Play sets this by casting a DisableCondition, so
	/// the object is deactivated only when a finish happens in this direction.
	/// </summary>
	AnimationOrTween.Direction mDisableDirection = AnimationOrTween.Direction.Toggle;
	/// <summary>
	/// Set by each Play and cleared by the first finishing Update, so one Play yields at most one
	/// notification.
	/// </summary>
	bool mNotify = false;

	Animator mAnimator;
	/// <summary>
	/// State name passed to Animator.Play, also compared in Play to detect a repeat of the same
	/// clip.
	/// </summary>
	string mClip = "";

	/// <summary>
	/// Reads layer 0 only and clamps, so an overshooting state still compares equal to exactly 0 or
	/// 1.
	/// </summary>
	float normalizedTime { get { return Mathf.Clamp01(mAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime); } }

	/// <summary>
	/// Animator playback counts as running until normalized time reaches 0 in Reverse or 1
	/// otherwise; legacy playback counts any running state not yet at its end, and with Toggle any
	/// running state at all.
	/// </summary>
	public bool isPlaying
	{
		get
		{
			if (mLegacyAnim == null)
			{
				if (mAnimator != null)
				{
					if (mLastDirection == AnimationOrTween.Direction.Reverse)
					{
						if (normalizedTime == 0f) return false;
					}
					else if (normalizedTime == 1f) return false;
					return true;
				}
				return false;
			}

			// If no state is running, the loop falls through and the result is false.
			foreach (AnimationState state in mLegacyAnim)
			{
				if (!mLegacyAnim.IsPlaying(state.name)) continue;

				if (mLastDirection == AnimationOrTween.Direction.Forward)
				{
					if (state.time < state.length) return true;
				}
				else if (mLastDirection == AnimationOrTween.Direction.Reverse)
				{
					if (state.time > 0f) return true;
				}
				else return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Immediately finish playing the animation.
	/// </summary>

	public void Finish ()
	{
		if (mLegacyAnim != null)
		{
			foreach (AnimationState state in mLegacyAnim)
			{
				// With Toggle, times are left unchanged; Sample applies the resulting pose at
				// once.
				if (mLastDirection == AnimationOrTween.Direction.Forward) state.time = state.length;
				else if (mLastDirection == AnimationOrTween.Direction.Reverse) state.time = 0f;
			}
			mLegacyAnim.Sample();
		}
		else if (mAnimator != null)
		{
			// Any direction other than Forward jumps to normalized time 0.
			mAnimator.Play(mClip, 0, (mLastDirection == AnimationOrTween.Direction.Forward) ? 1f : 0f);
		}
	}

	/// <summary>
	/// Manually reset the animation to the beginning.
	/// </summary>

	public void Reset ()
	{
		if (mLegacyAnim != null)
		{
			foreach (AnimationState state in mLegacyAnim)
			{
				// Rewinds to the start of the last direction: the clip end for Reverse, zero for
				// Forward.
				if (mLastDirection == AnimationOrTween.Direction.Reverse)
				{
					state.time = state.length;
				}
				else if (mLastDirection == AnimationOrTween.Direction.Forward)
				{
					state.time = 0f;
				}
			}
		}
		else if (mAnimator != null)
		{
			mAnimator.Play(mClip, 0, mLastDirection == AnimationOrTween.Direction.Reverse ? 1 : 0);
		}
	}

	void Start ()
	{
		// When onFinished already has valid delegates, the legacy receiver pair is dropped so the
		// finish is not reported twice.
		if (eventReceiver != null && EventDelegate.IsValid(onFinished))
		{
			eventReceiver = null;
			callWhenFinished = null;
		}
	}

	void Update ()
	{
		float delta = RealTime.deltaTime;
		// A zero delta skips the frame entirely, so nothing can finish without time passing.
		if (delta == 0f) return;

		if (mAnimator != null)
		{
			// A negative step plays backwards; once the end is reached, the Animator is disabled
			// so it holds the final pose.
			mAnimator.Update(mLastDirection == AnimationOrTween.Direction.Reverse ? -delta : delta);
			if (isPlaying) return;
			mAnimator.enabled = false;
			this.enabled = false;
		}
		else if (mLegacyAnim != null)
		{
			bool playing = false;

			foreach (AnimationState state in mLegacyAnim)
			{
				if (!mLegacyAnim.IsPlaying(state.name))
					continue;

				// Play stored the direction in the sign of speed; for example, speed -1 with delta
				// 0.02 moves time from 0.5 to 0.48.
				var increment = state.speed * delta;
				state.time += increment;

				// Each end is clamped so a state stops exactly at 0 or at its length instead of
				// overshooting.
				if (increment < 0f)
				{
					if (state.time > 0f)
					{
						playing = true;
					}
					else
					{
						state.time = 0f;
					}
				}
				else
				{
					if (state.time < state.length)
						playing = true;

					else
						state.time = state.length;
				}
			}

			// Play disabled the Animation component, so the pose only updates through this
			// explicit Sample.
			mLegacyAnim.Sample();

			if (playing)
				return;

			enabled = false;
		}
		else
		{
			// With no animation source, the component simply switches off and never notifies.
			enabled = false;
			return;
		}

		// Runs once after a Play; the object is deactivated only if the finishing direction equals
		// the stored disable direction.
		if (mNotify)
		{
			mNotify = false;

			if (current == null)
			{
				current = this;
				EventDelegate.Execute(onFinished);

				// Legacy functionality support (for backwards compatibility)
				if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
					eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
				
				current = null;
			}

			// Auto-disable the object
			if (mDisableDirection != AnimationOrTween.Direction.Toggle && mLastDirection == mDisableDirection)
				NGUITools.SetActive(gameObject, false);
		}
	}

	/// <summary>
	/// Explicitly set the animator's values based on direction.
	/// </summary>

	void Play (string clipName, AnimationOrTween.Direction playDirection)
	{
		// Toggle becomes Reverse when the last direction was Forward, and Forward in every other
		// case.
		if (playDirection == AnimationOrTween.Direction.Toggle)
			playDirection = (mLastDirection != AnimationOrTween.Direction.Forward) ?
				AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse;

		if (mLegacyAnim != null)
		{
			enabled = true;
			// The clip is still started so its states count as playing, but only Update advances
			// time.
			mLegacyAnim.enabled = false;

			// A null or empty name applies the direction to every state.
			bool trivial = string.IsNullOrEmpty(clipName);
			if (trivial)
			{
				if (!mLegacyAnim.isPlaying) mLegacyAnim.Play();
			}
			else if (!mLegacyAnim.IsPlaying(clipName)) mLegacyAnim.Play(clipName);

			foreach (AnimationState state in mLegacyAnim)
			{
				if (!trivial && state.name != clipName) continue;

				float speed = Mathf.Abs(state.speed);
				// The speed keeps its magnitude and takes its sign from the direction's integer
				// value.
				state.speed = speed * (int)playDirection;

				// A state sitting at the far end is moved to the opposite end, so replaying from a
				// finished position starts over.
				if (playDirection == AnimationOrTween.Direction.Reverse && state.time == 0f)
				{
					state.time = state.length;
				}
				else if (playDirection == AnimationOrTween.Direction.Forward && state.time == state.length)
				{
					state.time = 0f;
				}
			}
			mLastDirection = playDirection;
			mNotify = true;
			mLegacyAnim.Sample();
		}
		else if (mAnimator != null)
		{
			// Calling again for the clip already running only changes the direction and leaves the
			// notification state as it is.
			if (enabled && isPlaying && mClip == clipName)
			{
				mLastDirection = playDirection;
				return;
			}

			enabled = true;
			mNotify = true;
			mLastDirection = playDirection;
			mClip = clipName;

			mAnimator.Play(mClip, 0, playDirection == AnimationOrTween.Direction.Forward ? 0f : 1f);
		}
	}

	/// <summary>
	/// Helper function that plays an animation on the animated object.
	/// It will automatically disable the object after it finishes playing.
	/// </summary>

	static public ActiveAnimation Play (Animation anim, string clipName, AnimationOrTween.Direction playDirection,
		AnimationOrTween.EnableCondition enableBeforePlay, AnimationOrTween.DisableCondition disableCondition)
	{
		// Inactive objects return null unless EnableThenPlay, which activates them and refreshes
		// every child panel.
		if (!NGUITools.GetActive(anim.gameObject))
		{
			if (enableBeforePlay != AnimationOrTween.EnableCondition.EnableThenPlay) return null;

			NGUITools.SetActive(anim.gameObject, true);

			UIPanel[] panels = anim.gameObject.GetComponentsInChildren<UIPanel>();

			for (int i = 0, imax = panels.Length; i < imax; ++i)
			{
				panels[i].Refresh();
			}
		}

		ActiveAnimation dat = anim.GetComponent<ActiveAnimation>();

		if (dat == null)
		{
			dat = anim.gameObject.AddComponent<ActiveAnimation>();
		}

		dat.mLegacyAnim = anim;
		dat.mDisableDirection = (AnimationOrTween.Direction)disableCondition;
		// Delegates from earlier calls are dropped; callers attach new ones to the returned
		// instance.
		dat.onFinished.Clear();
		dat.Play(clipName, playDirection);

		// Samples immediately so the starting pose shows before the first Update.
		if (dat.mLegacyAnim != null)
		{
			dat.mLegacyAnim.Sample();
		}
		else if (dat.mAnimator != null)
		{
			dat.mAnimator.Update(0f);
		}
		return dat;
	}

	/// <summary>
	/// Helper function that plays an animation on the animated object.
	/// </summary>

	static public ActiveAnimation Play (Animation anim, string clipName, AnimationOrTween.Direction playDirection)
	{
		return Play(anim, clipName, playDirection, AnimationOrTween.EnableCondition.DoNothing,
			AnimationOrTween.DisableCondition.DoNotDisable);
	}

	/// <summary>
	/// Helper function that plays an animation on the animated object.
	/// </summary>

	static public ActiveAnimation Play (Animation anim, AnimationOrTween.Direction playDirection)
	{
		return Play(anim, null, playDirection,
			AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
	}

	/// <summary>
	/// Helper function that plays an animation on the animated object.
	/// </summary>

	static public ActiveAnimation Play (Animator anim, string clipName, AnimationOrTween.Direction playDirection,
		AnimationOrTween.EnableCondition enableBeforePlay, AnimationOrTween.DisableCondition disableCondition)
	{
		// IgnoreDisabledState skips the active check entirely, so inactive Animator objects are
		// played without being activated.
		if (enableBeforePlay != AnimationOrTween.EnableCondition.IgnoreDisabledState &&
			!NGUITools.GetActive(anim.gameObject))
		{
			if (enableBeforePlay != AnimationOrTween.EnableCondition.EnableThenPlay) return null;

			NGUITools.SetActive(anim.gameObject, true);

			UIPanel[] panels = anim.gameObject.GetComponentsInChildren<UIPanel>();

			for (int i = 0, imax = panels.Length; i < imax; ++i)
			{
				panels[i].Refresh();
			}
		}

		ActiveAnimation dat = anim.GetComponent<ActiveAnimation>();

		if (dat == null)
		{
			dat = anim.gameObject.AddComponent<ActiveAnimation>();
		}

		dat.mAnimator = anim;
		dat.mDisableDirection = (AnimationOrTween.Direction)disableCondition;
		dat.onFinished.Clear();
		dat.Play(clipName, playDirection);

		if (dat.mLegacyAnim != null)
		{
			dat.mLegacyAnim.Sample();
		}
		else if (dat.mAnimator != null)
		{
			dat.mAnimator.Update(0f);
		}
		return dat;
	}
}
