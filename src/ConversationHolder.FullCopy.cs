/*
 * Fills one conversation row with a checkpoint's speaker portrait and localized message, starts
 * its typewriter, and stacks the row vertically by index. Taps go through FastForwardText: while
 * the text is typing it completes the text, and once typing is done it either triggers the linked
 * checkpoint or shows the tap-to-skip label. TypeWriterFinish turns the typewriter off and then
 * runs the same tap logic, so a finished typewriter also advances.
 */
using UnityEngine;
using I2.Loc;

public class ConversationHolder : MonoBehaviour
{
	public Transform thisTransform;
	public UILabel conversationText;
	public UISprite conversationImage;
	public TypewriterEffect thisTypeWriter;
	[HideInInspector]
	public CheckPoint linkedCheckPoint;
	private int conversationNo;
	public static readonly float conversationGap = -200f;

	public void UpdateConversation(CheckPoint _checkPoint, int _conversationNo)
	{
		linkedCheckPoint = _checkPoint;
		conversationNo = _conversationNo;
		// Authors other than these three leave the previous sprite in place.
		if (_checkPoint.messageAuthor == CheckPointMessageAuthor.Admiral)
		{
			this.conversationImage.spriteName = "Character_Admiral";
		}
		else if (_checkPoint.messageAuthor == CheckPointMessageAuthor.King)
		{
			this.conversationImage.spriteName = "Character_King";
		}
		else if (_checkPoint.messageAuthor == CheckPointMessageAuthor.Pirate)
		{
			this.conversationImage.spriteName = "Character_Pirate";
		}
		if (_checkPoint.checkPointMessageId != null && _checkPoint.checkPointMessageId != string.Empty)
		{
			this.conversationText.text = LocalizationManager.GetTermTranslation(_checkPoint.checkPointMessageId, true, 0, true, false, null);
		}
		else
		{
			// With no message id, the start message is tried as a term and shown raw if no
			// translation comes back.
			string termTranslation = LocalizationManager.GetTermTranslation(_checkPoint.checkPointStartMessage, true, 0, true, false, null);
			if (termTranslation != null && termTranslation != string.Empty)
			{
				this.conversationText.text = termTranslation;
			}
			else
			{
				this.conversationText.text = _checkPoint.checkPointStartMessage;
			}
		}
		if (!this.thisTypeWriter.enabled)
		{
			this.thisTypeWriter.enabled = true;
		}
		// Rows stack downward: conversation 2 sits at y = 2 * -200 = -400.
		this.thisTransform.localPosition = Vector3.up * (float)conversationNo * ConversationHolder.conversationGap;
		this.thisTransform.localRotation = Quaternion.identity;
	}

	public void FastForwardText()
	{
		if (this.thisTypeWriter.enabled)
		{
			this.thisTypeWriter.Finish();
		}
		else if (GamePlayManager.manager.IsNextCheckPointAConversation())
		{
			this.linkedCheckPoint.isTriggered = true;
		}
		else
		{
			GameManager.manager.tapToSkipConversationText.enabled = true;
		}
	}

	public void TypeWriterFinish()
	{
		if (this.thisTypeWriter.enabled)
		{
			// Disabling first makes the following call skip Finish and advance instead.
			this.thisTypeWriter.enabled = false;
			this.FastForwardText();
		}
	}
}
