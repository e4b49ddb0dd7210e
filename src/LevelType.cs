// The kind of mission a level plays; the variant copies' spellings of the same mission share its value.
public enum LevelType
{
	/// <summary>
	/// Values count up from None at 0 in declaration order, so BreakOutMission is 9 and
	/// MultiplayerFleetBattle is 15; inserting a member shifts every later value.
	/// </summary>
	None, StoryMission, ConquerStrategicLocation, DefendStrategicLocation, ConquerOilWellLocation, DefendOilWellLocation, ConvoyEscort, ConvoyAmbush, TreasureHuntMission, BreakOutMission,
	HistoryConquerStratLoc, HistoryDefendStratLoc, HistoryConvoyEscort, HistoryConvoyAmbush, MultiplayerOilWellControl, MultiplayerFleetBattle,
	SecondStratLocUnlockedMission, ThirdStratLocUnlockedMission, FirstVeteranMission, TutorialMission_DefendStrategicLocation, TreasureExpsMission, FalseFlag,
	/// <summary>
	/// Each alias equals an earlier member, so a switch cannot list two spellings of one mission,
	/// and ToString on a shared value may return either name.
	/// </summary>
	NONE = None, ConquerStratLoc = ConquerStrategicLocation, DefendStratLoc = DefendStrategicLocation, ConquerOilWell = ConquerOilWellLocation, DefendOilWell = DefendOilWellLocation,
	MainConquest = ConquerStrategicLocation, MainDefence = DefendStrategicLocation, OilWellConquest = ConquerOilWellLocation, OilWellDefend = DefendOilWellLocation, TreasureHunt = TreasureHuntMission, BreakOut = BreakOutMission
}
