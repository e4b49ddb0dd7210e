/*
 * A GUITexture toggle button: each frame it tests the mouse against a cached screen rectangle,
 * flips State and sends Callback to Receiver on a left click, then sets the texture from hover and
 * the tint from State.
 */
using UnityEngine;

public class CFX_Demo_GTToggle : MonoBehaviour {
    public Texture Normal;
    public Texture Hover;
    public bool State = true;
    public Color NormalColor = new Color32(128, 128, 128, 128);
    public Color DisabledColor = new Color32(128, 128, 128, 48);
    public string Callback;
    public GameObject Receiver;

    private Rect rect;
    bool hover;
    GUIText Text;

    void Awake() {
        // The rectangle is computed once, so the hit area won't follow later moves or resolution
        // changes.
        rect = GetComponent<GUITexture>().GetScreenRect(Camera.main);
        Text = GetComponentInChildren<GUIText>();
        UpdateTexture();
    }

    void Update() {
        if (rect.Contains(Input.mousePosition)) {
            hover = true;
            if (Input.GetMouseButtonDown(0)) OnClick();
        } else {
            hover = false;
            GetComponent<GUITexture>().color = NormalColor;
        }
        UpdateTexture();
    }

    void OnClick() {
        State = !State;
        Receiver.SendMessage(Callback);
    }

    void UpdateTexture() {
        Color color = State ? NormalColor : DisabledColor;
        if (hover)
            GetComponent<GUITexture>().texture = Hover;
        else
            GetComponent<GUITexture>().texture = Normal;
        GetComponent<GUITexture>().color = color;
        // Child text is tinted 1.75 times brighter, alpha included; a 128 channel (about 0.50)
        // becomes about 0.88.
        if (Text != null)
            Text.color = color * 1.75f;
    }
}
