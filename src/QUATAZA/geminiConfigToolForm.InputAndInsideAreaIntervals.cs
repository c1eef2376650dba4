/*
 * Event handlers on the configuration form that keep the day/hour/minute interval inputs and the
 * inside-area distance input consistent. The interval handlers total each group of three
 * NumericUpDown controls in minutes, enforce a minimum, and cap hours and minutes to zero at 45
 * days or more. When an ordering rule between two intervals is broken, they copy one group's
 * values into the other and report it through displayMessage. While writing to the controls they
 * detach the ValueChanged handlers involved, so the writes do not re-run validation, and reattach
 * them afterwards. The distance handlers keep four double fields (meters, yards, kilometers,
 * miles) in step with the displayed value, and reshape the control's range, step and decimals
 * whenever the unit changes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using System.Runtime.InteropServices;
using System.Drawing.Printing;

using System.Management;
using System.Drawing.Text;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

namespace QUATAZA
{
	public partial class geminiConfigToolForm : System.Windows.Forms.Form
	{
		// Message Interval number ups down events
		private void inputInterval_NUD(object sender, EventArgs e)
		{
			// Reset the 5 min minimum check
			if (inputIntervalDaysNUD.Value == 0 && inputIntervalHoursNUD.Value == 0 && inputIntervalMinsNUD.Value < 5)
				inputIntervalMinsNUD.Value = 5;

			// Outside a page reset, the handlers are detached before the clamping writes below, so
			// those writes do not re-enter this method, and attached again after them.
			if (!resetInputPageCall)
			{
				inputIntervalDaysNUD.ValueChanged -= new System.EventHandler(inputInterval_NUD);
				inputIntervalHoursNUD.ValueChanged -= new System.EventHandler(inputInterval_NUD);
				inputIntervalMinsNUD.ValueChanged -= new System.EventHandler(inputInterval_NUD);
			}

			// Reset the Hours, Minutes range
			if (sender.Equals(inputIntervalDaysNUD))
			{
				// Days at 45 or more leave no room for hours or minutes. Lowering Maximum to 0
				// also pulls any current hours or minutes Value down to 0, because a NumericUpDown
				// keeps Value inside its range. At 45 days the total is 45 × 1440 = 64800 minutes.
				// Only a change coming from the days control re-evaluates this cap.
				if (inputIntervalDaysNUD.Value >= 45)
				{
					inputIntervalHoursNUD.Maximum = 0;
					inputIntervalMinsNUD.Maximum = 0;
				}
				else
				{
					inputIntervalHoursNUD.Maximum = 23;
					inputIntervalMinsNUD.Maximum = 59;
				}
			}

			//	SMAR-393 Changes
			if (wMotionReportingRadioButton.Checked)
			{
				// Totals are whole minutes, days × 1440 + hours × 60 + minutes, so 1 day 2 hours 5
				// minutes gives 1565. Convert.ToUInt16 throws OverflowException for totals above
				// 65535.
				UInt16 inputIntervalMinutes = Convert.ToUInt16(inputIntervalDaysNUD.Value * 60 * 24 + inputIntervalHoursNUD.Value * 60 + inputIntervalMinsNUD.Value);
				UInt16 inMotionMinutes = Convert.ToUInt16(inMotionIntervalDaysNUD.Value * 60 * 24 + inMotionIntervalHoursNUD.Value * 60 + inMotionIntervalMinsNUD.Value);

				// In this mode the input interval may not exceed the in-motion interval. When it
				// does, the in-motion days, hours and minutes are copied over and the flag records
				// the error for the message step below. Equal totals are accepted.
				if (inputIntervalMinutes > inMotionMinutes)
				{
					errorFlaggedInMotLessThanUndState = true;

					// The log entry is written on every correction, whether or not the alert is
					// later shown.
					logWrite.generalLogWriting("*102" + "************************INVALID WARNING***********************************");
					inputIntervalDaysNUD.Value = inMotionIntervalDaysNUD.Value;
					inputIntervalHoursNUD.Value = inMotionIntervalHoursNUD.Value;
					inputIntervalMinsNUD.Value = inMotionIntervalMinsNUD.Value;
				}
			}
			//	GALLAZO-838 -- Added Relocation
			if (relocationModeRadioButton.Checked || changeOfLocationModeRadioButton.Checked)
			{
				// Same rule for relocation and change-of-location modes, but checked against the
				// outside-area in-motion interval group.
				UInt16 inputIntervalMinutes = Convert.ToUInt16(inputIntervalDaysNUD.Value * 60 * 24 + inputIntervalHoursNUD.Value * 60 + inputIntervalMinsNUD.Value);
				UInt16 inMotionMinutes = Convert.ToUInt16(intervalOutsideCOLInMotionDaysNUD.Value * 60 * 24 + intervalOutsideCOLInMotionHoursNUD.Value * 60 + intervalOutsideCOLInMotionMinsNUD.Value);

				if (inputIntervalMinutes > inMotionMinutes)
				{
					errorFlaggedInMotLessThanUndState = true;

					logWrite.generalLogWriting("*103" + "************************INVALID WARNING***********************************");
					inputIntervalDaysNUD.Value = intervalOutsideCOLInMotionDaysNUD.Value;
					inputIntervalHoursNUD.Value = intervalOutsideCOLInMotionHoursNUD.Value;
					inputIntervalMinsNUD.Value = intervalOutsideCOLInMotionMinsNUD.Value;
				}
			}
			// During a page reset the handlers were never detached, so the corrective writes above
			// raise ValueChanged and re-enter this method for each control whose value actually
			// changed.
			if (!resetInputPageCall)
			{
				inputIntervalDaysNUD.ValueChanged += new System.EventHandler(inputInterval_NUD);
				inputIntervalHoursNUD.ValueChanged += new System.EventHandler(inputInterval_NUD);
				inputIntervalMinsNUD.ValueChanged += new System.EventHandler(inputInterval_NUD);
			}
			// The flag is cleared only here. While readyToShowError is false a correction stays
			// pending, and its message appears on the first later call made with readyToShowError
			// true.
			if (readyToShowError == true)
			{
				if (errorFlaggedInMotLessThanUndState == true)
				{
					displayMessage("It is invalid to have the Undesired State Interval greater than the In Motion interval.", "Invalid Parameter Alert");
				}
				errorFlaggedInMotLessThanUndState = false;
			}
		}

		// END OF EVENT inputInterval_NUD =================================================================

		private void insideCOLIntervalEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// The numeric panel follows the check box, and disabling it puts the inside-area
			// interval back to 1 day 0 hours 0 minutes.
			insideCOLIntervalNumericPanel.Enabled = insideCOLIntervalEnabledCheckBox.Checked;

			if (!insideCOLIntervalNumericPanel.Enabled)
			{
				// Detaching intervalInsideCOL_NUD first keeps these reset writes from running its
				// cross-interval checks and alert. Any exception from the writes is ignored, and
				// the handlers are attached again either way.
				intervalInsideCOLDaysNUD.ValueChanged -= new System.EventHandler(intervalInsideCOL_NUD);
				intervalInsideCOLHoursNUD.ValueChanged -= new System.EventHandler(intervalInsideCOL_NUD);
				intervalInsideCOLMinsNUD.ValueChanged -= new System.EventHandler(intervalInsideCOL_NUD);
				try
				{
					intervalInsideCOLDaysNUD.Value = 1;
					intervalInsideCOLHoursNUD.Value = 0;
					intervalInsideCOLMinsNUD.Value = 0;
				}
				catch (Exception)
				{ }
				intervalInsideCOLDaysNUD.ValueChanged += new System.EventHandler(intervalInsideCOL_NUD);
				intervalInsideCOLHoursNUD.ValueChanged += new System.EventHandler(intervalInsideCOL_NUD);
				intervalInsideCOLMinsNUD.ValueChanged += new System.EventHandler(intervalInsideCOL_NUD);
			}
		}

		// END OF EVENT insideCOLIntervalEnabledCheckBox_CheckedChanged ============================

		// -- Inside the COL...
		private void insideSquareMetersFeetComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Every branch reads SelectedItem, so an item must be selected; a null SelectedItem
			// throws at ToString. With continuous GPS mode on, the floor is 18 meters (0.018 km,
			// 20 yards, 0.011 miles). Each unit's maximum is about 65535 meters: 71669 yards is
			// 65535 ÷ 0.9144, 65.535 km, and 40.721 miles is 65535 ÷ 1609.344.
			if (checkBoxContinousGPSMode.Checked)
			{
				// NumericUpDown rejects a Value outside Minimum..Maximum with
				// ArgumentOutOfRangeException, so the order of the Minimum, Value and Maximum
				// assignments matters. The bound that could block the new value is moved first.
				if (insideSquareDistanceComboBox.SelectedItem.ToString() == "meters")
				{
					if (previousUnits == "yards")
					{
						// Coming from yards, the current Maximum of 71669 already admits any meter
						// value. So the Minimum is raised first, the stored meters are lifted to
						// 18 if smaller, and the value is rounded up: 18.29 m shows as 19.
						insideSquareDistanceNUD.Minimum = 18;  //Not to be less than 18m for the continuous GPS mode

						if (insideCOLSquareMeters < 18)	//continuous GPS mode
							insideCOLSquareMeters = 18;

						insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Ceiling(insideCOLSquareMeters));
						insideSquareDistanceNUD.Maximum = 65535;
					}
					else
					{
						// From kilometers or miles the Maximum may still be 65.535 or 40.721. It
						// is widened to 65535 before the rounded-down meters value is written, so
						// 250.7 m shows as 250.
						insideSquareDistanceNUD.Maximum = 65535;
						insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Floor(insideCOLSquareMeters));
						insideSquareDistanceNUD.Minimum = 18;
					}

					insideSquareDistanceNUD.Increment = 1;
					insideSquareDistanceNUD.DecimalPlaces = 0;
					// previousUnits records the unit now shown. Only the meters and kilometers
					// branches read it, to choose the assignment order and the rounding direction.
					previousUnits = insideSquareDistanceComboBox.SelectedItem.ToString();
				}
				else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "yards")
				{
					// Yards are always written with Maximum first and Minimum last, rounding down.
					// 20 yards is 18 m ÷ 0.9144 = 19.69 rounded up.
					insideSquareDistanceNUD.Maximum = 71669;
					insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Floor(insideCOLSquareYards));
					insideSquareDistanceNUD.Minimum = 20;
					insideSquareDistanceNUD.DecimalPlaces = 0;
					insideSquareDistanceNUD.Increment = 1;
					previousUnits = insideSquareDistanceComboBox.SelectedItem.ToString();
				}
				else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "miles")
				{
					// The stored miles are rounded up to the next thousandth: 0.0124 × 1000 =
					// 12.4, ceiling 13, shown as 0.013. The step of 0.0006213712 miles is one
					// meter (1 ÷ 1609.344).
					insideSquareDistanceNUD.DecimalPlaces = 3;

					insideSquareDistanceNUD.Minimum = 0.011M;
					insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Ceiling(insideCOLSquareMiles * 1000) / 1000);
					insideSquareDistanceNUD.Maximum = 40.721M;
					insideSquareDistanceNUD.Increment = .0006213712M;
					previousUnits = insideSquareDistanceComboBox.SelectedItem.ToString();
				}
				else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "kilometers")
				{
					insideSquareDistanceNUD.DecimalPlaces = 3;
					// Coming from meters or yards, Minimum is set first and the kilometers value
					// is rounded up to the thousandth. From miles, Maximum is set first and the
					// value is rounded down. For 18.4 m stored: 0.0184 km × 1000 = 18.4, ceiling
					// 19, shown as 0.019.
					if (previousUnits == "meters" || previousUnits == "yards")
					{
						insideSquareDistanceNUD.Minimum = 0.018M;  //Not to be less than 18m for the continuous GPS mode
						insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Ceiling(insideCOLSquareKilometers * 1000) / 1000);
						insideSquareDistanceNUD.Maximum = 65.535M;
					}
					else
					{
						insideSquareDistanceNUD.Maximum = 65.535M;
						insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Floor(insideCOLSquareKilometers * 1000) / 1000);
						insideSquareDistanceNUD.Minimum = 0.018M;  //Not to be less than 18m for the continuous GPS mode
					}
					// A step of 0.001 km is one meter.
					insideSquareDistanceNUD.Increment = .001M;
					previousUnits = insideSquareDistanceComboBox.SelectedItem.ToString();
				}
				return;
			}//end if 'Continuous GPS Mode Enabled'
			else
			{
				// Without continuous GPS mode the same unit branches apply with a 200-meter floor.
				// 219 yards is 200 ÷ 0.9144 = 218.7 rounded up, and 0.12 miles is about 193
				// meters.
				if (insideSquareDistanceComboBox.SelectedItem.ToString() == "meters")
				{
					if (previousUnits == "yards")
					{
						insideSquareDistanceNUD.Minimum = 200;
						// The stored meters are raised to 200 before display, so the rounded-up
						// value cannot fall under the new Minimum.
						if (insideCOLSquareMeters < 200)
							insideCOLSquareMeters = 200;

						insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Ceiling(insideCOLSquareMeters));
						insideSquareDistanceNUD.Maximum = 65535;
					}
					else
					{
						insideSquareDistanceNUD.Maximum = 65535;
						insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Floor(insideCOLSquareMeters));
						insideSquareDistanceNUD.Minimum = 200;
					}

					insideSquareDistanceNUD.Increment = 1;
					insideSquareDistanceNUD.DecimalPlaces = 0;
					previousUnits = insideSquareDistanceComboBox.SelectedItem.ToString();
				}
				else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "yards")
				{
					insideSquareDistanceNUD.Maximum = 71669;
					insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Floor(insideCOLSquareYards));
					insideSquareDistanceNUD.Minimum = 219;
					insideSquareDistanceNUD.DecimalPlaces = 0;
					insideSquareDistanceNUD.Increment = 1;
					previousUnits = insideSquareDistanceComboBox.SelectedItem.ToString();
				}
				else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "miles")
				{
					insideSquareDistanceNUD.DecimalPlaces = 3;
					insideSquareDistanceNUD.Minimum = .12M;
					insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Ceiling(insideCOLSquareMiles * 1000) / 1000);
					insideSquareDistanceNUD.Maximum = 40.721M;
					insideSquareDistanceNUD.Increment = .0006213712M;
					previousUnits = insideSquareDistanceComboBox.SelectedItem.ToString();
				}
				else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "kilometers")
				{
					insideSquareDistanceNUD.DecimalPlaces = 3;
					if (previousUnits == "meters" || previousUnits == "yards")
					{
						insideSquareDistanceNUD.Minimum = .2M;
						insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Ceiling(insideCOLSquareKilometers * 1000) / 1000);
						insideSquareDistanceNUD.Maximum = 65.535M;
					}
					else
					{
						insideSquareDistanceNUD.Maximum = 65.535M;
						insideSquareDistanceNUD.Value = Convert.ToDecimal(Math.Floor(insideCOLSquareKilometers * 1000) / 1000);
						insideSquareDistanceNUD.Minimum = .200M;
					}
					insideSquareDistanceNUD.Increment = .001M;
					previousUnits = insideSquareDistanceComboBox.SelectedItem.ToString();
				}
			}

		}
		// END OF EVENT insideSquareMetersFeetComboBox_SelectedIndexChanged =================================

		private void insideSquareMetersFeetNUD_Click(object sender, EventArgs e)
		{
			// Recomputes all four stored distances from the displayed value, using the shown unit
			// as the source. The factors are 0.9144 m per yard, 1609.344 m and 1760 yards per
			// mile, and 1093.613 yards per kilometer. For 100 yards this gives 91.44 m, about
			// 0.0914 km and 0.0568 miles. The conversion is the same as in
			// insideSquareMetersFeetNUD_ValueChanged.
			if (insideSquareDistanceComboBox.SelectedItem.ToString() == "meters")
			{
				insideCOLSquareMeters = Convert.ToDouble(insideSquareDistanceNUD.Value);
				insideCOLSquareYards = Convert.ToDouble(insideSquareDistanceNUD.Value) / .9144;
				insideCOLSquareKilometers = Convert.ToDouble(insideSquareDistanceNUD.Value) * .001;
				insideCOLSquareMiles = Convert.ToDouble(insideSquareDistanceNUD.Value) / 1609.344;
			}
			else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "yards")
			{
				insideCOLSquareYards = Convert.ToDouble(insideSquareDistanceNUD.Value);
				insideCOLSquareMeters = Convert.ToDouble(insideSquareDistanceNUD.Value) * .9144;
				insideCOLSquareKilometers = Convert.ToDouble(insideSquareDistanceNUD.Value) / 1093.613;
				insideCOLSquareMiles = Convert.ToDouble(insideSquareDistanceNUD.Value) / 1760;
			}
			else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "kilometers")
			{
				insideCOLSquareKilometers = Convert.ToDouble(insideSquareDistanceNUD.Value);
				insideCOLSquareMeters = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1000;
				insideCOLSquareYards = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1093.613;
				insideCOLSquareMiles = Convert.ToDouble(insideSquareDistanceNUD.Value) / 1.609344;
			}
			else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "miles")
			{
				insideCOLSquareMiles = Convert.ToDouble(insideSquareDistanceNUD.Value);
				insideCOLSquareYards = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1760;
				insideCOLSquareMeters = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1609.344;
				insideCOLSquareKilometers = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1.609344;
			}
		}
		// END OF EVENT insideSquareMetersFeetNUD_Click =================================

		private void insideSquareMetersFeetNUD_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the four stored distances in step with the displayed value. The unit-change
			// handler reads them back to rebuild the display in the new unit, so they carry the
			// distance across a unit switch. An unmatched unit text leaves them unchanged.
			if (insideSquareDistanceComboBox.SelectedItem.ToString() == "meters")
			{
				insideCOLSquareMeters = Convert.ToDouble(insideSquareDistanceNUD.Value);
				insideCOLSquareYards = Convert.ToDouble(insideSquareDistanceNUD.Value) / .9144;
				insideCOLSquareKilometers = Convert.ToDouble(insideSquareDistanceNUD.Value) * .001;
				insideCOLSquareMiles = Convert.ToDouble(insideSquareDistanceNUD.Value) / 1609.344;
			}
			else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "yards")
			{
				insideCOLSquareYards = Convert.ToDouble(insideSquareDistanceNUD.Value);
				insideCOLSquareMeters = Convert.ToDouble(insideSquareDistanceNUD.Value) * .9144;
				insideCOLSquareKilometers = Convert.ToDouble(insideSquareDistanceNUD.Value) / 1093.613;
				insideCOLSquareMiles = Convert.ToDouble(insideSquareDistanceNUD.Value) / 1760;
			}
			else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "kilometers")
			{
				insideCOLSquareKilometers = Convert.ToDouble(insideSquareDistanceNUD.Value);
				insideCOLSquareMeters = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1000;
				insideCOLSquareYards = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1093.613;
				insideCOLSquareMiles = Convert.ToDouble(insideSquareDistanceNUD.Value) / 1.609344;
			}
			else if (insideSquareDistanceComboBox.SelectedItem.ToString() == "miles")
			{
				insideCOLSquareMiles = Convert.ToDouble(insideSquareDistanceNUD.Value);
				insideCOLSquareYards = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1760;
				insideCOLSquareMeters = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1609.344;
				insideCOLSquareKilometers = Convert.ToDouble(insideSquareDistanceNUD.Value) * 1.609344;
			}
		}
		// END OF EVENT insideSquareMetersFeetNUD_ValueChanged ==========================================

		private void intervalInsideCOL_NUD(object sender, EventArgs e)
		{
			// Every violated rule is collected into one alert. The handlers of all four interval
			// groups are detached before any control is written, so corrections made here neither
			// start the other groups' validation nor re-enter this method.
			StringBuilder messageStringBuilder = new StringBuilder("");
			intervalOutsideCOLInMotionDaysNUD.ValueChanged -= new System.EventHandler(intervalOutsideCOLInMotion_NUD);
			intervalOutsideCOLInMotionHoursNUD.ValueChanged -= new System.EventHandler(intervalOutsideCOLInMotion_NUD);
			intervalOutsideCOLInMotionMinsNUD.ValueChanged -= new System.EventHandler(intervalOutsideCOLInMotion_NUD);

			intervalInsideCOLDaysNUD.ValueChanged -= new System.EventHandler(intervalInsideCOL_NUD);
			intervalInsideCOLHoursNUD.ValueChanged -= new System.EventHandler(intervalInsideCOL_NUD);
			intervalInsideCOLMinsNUD.ValueChanged -= new System.EventHandler(intervalInsideCOL_NUD);

			intervalOutsideCOLAtRestDaysNUD.ValueChanged -= new System.EventHandler(intervalOutsideCOLAtRest_NUD);
			intervalOutsideCOLAtRestHoursNUD.ValueChanged -= new System.EventHandler(intervalOutsideCOLAtRest_NUD);
			intervalOutsideCOLAtRestMinsNUD.ValueChanged -= new System.EventHandler(intervalOutsideCOLAtRest_NUD);

			COLDeterminationIntervalDaysNUD.ValueChanged -= new System.EventHandler(COLDeterminationInterval_NUD);
			COLDeterminationIntervalHoursNUD.ValueChanged -= new System.EventHandler(COLDeterminationInterval_NUD);
			COLDeterminationIntervalMinsNUD.ValueChanged -= new System.EventHandler(COLDeterminationInterval_NUD);
			// An exception from any step, such as assigning a Value above a control's Maximum, is
			// swallowed and skips the rest of the try block. The totals and handler reattachment
			// after it still run.
			try
			{
				// Resetting the Hours, Minutes Range
				if (sender.Equals(intervalInsideCOLDaysNUD))
				{
					if (intervalInsideCOLDaysNUD.Value >= 45)
					{
						intervalInsideCOLHoursNUD.Maximum = 0;
						intervalInsideCOLMinsNUD.Maximum = 0;
					}
					else
					{
						intervalInsideCOLHoursNUD.Maximum = 23;
						intervalInsideCOLMinsNUD.Maximum = 59;
					}
				}

				// Resetting the minimum mins requirement
				if ((intervalInsideCOLDaysNUD.Value == 0) && (intervalInsideCOLHoursNUD.Value == 0) && (intervalInsideCOLMinsNUD.Value < 35))
					intervalInsideCOLMinsNUD.Value = 35;

				// Totals in minutes for the outside in-motion, outside at-rest, position check and
				// inside intervals. They are read after the 35-minute minimum was applied; for
				// example, 0 days 1 hour 10 minutes gives 70.
				decimal m_d_foremerg_motion_t = intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 + intervalOutsideCOLInMotionHoursNUD.Value * 60 + intervalOutsideCOLInMotionMinsNUD.Value;
				decimal m_d_foremerg_at_rest_t = intervalOutsideCOLAtRestDaysNUD.Value * 24 * 60 + intervalOutsideCOLAtRestHoursNUD.Value * 60 + intervalOutsideCOLAtRestMinsNUD.Value;
				decimal m_d_in_motion_when_det_rest_t = COLDeterminationIntervalDaysNUD.Value * 24 * 60 + COLDeterminationIntervalHoursNUD.Value * 60 + COLDeterminationIntervalMinsNUD.Value;
				decimal m_t_foremerg_inside_t = intervalInsideCOLDaysNUD.Value * 24 * 60 + intervalInsideCOLHoursNUD.Value * 60 + intervalInsideCOLMinsNUD.Value;

				// A zero inside total is compared as 1440 minutes, one day.
				if (m_t_foremerg_inside_t == 0)
				{
					m_t_foremerg_inside_t = 1440;
				}

				// In Reduced mode the outside in-motion interval may not exceed the inside
				// interval. When it does, the inside days, hours and minutes are copied into it.
				if (modeOfOperation == Mode_Of_Operation.Reduced)
				{
					if (m_d_foremerg_motion_t > m_t_foremerg_inside_t)
					{
						messageStringBuilder.AppendLine("It is invalid to have the In Motion Interval larger than the Message Interval inside Change of Location Area.");
						intervalOutsideCOLInMotionDaysNUD.Value = intervalInsideCOLDaysNUD.Value;
						// An earlier 45-day cap may have left the in-motion hours or minutes
						// Maximum at 0. When the inside interval is nonzero, those limits are
						// restored to 23 and 59 so the copied hours and minutes fit the range.
						if (intervalOutsideCOLInMotionHoursNUD.Maximum == 0 || intervalOutsideCOLInMotionMinsNUD.Maximum == 0)
						{
							if (intervalInsideCOLDaysNUD.Value > 0 || intervalInsideCOLHoursNUD.Value > 0 || intervalInsideCOLMinsNUD.Value > 0)
							{
								intervalOutsideCOLInMotionHoursNUD.Maximum = 23m;
								intervalOutsideCOLInMotionMinsNUD.Maximum = 59m;
							}
						}
						intervalOutsideCOLInMotionHoursNUD.Value = intervalInsideCOLHoursNUD.Value;
						intervalOutsideCOLInMotionMinsNUD.Value = intervalInsideCOLMinsNUD.Value;
					}
				}
				if (modeOfOperation == Mode_Of_Operation.Theft)
				{
					// In Theft mode two rules apply to the outside in-motion interval. It must be
					// strictly less than the at-rest interval when that interval is enabled, and
					// no larger than the inside interval. Only one correction is made per call,
					// and the at-rest rule takes priority.
					if ((m_d_foremerg_motion_t >= m_d_foremerg_at_rest_t && outsideCOLAtRestIntervalCheckBox.Checked) || m_d_foremerg_motion_t > m_t_foremerg_inside_t)
					{
						if (m_d_foremerg_motion_t >= m_d_foremerg_at_rest_t && outsideCOLAtRestIntervalCheckBox.Checked)
						{
							messageStringBuilder.AppendLine("It is invalid to have the In Motion Interval greater than or equal to the At Rest Interval.");
							// The in-motion interval becomes one minute less than the at-rest
							// interval, split back into days, hours and minutes. For an at-rest
							// total of 1560 (1 day 2 hours): 1559 gives 1 day, floor(119 ÷ 60) = 1
							// hour, and 1559 − 1440 − 60 = 59 minutes. A zero at-rest total is
							// used as is.
							if (m_d_foremerg_at_rest_t > 0)
							{
								m_d_foremerg_at_rest_t -=1;
							}
							intervalOutsideCOLInMotionDaysNUD.Value = Math.Floor(Convert.ToDecimal(m_d_foremerg_at_rest_t / 24 / 60));
							// The hours and minutes caps are lifted only while the at-rest group
							// is nonzero, as in the inside-interval case.
							if (intervalOutsideCOLInMotionHoursNUD.Maximum == 0 || intervalOutsideCOLInMotionMinsNUD.Maximum == 0)
							{
								if (intervalOutsideCOLAtRestDaysNUD.Value > 0 || intervalOutsideCOLAtRestHoursNUD.Value > 0 || intervalOutsideCOLAtRestMinsNUD.Value > 0)
								{
									intervalOutsideCOLInMotionHoursNUD.Maximum = 23m;
									intervalOutsideCOLInMotionMinsNUD.Maximum = 59m;
								}
							}
							intervalOutsideCOLInMotionHoursNUD.Value = Math.Floor(Convert.ToDecimal((m_d_foremerg_at_rest_t - intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60) / 60));
							intervalOutsideCOLInMotionMinsNUD.Value = Math.Floor(Convert.ToDecimal(m_d_foremerg_at_rest_t - intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 - intervalOutsideCOLInMotionHoursNUD.Value * 60));
						}
						else
						{
							// Otherwise the in-motion interval exceeded the inside interval, and
							// it is set equal to it as in Reduced mode.
							messageStringBuilder.AppendLine("It is invalid to have the Outside In Motion Interval larger than the inside At Rest Message Interval inside Change of Location Area.");
							intervalOutsideCOLInMotionDaysNUD.Value = intervalInsideCOLDaysNUD.Value;
							if (intervalOutsideCOLInMotionHoursNUD.Maximum == 0 || intervalOutsideCOLInMotionMinsNUD.Maximum == 0)
							{
								if (intervalInsideCOLDaysNUD.Value > 0 || intervalInsideCOLHoursNUD.Value > 0 || intervalInsideCOLMinsNUD.Value > 0)
								{
									intervalOutsideCOLInMotionHoursNUD.Maximum = 23m;
									intervalOutsideCOLInMotionMinsNUD.Maximum = 59m;
								}
							}
							intervalOutsideCOLInMotionHoursNUD.Value = intervalInsideCOLHoursNUD.Value;
							intervalOutsideCOLInMotionMinsNUD.Value = intervalInsideCOLMinsNUD.Value;
						}
					}
				}
				// In every mode, the position check interval may not exceed the inside interval.
				// When it does, it is set equal to the inside days, hours and minutes, after the
				// same cap restoration.
				if (m_d_in_motion_when_det_rest_t > m_t_foremerg_inside_t)
				{
					messageStringBuilder.AppendLine("It is invalid to have the Position Check Interval larger than the Message Interval inside Change of Location Area.");
					COLDeterminationIntervalDaysNUD.Value = intervalInsideCOLDaysNUD.Value;
					if (COLDeterminationIntervalHoursNUD.Maximum == 0 || COLDeterminationIntervalMinsNUD.Maximum == 0)
					{
						if (intervalInsideCOLDaysNUD.Value > 0 || intervalInsideCOLHoursNUD.Value > 0 || intervalInsideCOLMinsNUD.Value > 0)
						{
							COLDeterminationIntervalHoursNUD.Maximum = 23m;
							COLDeterminationIntervalMinsNUD.Maximum = 59m;
						}
					}
					COLDeterminationIntervalHoursNUD.Value = intervalInsideCOLHoursNUD.Value;
					COLDeterminationIntervalMinsNUD.Value = intervalInsideCOLMinsNUD.Value;
				}
				// The alert is suppressed while loadOrReset is set, but the corrections still take
				// effect. Before the alert appears, newMessageMessBox is hidden and the form
				// repainted.
				if (!loadOrReset && messageStringBuilder.ToString() != "")
				{
					newMessageMessBox.Hide();
					this.Refresh();
					displayMessage(messageStringBuilder.ToString(), "Invalid Settings Alert");
				}
			}
			catch (Exception)
			{ }
			// These totals are stored after the try block, so they reflect whatever the controls
			// hold even when a step above threw.
			last_COL_In_Motion_time_in_minutes = intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 + intervalOutsideCOLInMotionHoursNUD.Value * 60 + intervalOutsideCOLInMotionMinsNUD.Value;
			last_COL_At_Rest_time_in_minutes = intervalOutsideCOLAtRestDaysNUD.Value * 24 * 60 + intervalOutsideCOLAtRestHoursNUD.Value * 60 + intervalOutsideCOLAtRestMinsNUD.Value;
			last_COL_Determination_time_in_minutes = COLDeterminationIntervalDaysNUD.Value * 24 * 60 + COLDeterminationIntervalHoursNUD.Value * 60 + COLDeterminationIntervalMinsNUD.Value;
			last_COL_Interval_Inside_time_in_minutes = intervalInsideCOLDaysNUD.Value * 24 * 60 + intervalInsideCOLHoursNUD.Value * 60 + intervalInsideCOLMinsNUD.Value;

			// All four groups are reattached, restoring the wiring removed at the start.
			intervalOutsideCOLInMotionDaysNUD.ValueChanged += new System.EventHandler(intervalOutsideCOLInMotion_NUD);
			intervalOutsideCOLInMotionHoursNUD.ValueChanged += new System.EventHandler(intervalOutsideCOLInMotion_NUD);
			intervalOutsideCOLInMotionMinsNUD.ValueChanged += new System.EventHandler(intervalOutsideCOLInMotion_NUD);

			intervalInsideCOLDaysNUD.ValueChanged += new System.EventHandler(intervalInsideCOL_NUD);
			intervalInsideCOLHoursNUD.ValueChanged += new System.EventHandler(intervalInsideCOL_NUD);
			intervalInsideCOLMinsNUD.ValueChanged += new System.EventHandler(intervalInsideCOL_NUD);

			intervalOutsideCOLAtRestDaysNUD.ValueChanged += new System.EventHandler(intervalOutsideCOLAtRest_NUD);
			intervalOutsideCOLAtRestHoursNUD.ValueChanged += new System.EventHandler(intervalOutsideCOLAtRest_NUD);
			intervalOutsideCOLAtRestMinsNUD.ValueChanged += new System.EventHandler(intervalOutsideCOLAtRest_NUD);

			COLDeterminationIntervalDaysNUD.ValueChanged += new System.EventHandler(COLDeterminationInterval_NUD);
			COLDeterminationIntervalHoursNUD.ValueChanged += new System.EventHandler(COLDeterminationInterval_NUD);
			COLDeterminationIntervalMinsNUD.ValueChanged += new System.EventHandler(COLDeterminationInterval_NUD);
		}
		// END OF EVENT intervalInsideCOL_NUD ========================================================

		private void intervalMessageRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Acts only when the interval radio button becomes checked. Both branches rebuild the
			// same layout and defaults; the Time(s) of Day branch first asks the user to confirm
			// that the entered time-of-day message will be cleared.
			if (intervalMessageRadioButton.Checked && timeIntervalListBox.Items.Count >= 0)
			{
				if (messageIntervalGroupBox.Text == "Interval")
				{
					// The list is left unsorted, the days control is shown, and hours and minutes
					// are enabled for interval entry.
					timeIntervalListBox.Sorted = false;
					daysNUD.Visible = true;
					minsNUD.Enabled = true;
					hoursNUD.Enabled = true;
					daysLabel.Visible = true;
					hoursLabel.Enabled = true;
					minsLabel.Enabled = true;
					// The layout is chained. The list is as wide as the add button's right edge
					// minus 11 pixels, and one item plus 18 pixels high. The remove button sits 6
					// pixels below the list and the clear button 6 pixels to its right. The group
					// box ends 11 pixels past the add button and 10 pixels below the remove
					// button.
					timeIntervalListBox.Size = new Size(addButton.Location.X + addButton.Width - 11, 18 + timeIntervalListBox.ItemHeight);
					removeButton.Location = new Point(daysNUD.Location.X, timeIntervalListBox.Location.Y + timeIntervalListBox.Size.Height + 6);
					clearButton.Location = new Point(removeButton.Location.X + removeButton.Size.Width + 6, removeButton.Location.Y);
					messageIntervalGroupBox.Size = new Size(addButton.Location.X + addButton.Width + 11, removeButton.Location.Y + removeButton.Size.Height + 10);
					messageIntervalGroupBox.Text = "Interval";
					messageListBox.Text = "Add Message Interval to enable Location messages";
					GMT_ModeChanged();
					// The list is cleared through clearButton_Click. Days 0, hours 12 and minutes
					// 0 are then put in the controls before addButton_Click is called.
					timeIntervalArrayIndex = 0;
					clearButton_Click(this, EventArgs.Empty);
					locationRadioButton.Checked = true;
					daysNUD.Value = 0;
					hoursNUD.Value = 12;
					minsNUD.Value = 0;
					addButton_Click(this, EventArgs.Empty);
					// TimeOfDay_CB_CheckedChanged is called directly, so its logic runs even when
					// Checked was already false, since an unchanged Checked raises no
					// CheckedChanged event.
					TimesOfDay_Panel.Visible = false;
					TimeOfDay_CB.Checked = false;
					TimeOfDay_CB_CheckedChanged(this, EventArgs.Empty);
					switchIntervalMessage = false;
				}
				else if (messageIntervalGroupBox.Text == "Time(s) of Day")
				{
					// MessageBoxButtons.OK offers only an OK button, and the reset below runs when
					// Show returns DialogResult.OK.
					if (MessageBox.Show("This operation will result in clearing the entered time of day message.\nClick OK to continue.", "Warning",
						MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
					{
						timeIntervalListBox.Sorted = false;
						daysNUD.Visible = true;
						minsNUD.Enabled = true;
						hoursNUD.Enabled = true;
						daysLabel.Visible = true;
						hoursLabel.Enabled = true;
						minsLabel.Enabled = true;
						timeIntervalListBox.Size = new Size(addButton.Location.X + addButton.Width - 11, 18 + timeIntervalListBox.ItemHeight);
						removeButton.Location = new Point(daysNUD.Location.X, timeIntervalListBox.Location.Y + timeIntervalListBox.Size.Height + 6);
						clearButton.Location = new Point(removeButton.Location.X + removeButton.Size.Width + 6, removeButton.Location.Y);
						messageIntervalGroupBox.Size = new Size(addButton.Location.X + addButton.Width + 11, removeButton.Location.Y + removeButton.Size.Height + 10);
						messageIntervalGroupBox.Text = "Interval";
						messageListBox.Text = "Add Message Interval to enable Location messages";
						GMT_ModeChanged();
						timeIntervalArrayIndex = 0;
						clearButton_Click(this, EventArgs.Empty);
						locationRadioButton.Checked = true;
						daysNUD.Value = 0;
						hoursNUD.Value = 12;
						minsNUD.Value = 0;
						addButton_Click(this, EventArgs.Empty);
						TimesOfDay_Panel.Visible = false;
						TimeOfDay_CB.Checked = false;
						TimeOfDay_CB_CheckedChanged(this, EventArgs.Empty);
						switchIntervalMessage = false;
					}
				}
			}
		}
		// END OF EVENT intervalMessageRadioButton_CheckedChanged ========================================
	}
}
