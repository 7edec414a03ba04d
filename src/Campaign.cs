/*
 * Tracks the campaign's current half-month period, the leader's rep and a rep bonus carried
 * between rolls, and rolls whether a mission happens. The form sets the period and rep through the
 * setters before each roll and then calls GetHasMission. It reads the period name and monsoon flag
 * only after that, to build the result text. Period names live in a Hashtable keyed by the enum's
 * integer value.
 */
using System.Collections;
using ThwLib;

namespace Fng {
	public class Campaign {
		private DiceRoller 	_roller;
		private int			_leaderRep;
		/// <summary>
		/// Bonus added to _leaderRep for the next mission roll; SetLeaderRep leaves it untouched,
		/// so it survives the form setting the rep again on every click.
		/// </summary>
		private int			_leaderRepModifier;
		private CampaignPeriod 	_period;
		private Hashtable		_periodNames;

		public Campaign() : base() {
			_roller = new DiceRoller();
			_leaderRep = 0;
			_leaderRepModifier = 0;
			_period = CampaignPeriod.EarlyJanuary;
			_periodNames = new Hashtable();
			_periodNames.Add((int)CampaignPeriod.EarlyJanuary, "Early January");
			_periodNames.Add((int)CampaignPeriod.LateJanuary, "Late January");
			_periodNames.Add((int)CampaignPeriod.EarlyFebruary, "Early February");
			_periodNames.Add((int)CampaignPeriod.LateFebruary, "Late February");
			_periodNames.Add((int)CampaignPeriod.EarlyMarch, "Early March");
			_periodNames.Add((int)CampaignPeriod.LateMarch, "Late March");
			_periodNames.Add((int)CampaignPeriod.EarlyApril, "Early April");
			_periodNames.Add((int)CampaignPeriod.LateApril, "Late April");
			_periodNames.Add((int)CampaignPeriod.EarlyMay, "Early May");
			_periodNames.Add((int)CampaignPeriod.LateMay, "Late May");
			_periodNames.Add((int)CampaignPeriod.EarlyJune, "Early June");
			_periodNames.Add((int)CampaignPeriod.LateJune, "Late June");
			_periodNames.Add((int)CampaignPeriod.EarlyJuly, "Early July");
			_periodNames.Add((int)CampaignPeriod.LateJuly, "Late July");
			_periodNames.Add((int)CampaignPeriod.EarlyAugust, "Early August");
			_periodNames.Add((int)CampaignPeriod.LateAugust, "Late August");
			_periodNames.Add((int)CampaignPeriod.EarlySeptember, "Early September");
			_periodNames.Add((int)CampaignPeriod.LateSeptember, "Late September");
			_periodNames.Add((int)CampaignPeriod.EarlyOctober, "Early October");
			_periodNames.Add((int)CampaignPeriod.LateOctober, "Late October");
			_periodNames.Add((int)CampaignPeriod.EarlyNovember, "Early November");
			_periodNames.Add((int)CampaignPeriod.LateNovember, "Late November");
			_periodNames.Add((int)CampaignPeriod.EarlyDecember, "Early December");
			_periodNames.Add((int)CampaignPeriod.LateDecember, "Late December");
		}

		public string[] GetCampaignPeriodList() {
			// Reads integer keys 0 through 23, so entries line up with the table only if those are
			// the enum's values; a key with no entry gives null.
			string[] periods = new string[24];
			for (int i=0; i<24; i++) {
				periods[i] = (string)_periodNames[i];
			}
			return periods;
		}


		public CampaignPeriod GetCampaignPeriod() {
			return _period;
		}

		public void SetCampaignPeriod(CampaignPeriod period) {
			_period = period;
		}

		public string GetCampaignPeriodName() {
			return (string)_periodNames[(int)_period];
		}

		public bool GetIsMonsoon() {
			// Both ends are excluded, so EarlyMay and EarlyOctober themselves do not count as
			// monsoon.
			return _period>CampaignPeriod.EarlyMay && _period<CampaignPeriod.EarlyOctober;
		}

		public void SetLeaderRep(int rep) {
			_leaderRep = rep;
		}

		public int GetLeaderRep() {
			return _leaderRep;
		}

		/// <summary>
		/// Two passes give a mission and clear the bonus. One pass gives no mission but raises the
		/// bonus by one for the next call. Zero passes clear the bonus. Example: with rep 4, one
		/// pass makes the next call roll against 5.
		/// </summary>
		public bool GetHasMission() {
			int leaderRep = _leaderRep+_leaderRepModifier;
			int passes = _roller.GetPasses(leaderRep, 2);

			if (passes == 2) {
				_leaderRepModifier = 0;
				return true;
			}
			else if (passes == 1) {
				_leaderRepModifier++;
			}
			else {
				_leaderRepModifier=0;
			}

			return false;
		}
	}
}
