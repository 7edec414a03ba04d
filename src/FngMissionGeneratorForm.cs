/*
 * Builds a fixed-size window where the user picks a mission owner, leader rep and campaign period,
 * then presses Next to roll. Each click copies the period and rep into the shared Campaign and
 * asks it for a mission. If there is one, Mission builds the details; the text is shown and the
 * period combo steps forward a half-month. Controls are created in a set order because each
 * position helper reads the edges of a control placed earlier.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Fng {
	public class FngMissionGeneratorForm : Form {
		private Campaign 		_campaign;
		private Mission 		_mission;
		private Label 		_missionOwnerLabel;
		private ComboBox 		_missionOwner;
		private Label 		_leaderRepLabel;
		private ComboBox 		_leaderRep;
		private Label 		_campaignPeriodLabel;
		private ComboBox 	_campaignPeriod;
		private RichTextBox 	_missionDetails;
		private Button 		_next;
		private Button 		_cancel;

		public FngMissionGeneratorForm() : base() {
			_campaign = new Campaign();
			_mission = new Mission();
			ClientSize = new Size(300, 300);
			// Setting the minimum and maximum to the same size keeps the window from being
			// resized.
			MinimumSize = ClientSize;
			MaximumSize = ClientSize;
			Text = "FNG Mission Generator";

			// Order matters: each control is positioned from one created just before it, and
			// Cancel is placed from Next, so Next must exist first.
			this._createMissionOwnerLabel();
			this._createMissionOwner();
			this._createLeaderRepLabel();
			this._createLeaderRep();
			this._createCampaignPeriodLabel();
			this._createCampaignPeriod();
			this._createMissionDetails();
			this._createNext();
			this._createCancel();
		}

		public static void Main() {
			FngMissionGeneratorForm form = new FngMissionGeneratorForm();
			Application.Run(form);
		}

		private void _createMissionOwnerLabel() {
			_missionOwnerLabel = new Label();
			_missionOwnerLabel.Text = "Mission owner:";
			_missionOwnerLabel.TextAlign = ContentAlignment.MiddleRight;
			_missionOwnerLabel.Location = new Point(30, 10);
			Controls.Add(_missionOwnerLabel);
		}

		private void _createMissionOwner() {
			_missionOwner = new ComboBox();
			_missionOwner.DropDownStyle = ComboBoxStyle.DropDownList;
			this._positionToRightOf(_missionOwner, _missionOwnerLabel);
			// Each choice's index is cast straight to MissionOwner in _nextClick, so this order
			// must match the enum's values 0 to 3.
			string[] choices = { "US (I Corps)", "US (II, III, IV Corps)", "Viet Cong (I Corps)", "Viet Cong (II, III, IV Corps)" };
			_missionOwner.Items.AddRange(choices);
			_missionOwner.SelectedIndex = 0;
			Controls.Add(_missionOwner);
		}

		private void _createLeaderRepLabel() {
			_leaderRepLabel = new Label();
			_leaderRepLabel.Text = "Leader rep:";
			_leaderRepLabel.TextAlign = ContentAlignment.MiddleRight;
			this._positionBelowAlignRight(_leaderRepLabel, _missionOwnerLabel);
			Controls.Add(_leaderRepLabel);
		}

		private void _createLeaderRep() {
			_leaderRep = new ComboBox();
			_leaderRep.DropDownStyle = ComboBoxStyle.DropDownList;
			this._positionToRightOf(_leaderRep, _leaderRepLabel);
			// The items are boxed ints, which lets SelectedItem = 5 find its matching item and
			// lets _nextClick unbox the selection with a plain cast.
			object[] leaderReps = { 1, 2, 3, 4, 5, 6 };
			_leaderRep.Items.AddRange(leaderReps);
			_leaderRep.SelectedItem = 5;
			Controls.Add(_leaderRep);
		}

		private void _createCampaignPeriodLabel() {
			_campaignPeriodLabel = new Label();
			_campaignPeriodLabel.Text = "Campaign period:";
			_campaignPeriodLabel.TextAlign = ContentAlignment.MiddleRight;
			this._positionBelowAlignRight(_campaignPeriodLabel, _leaderRepLabel);
			Controls.Add(_campaignPeriodLabel);
		}

		private void _createCampaignPeriod() {
			_campaignPeriod = new ComboBox();
			_campaignPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
			this._positionToRightOf(_campaignPeriod, _campaignPeriodLabel);
			// The combo's index is later cast to CampaignPeriod, so item positions must follow the
			// enum's integer values.
			_campaignPeriod.Items.AddRange(_campaign.GetCampaignPeriodList());
			_campaignPeriod.SelectedIndex = 0;
			Controls.Add(_campaignPeriod);
		}

		private void _createMissionDetails() {
			_missionDetails = new RichTextBox();
			_missionDetails.Multiline = true;
			_missionDetails.ReadOnly = true;
			this._positionBelow(_missionDetails, _campaignPeriod, 20);
			_missionDetails.Left = 10;
			// Width here is the form's outer width, not the client width.
			_missionDetails.Width = Width-20;
			_missionDetails.Height = 110;
			Controls.Add(_missionDetails);
		}

		private void _createNext() {
			_next = new Button();
			_next.Text = "Next";
			this._positionBelowAlignRight(_next, _missionDetails);
			_next.Click += new EventHandler(this._nextClick);
			Controls.Add(_next);
		}

		private void _createCancel() {
			_cancel = new Button();
			_cancel.Text = "Cancel";
			this._positionToLeftOf(_cancel, _next);
			_cancel.Click += new EventHandler(this._cancelClick);
			Controls.Add(_cancel);
		}

		protected void _cancelClick(object sender, EventArgs args) {
			Application.Exit();
		}

		private void _nextClick(object sender, EventArgs args) {
			// The period and rep are read fresh from the combos on every click, while the Campaign
			// keeps its own rep bonus between clicks.
			CampaignPeriod period = (CampaignPeriod)_campaignPeriod.SelectedIndex;
			_campaign.SetCampaignPeriod(period);

			int leaderRep = (int)_leaderRep.SelectedItem;
			_campaign.SetLeaderRep(leaderRep);

			string missionDetails;
			
			// The period name is taken before the combo advances, so the text names the period
			// that was just rolled.
			if (_campaign.GetHasMission()) {
				missionDetails = _campaign.GetCampaignPeriodName() + 
					"\n\n" + 
					_mission.GetRandomMissionDetails((MissionOwner)_missionOwner.SelectedIndex, _campaign.GetIsMonsoon());
			}
			else {
				missionDetails = _campaign.GetCampaignPeriodName() + "\n\nNo mission";
			}

			// Steps to the next half-month and wraps Late December to Early January, so repeated
			// clicks walk through the year; the new selection is read on the next click.
			if (_campaignPeriod.SelectedIndex == (int)CampaignPeriod.LateDecember)
				_campaignPeriod.SelectedIndex = (int)CampaignPeriod.EarlyJanuary;
			else
				_campaignPeriod.SelectedIndex++;

			_missionDetails.Text = missionDetails;
		}

        private void _positionToLeftOf(Control field, Control anchor) {
			this._positionToLeftOf(field, anchor, -10);
		}

        /// <summary>
        /// Puts field on anchor's row with its right edge short of anchor's left. With the default
        /// -10, an anchor Left of 200 and a field Width of 75 give Left 115, a 10-pixel gap.
        /// </summary>
        private void _positionToLeftOf(Control field, Control anchor, int offset) {
			field.Top = anchor.Top;
			field.Left = anchor.Left - field.Width + offset;
		}

        private void _positionToRightOf(Control field, Control anchor) {
			this._positionToRightOf(field, anchor, 10);
		}

        /// <summary>
        /// Puts field on anchor's row, offset pixels past anchor's right edge.
        /// </summary>
        private void _positionToRightOf(Control field, Control anchor, int offset) {
			field.Top = anchor.Top;
			field.Left = anchor.Right + offset;
		}

        private void _positionBelow(Control field, Control anchor) {
			this._positionBelow(field, anchor, 10);
		}

        /// <summary>
        /// Sets only Top; the caller sets Left.
        /// </summary>
        private void _positionBelow(Control field, Control anchor, int offset) {
			field.Top = anchor.Bottom+offset;
		}

        private void _positionBelowAlignRight(Control field, Control anchor) {
			this._positionBelowAlignRight(field, anchor, 10);
		}

        /// <summary>
        /// Lines up field's right edge with anchor's, so field.Width must be final before this
        /// call.
        /// </summary>
        private void _positionBelowAlignRight(Control field, Control anchor, int offset) {
			field.Top = anchor.Bottom + offset;
			field.Left = anchor.Right - field.Width;
		}

        private void _positionBelowAlignLeft(Control field, Control anchor) {
			this._positionBelowAlignLeft(field, anchor, 10);
		}

        /// <summary>
        /// Lines up field's left edge with anchor's.
        /// </summary>
        private void _positionBelowAlignLeft(Control field, Control anchor, int offset) {
			field.Top = anchor.Bottom + offset;
			field.Left = anchor.Left;
		}

        private void _positionBottom(Control field) {
			this._positionBottom(field, -10);
		}

        /// <summary>
        /// Measures from the form's outer Height, so a negative offset lifts the field above that
        /// edge.
        /// </summary>
        private void _positionBottom(Control field, int offset) {
			field.Top = Height-field.Height+offset;
		}

        private void _positionRight(Control field) {
			this._positionRight(field, -10);
		}

        /// <summary>
        /// Works like _positionBottom but horizontally, against the form's outer Width.
        /// </summary>
        private void _positionRight(Control field, int offset) {
			field.Left = Width-field.Width+offset;
		}
	}
}
