// The story levels' own content, read from src/Resources/StoryEnemies.csv and StoryCheckPoints.csv: the enemies each level's tutorial steps
// steer (where they start, whether the code activates them later, how they fight), and the checkpoints its steps key on, in order, the last its objective.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class StoryLevels
{
	public static LevelData Level(Transform parent, int id)
	{
		string[][] enemies = Array.FindAll(Data.Rows("StoryEnemies.csv"), r => Int(r[0]) == id);
		VesselClass[] classes = Array.ConvertAll(enemies, r => Enum.Parse<VesselClass>(r[2]));
		LevelData level = MissionScenes.Level(parent, "Story_" + id, LevelType.StoryMission, "", "", classes);
		for (int i = 0; i < enemies.Length; i++)
		{
			// The enemy's start and its patrol along its lane to where it stops.
			Vector3 start = new Vector3(Float(enemies[i][3]), level.enemyFleetLocations[i].position.y, Float(enemies[i][4]));
			Vector3 end = new Vector3(start.x, start.y, Float(enemies[i][7]));
			level.enemyFleetLocations[i].position = start;
			if (end != start) level.enemyFleetLocations[i].rotation = Quaternion.LookRotation(end - start);
			level.enemyVesselPatrolPaths[i].patrolPoints[0].position = Vector3.Lerp(start, end, 0.5f);
			level.enemyVesselPatrolPaths[i].patrolPoints[1].position = end;
			level.enemyVesselStartingStates[i] = bool.Parse(enemies[i][5]);
			level.enemyVesselStances[i] = Enum.Parse<VesselStance>(enemies[i][6]);
		}
		string[][] rows = Array.FindAll(Data.Rows("StoryCheckPoints.csv"), r => Int(r[0]) == id);
		// The failure checkpoint's message, told as the level is lost.
		foreach (string[] r in Array.FindAll(rows, r => r[2] == "Failure")) MissionScenes.Message(level.failureCheckPoint, CheckPointMessageType.FullScreenMessage, string.Join(",", r, 5, r.Length - 5));
		rows = Array.FindAll(rows, r => r[2] != "Failure");
		if (rows.Length == 0) return level;
		// The story's checkpoints take the place of the level's briefing and objective.
		foreach (CheckPoint old in level.checkPoints) UnityEngine.Object.DestroyImmediate(old.gameObject);
		List<CheckPoint> checkPoints = new List<CheckPoint>();
		foreach (string[] r in rows)
		{
			string message = string.Join(",", r, 5, r.Length - 5);
			CheckPoint cp = Build.Child<CheckPoint>(level.transform, "CheckPoint" + r[1]);
			cp.checkPointType = Enum.Parse<CheckPointType>(r[2]);
			cp.triggerTime = cp.triggerSpeed = cp.triggerDistance = Float(r[3]);
			cp.nValue = Int(r[3]);
			cp.checkPointArea = level.transform;
			string[] targets = r[4].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (cp.checkPointType == CheckPointType.AreaEnter)
			{
				// An area's target is its point.
				cp.checkPointArea = MissionScenes.Spot(level.transform, "Area" + r[1], new Vector3(Float(targets[0]), Float(targets[1]), Float(targets[2])), 0f);
				cp.checkPointTarget = cp.checkPointArea;
			}
			else if (targets.Length > 0)
			{
				// The enemies it counts (or, for a step, the one it points at): the first is its target.
				cp.vesselDeathTransforms = Array.ConvertAll(targets, t => level.enemyFleetLocations[Int(t)]);
				cp.checkPointTarget = cp.vesselDeathTransforms[0];
				cp.isTargetIndicatorRed = true;
			}
			cp.hasCheckPointTarget = cp.checkPointTarget != null;
			MissionScenes.Message(cp, CheckPointMessageType.SlidingMessage, message);
			checkPoints.Add(cp);
		}
		level.checkPoints = checkPoints.ToArray();
		return level;
	}

	static int Int(string s) { return (int)Data.Float(s); }
	static float Float(string s) { return Data.Float(s); }
}
