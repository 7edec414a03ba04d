/*
 * Produces a mission's text by rolling a mission type from a table indexed by a dice result and
 * the mission owner. It then looks up the type's display name and appends a time-and-weather line
 * from MissionTimeAndWeather. The type is rolled first because the weather table also depends on
 * it. Names are kept in a Hashtable keyed by the MissionType integer value.
 */
using System;
using System.Collections;
using ThwLib;

namespace Fng {
	public enum MissionType {
		ReconnaissancePatrol,
		PerimeterPatrol,
		PerimeterPatrolAmbush,
		FightingPatrol,
		Probe, 
		SearchAndDestroy, 
		Defend
	}

	public class Mission {
		private DiceRoller _roller;
		private Hashtable _missionNames;
		private MissionTimeAndWeather _conditions;

		public Mission() : base() {
			_roller = new DiceRoller();
			_conditions = new MissionTimeAndWeather();
			_missionNames = new Hashtable();
			_missionNames.Add((int)MissionType.ReconnaissancePatrol, "Reconnaissance Patrol");
			_missionNames.Add((int)MissionType.PerimeterPatrol, "Perimeter Patrol");
			_missionNames.Add((int)MissionType.PerimeterPatrolAmbush, "Perimeter Patrol (Ambush)");
			_missionNames.Add((int)MissionType.FightingPatrol, "Fighting Patrol");
			_missionNames.Add((int)MissionType.Probe, "Probe");
			_missionNames.Add((int)MissionType.SearchAndDestroy, "Search and Destroy");
			_missionNames.Add((int)MissionType.Defend, "Defend");
		}

		public string GetRandomMissionDetails(MissionOwner owner, bool monsoonPeriod) {
			MissionType missionType = GetRandomMissionType(owner);
			string missionName = GetMissionName(missionType);

			string missionConditions = _conditions.GetRandomMissionTimeAndWeather(monsoonPeriod, missionType);
 
			// Environment.NewLine makes the blank line between name and conditions follow the
			// platform's line ending.
			return missionName + Environment.NewLine + Environment.NewLine + missionConditions;
		}

		public string GetMissionName(MissionType type) {
			// A value with no entry gives null rather than an exception, because Hashtable's
			// indexer returns null for a missing key.
			return (string)_missionNames[(int)type];
		}

		public MissionType GetRandomMissionType(MissionOwner owner) {
			// Keeping the lookup in GetMissionType lets a fixed roll be passed in without rolling.
			int roll = _roller.RollDice(2);
			return GetMissionType(roll, owner);
		}

		/// <summary>
		/// Each row picks a type by owner, and owners not named in a row share its final else.
		/// Example: roll 5 for UsNotICorps gives SearchAndDestroy, while CommunistNotICorps falls
		/// through to PerimeterPatrol. Any owner value outside the four named ones also takes the
		/// else branch.
		/// </summary>
		public MissionType GetMissionType(int roll, MissionOwner owner) {
			MissionType type;

			switch (roll) {
				case 2:
					if (owner == MissionOwner.UsICorps || owner == MissionOwner.UsNotICorps)
						type = MissionType.PerimeterPatrol;
					else
						type = MissionType.ReconnaissancePatrol;
					break;
				case 3:
					if (owner == MissionOwner.CommunistNotICorps)
						type = MissionType.Defend;
					else
						type = MissionType.FightingPatrol;
					break;
				case 4:
					if (owner == MissionOwner.UsICorps)
						type = MissionType.ReconnaissancePatrol;
					else if (owner == MissionOwner.UsNotICorps)
						type = MissionType.FightingPatrol;
					else
						type = MissionType.PerimeterPatrol;
					break;
				case 5:
					if (owner == MissionOwner.UsICorps)
						type = MissionType.Defend;
					else if (owner == MissionOwner.CommunistICorps)
						type = MissionType.ReconnaissancePatrol;
					else if (owner == MissionOwner.UsNotICorps)
						type = MissionType.SearchAndDestroy;
					else
						type = MissionType.PerimeterPatrol;
					break;
				case 6:
					if (owner == MissionOwner.UsICorps)
						type = MissionType.Defend;
					else if (owner == MissionOwner.UsNotICorps)
						type = MissionType.PerimeterPatrol;
					else
						type = MissionType.FightingPatrol;
					break;
				case 7:
					if (owner == MissionOwner.CommunistICorps)
						type = MissionType.ReconnaissancePatrol;
					else if (owner == MissionOwner.CommunistNotICorps)
						type = MissionType.Probe;
					else
						type = MissionType.SearchAndDestroy;
					break;
				case 8:
					if (owner == MissionOwner.CommunistICorps)
						type = MissionType.FightingPatrol;
					else
						type = MissionType.ReconnaissancePatrol;
					break;
				case 9:
					if (owner == MissionOwner.CommunistICorps)
						type = MissionType.Probe;
					else if (owner == MissionOwner.CommunistNotICorps)
						type = MissionType.Defend;
					else
						type = MissionType.FightingPatrol;
					break;
				case 10:
					if (owner == MissionOwner.CommunistICorps)
						type = MissionType.FightingPatrol;
					else if (owner == MissionOwner.CommunistNotICorps)
						type = MissionType.Probe;
					else
						type = MissionType.SearchAndDestroy;
					break;
				case 11:
					if (owner == MissionOwner.UsICorps)
						type = MissionType.PerimeterPatrol;
					else if (owner == MissionOwner.CommunistNotICorps)
						type = MissionType.Probe;
					else
						type = MissionType.Defend;
					break;
				// Handles 12 and also any roll outside 2 to 11.
				default: // 12
					if (owner == MissionOwner.CommunistICorps)
						type = MissionType.Probe;
					else if (owner == MissionOwner.UsNotICorps)
						type = MissionType.SearchAndDestroy;
					else
						type = MissionType.FightingPatrol;
					break;
			}

			return type;
		}
	}
}
