// What a vessel's reticle shows.
public enum ReticleIndicatorType { None, Disabled, JustHealth, VesselTargeting, Expanded, Compact, NoIndicator = None }
