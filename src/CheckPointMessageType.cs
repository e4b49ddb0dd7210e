// How a checkpoint shows its message.
public enum CheckPointMessageType { None, FullScreenMessage, SlidingMessage, ConversationMessage, ChallengeCompleteBanner, NoMessage = None }
