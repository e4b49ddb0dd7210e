// The map's selection circle animation.
public enum SelectCircleState { Disabled, Enabled, AnimatingIn, AnimatingOut }
