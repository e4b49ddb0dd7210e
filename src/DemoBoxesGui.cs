/*
 * Draws a small connect/disconnect bar and rotates a list of tips on a GUIText. OnGUI runs on its
 * own, showing Connect or Disconnect depending on PhotonNetwork.connected, next to the detailed
 * connection state. Update counts time and, once more than three seconds pass, starts SwapTip,
 * which fades the tip out, swaps the text and fades it back in. SwapTip resets the shared timer
 * every frame, so no second swap starts while one is fading, and the next countdown begins only
 * after the fade-in finishes.
 */
using UnityEngine;
using System.Collections;


/// <summary>Simple GUI to connect and disconnect, which also cycles through tips.</summary>
public class DemoBoxesGui : MonoBehaviour
{
    public bool HideUI;
    public GUIText GuiTextForTips;
    private int currentTipIndex = 0;

    /// <summary>Timer to swap tips.</summary>
    private float timeToNextTip;
    /// <summary>Delay to swap tips, in seconds.</summary>
    private const float TipFrequency = 3.0f;
    /// <summary>To make tips fade, we need to proceed in steps from 1.0 to 0.0 and back to 1.0.</summary>
    private const float TipStep = 0.05f;

    private readonly string[] tips = new string[] {
        "Click planes to instantiate boxes.",
        "Click a box to send an RPC. This will flash the box.",
        "Double click a box to destroy it. If it's yours.",
        "Boxes send ~10 updates per second when moving.",
        "Movement is not smoothed at all. It shows the updates 1:1.",
        "The script ColorPerPlayer assigns a color per player.",
        "When players leave, their boxes get destroyed. That's called clean up.",
        "Scene Objects are not cleaned up. The Master Client can Instantiate them.",
        "Scene Objects are not colored. They are controlled by the Master Client.",
        "The elevated planes instantiate Scene Objects. Those don't get cleaned up.",
        "Are you still reading?",
    };

    void OnGUI()
    {
        // Returning before BeginArea keeps the Begin and End layout calls balanced.
        if (this.HideUI)
        {
            return;
        }

        // A column 300 pixels wide and the full screen height; FlexibleSpace pushes the button row
        // to its bottom.
        GUILayout.BeginArea(new Rect(0, 0, 300, Screen.height));
        GUILayout.FlexibleSpace();

        GUILayout.BeginHorizontal();
        if (!PhotonNetwork.connected)
        {
            if (GUILayout.Button("Connect", GUILayout.Width(100)))
            {
                PhotonNetwork.ConnectUsingSettings(null);
            }
        }
        else
        {
            if (GUILayout.Button("Disconnect", GUILayout.Width(100)))
            {
                PhotonNetwork.Disconnect();
            }
        }
        GUILayout.Label(PhotonNetwork.connectionStateDetailed.ToString());
        GUILayout.EndHorizontal();

        GUILayout.EndArea();
    }

    void Update()
    {
        // Without a tip text no swap is ever started, so SwapTip never touches a null GUIText.
        if (this.GuiTextForTips == null)
        {
            return;
        }

        this.timeToNextTip += Time.deltaTime;
        if (this.timeToNextTip > DemoBoxesGui.TipFrequency)
        {
            this.timeToNextTip = 0;
            StartCoroutine("SwapTip");
        }
    }

    public IEnumerator SwapTip()
    {
        float alpha = 1.0f;
        // Each frame lowers alpha by 0.05, so fading out takes about 20 frames and fading in about
        // 20 more; only alpha changes, while red, green and blue are kept.
        while (alpha > 0.0f)
        {
            alpha -= DemoBoxesGui.TipStep;
            this.timeToNextTip = 0;
            this.GuiTextForTips.color = new Color(this.GuiTextForTips.color.r, this.GuiTextForTips.color.g, this.GuiTextForTips.color.b, alpha);
            yield return null;
        }
        // The index wraps with the array length, so after index 10 the next tip is index 0; the
        // text changes while the tip is fully faded out.
        this.currentTipIndex = (this.currentTipIndex + 1) % this.tips.Length;
        this.GuiTextForTips.text = this.tips[this.currentTipIndex];
        while (alpha < 1.0f)
        {
            alpha += DemoBoxesGui.TipStep;
            this.timeToNextTip = 0;
            this.GuiTextForTips.color = new Color(this.GuiTextForTips.color.r, this.GuiTextForTips.color.g, this.GuiTextForTips.color.b, alpha);
            yield return null;
        }
    }
}
