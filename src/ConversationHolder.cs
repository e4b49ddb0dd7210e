/*
 * Shows one conversation entry tied to a CheckPoint. UpdateConversation sets the portrait by
 * author, resolves the text through localization, restarts the typewriter and positions the entry
 * by its index. FastForwardText is a tap handler with three stages: complete the typing, advance
 * to a following conversation checkpoint, or reveal the tap-to-skip label. TypeWriterFinish
 * disables the typewriter before calling FastForwardText, so that call takes the advancing stage.
 */
using I2.Loc;
using UnityEngine;

public class ConversationHolder : MonoBehaviour
{
    /// <summary>
    /// Vertical spacing per conversation index; negative, so later entries sit lower.
    /// </summary>
    public static readonly float conversationGap = -200;
    
    public Transform thisTransform;
    public UILabel conversationText;
    public UISprite conversationImage;
    public TypewriterEffect thisTypeWriter;

    [HideInInspector]
    public CheckPoint linkedCheckPoint;

    private int conversationNo;

    public void UpdateConversation(CheckPoint _checkPoint, int _conversationNo)
    {
        linkedCheckPoint = _checkPoint;
        conversationNo = _conversationNo;

        // An author outside Admiral, King and Pirate keeps whatever sprite was set before.
        if(_checkPoint.messageAuthor == CheckPointMessageAuthor.Admiral)
            conversationImage.spriteName = "Character_Admiral";
        else if(_checkPoint.messageAuthor == CheckPointMessageAuthor.King)
            conversationImage.spriteName = "Character_King";
        else if(_checkPoint.messageAuthor == CheckPointMessageAuthor.Pirate)
            conversationImage.spriteName = "Character_Pirate";

        // A non-empty message id takes priority and is shown as its translation.
        if (_checkPoint.checkPointMessageId != null && _checkPoint.checkPointMessageId != string.Empty)
        {
            conversationText.text = LocalizationManager.GetTermTranslation(_checkPoint.checkPointMessageId);
        }else
        {
            // The start message is used as a term key; if it has no translation (null or empty),
            // the start message text itself is shown.
            string _tempString = LocalizationManager.GetTermTranslation(_checkPoint.checkPointStartMessage);

            if (_tempString != null && _tempString != string.Empty)
            {
                conversationText.text = _tempString;
            }else{
                conversationText.text = _checkPoint.checkPointStartMessage;
            }
        }

        if (thisTypeWriter.enabled == false)
        {
            thisTypeWriter.enabled = true;
        }

        // Index 3 gives localPosition (0, -600, 0); index 0 stays at the parent origin.
        thisTransform.localPosition = Vector3.up * conversationNo * conversationGap;
        thisTransform.localRotation = Quaternion.identity;
    }

    public void FastForwardText()
    {
        if (thisTypeWriter.enabled)
        {
			thisTypeWriter.Finish();
        }
        else
        {
            // Marking the linked checkpoint triggered is how the next conversation is reached;
            // otherwise the player is prompted to tap to skip.
            if (GamePlayManager.manager.IsNextCheckPointAConversation())
            {
                linkedCheckPoint.isTriggered = true;
            }
            else
            {
                GameManager.manager.tapToSkipConversationText.enabled = true;
            }
        }
    }

	public void TypeWriterFinish()
	{
		if (thisTypeWriter.enabled)
		{
			// Turning the typewriter off here is what sends FastForwardText past Finish into its
			// advancing branches.
			thisTypeWriter.enabled = false;
			FastForwardText();
		}
	}
	
}
