// Who speaks a checkpoint's conversation message.
public enum CheckPointMessageAuthor { Admiral, King, Pirate }
