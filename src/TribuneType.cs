// What a mission's tribute pays: nothing, oil or dollars.
public enum TribuneType { NONE, Oil, Dollar, Null = NONE, Dollars = Dollar }
