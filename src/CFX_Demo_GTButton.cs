/*
 * Makes a GUITexture act as a button: each frame it tints by hover state and, on a left click
 * inside it, sends the Callback message to Receiver.
 */
using UnityEngine;

public class CFX_Demo_GTButton : MonoBehaviour {
	public string Callback;
	public GameObject Receiver;

	public Color NormalColor = new Color32(128, 128, 128, 128);
	public Color HoverColor = new Color32(128, 128, 128, 128);
	
	Rect _rect;
	bool _isVisible = false;

	void Awake()
	{
		// Cached once, so hit testing keeps using the texture's screen position from Awake.
		_rect = GetComponent<GUITexture>().GetScreenRect(Camera.main);
	}

	void Update()
	{
		if (_rect.Contains(Input.mousePosition))
		{
			GetComponent<GUITexture>().color = HoverColor;
			if (Input.GetMouseButtonDown(0)) OnClick();
		}
		else GetComponent<GUITexture>().color = NormalColor;
	}

	void OnClick()
	{
		Receiver.SendMessage(Callback);
	}
}
