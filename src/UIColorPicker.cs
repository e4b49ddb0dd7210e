/*
 * Draws a color gradient into the attached UITexture and turns a picked point into a color. Start
 * fills the texture from Sample and then selects the serialized starting color. Dragging runs
 * UpdatePicker, and either Select overload can set the choice from code. Each of these paths
 * stores the result in value, moves the optional selection widget and fires onChange while current
 * points at this picker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class UIColorPicker : MonoBehaviour
{
	/// <summary>
	/// Set to this picker only while its onChange delegates run, then reset to null.
	/// </summary>
	public static UIColorPicker current;
	public Color value = Color.white;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public UIWidget selectionWidget;
	[NonSerialized]
	private Transform cachedTransform;
	[NonSerialized]
	private UITexture uiTexture;
	[NonSerialized]
	private Texture2D texture;
	[NonSerialized]
	private UICamera uiCamera;
	[NonSerialized]
	private Vector2 selectedPosition;
	/// <summary>
	/// Width and height come from the UITexture in Start; Select(Color) scans this grid, so both
	/// are zero before Start runs.
	/// </summary>
	[NonSerialized]
	private int textureWidth;
	[NonSerialized]
	private int textureHeight;
	/// <summary>
	/// Built lazily by the first Sample call and shared by every picker instance.
	/// </summary>
	private static AnimationCurve redCurve;
	private static AnimationCurve greenCurve;
	private static AnimationCurve blueCurve;
	/// <summary>
	/// Takes the screen point read from UICamera into world space, then into this transform's local
	/// space. It normalizes that point against texture corners 0 and 2 (bottom-left and top-right)
	/// into a 0..1 position.
	/// </summary>
	private void UpdatePicker()
	{
		Vector3 position = UICamera.JKCGMKHCJME;
		position = uiCamera.cachedCamera.ScreenToWorldPoint(position);
		position = cachedTransform.InverseTransformPoint(position);
		Vector3[] localCorners = uiTexture.localCorners;
		// Clamping keeps the position in 0..1. For example, with corners at x = -50 and 50, a
		// point at x = 75 gives 1.25, which is clamped to 1.
		selectedPosition.x = Mathf.Clamp01((position.x - localCorners[0].x) / (localCorners[2].x - localCorners[0].x));
		selectedPosition.y = Mathf.Clamp01((position.y - localCorners[0].y) / (localCorners[2].y - localCorners[0].y));
		// The widget is placed at the clamped point, not the raw pointer, so it stays on the
		// texture when the drag leaves it.
		if (selectionWidget != null)
		{
			position.x = Mathf.Lerp(localCorners[0].x, localCorners[2].x, selectedPosition.x);
			position.y = Mathf.Lerp(localCorners[0].y, localCorners[2].y, selectedPosition.y);
			position = cachedTransform.TransformPoint(position);
			NGUITools.NPBNOGEBLEP(selectionWidget.transform, position, uiCamera.cachedCamera);
		}
		value = Sample(selectedPosition.x, selectedPosition.y);
		UIColorPicker.current = this;
		EventDelegate.PFHOMOOAIOA(this.onChange);
		UIColorPicker.current = null;
	}
	private void OnDrag(Vector2 delta)
	{
		// Drags are ignored while the component is disabled.
		if (base.enabled)
		{
			UpdatePicker();
		}
	}
	public static Color Sample(float x, float y)
	{
		if (UIColorPicker.redCurve == null)
		{
			Keyframe[] redKeys = new Keyframe[8];
			redKeys[0] = new Keyframe(0f, 1f);
			redKeys[1] = new Keyframe(0.14285715f, 1f);
			redKeys[2] = new Keyframe(0.2857143f, 0f);
			redKeys[3] = new Keyframe(0.42857143f, 0f);
			redKeys[4] = new Keyframe(0.5714286f, 0f);
			redKeys[5] = new Keyframe(0.71428573f, 1f);
			redKeys[6] = new Keyframe(0.85714287f, 1f);
			redKeys[7] = new Keyframe(1f, 0.5f);
			UIColorPicker.redCurve = new AnimationCurve(redKeys);
			Keyframe[] greenKeys = new Keyframe[8];
			greenKeys[0] = new Keyframe(0f, 0f);
			greenKeys[1] = new Keyframe(0.14285715f, 1f);
			greenKeys[2] = new Keyframe(0.2857143f, 1f);
			greenKeys[3] = new Keyframe(0.42857143f, 1f);
			greenKeys[4] = new Keyframe(0.5714286f, 0f);
			greenKeys[5] = new Keyframe(0.71428573f, 0f);
			greenKeys[6] = new Keyframe(0.85714287f, 0f);
			greenKeys[7] = new Keyframe(1f, 0.5f);
			UIColorPicker.greenCurve = new AnimationCurve(greenKeys);
			Keyframe[] blueKeys = new Keyframe[8];
			blueKeys[0] = new Keyframe(0f, 0f);
			blueKeys[1] = new Keyframe(0.14285715f, 0f);
			blueKeys[2] = new Keyframe(0.2857143f, 0f);
			blueKeys[3] = new Keyframe(0.42857143f, 1f);
			blueKeys[4] = new Keyframe(0.5714286f, 1f);
			blueKeys[5] = new Keyframe(0.71428573f, 1f);
			blueKeys[6] = new Keyframe(0.85714287f, 0f);
			blueKeys[7] = new Keyframe(1f, 0.5f);
			UIColorPicker.blueCurve = new AnimationCurve(blueKeys);
		}
		// The x value chooses the hue from the three curves, and y sets brightness. For example,
		// Sample(0, 0.25) takes (1,0,0), doubles y to 0.5 and gives (0.5,0,0). Sample(0, 0.75)
		// blends (1,0,0) halfway toward white and gives (1,0.5,0.5).
		Vector3 rgb = new Vector3(UIColorPicker.redCurve.Evaluate(x), UIColorPicker.greenCurve.Evaluate(x), UIColorPicker.blueCurve.Evaluate(x));
		if (y < 0.5f)
		{
			y *= 2f;
			rgb.x *= y;
			rgb.y *= y;
			rgb.z *= y;
		}
		else
		{
			rgb = Vector3.Lerp(rgb, Vector3.one, y * 2f - 1f);
		}
		return new Color(rgb.x, rgb.y, rgb.z, 1f);
	}
	public void Select(Vector2 position)
	{
		// Works like UpdatePicker, but takes a normalized position from the caller instead of the
		// pointer.
		position.x = Mathf.Clamp01(position.x);
		position.y = Mathf.Clamp01(position.y);
		selectedPosition = position;
		if (selectionWidget != null)
		{
			Vector3[] localCorners = uiTexture.localCorners;
			position.x = Mathf.Lerp(localCorners[0].x, localCorners[2].x, selectedPosition.x);
			position.y = Mathf.Lerp(localCorners[0].y, localCorners[2].y, selectedPosition.y);
			position = cachedTransform.TransformPoint(position);
			NGUITools.NPBNOGEBLEP(selectionWidget.transform, position, uiCamera.cachedCamera);
		}
		value = Sample(selectedPosition.x, selectedPosition.y);
		UIColorPicker.current = this;
		EventDelegate.PFHOMOOAIOA(this.onChange);
		UIColorPicker.current = null;
	}
	public Vector2 Select(Color color)
	{
		// Before Start, only value is stored: the widget does not move and onChange is not fired.
		if (uiTexture == null)
		{
			value = color;
			return selectedPosition;
		}
		// Brute-force nearest match by squared RGB distance. It calls Sample once per texel, using
		// the same coordinate mapping as Start.
		float bestDistanceSquared = float.MaxValue;
		for (int i = 0; i < textureHeight; i++)
		{
			float y = ((float)i - 1f) / (float)textureHeight;
			for (int j = 0; j < textureWidth; j++)
			{
				float x = ((float)j - 1f) / (float)textureWidth;
				Color difference = Sample(x, y);
				difference.r -= color.r;
				difference.g -= color.g;
				difference.b -= color.b;
				float distanceSquared = difference.r * difference.r + difference.g * difference.g + difference.b * difference.b;
				// A strict comparison keeps the first texel found when two are equally close.
				if (distanceSquared < bestDistanceSquared)
				{
					bestDistanceSquared = distanceSquared;
					selectedPosition.x = x;
					selectedPosition.y = y;
				}
			}
		}
		if (selectionWidget != null)
		{
			Vector3[] localCorners = uiTexture.localCorners;
			Vector3 b;
			b.x = Mathf.Lerp(localCorners[0].x, localCorners[2].x, selectedPosition.x);
			b.y = Mathf.Lerp(localCorners[0].y, localCorners[2].y, selectedPosition.y);
			b.z = 0f;
			b = cachedTransform.TransformPoint(b);
			NGUITools.NPBNOGEBLEP(selectionWidget.transform, b, uiCamera.cachedCamera);
		}
		// Stores the requested color itself, not the sampled color at the chosen point.
		value = color;
		UIColorPicker.current = this;
		EventDelegate.PFHOMOOAIOA(this.onChange);
		UIColorPicker.current = null;
		return selectedPosition;
	}
	private void OnDestroy()
	{
		// Frees the texture that Start created.
		UnityEngine.Object.Destroy(texture);
		texture = null;
	}
	private void Start()
	{
		cachedTransform = base.transform;
		uiTexture = base.GetComponent<UITexture>();
		uiCamera = UICamera.FindCameraForLayer(base.gameObject.layer);
		// The texture has one texel per widget pixel, so a larger widget costs more work here and
		// in Select(Color).
		textureWidth = uiTexture.width;
		textureHeight = uiTexture.height;
		Color[] pixels = new Color[textureWidth * textureHeight];
		for (int i = 0; i < textureHeight; i++)
		{
			float y = ((float)i - 1f) / (float)textureHeight;
			for (int j = 0; j < textureWidth; j++)
			{
				float x = ((float)j - 1f) / (float)textureWidth;
				pixels[j + i * textureWidth] = Sample(x, y);
			}
		}
		texture = new Texture2D(textureWidth, textureHeight, TextureFormat.RGB24, false);
		texture.SetPixels(pixels);
		texture.filterMode = FilterMode.Trilinear;
		texture.wrapMode = TextureWrapMode.Clamp;
		texture.Apply();
		uiTexture.mainTexture = texture;
		// Moves the widget to the closest match for the starting color and fires onChange once.
		Select(value);
	}
}
