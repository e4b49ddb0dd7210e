/*
 * In the editor, copies level settings from a CSV text asset into the main menu's level parameters
 * whenever the updateValues flag is ticked. Update clears the flag and calls ReadValues, which
 * skips the header row and maps each later row onto a start location and level.
 */
using UnityEngine;

[ExecuteInEditMode ()]
public class CSVReader : MonoBehaviour {
	private char columnSeparator= ',';
	private char lineSeparator= '\n';
	public TextAsset csvFile;
	public MainMenuControl mainMenuControl;
	public bool updateValues;
	
	private void ReadValues()
	{
		int recordNo = 0;
		int rowNo = 0;
		int startNo = 0;
		int levelNo = 0;
		
		string[] rows = csvFile.text.Split (lineSeparator);
		
		foreach (string row in rows) {
			string[] parameters = row.Split (columnSeparator);
			
			// Row 0 is the header, so only later rows become records.
			if (rowNo >= 1) {
				int parametersNo = 0;
				// Eight levels per start location: record 10 gives start 1, level 2.
				startNo = recordNo / 8;
				levelNo = recordNo % 8;
				
				LevelParameters param = mainMenuControl.stratLocParameters [startNo].levelParameters [levelNo];
				foreach (string parameter in parameters) {
					// Columns 0 and 1 and any past 9 are ignored.
					switch (parametersNo) {
					case 2:
						param.oilRequired = int.Parse (parameter);
						break;
					case 3:
						param.noOfVariants = int.Parse (parameter);
						break;
					case 4:
						param.noOfVessels = int.Parse (parameter);
						break;
					case 5:
						param.tribuneAmount = int.Parse (parameter);
						break;
					case 6:
						param.noOfEnemyShips = int.Parse (parameter);
						break;
					case 7:
						param.noOfSubmarines = int.Parse (parameter);
						break;
					case 8:
						param.missionHeading = parameter;
						break;
					case 9:
						param.missiontext = parameter;
						break;
					}
					parametersNo++;
				}
				
				// Fleet and tribune types come from the level type already stored, not from the
				// CSV.
				OzLevelType levelType = param.levelType;
				if (levelType == OzLevelType.TreasureHuntMission) {
					param.fleetType = FleetType.Submarine; 
				} else if (levelType == OzLevelType.BreakOutMission) {
					param.fleetType = FleetType.Ship;
				} else {
					param.fleetType = FleetType.Any;
				}
				
				if (levelType == OzLevelType.ConquerOilWellLocation || levelType == OzLevelType.ConvoyEscort || levelType == OzLevelType.BreakOutMission) {
					param.tribuneType = TribuneType.Oil;
				} else {
					param.tribuneType = TribuneType.Dollar;
				}
				
				recordNo++;
			}
			rowNo++;
		}
		
	}
	
	public void Update () {
		if (updateValues) {
			// Clearing the flag first makes each tick read the file only once.
			if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor) {
				updateValues = false;
				ReadValues();
			}
		}		
	}
}
