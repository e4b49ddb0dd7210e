// The record RasenJutsu carries; nothing reads a member of it.
public class CLGIFDHBNAI { }
