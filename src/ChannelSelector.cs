/*
 * Clickable entry holding a channel name, shown in its child Text; a click asks the scene's
 * ChatGui to show that channel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChannelSelector : MonoBehaviour, IPointerClickHandler
{
    public string Channel;


    public void SetChannel(string Channel ) {
        this.Channel = Channel;

        Text t = GetComponentInChildren<Text>();

        t.text = this.Channel;
    }


    public void OnPointerClick(PointerEventData eventData)
    {
        ChatGui cg = FindObjectOfType<ChatGui>();
        cg.ShowChannel( Channel);
    }
}
