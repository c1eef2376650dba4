/*
 * Handlers for the form's interval settings, accumulate/count message options, linked tab
 * controls, toolbar tooltips and the time-interval list. The interval list has two parallel arrays
 * behind it: timeIntervalArray holds minutes as ushort and GMT_TimesArray holds display strings.
 * Both are indexed by timeIntervalArrayIndex, which tracks the list box count. addButton_Click
 * fills the next slot, and clearButton_Click resets every slot to ushort.MaxValue or "65535".
 * Several handlers detach ValueChanged handlers before writing NumericUpDown values and reattach
 * them afterward, so their own writes do not re-enter. Switching to Theft mode rebuilds the main
 * tab order and adds vibration tab pages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using QUATAZA.Properties;

namespace QUATAZA
{
	public partial class geminiConfigToolForm : Form
	{
		/// <summary>
		/// Detaches the four interval handlers from all twelve day/hour/minute controls so values
		/// can be set in code without running them. Pair each call with turnONButtonInterrupts:
		/// every += adds another subscription, so unbalanced calls make a handler run more than
		/// once per change, or not at all.
		/// </summary>
		private void turnOFFButtonInterrupts()
		{
			intervalOutsideCOLInMotionDaysNUD.ValueChanged -= intervalOutsideCOLInMotion_NUD;
			intervalOutsideCOLInMotionHoursNUD.ValueChanged -= intervalOutsideCOLInMotion_NUD;
			intervalOutsideCOLInMotionMinsNUD.ValueChanged -= intervalOutsideCOLInMotion_NUD;
			intervalInsideCOLDaysNUD.ValueChanged -= intervalInsideCOL_NUD;
			intervalInsideCOLHoursNUD.ValueChanged -= intervalInsideCOL_NUD;
			intervalInsideCOLMinsNUD.ValueChanged -= intervalInsideCOL_NUD;
			intervalOutsideCOLAtRestDaysNUD.ValueChanged -= intervalOutsideCOLAtRest_NUD;
			intervalOutsideCOLAtRestHoursNUD.ValueChanged -= intervalOutsideCOLAtRest_NUD;
			intervalOutsideCOLAtRestMinsNUD.ValueChanged -= intervalOutsideCOLAtRest_NUD;
			COLDeterminationIntervalDaysNUD.ValueChanged -= COLDeterminationInterval_NUD;
			COLDeterminationIntervalHoursNUD.ValueChanged -= COLDeterminationInterval_NUD;
			COLDeterminationIntervalMinsNUD.ValueChanged -= COLDeterminationInterval_NUD;
		}

		/// <summary>
		/// Reattaches the same twelve subscriptions that turnOFFButtonInterrupts removes.
		/// </summary>
		private void turnONButtonInterrupts()
		{
			intervalOutsideCOLInMotionDaysNUD.ValueChanged += intervalOutsideCOLInMotion_NUD;
			intervalOutsideCOLInMotionHoursNUD.ValueChanged += intervalOutsideCOLInMotion_NUD;
			intervalOutsideCOLInMotionMinsNUD.ValueChanged += intervalOutsideCOLInMotion_NUD;
			intervalInsideCOLDaysNUD.ValueChanged += intervalInsideCOL_NUD;
			intervalInsideCOLHoursNUD.ValueChanged += intervalInsideCOL_NUD;
			intervalInsideCOLMinsNUD.ValueChanged += intervalInsideCOL_NUD;
			intervalOutsideCOLAtRestDaysNUD.ValueChanged += intervalOutsideCOLAtRest_NUD;
			intervalOutsideCOLAtRestHoursNUD.ValueChanged += intervalOutsideCOLAtRest_NUD;
			intervalOutsideCOLAtRestMinsNUD.ValueChanged += intervalOutsideCOLAtRest_NUD;
			COLDeterminationIntervalDaysNUD.ValueChanged += COLDeterminationInterval_NUD;
			COLDeterminationIntervalHoursNUD.ValueChanged += COLDeterminationInterval_NUD;
			COLDeterminationIntervalMinsNUD.ValueChanged += COLDeterminationInterval_NUD;
		}

		/// <summary>
		/// For a serial search, sets _shouldStop and blocks the UI thread for one second under a
		/// wait cursor. For Bluetooth, cancels the scan instead. Either way, both connection radio
		/// buttons are enabled again afterward.
		/// </summary>
		private void abortSearchButton_Click(object sender, EventArgs e)
		{
			if (serialPortRadioButton.Checked)
			{
				_shouldStop = true;
				base.Cursor = Cursors.WaitCursor;
				Thread.Sleep(1000);
			}
			else if (bluetoothRadioButton.Checked)
			{
				cancelBluetoothScan();
			}
			setConnectByBluetoothRadioButton(true);
			setConnectBySerialRadioButton(true);
		}

		private void aboutTalteviaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The using block disposes the about box once the modal dialog closes.
			using (AboutBox1 aboutBox = new AboutBox1())
			{
				aboutBox.ShowDialog();
			}
		}

		/// <summary>
		/// TimeOfDay_CB can only be checked while the interval checkbox is checked; unchecking the
		/// interval clears and disables it.
		/// </summary>
		private void accumCountMessageIntervalCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			accumCountMessageIntervalPanel.Enabled = accumCountMessageIntervalCheckBox.Checked;
			if (!accumCountMessageIntervalCheckBox.Checked)
			{
				TimeOfDay_CB.Checked = false;
				TimeOfDay_CB.Enabled = false;
			}
			else
			{
				TimeOfDay_CB.Enabled = true;
			}
			// Runs on every toggle, on or off, so the interval returns to 7 days, 0 hours, 0
			// minutes each time.
			accumulateCountDaysNUD.Value = 7m;
			accumulateCountHoursNUD.Value = 0m;
			accumulateCountMinsNUD.Value = 0m;
		}

		/// <summary>
		/// Enforces two interval rules. At 45 days or more, hours and minutes are capped at 0;
		/// lowering Maximum also pulls a larger Value down to it. A total below 35 minutes is
		/// raised to 35: 0 days, 0 hours, 10 minutes becomes 0, 0, 35.
		/// </summary>
		private void accumulateCount_NUD(object sender, EventArgs e)
		{
			// Detached only from the minutes control, so writing 35 into it does not call this
			// handler again.
			accumulateCountMinsNUD.ValueChanged -= accumulateCount_NUD;
			if (sender.Equals(accumulateCountDaysNUD))
			{
				if (accumulateCountDaysNUD.Value >= 45m)
				{
					accumulateCountHoursNUD.Maximum = 0m;
					accumulateCountMinsNUD.Maximum = 0m;
				}
				else
				{
					accumulateCountHoursNUD.Maximum = 23m;
					accumulateCountMinsNUD.Maximum = 59m;
				}
			}
			// This runs for any sender, so changing days or hours to zero can also raise the
			// minutes.
			if (accumulateCountDaysNUD.Value == 0m && accumulateCountHoursNUD.Value == 0m && accumulateCountMinsNUD.Value < 35m)
			{
				accumulateCountMinsNUD.Value = 35m;
			}
			accumulateCountMinsNUD.ValueChanged += accumulateCount_NUD;
		}

		/// <summary>
		/// Syncs input 1 accumulate and count fields with their checkboxes, zeroing a value when
		/// its checkbox is off. With neither option on, input 1 falls back to the Closed radio
		/// button and its panels are disabled. The shared message interval is turned off only when
		/// input 2 and vibration are also unused. Otherwise the interval panel is re-enabled and
		/// its checkbox checked if it was disabled.
		/// </summary>
		private void accumulateCountMessageInput1CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!accumulateInput1CheckBox.Checked)
			{
				input1AccumHoursNUD.Value = 0m;
			}
			// Chained assignment enables or disables the label and the control together.
			input1AccumHoursNUD.Enabled = (accumHoursInput1Label.Enabled = accumulateInput1CheckBox.Checked);
			if (!countInput1CheckBox.Checked)
			{
				input1CountEventsNUD.Value = 0m;
			}
			input1CountEventsNUD.Enabled = (countEventsInput1Label.Enabled = countInput1CheckBox.Checked);
			if (!accumulateInput1CheckBox.Checked && !countInput1CheckBox.Checked)
			{
				accumulateCountInput1ClosedRadioButton.Checked = true;
				accumulateCountMessageInput1Panel.Enabled = false;
				accumulateCountInput1SendPanel.Enabled = false;
				// The interval is shared by input 1, input 2 and vibration, so it stays on while
				// any of them is still selected.
				if (!accumulateInput2CheckBox.Checked && !countInput2CheckBox.Checked && !accumulateCountVibrationCheckBox.Checked)
				{
					accumCountMessageIntervalCheckBox.Checked = false;
					accumulateCountMessageIntervalPanel.Enabled = false;
				}
			}
			else
			{
				accumulateCountMessageInput1Panel.Enabled = true;
				accumulateCountInput1SendPanel.Enabled = true;
				// Only a disabled panel is switched back on, so an interval that is already
				// enabled keeps its checkbox state.
				if (!accumulateCountMessageIntervalPanel.Enabled)
				{
					accumulateCountMessageIntervalPanel.Enabled = true;
					accumCountMessageIntervalCheckBox.Checked = true;
				}
			}
		}

		/// <summary>
		/// Same logic as the input 1 handler, applied to input 2; input 1 and vibration are checked
		/// before the shared interval is turned off.
		/// </summary>
		private void accumulateCountMessageInput2CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (!accumulateInput2CheckBox.Checked)
			{
				input2AccumHoursNUD.Value = 0m;
			}
			if (accumulateInput2CheckBox.Checked)
			{
				accumHoursInput2Label.Enabled = true;
				input2AccumHoursNUD.Enabled = true;
			}
			else
			{
				accumHoursInput2Label.Enabled = false;
				input2AccumHoursNUD.Enabled = false;
			}
			if (!countInput2CheckBox.Checked)
			{
				input2CountEventsNUD.Value = 0m;
			}
			input2CountEventsNUD.Enabled = (countEventsInput2Label.Enabled = countInput2CheckBox.Checked);
			if (!accumulateInput2CheckBox.Checked && !countInput2CheckBox.Checked)
			{
				accumulateCountInput2ClosedRadioButton.Checked = true;
				accumulateCountMessageInput2Panel.Enabled = false;
				accumulateCountInput2SendPanel.Enabled = false;
				if (!accumulateInput1CheckBox.Checked && !countInput1CheckBox.Checked && !accumulateCountVibrationCheckBox.Checked)
				{
					accumCountMessageIntervalCheckBox.Checked = false;
					accumulateCountMessageIntervalPanel.Enabled = false;
				}
			}
			else
			{
				accumulateCountMessageInput2Panel.Enabled = true;
				accumulateCountInput2SendPanel.Enabled = true;
				if (!accumulateCountMessageIntervalPanel.Enabled)
				{
					accumulateCountMessageIntervalPanel.Enabled = true;
					accumCountMessageIntervalCheckBox.Checked = true;
				}
			}
		}

		/// <summary>
		/// Keeps the input state and interval tab controls on the same page as the accumulate/count
		/// tabs. The contact tab control follows only pages 0 and 1, so selecting page 2 leaves it
		/// where it was. Indexes above 2 change nothing.
		/// </summary>
		private void accumulateCountMessageInputTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = accumulateCountMessageTabControl.SelectedIndex;
			if (selectedIndex == 0)
			{
				inputStateMessageTabControl.SelectedIndex = 0;
				inputMessageIntervalTabControl.SelectedIndex = 0;
				tabControlContact.SelectedIndex = 0;
			}
			else if (selectedIndex == 1)
			{
				inputStateMessageTabControl.SelectedIndex = 1;
				inputMessageIntervalTabControl.SelectedIndex = 1;
				tabControlContact.SelectedIndex = 1;
			}
			else if (selectedIndex == 2)
			{
				inputStateMessageTabControl.SelectedIndex = 2;
				inputMessageIntervalTabControl.SelectedIndex = 2;
			}
		}

		/// <summary>
		/// Contact tab changes drive the state and interval tab controls; only indexes 0 and 1 are
		/// handled.
		/// </summary>
		private void tabControlContactTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = tabControlContact.SelectedIndex;
			if (selectedIndex == 0)
			{
				inputStateMessageTabControl.SelectedIndex = 0;
				inputMessageIntervalTabControl.SelectedIndex = 0;
			}
			else if (selectedIndex == 1)
			{
				inputStateMessageTabControl.SelectedIndex = 1;
				inputMessageIntervalTabControl.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// Turning vibration off zeroes its accumulate hours, selects the SOV radio button, and
		/// turns off the shared interval if no input option remains. Turning it on re-enables a
		/// disabled interval panel and checks its checkbox.
		/// </summary>
		private void accumulateCountMessageVibrationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			accumulateCountVibrationSendPanel.Enabled = accumulateCountVibrationCheckBox.Checked;
			accumulateHoursRadioButtonPanel.Enabled = accumulateCountVibrationCheckBox.Checked;
			if (!accumulateCountVibrationCheckBox.Checked)
			{
				vibrationAccumHoursNUD.Value = 0m;
				accumulateCountVibSOVRadioButton.Checked = true;
				if (!accumulateInput2CheckBox.Checked && !countInput2CheckBox.Checked && !countInput1CheckBox.Checked && !accumulateInput1CheckBox.Checked)
				{
					accumCountMessageIntervalCheckBox.Checked = false;
					accumulateCountMessageIntervalPanel.Enabled = false;
				}
			}
			else if (!accumulateCountMessageIntervalPanel.Enabled && accumulateCountVibrationCheckBox.Checked)
			{
				accumulateCountMessageIntervalPanel.Enabled = true;
				accumCountMessageIntervalCheckBox.Checked = true;
			}
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			// enteredMinutes is the total of the three controls. For example, 1 day, 2 hours, 5
			// minutes gives 1440 + 120 + 5 = 1565.
			decimal enteredMinutes = 0m;
			TimeSpan utcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
			int offsetHoursInMinutes = utcOffset.Hours * 60;
			utcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
			// The offset in minutes is hours × 60 plus minutes. Both parts carry the offset's
			// sign, so −5:30 gives −300 − 30 = −330.
			decimal utcOffsetMinutes = Convert.ToDecimal(offsetHoursInMinutes + utcOffset.Minutes);
			enteredMinutes = daysNUD.Value * 24m * 60m + hoursNUD.Value * 60m + minsNUD.Value;
			// Only the StandardW in-motion check is inside the try; any exception there is
			// swallowed and the entry is still added below.
			try
			{
				if (modeOfOperation == Mode_Of_Operation.StandardW && intervalMessageRadioButton.Checked)
				{
					decimal inMotionMinutes = inMotionIntervalDaysNUD.Value * 24m * 60m + inMotionIntervalHoursNUD.Value * 60m + inMotionIntervalMinsNUD.Value;
					// In-motion handlers are detached while the clamp below writes to their
					// controls.
					inMotionIntervalDaysNUD.ValueChanged -= inMotionInterval_NUD;
					inMotionIntervalHoursNUD.ValueChanged -= inMotionInterval_NUD;
					inMotionIntervalMinsNUD.ValueChanged -= inMotionInterval_NUD;
					// In StandardW mode, the in-motion interval must be shorter than the at-rest
					// interval enteredMinutes. It is clamped to enteredMinutes - 1 minutes. For
					// example, at-rest 60 and in-motion 90 become 0 days, 0 hours, 59 minutes.
					if (enteredMinutes <= inMotionMinutes && enteredMinutes > 0m)
					{
						displayMessage("It is invalid to have the In Motion Interval greater than or equal to the At Rest Interval.", "Invalid Settings Error");
						errorFlaggedInMotGrtThanAtRest = true;
						if (enteredMinutes > 0m)
						{
							enteredMinutes -= 1m;
						}
						// Whole days of the clamped total: 59 minutes gives 0 days, and 1499 gives
						// 1 day.
						inMotionIntervalDaysNUD.Value = Math.Floor(Convert.ToDecimal(enteredMinutes / 24m / 60m));
						// With one or more days, hours and minutes are limited to 0, so any
						// interval of a day or more is whole days only: 1 day 1 h 59 min
						// becomes 1 day.
						if (inMotionIntervalDaysNUD.Value >= 1m)
						{
							inMotionIntervalHoursNUD.Maximum = 0m;
							inMotionIntervalMinsNUD.Maximum = 0m;
						}
						else
						{
							inMotionIntervalHoursNUD.Maximum = 23m;
							inMotionIntervalMinsNUD.Maximum = 59m;
						}
						// With 0 days, 149 minutes splits into floor(149 / 60) = 2 hours, then the
						// next line gives 149 − 120 = 29 minutes. Math.Min keeps each part within
						// the Maximum set just above.
						inMotionIntervalHoursNUD.Value = Math.Min(inMotionIntervalHoursNUD.Maximum, Math.Floor(Convert.ToDecimal((enteredMinutes - inMotionIntervalDaysNUD.Value * 24m * 60m) / 60m)));
						inMotionIntervalMinsNUD.Value = Math.Min(inMotionIntervalMinsNUD.Maximum, Math.Floor(Convert.ToDecimal(enteredMinutes - inMotionIntervalDaysNUD.Value * 24m * 60m - inMotionIntervalHoursNUD.Value * 60m)));
					}
					// Records the in-motion total whether or not it was clamped.
					last_Regular_In_Motion_time_in_minutes = inMotionIntervalDaysNUD.Value * 24m * 60m + inMotionIntervalHoursNUD.Value * 60m + inMotionIntervalMinsNUD.Value;
					inMotionIntervalDaysNUD.ValueChanged += inMotionInterval_NUD;
					inMotionIntervalHoursNUD.ValueChanged += inMotionInterval_NUD;
					inMotionIntervalMinsNUD.ValueChanged += inMotionInterval_NUD;
				}
				// Until readyToShowError is set, the flag is kept. Once set, a pending flag shows
				// the error again and is then cleared.
				if (readyToShowError)
				{
					if (errorFlaggedInMotGrtThanAtRest)
					{
						displayMessage("It is invalid to have the In Motion Interval greater than or equal to the At Rest Interval.", "Invalid Parameter Error");
					}
					errorFlaggedInMotGrtThanAtRest = false;
				}
			}
			catch (Exception)
			{
			}
			// Hidden here and shown again by clearButton_Click.
			messageListBox.Visible = false;
			// Interval mode compares raw minutes. Any stored entry within 35 minutes, or equal,
			// rejects the new value before anything is added.
			if (!timesOfDayMessageRadioButton.Checked)
			{
				foreach (int entryMinutes in timeIntervalArray)
				{
					if (Math.Abs(enteredMinutes - entryMinutes) < 35m && Math.Abs(enteredMinutes - entryMinutes) > 0m)
					{
						displayMessage("Minimum Interval is 35 minutes!", "Info");
						return;
					}
					if (Math.Abs(enteredMinutes - entryMinutes) == 0m)
					{
						displayMessage("You already have this time!", "Info");
						return;
					}
				}
				// Each field is zero-padded to two digits for display, so 7 becomes "07".
				if (daysNUD.Value < 10m)
				{
					days = "0" + daysNUD.Value;
				}
				else
				{
					days = daysNUD.Value.ToString();
				}
				if (hoursNUD.Value < 10m)
				{
					hours = "0" + hoursNUD.Value;
				}
				else
				{
					hours = hoursNUD.Value.ToString();
				}
				if (minsNUD.Value < 10m)
				{
					minutes = "0" + minsNUD.Value;
				}
				else
				{
					minutes = minsNUD.Value.ToString();
				}
				timeIntervalListBox.Items.Add(days + " days, " + hours + " hours, " + minutes + " minutes");
				// Must fit in a ushort: Convert.ToUInt16 throws for totals above 65535 minutes,
				// and this line is outside the try.
				timeIntervalArray[timeIntervalArrayIndex] = Convert.ToUInt16(enteredMinutes);
				last_Regular_At_Rest_time_in_minutes = daysNUD.Value * 24m * 60m + hoursNUD.Value * 60m + minsNUD.Value;
			}
			else
			{
				// Time-of-day mode treats the input as local time and converts it to GMT minutes
				// of the day, wrapping once into 0–1439. With an offset of +120, local 08:00 (480)
				// becomes 360 (06:00 GMT), and local 01:00 (60) becomes −60 + 1440 = 1380 (23:00
				// GMT).
				decimal gmtMinutes = enteredMinutes - utcOffsetMinutes;
				if (gmtMinutes >= 1440m)
				{
					gmtMinutes -= 1440m;
				}
				else if (gmtMinutes < 0m)
				{
					gmtMinutes += 1440m;
				}
				// Same 35-minute and duplicate checks, on GMT minutes. The difference is not taken
				// around midnight, so 1430 and 10 count as 1420 minutes apart.
				foreach (int entryMinutes in timeIntervalArray)
				{
					if (Math.Abs(gmtMinutes - entryMinutes) < 35m && Math.Abs(gmtMinutes - entryMinutes) > 0m)
					{
						MessageBox.Show("Minimum Interval is 35 minutes!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					if (Math.Abs(gmtMinutes - entryMinutes) == 0m)
					{
						MessageBox.Show("You already have this time!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
				}
				if (hoursNUD.Value < 10m)
				{
					hours = "0" + hoursNUD.Value;
				}
				else
				{
					hours = hoursNUD.Value.ToString();
				}
				if (minsNUD.Value < 10m)
				{
					minutes = "0" + minsNUD.Value;
				}
				else
				{
					minutes = minsNUD.Value.ToString();
				}
				// Splits GMT minutes into hour and minute: 1380 gives 23 and 0.
				decimal gmtHour = Convert.ToDecimal(Math.Floor(gmtMinutes / 60m));
				decimal gmtMinute = Convert.ToDecimal(Math.Floor(gmtMinutes - gmtHour * 60m));
				if (gmtHour < 10m)
				{
					GMThours = "0" + gmtHour;
				}
				else
				{
					GMThours = gmtHour.ToString();
				}
				if (gmtMinute < 10m)
				{
					GMTmins = "0" + gmtMinute;
				}
				else
				{
					GMTmins = gmtMinute.ToString();
				}
				// The label ends in "Accumulate" only when TimeOfDay_CB and accumulationRB are
				// both checked.
				if (TimeOfDay_CB.Checked && accumulationRB.Checked)
				{
					GMT_TimesArray[timeIntervalArrayIndex] = GMThours + ":" + GMTmins + " GMT, " + hours + ":" + minutes + " Local Time, Accumulate";
				}
				else
				{
					GMT_TimesArray[timeIntervalArrayIndex] = GMThours + ":" + GMTmins + " GMT, " + hours + ":" + minutes + " Local Time, Location";
				}
				timeIntervalListBox.Items.Add(GMT_TimesArray[timeIntervalArrayIndex]);
				// Both arrays are sorted on their own. Zero-padded "HH:MM" prefixes make the
				// strings sort by GMT time, and "65535" fillers sort after real entries because
				// their first digit, 6, is above any hour's first digit. The list box keeps
				// insertion order.
				Array.Sort(GMT_TimesArray);
				timeIntervalArray[timeIntervalArrayIndex] = Convert.ToUInt16(gmtMinutes);
				Array.Sort(timeIntervalArray);
			}
			timeIntervalListBox.Refresh();
			// The next write goes to the slot after the last list entry.
			timeIntervalArrayIndex = timeIntervalListBox.Items.Count;
			if (timeIntervalArrayIndex > 0)
			{
				clearButton.Enabled = true;
				removeButton.Enabled = true;
			}
			// Allows up to 12 times of day, but only one interval entry; once the limit is
			// reached, input is locked until clearButton_Click.
			if ((timesOfDayMessageRadioButton.Checked && timeIntervalArrayIndex >= 12) || (!timesOfDayMessageRadioButton.Checked && timeIntervalArrayIndex >= 1))
			{
				addButton.Enabled = false;
				daysNUD.Enabled = false;
				daysLabel.Enabled = false;
				hoursNUD.Enabled = false;
				hoursLabel.Enabled = false;
				minsNUD.Enabled = false;
				minsLabel.Enabled = false;
			}
			// Focus returns to the days field for the next entry.
			daysNUD.Select();
		}

		private void backButton_Click(object sender, EventArgs e)
		{
			// Moves back one tab. On tab 0 or an out-of-range index, the value is forced to 1, so
			// tab 0 is selected.
			int currentTab = mainTabControl.SelectedIndex;
			if (currentTab >= mainTabControl.TabCount || currentTab <= 0)
			{
				currentTab = 1;
			}
			mainTabControl.SelectedIndex = currentTab - 1;
		}

		private void Button_MouseEnter(object sender, EventArgs e)
		{
			// Pattern match filters out non-Button senders and binds the button for the
			// comparisons.
			if (!(sender is System.Windows.Forms.Button button))
			{
				return;
			}
			// Swaps in the alternate image resources; Button_MouseLeave restores the normal ones.
			if (button == minimizeButton)
			{
				minimizeButton.BackgroundImage = Resources.minimizeRev;
			}
			else if (button == programButton)
			{
				programButton.BackgroundImage = Resources.button_image_d_28;
			}
			else if (button == questionMarkButton)
			{
				questionMarkButton.BackgroundImage = Resources.questionRev;
			}
			else if (button == redXButton)
			{
				redXButton.BackgroundImage = Resources.RedXRev;
			}
		}

		private void Button_MouseHover(object sender, EventArgs e)
		{
			if (!(sender is System.Windows.Forms.Button button))
			{
				return;
			}
			// The question mark tooltip shows even when tooltips are off, since this button is
			// what toggles them; the other tooltips depend on IsToolTipActive.
			if (button == questionMarkButton)
			{
				Activate();
				toolMessageBox.myMessageBoxLabel.Text = "This button turns Tool Tips on and off.";
				toolMessageBox.Text = "Tool Tip Button";
				// Positions the box from the form's location and width; toolTipTimer starts each
				// time a box is shown.
				toolMessageBox.Location = new Point(base.Location.X + base.Width / 2 + toolMessageBox.Width / 2 - 50, base.Location.Y + 50);
				toolMessageBox.Show();
				toolMessageBox.Activate();
				toolTipTimer.Start();
			}
			if (IsToolTipActive.Get())
			{
				if (button == programButton)
				{
					Activate();
					toolMessageBox.myMessageBoxLabel.Text = "This button programs all GALLAZOs listed in the ESN Table.";
					toolMessageBox.Text = "Program Button";
					toolMessageBox.Location = new Point(base.Location.X + base.Width / 2 - toolMessageBox.Width / 2, (base.Location.Y + base.Height) / 2);
					toolMessageBox.Show();
					toolMessageBox.Activate();
					toolTipTimer.Start();
					return;
				}
				if (button == refreshESNButton)
				{
					Activate();
					toolMessageBox.myMessageBoxLabel.Text = "This button queries all COM ports for GALLAZOs";
					toolMessageBox.Text = "List ESN(s) Button";
					toolMessageBox.Location = new Point(base.Location.X + base.Width / 2 - toolMessageBox.Width / 2, (base.Location.Y + base.Height) / 2);
					toolMessageBox.Show();
					toolMessageBox.Activate();
					toolTipTimer.Start();
					return;
				}
				if (button == viewConfigSummaryButton)
				{
					Activate();
					toolMessageBox.myMessageBoxLabel.Text = "This button provides a summary of the current configuration of the tool.";
					toolMessageBox.Text = "View Configuration Summary Button";
					toolMessageBox.Location = new Point(base.Location.X + base.Width / 2 - toolMessageBox.Width / 2, (base.Location.Y + base.Height) / 2);
					toolMessageBox.Show();
					toolMessageBox.Activate();
					toolTipTimer.Start();
				}
			}
		}

		/// <summary>
		/// Restores normal images and hides the tooltip, stops the timer and zeroes
		/// toolTimerCounter. For program, list ESN and summary buttons this happens only while
		/// tooltips are active; for the question mark it always happens.
		/// </summary>
		private void Button_MouseLeave(object sender, EventArgs e)
		{
			if (!(sender is System.Windows.Forms.Button button))
			{
				return;
			}
			if (button == minimizeButton)
			{
				minimizeButton.BackgroundImage = Resources.minimize;
			}
			else if (button == programButton)
			{
				programButton.BackgroundImage = Resources.button_image_n_22;
				if (IsToolTipActive.Get())
				{
					toolMessageBox.Hide();
					toolTipTimer.Stop();
					toolTimerCounter = 0;
				}
			}
			else if (button == questionMarkButton)
			{
				questionMarkButton.BackgroundImage = Resources.question;
				toolMessageBox.Hide();
				toolTipTimer.Stop();
				toolTimerCounter = 0;
			}
			else if (button == redXButton)
			{
				redXButton.BackgroundImage = Resources.RedX;
			}
			else if (button == refreshESNButton)
			{
				if (IsToolTipActive.Get())
				{
					toolMessageBox.Hide();
					toolTipTimer.Stop();
					toolTimerCounter = 0;
				}
			}
			else if (button == viewConfigSummaryButton && IsToolTipActive.Get())
			{
				toolMessageBox.Hide();
				toolTipTimer.Stop();
				toolTimerCounter = 0;
			}
		}

		private void changeOfLocationModeRadioButton_Click(object sender, EventArgs e)
		{
			// loadOrReset is forced true while the form is rebuilt, then restored to its previous
			// value at the end.
			bool loadOrResetHolder = loadOrReset;
			loadOrReset = true;
			if (changeOfLocationModeRadioButton.Checked && modeOfOperation != Mode_Of_Operation.Theft)
			{
				// From either standard mode, five pages are removed if present and only three are
				// reinserted at positions 1–3. Motion settings and location messages are left out,
				// and inside-square, input settings and options follow the first page.
				if (modeOfOperation == Mode_Of_Operation.StandardW || modeOfOperation == Mode_Of_Operation.StandardWO)
				{
					if (mainTabControl.TabPages.Contains(motionSettingsTabPage))
					{
						mainTabControl.TabPages.Remove(motionSettingsTabPage);
					}
					if (mainTabControl.TabPages.Contains(locationMessagesTabPage))
					{
						mainTabControl.TabPages.Remove(locationMessagesTabPage);
					}
					if (mainTabControl.TabPages.Contains(optionsTabPage))
					{
						mainTabControl.TabPages.Remove(optionsTabPage);
					}
					if (mainTabControl.TabPages.Contains(insideSquareTabPage))
					{
						mainTabControl.TabPages.Remove(insideSquareTabPage);
					}
					if (mainTabControl.TabPages.Contains(inputSettingsTabPage))
					{
						mainTabControl.TabPages.Remove(inputSettingsTabPage);
					}
					mainTabControl.TabPages.Insert(1, insideSquareTabPage);
					mainTabControl.TabPages.Insert(2, inputSettingsTabPage);
					mainTabControl.TabPages.Insert(3, optionsTabPage);
					motionModePanel.Visible = false;
					speedAndHeadingCheckbox.Visible = false;
					groupBox2.Visible = false;
					if (!changeOfLocationModeRadioButton.Checked)
					{
						changeOfLocationModeRadioButton.Checked = true;
					}
				}
				// Modes other than StandardW, StandardWO and Theft skip the tab rebuild but are
				// still switched to Theft.
				modeOfOperation = Mode_Of_Operation.Theft;
				TimeOfDay_CB.Checked = false;
				TimeOfDay_CB.Visible = false;
				relocationRecenteringMessagePanel.Visible = false;
				changeOfLocationMessagePanel.Visible = true;
				resetFormParameters();
				// Vibration pages are inserted at index 2 only when the accumulate control has
				// exactly two pages, so repeated clicks do not add them twice.
				if (accumulateCountMessageTabControl.TabPages.Count == 2)
				{
					inputStateMessageTabControl.TabPages.Insert(2, inputStateMessageVibTabPage);
					inputMessageIntervalTabControl.TabPages.Insert(2, inputMessageIntervalVibTabPage);
					accumulateCountMessageTabControl.TabPages.Insert(2, accumulateCountMessageVibTabPage);
				}
				BackgroundImage = Resources.quataZaG_TR;
				accumIntervalLabel.Text = "Message Interval for Inputs and Vibration:";
				insideCOLIntervalEnabledCheckBox.Checked = true;
			}
			loadOrReset = loadOrResetHolder;
			gps_error_shown_once = false;
		}

		private void clearButton_Click(object sender, EventArgs e)
		{
			// Post-decrement clears slots 11 down to 0, so both arrays need at least 12 elements.
			byte slot = 12;
			timeIntervalListBox.Items.Clear();
			addButton.Enabled = true;
			daysNUD.Enabled = true;
			daysLabel.Enabled = true;
			hoursNUD.Enabled = true;
			hoursLabel.Enabled = true;
			minsNUD.Enabled = true;
			minsLabel.Enabled = true;
			while (slot-- > 0)
			{
				// "65535" and ushort.MaxValue mark empty slots, and the sorts in addButton_Click
				// keep them after real entries.
				GMT_TimesArray[slot] = "65535";
				timeIntervalArray[slot] = ushort.MaxValue;
			}
			timeIntervalArrayIndex = 0;
			messageListBox.Visible = true;
		}
	}
}
