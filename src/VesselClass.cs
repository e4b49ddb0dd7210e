// The game's vessel classes: each names a prefab (Ships/Ship_<Class>, Submarines/Submarine_<Class>) and a row of vessel parameters.
public enum VesselClass
{
	None,
	// surface ships
	GearingClass, OliverHazardPerryClass, FlowerClass, BritannicClass, CargoShip, CircusBrigClass, DelAmirante, EnterpriseClass, FiumeClass, FletaClass, GyllemborgClass, JaneClass, OzeliaClass, Perla, TrumpClass, ZaraClass, AkitsukiClass, AncocliaClass,
	AlliedFrigate, BernCruiser, CaracasioClass, CruiserClass, EscortFrigate, FrigateClass, GunBoat, HeavyCruiser, IvyClass, KirovClass, LightCruiser, PatrolBoat, SelenaFrigate, SovremenyClass, SupplyShip, FishingBoat1Class, FishingBoat2Class,
	// submarines
	TenchClass, ResearchSubClass, VirginiaClass, LosAngelesClass, KiloClass, FoxtrotClass, AkulaClass, Akula1Class, ArihantClass, OberonClass, YasenClass, DaphneClass, BarbelClass, BarracudaClass, SailfishClass, GatoClass, HalibutClass, OhioClass, SierraClass, VickersClass, VictorIIaClass,
	// the menu's recommendation placeholders (MainMenuControl.Missions compares them with a recommended class)
	VesselA, VesselB, Ship, Submarine
}
