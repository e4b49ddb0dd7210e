// How far an enemy's sonar search for a vessel has gone.
public enum SonarSearchState { Disabled, Searching, Alert, Hunting }
