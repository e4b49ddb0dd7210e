using UnityEngine;
using System.Collections;


/// <summary>
/// This component is part of a networked prefab for the Boxes Demo: it flashes when RPC "Flash" gets called.
/// </summary>
/// <remarks>
/// The flash drops the color for a brief moment and then restores the original color.
/// </remarks>
public class DemoBoxInstance : Photon.MonoBehaviour
{
    private Renderer controlledRenderer;
    private bool isFlashing;
    private Color originalColor;


    private void Awake()
    {
        this.controlledRenderer = this.GetComponentInChildren<Renderer>();
    }

    [PunRPC]
    public void Flash()
    {
        // Ends a flash still in progress, so only one coroutine changes the color at a time.
        this.StopAllCoroutines();
        StartCoroutine("FlashAction");
    }


    public IEnumerator FlashAction()
    {
        if (!this.isFlashing)
        {
            this.originalColor = this.controlledRenderer.material.color;
            this.isFlashing = true;
        }

        // Only this box turns gray, since .material gives this renderer its own material instance.
        this.controlledRenderer.material.color = Color.gray;
        yield return new WaitForSeconds(0.1f);

        this.controlledRenderer.material.color = this.originalColor;
        this.isFlashing = false;

        yield return new WaitForSeconds(0.1f);
    }
}
