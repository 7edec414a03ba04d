/*
 * Turns a dice roll into text describing when contact happens and the weather; in the monsoon the
 * roll is shifted up by one. Only row 6 also depends on the mission type.
 */
using ThwLib;

namespace Fng {
	public class MissionTimeAndWeather {
		private DiceRoller _roller;

		public MissionTimeAndWeather() : base() {
			_roller = new DiceRoller();
		}

		public string GetRandomMissionTimeAndWeather(bool monsoonPeriod, MissionType missionType) {
			int rollResult = this.GetTimeAndWeatherRoll(monsoonPeriod);
			return GetMissionTimeAndWeather(rollResult, missionType);
		}

		public int GetTimeAndWeatherRoll(bool monsoonPeriod) {
			int roll = _roller.RollDice(2);
			// The monsoon bonus moves results toward the rain rows; a shifted 13 falls to the
			// default branch and reads like 12.
			if (monsoonPeriod)
				roll = roll + 1;
			return roll;
		}

		public string GetMissionTimeAndWeather(int roll, MissionType missionType) {
			string conditions;

			switch (roll) {
				case 2:
					conditions = "Predawn contact. 6 turns of night will occur before sunrise and normal daytime conditions.";
					break;
				case 3:
					conditions = "Predawn contact. 6 turns of night will occur before sunrise and daytime conditions with variable weather.";
					break;
				case 4:
					conditions = "AM contact, clear skies.";
					break;
				case 5:
					conditions = "PM contact, clear skies.";
					break;
				case 6:
					// At 6, ambush, defend and probe missions get night contact, and every other
					// type gets the evening text of row 7.
					switch (missionType) {
						case MissionType.PerimeterPatrolAmbush :
						case MissionType.Defend :
						case MissionType.Probe :
							conditions = "Night contact, clear skies.";
							break;
						default :
							conditions = "Evening contact, clear skies. 6 turns of day, then night conditions for remainder of game.";
							break;
					}
					break;
				case 7:
					conditions = "Evening contact, clear skies. 6 turns of day, then night conditions for remainder of game.";
					break;
				case 8:
					conditions = "AM contact, variable weather.";
					break;
				case 9:
					conditions = "PM contact, variable weather.";
					break;
				case 10:
					conditions = "Evening contact, variable weather. 6 turns of day, then night conditions for remainder of game.";
					break;
				case 11:
					conditions = "Evening contact, heavy continuous rain. 6 turns of day, then night conditions for remainder of game.";
					break;
				// Covers 12 and every value not listed, including 13 and anything below 2.
				default: // 12
					conditions = "Night contact, heavy continuous rain.";
					break;
			}

			return conditions;
		}
	}
}
