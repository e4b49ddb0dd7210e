// The game's tables (src/Resources/*.csv, which no scene file holds here) read into the parameter arrays of MainMenuControl and PluginManager.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Data
{
	// The level types that story variants 10 to 14 brief (MainMenuControl's tut10LevelParameter … tut14LevelParameter).
	static readonly LevelType[] tuteLevelTypes = { LevelType.DefendOilWellLocation, LevelType.ConvoyAmbush, LevelType.ConvoyEscort, LevelType.TreasureHuntMission, LevelType.BreakOutMission };

	// The strategic locations, each with its eight levels; the first is the tutorial location (id 0).
	public static StratLocParameters[] StratLocs()
	{
		string[][] levels = Rows("Levels.csv");
		string[][] rows = Rows("StratLocs.csv");
		StratLocParameters[] stratLocs = new StratLocParameters[rows.Length];
		for (int i = 0; i < rows.Length; i++)
		{
			string[] r = rows[i];
			StratLocParameters s = new StratLocParameters();
			s.stratLocId = Int(r[0]);
			s.tierNo = Int(r[1]);
			s.dollarAmount = Int(r[2]);
			s.dollarDuration = Int(r[3]);
			s.stratLocLocationOnMap = new Vector2(Float(r[4]), Float(r[5]));
			s.connectedStratLocs = new List<int>();
			foreach (string id in r[6].Split(' ', StringSplitOptions.RemoveEmptyEntries)) s.connectedStratLocs.Add(Int(id));
			s.levelParameters = new List<LevelParameters>();
			foreach (string[] l in levels)
			{
				if (Int(l[0]) == s.stratLocId) s.levelParameters.Add(Level(l));
			}
			stratLocs[i] = s;
		}
		return stratLocs;
	}

	public static StratLocParameters TuteStratLoc() { return StratLocs()[0]; }

	// The tutorial location's level that story variant 10 to 14 briefs.
	public static LevelParameters TuteLevel(int variant)
	{
		return TuteStratLoc().levelParameters.Find(l => l.levelType == tuteLevelTypes[variant - 10]);
	}

	// The oil fields of the locations; the first row is the tutorial oil field, which the menu builds from its own parameters.
	public static OilFieldParameters[] OilFields()
	{
		string[][] rows = Rows("OilFields.csv");
		OilFieldParameters[] oilFields = new OilFieldParameters[rows.Length - 1];
		for (int i = 1; i < rows.Length; i++) oilFields[i - 1] = OilField(rows[i]);
		return oilFields;
	}

	public static OilFieldParameters TuteOilField() { return OilField(Rows("OilFields.csv")[0]); }

	public static VesselParameters[] Vessels()
	{
		string[][] rows = Rows("Vessels.csv");
		VesselParameters[] vessels = new VesselParameters[rows.Length];
		for (int i = 0; i < rows.Length; i++)
		{
			string[] r = rows[i];
			VesselParameters v = new VesselParameters();
			v.vesselClass = Enum.Parse<VesselClass>(r[0]);
			v.name = r[1];
			v.tierNo = Int(r[2]);
			v.buyCost = Int(r[3]);
			v.repairCost = Int(r[4]);
			v.health = Float(r[5]);
			v.speed = Float(r[6]);
			v.attack = Float(r[7]);
			v.defence = Float(r[8]);
			v.oilCostForMultiplayer = Int(r[9]);
			v.flags = Enum.Parse<EDAMNNOMICF>(r[10]);
			vessels[i] = v;
		}
		return vessels;
	}

	// Story missions 1 to 16, in id order: the menu indexes them by the player's progress minus one.
	public static StoryMissionParameters[] StoryMissions()
	{
		string[][] rows = Rows("StoryMissions.csv");
		StoryMissionParameters[] missions = new StoryMissionParameters[rows.Length];
		for (int i = 0; i < rows.Length; i++)
		{
			StoryMissionParameters m = new StoryMissionParameters();
			m.storyMissionId = Int(rows[i][0]);
			m.connectedStratLocId = Int(rows[i][1]);
			m.storyMissionLoctionOnMap = new Vector2(Float(rows[i][2]), Float(rows[i][3]));
			missions[i] = m;
		}
		return missions;
	}

	// The multiplayer ranks: the xp that ends each rank (progressionXps) and its name (progressionRanks).
	public static int[] RankXps() { return Array.ConvertAll(Rows("Ranks.csv"), r => Int(r[0])); }
	public static string[] RankNames() { return Array.ConvertAll(Rows("Ranks.csv"), r => r[1]); }

	// Columns 2 to 9 as CSVReader reads them; 10 to 13 hold what CSVReader leaves to the scene (fleet and tribute type, the button's offset).
	static LevelParameters Level(string[] r)
	{
		LevelParameters l = new LevelParameters();
		l.levelType = Enum.Parse<LevelType>(r[1]);
		l.oilRequired = Int(r[2]);
		l.noOfVariants = Int(r[3]);
		l.noOfVessels = Int(r[4]);
		l.tribuneAmount = Int(r[5]);
		l.noOfEnemyShips = Int(r[6]);
		l.noOfSubmarines = Int(r[7]);
		l.missionHeading = r[8];
		l.missiontext = r[9];
		l.fleetType = Enum.Parse<FleetType>(r[10]);
		l.tribuneType = Enum.Parse<TribuneType>(r[11]);
		l.levelLocationOnMap = new Vector2(Float(r[12]), Float(r[13]));
		return l;
	}

	static OilFieldParameters OilField(string[] r)
	{
		OilFieldParameters o = new OilFieldParameters();
		o.oilFieldId = Int(r[0]);
		o.connectedStratLocId = Int(r[1]);
		o.oilAmount = Int(r[2]);
		o.oilDuration = Int(r[3]);
		o.oilFieldLocationOnMap = new Vector2(Float(r[4]), Float(r[5]));
		return o;
	}

	// A table as the TextAsset a scene would hold.
	public static TextAsset Table(string file) { return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", file))); }

	// A table's rows without its header row.
	public static string[][] Rows(string file)
	{
		List<string[]> rows = new List<string[]>();
		string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", file));
		for (int i = 1; i < lines.Length; i++)
		{
			if (lines[i].Length > 0) rows.Add(lines[i].Split(','));
		}
		return rows.ToArray();
	}

	public static int Int(string s) { return int.Parse(s, CultureInfo.InvariantCulture); }
	public static float Float(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
}
