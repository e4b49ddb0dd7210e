// Whether a deck-gun shell can reach its target.
public enum DeckGunFiringStatus { HitViable, TargetTooClose, TargetTooFar, TargetNotInConditions, BelowMinimumRange, FiringNotPossible }
