/*
 * Tests cover the mission generator in two ways. FormTests builds and shows a new form before each
 * test and disposes of it after, finds controls by type name and position in the form's Controls
 * collection, and clicks buttons by their text. RuleTests call the campaign, mission and
 * time-and-weather rules directly and check what they pick for given numbers. Tests whose outcome
 * rests on random rolls repeat many times, so a roll that breaks the rule would likely show up.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace Fng {
	[TestFixture]
	public class FormTests {
		private FngMissionGeneratorForm _form;

		[SetUp]
		public void SetUp() {
			_form = new FngMissionGeneratorForm();
			_form.Show();
		}

		[TearDown]
		public void TearDown() {
			_form.Dispose();
		}

		/// <summary>
		/// Returns the index-th control, counting from zero, whose runtime type name matches. The
		/// post-decrement only counts down on matching types, so index 2 skips the first two
		/// ComboBoxes. Only the form's direct children are searched, and null comes back when there
		/// are too few matches.
		/// </summary>
		private Control _getControl(string type, int index) {
			foreach (Control control in _form.Controls) {
				if (control.GetType().Name == type && index-- == 0)
					return control;
			}
			return null;
		}

		/// <summary>
		/// Clicks every control whose Text equals text, and the cast assumes each such control is a
		/// Button.
		/// </summary>
		private void _clickButton(string text) {
			foreach (Control control in _form.Controls) {
				if (control.Text == text)
					((Button)control).PerformClick();
			}
		}

		[Test]
		public void StartShowsTheChoices() {
			// The three ComboBoxes are told apart only by their order among the form's controls:
			// owner, then rep, then period.
			ComboBox owner = (ComboBox)_getControl("ComboBox", 0);
			ComboBox rep = (ComboBox)_getControl("ComboBox", 1);
			ComboBox period = (ComboBox)_getControl("ComboBox", 2);
			Assert.AreEqual("FNG Mission Generator", _form.Text);
			Assert.AreEqual(4, owner.Items.Count);
			Assert.AreEqual("US (I Corps)", owner.SelectedItem);
			Assert.AreEqual(5, rep.SelectedItem);
			Assert.AreEqual(24, period.Items.Count);
			Assert.AreEqual("Early January", period.SelectedItem);
			Assert.AreEqual("Late December", period.Items[23]);
			Assert.IsTrue(((RichTextBox)_getControl("RichTextBox", 0)).ReadOnly);
			for (int i=0; i<3; i++)
				Assert.AreEqual(ComboBoxStyle.DropDownList, ((ComboBox)_getControl("ComboBox", i)).DropDownStyle);
		}

		[Test]
		public void NextShowsAMissionAndMovesThePeriodOn() {
			ComboBox period = (ComboBox)_getControl("ComboBox", 2);
			((ComboBox)_getControl("ComboBox", 1)).SelectedItem = 6;
			// Index 23 is the last of the 24 periods. One Next should show "Late December" and
			// then wrap the selection back to index 0, and a second Next moves it on to 1.
			period.SelectedIndex = 23;
			_clickButton("Next");
			string details = _getControl("RichTextBox", 0).Text;
			StringAssert.StartsWith("Late December\n\n", details);
			StringAssert.Contains("contact", details);
			StringAssert.DoesNotContain("No mission", details);
			Assert.AreEqual(0, period.SelectedIndex);
			_clickButton("Next");
			StringAssert.StartsWith("Early January\n\n", _getControl("RichTextBox", 0).Text);
			Assert.AreEqual(1, period.SelectedIndex);
		}

		[Test]
		public void CancelClosesTheWindow() {
			_clickButton("Cancel");
			Assert.IsFalse(_form.Visible);
		}
	}

	[TestFixture]
	public class RuleTests {
		[Test]
		public void LeaderGetsAMissionOnTwoPasses() {
			Campaign campaign = new Campaign();
			// A rep of 6 should pass every six-sided die and a rep of 0 none, so the result must
			// not change across the 20 tries whatever the rolls.
			for (int i=0; i<20; i++) {
				campaign.SetLeaderRep(6);
				Assert.IsTrue(campaign.GetHasMission());
				campaign.SetLeaderRep(0);
				Assert.IsFalse(campaign.GetHasMission());
			}
		}

		[Test]
		public void MissionTypeFollowsTheOwnersTable() {
			Mission mission = new Mission();
			// The same number, 5, gives a different mission type for each owner, which shows that
			// each owner uses its own table.
			Assert.AreEqual(MissionType.Defend, mission.GetMissionType(5, MissionOwner.UsICorps));
			Assert.AreEqual(MissionType.SearchAndDestroy, mission.GetMissionType(5, MissionOwner.UsNotICorps));
			Assert.AreEqual(MissionType.ReconnaissancePatrol, mission.GetMissionType(5, MissionOwner.CommunistICorps));
			Assert.AreEqual(MissionType.PerimeterPatrol, mission.GetMissionType(5, MissionOwner.CommunistNotICorps));
			Assert.AreEqual(MissionType.PerimeterPatrol, mission.GetMissionType(2, MissionOwner.UsNotICorps));
			Assert.AreEqual(MissionType.ReconnaissancePatrol, mission.GetMissionType(2, MissionOwner.CommunistICorps));
			Assert.AreEqual(MissionType.Probe, mission.GetMissionType(12, MissionOwner.CommunistICorps));
			Assert.AreEqual(MissionType.FightingPatrol, mission.GetMissionType(12, MissionOwner.UsICorps));
			Assert.AreEqual("Search and Destroy", mission.GetMissionName(MissionType.SearchAndDestroy));
		}

		[Test]
		public void TimeAndWeatherFollowTheTable() {
			MissionTimeAndWeather conditions = new MissionTimeAndWeather();
			Assert.AreEqual("Night contact, clear skies.", conditions.GetMissionTimeAndWeather(6, MissionType.Probe));
			StringAssert.StartsWith("Evening contact, clear skies.", conditions.GetMissionTimeAndWeather(6, MissionType.FightingPatrol));
			Assert.AreEqual("Night contact, heavy continuous rain.", conditions.GetMissionTimeAndWeather(13, MissionType.Defend));
		}

		[Test]
		public void MonsoonAddsOneToTheWeatherRoll() {
			MissionTimeAndWeather conditions = new MissionTimeAndWeather();
			// Starting lowest above and highest below any expected roll lets the first roll
			// replace both. After 1000 rolls the extremes 3 and 13 should appear, matching a
			// two-dice range of 2 to 12 shifted up by one.
			int lowest = 13, highest = 0;
			for (int i=0; i<1000; i++) {
				int roll = conditions.GetTimeAndWeatherRoll(true);
				lowest = System.Math.Min(lowest, roll);
				highest = System.Math.Max(highest, roll);
			}
			Assert.AreEqual(3, lowest);
			Assert.AreEqual(13, highest);
		}

		[Test]
		public void MonsoonRunsFromLateMayToLateSeptember() {
			Campaign campaign = new Campaign();
			// Each array holds the periods at the edges of the monsoon: just outside it in dry,
			// and its first and last periods in wet.
			CampaignPeriod[] dry = { CampaignPeriod.EarlyMay, CampaignPeriod.EarlyOctober };
			CampaignPeriod[] wet = { CampaignPeriod.LateMay, CampaignPeriod.LateSeptember };
			foreach (CampaignPeriod period in dry) {
				campaign.SetCampaignPeriod(period);
				Assert.IsFalse(campaign.GetIsMonsoon(), period.ToString());
			}
			foreach (CampaignPeriod period in wet) {
				campaign.SetCampaignPeriod(period);
				Assert.IsTrue(campaign.GetIsMonsoon(), period.ToString());
			}
		}
	}
}
