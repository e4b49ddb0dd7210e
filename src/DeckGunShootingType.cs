// Which deck guns can fire at a target.
public enum DeckGunShootingType { None, ForwardGunOnly, RearGunOnly, BothGuns, DualGunShooting, All }
