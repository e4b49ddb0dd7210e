// Type of three MainMenuControl fields; the code uses no value of it.
public enum MarkerResult { None }
