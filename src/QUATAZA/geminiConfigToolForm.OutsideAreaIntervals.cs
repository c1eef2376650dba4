/*
 * Keeps four day/hour/minute intervals consistent with each other whenever the out-of-area at-rest
 * or in-motion fields change. Each handler first detaches the ValueChanged handlers of all twelve
 * fields and reduces each group to a total in minutes. Depending on modeOfOperation, it then
 * checks the in-motion interval against the at-rest, inside-area and input intervals, and the
 * position check interval against the inside-area interval. A failed check adds a message to a
 * StringBuilder and overwrites the offending fields, mostly with a copy of the limiting interval.
 * Both handlers also store the four totals in the shared last_COL_*_time_in_minutes fields,
 * re-attach every handler and, unless loadOrReset is set, show the collected messages in one
 * alert.
 */
using System;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace QUATAZA
{
    public partial class geminiConfigToolForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when any of the three at-rest fields changes. The checks sit in a try block whose
        /// catch discards any exception. A write that fails, such as a Value outside a field's
        /// Minimum or Maximum, ends the checks early, but the limits, totals and re-attachment
        /// after the try still run.
        /// </summary>
        private void intervalOutsideCOLAtRest_NUD(object sender, System.EventArgs e)
        {

            // Collects one line per failed rule. If the builder is still empty at the end, no
            // alert is shown.
            StringBuilder errors = new System.Text.StringBuilder("");
            // All twelve handlers are detached first, so the corrections this method writes into
            // other fields, and into its own, do not re-enter any handler mid-check. Removing with
            // a new delegate works because delegates compare equal by target and method.
            intervalOutsideCOLInMotionDaysNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalOutsideCOLInMotionHoursNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalOutsideCOLInMotionMinsNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalInsideCOLDaysNUD.ValueChanged -= new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalInsideCOLHoursNUD.ValueChanged -= new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalInsideCOLMinsNUD.ValueChanged -= new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalOutsideCOLAtRestDaysNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            intervalOutsideCOLAtRestHoursNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            intervalOutsideCOLAtRestMinsNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            COLDeterminationIntervalDaysNUD.ValueChanged -= new System.EventHandler(this.COLDeterminationInterval_NUD);
            COLDeterminationIntervalHoursNUD.ValueChanged -= new System.EventHandler(this.COLDeterminationInterval_NUD);
            COLDeterminationIntervalMinsNUD.ValueChanged -= new System.EventHandler(this.COLDeterminationInterval_NUD);

            try
            {
                // Each interval is reduced to minutes as days × 1440 + hours × 60 + minutes, so 1
                // day 2 h 30 min is 1590.
                decimal inMotionMinutes = (intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 + intervalOutsideCOLInMotionHoursNUD.Value * 60 + intervalOutsideCOLInMotionMinsNUD.Value);
                decimal atRestMinutes = (intervalOutsideCOLAtRestDaysNUD.Value * 24 * 60 + intervalOutsideCOLAtRestHoursNUD.Value * 60 + intervalOutsideCOLAtRestMinsNUD.Value);
                decimal positionCheckMinutes = (COLDeterminationIntervalDaysNUD.Value * 24 * 60 + COLDeterminationIntervalHoursNUD.Value * 60 + COLDeterminationIntervalMinsNUD.Value);
                decimal insideAreaMinutes = (intervalInsideCOLDaysNUD.Value * 24 * 60 + intervalInsideCOLHoursNUD.Value * 60 + intervalInsideCOLMinsNUD.Value);

                // A zero at-rest total is compared as 35, the same floor the at-rest fields get
                // near the end of this method, so the in-motion rule is not tested against zero.
                if (atRestMinutes == 0)
                {
                    atRestMinutes = 35;
                }

                // Both in-motion rules are enforced here only in Theft mode. The position check
                // rule further down applies in every mode.
                if (modeOfOperation == Mode_Of_Operation.Theft)
                {
                    // The outer test joins the two rules so that each inner block can still run on
                    // its own. The at-rest rule counts only while the at-rest interval checkbox is
                    // ticked.
                    if ((inMotionMinutes >= atRestMinutes && outsideCOLAtRestIntervalCheckBox.Checked) || inMotionMinutes > insideAreaMinutes)
                    {
                        if (inMotionMinutes >= atRestMinutes && outsideCOLAtRestIntervalCheckBox.Checked)
                        {
                            errors.AppendLine("It is invalid to have the In Motion Interval greater than or equal to the At Rest Interval.");

                            // One minute is taken off so that the in-motion interval ends strictly
                            // below at-rest. For an at-rest of 2 h (120) the target becomes 119,
                            // which is written below as 0 days, 1 hour, 59 minutes.
                            if (atRestMinutes > 0)
                            {
                                atRestMinutes -= 1;
                            }

                            // The target is split back into fields: days are floor(target / 1440),
                            // hours the floor of the remainder / 60, and minutes whatever is left.
                            // A target of 1559 gives 1 day, 1 hour (119 / 60), 59 minutes.
                            intervalOutsideCOLInMotionDaysNUD.Value = Math.Floor(Convert.ToDecimal(atRestMinutes / 24 / 60));

                            // Setting a NumericUpDown Value above its Maximum throws, and the
                            // in-motion days handler drops the hours and minutes maxima to 0. The
                            // 23/59 limits are restored first so the writes below can land. They
                            // are restored only when the corrected atRestMinutes is nonzero, so an
                            // at-rest of all zeros, compared as 35, gives 34 minutes.
                            if (intervalOutsideCOLInMotionHoursNUD.Maximum == 0 || intervalOutsideCOLInMotionMinsNUD.Maximum == 0)
                            {
                                if (atRestMinutes > 0)
                                {
                                    intervalOutsideCOLInMotionHoursNUD.Maximum = 23;
                                    intervalOutsideCOLInMotionMinsNUD.Maximum = 59;
                                }
                            }

                            intervalOutsideCOLInMotionHoursNUD.Value = Math.Floor(Convert.ToDecimal(((atRestMinutes) - (intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60)) / 60));
                            intervalOutsideCOLInMotionMinsNUD.Value = Math.Floor(Convert.ToDecimal((atRestMinutes) - (intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 + (intervalOutsideCOLInMotionHoursNUD.Value * 60))));
                        }



                        // This uses the inMotionMinutes read before the correction above. When both
                        // rules fail, the inside-area values written here replace the at-rest
                        // correction, and both messages are shown.
                        if (inMotionMinutes > insideAreaMinutes)
                        {
                            errors.AppendLine("It is invalid to have the In Motion Interval larger than the Message Interval inside Change of Location Area.");



                            // The in-motion fields become a field-by-field copy of the inside-area
                            // fields. This makes the two totals equal, which satisfies the rule.
                            intervalOutsideCOLInMotionDaysNUD.Value = intervalInsideCOLDaysNUD.Value;

                            if (intervalOutsideCOLInMotionHoursNUD.Maximum == 0 || intervalOutsideCOLInMotionMinsNUD.Maximum == 0)
                            {
                                // The 23/59 limits are restored only when the inside-area interval
                                // has some nonzero field.
                                if (intervalInsideCOLDaysNUD.Value > 0 || intervalInsideCOLHoursNUD.Value > 0 || intervalInsideCOLMinsNUD.Value > 0)
                                {
                                    intervalOutsideCOLInMotionHoursNUD.Maximum = 23;
                                    intervalOutsideCOLInMotionMinsNUD.Maximum = 59;
                                }
                            }

                            intervalOutsideCOLInMotionHoursNUD.Value = intervalInsideCOLHoursNUD.Value;
                            intervalOutsideCOLInMotionMinsNUD.Value = intervalInsideCOLMinsNUD.Value;


                        }

                    }
                }

                // This rule is checked in every mode. A position check total above the inside-area
                // total is replaced by a copy of the inside-area fields, with the same conditional
                // restore of the 23/59 limits.
                if (positionCheckMinutes > insideAreaMinutes)
                {
                    errors.AppendLine("It is invalid to have the Position Check Interval larger than the Message Interval inside Change of Location Area.");

                    COLDeterminationIntervalDaysNUD.Value = intervalInsideCOLDaysNUD.Value;

                    if (COLDeterminationIntervalHoursNUD.Maximum == 0 || COLDeterminationIntervalMinsNUD.Maximum == 0)
                    {
                        if (intervalInsideCOLDaysNUD.Value > 0 || intervalInsideCOLHoursNUD.Value > 0 || intervalInsideCOLMinsNUD.Value > 0)
                        {
                            COLDeterminationIntervalHoursNUD.Maximum = 23;
                            COLDeterminationIntervalMinsNUD.Maximum = 59;
                        }
                    }


                    COLDeterminationIntervalHoursNUD.Value = intervalInsideCOLHoursNUD.Value;
                    COLDeterminationIntervalMinsNUD.Value = intervalInsideCOLMinsNUD.Value;


                }


                // While loadOrReset is set, corrections still happen but no alert is shown. The
                // other message box is hidden and the form repainted first, so the corrected
                // values are on screen behind the alert.
                if (!loadOrReset && errors.ToString() != "")
                {
                    newMessageMessBox.Hide();
                    Refresh();
                    displayMessage(errors.ToString(), "Invalid Settings Alert");
                }

            }
            catch (Exception)
            {
            }


            // Only a change to the at-rest days field adjusts limits: at 45 days or more the hours
            // and minutes maxima drop to 0, and below 45 they are 23 and 59. This runs after the
            // checks, so the checks saw the hours and minutes as they stood before this limit.
            if (sender.Equals(intervalOutsideCOLAtRestDaysNUD))
            {
                if (intervalOutsideCOLAtRestDaysNUD.Value >= 45)
                {
                    intervalOutsideCOLAtRestHoursNUD.Maximum = 0;
                    intervalOutsideCOLAtRestMinsNUD.Maximum = 0;
                }
                else
                {
                    intervalOutsideCOLAtRestHoursNUD.Maximum = 23;
                    intervalOutsideCOLAtRestMinsNUD.Maximum = 59;
                }
            }

            // An at-rest interval with no days or hours and under 35 minutes is raised to 35. For
            // example, 0 d 0 h 10 min becomes 0 d 0 h 35 min. The handlers are still detached, so
            // this write does not re-run the method.
            if (intervalOutsideCOLAtRestDaysNUD.Value == 0 && intervalOutsideCOLAtRestHoursNUD.Value == 0 && intervalOutsideCOLAtRestMinsNUD.Value < 35)
            {
                intervalOutsideCOLAtRestMinsNUD.Value = 35;
            }
            // The totals are stored after every correction and after the 35-minute floor, so they
            // hold the values the fields were left with.
            last_COL_In_Motion_time_in_minutes = (intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 + (intervalOutsideCOLInMotionHoursNUD.Value * 60) + intervalOutsideCOLInMotionMinsNUD.Value);
            last_COL_At_Rest_time_in_minutes = (intervalOutsideCOLAtRestDaysNUD.Value * 24 * 60 + (intervalOutsideCOLAtRestHoursNUD.Value * 60) + intervalOutsideCOLAtRestMinsNUD.Value);
            last_COL_Determination_time_in_minutes = (COLDeterminationIntervalDaysNUD.Value * 24 * 60 + (COLDeterminationIntervalHoursNUD.Value * 60) + COLDeterminationIntervalMinsNUD.Value);
            last_COL_Interval_Inside_time_in_minutes = (intervalInsideCOLDaysNUD.Value * 24 * 60 + (intervalInsideCOLHoursNUD.Value * 60) + intervalInsideCOLMinsNUD.Value);

            // Re-attachment comes last and outside the try block, so it happens even when a check
            // threw.
            intervalOutsideCOLInMotionDaysNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalOutsideCOLInMotionHoursNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalOutsideCOLInMotionMinsNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalInsideCOLDaysNUD.ValueChanged += new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalInsideCOLHoursNUD.ValueChanged += new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalInsideCOLMinsNUD.ValueChanged += new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalOutsideCOLAtRestDaysNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            intervalOutsideCOLAtRestHoursNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            intervalOutsideCOLAtRestMinsNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            COLDeterminationIntervalDaysNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
            COLDeterminationIntervalHoursNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
            COLDeterminationIntervalMinsNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
        }

        /// <summary>
        /// Runs when any of the three in-motion fields changes. It applies field limits and a
        /// 5-minute floor first, then the input, mode-specific and position check rules.
        /// </summary>
        private void intervalOutsideCOLInMotion_NUD(object sender, System.EventArgs e)
        {

            StringBuilder errors = new System.Text.StringBuilder("");
            // As in the at-rest handler, all twelve handlers are detached before any field is
            // written.
            intervalOutsideCOLInMotionDaysNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalOutsideCOLInMotionHoursNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalOutsideCOLInMotionMinsNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalInsideCOLDaysNUD.ValueChanged -= new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalInsideCOLHoursNUD.ValueChanged -= new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalInsideCOLMinsNUD.ValueChanged -= new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalOutsideCOLAtRestDaysNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            intervalOutsideCOLAtRestHoursNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            intervalOutsideCOLAtRestMinsNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            COLDeterminationIntervalDaysNUD.ValueChanged -= new System.EventHandler(this.COLDeterminationInterval_NUD);
            COLDeterminationIntervalHoursNUD.ValueChanged -= new System.EventHandler(this.COLDeterminationInterval_NUD);
            COLDeterminationIntervalMinsNUD.ValueChanged -= new System.EventHandler(this.COLDeterminationInterval_NUD);


            // Only a change to the in-motion days field adjusts limits. One day or more drops the
            // hours and minutes maxima to 0, so the interval is whole days; fewer than one day
            // restores 23 and 59.
            if (sender.Equals(intervalOutsideCOLInMotionDaysNUD))
            {
                if (intervalOutsideCOLInMotionDaysNUD.Value >= 1)
                {
                    intervalOutsideCOLInMotionHoursNUD.Maximum = 0;
                    intervalOutsideCOLInMotionMinsNUD.Maximum = 0;
                }
                else
                {
                    intervalOutsideCOLInMotionHoursNUD.Maximum = 23;
                    intervalOutsideCOLInMotionMinsNUD.Maximum = 59;
                }
            }

            // An in-motion interval with no days or hours and under 5 minutes is raised to 5
            // minutes, before any total is taken.
            if (intervalOutsideCOLInMotionDaysNUD.Value == 0 && intervalOutsideCOLInMotionHoursNUD.Value == 0 && intervalOutsideCOLInMotionMinsNUD.Value < 5)
            {
                intervalOutsideCOLInMotionMinsNUD.Value = 5;
            }

            // Here the totals are stored before the checks, so any corrections those checks write
            // are not included in them.
            last_COL_In_Motion_time_in_minutes = (intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 + (intervalOutsideCOLInMotionHoursNUD.Value * 60) + intervalOutsideCOLInMotionMinsNUD.Value);
            last_COL_At_Rest_time_in_minutes = (intervalOutsideCOLAtRestDaysNUD.Value * 24 * 60 + (intervalOutsideCOLAtRestHoursNUD.Value * 60) + intervalOutsideCOLAtRestMinsNUD.Value);
            last_COL_Determination_time_in_minutes = (COLDeterminationIntervalDaysNUD.Value * 24 * 60 + (COLDeterminationIntervalHoursNUD.Value * 60) + COLDeterminationIntervalMinsNUD.Value);
            last_COL_Interval_Inside_time_in_minutes = (intervalInsideCOLDaysNUD.Value * 24 * 60 + (intervalInsideCOLHoursNUD.Value * 60) + intervalInsideCOLMinsNUD.Value);







            decimal inMotionMinutes = (intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 + intervalOutsideCOLInMotionHoursNUD.Value * 60 + intervalOutsideCOLInMotionMinsNUD.Value);
            decimal atRestMinutes = (intervalOutsideCOLAtRestDaysNUD.Value * 24 * 60 + intervalOutsideCOLAtRestHoursNUD.Value * 60 + intervalOutsideCOLAtRestMinsNUD.Value);
            decimal positionCheckMinutes = (COLDeterminationIntervalDaysNUD.Value * 24 * 60 + COLDeterminationIntervalHoursNUD.Value * 60 + COLDeterminationIntervalMinsNUD.Value);
            decimal insideAreaMinutes = (intervalInsideCOLDaysNUD.Value * 24 * 60 + intervalInsideCOLHoursNUD.Value * 60 + intervalInsideCOLMinsNUD.Value);
            // The input interval total, used only by the input rule below.
            decimal inputIntervalMinutes = (inputIntervalDaysNUD.Value * 60 * 24 + inputIntervalHoursNUD.Value * 60 + inputIntervalMinsNUD.Value);

           
            // For the comparisons only, an in-motion total of zero or above one day is treated as
            // 1440 minutes. For example, 2 days (2880) compares as 1440. The fields themselves are
            // not changed here.
            if (inMotionMinutes == 0 || inMotionMinutes > 1440)
            {
                inMotionMinutes = 1440;
            }

            // When any of the three enabled checkboxes is ticked and in-motion is shorter than the
            // input interval, the in-motion fields are overwritten with a copy of the input
            // interval fields. The errorFlaggedInMotLessThanUndState flag is set and a warning
            // line goes to the general log. Nothing is added to errors, so this case alone raises
            // no alert.
            if (input1Interval_EnabledCheckBox.Checked || input2Interval_EnabledCheckBox.Checked || vibInterval_EnabledCheckBox.Checked)
            {
                if (inMotionMinutes < inputIntervalMinutes)
                {
                    // This copy does not update inMotionMinutes, so the rules below still compare
                    // the old total. With in-motion 10 minutes and input 30, they compare 10.
                    errorFlaggedInMotLessThanUndState = true;

                    logWrite.generalLogWriting("*105************************INVALID WARNING***********************************");
                    intervalOutsideCOLInMotionDaysNUD.Value = inputIntervalDaysNUD.Value;
                    intervalOutsideCOLInMotionHoursNUD.Value = inputIntervalHoursNUD.Value;
                    intervalOutsideCOLInMotionMinsNUD.Value = inputIntervalMinsNUD.Value;
                }
            }

            // In Reduced mode only the inside-area rule applies to in-motion, using the same
            // copy-and-restore correction as in Theft mode.
            if (modeOfOperation == Mode_Of_Operation.Reduced)
            {
                if (inMotionMinutes > insideAreaMinutes)
                {
                    errors.AppendLine("It is invalid to have the In Motion Interval larger than the Message Interval inside Change of Location Area.");

                    intervalOutsideCOLInMotionDaysNUD.Value = intervalInsideCOLDaysNUD.Value;

                    if (intervalOutsideCOLInMotionHoursNUD.Maximum == 0 || intervalOutsideCOLInMotionMinsNUD.Maximum == 0)
                    {
                        if (intervalInsideCOLDaysNUD.Value > 0 || intervalInsideCOLHoursNUD.Value > 0 || intervalInsideCOLMinsNUD.Value > 0)
                        {
                            intervalOutsideCOLInMotionHoursNUD.Maximum = 23;
                            intervalOutsideCOLInMotionMinsNUD.Maximum = 59;
                        }
                    }


                    intervalOutsideCOLInMotionHoursNUD.Value = intervalInsideCOLHoursNUD.Value;
                    intervalOutsideCOLInMotionMinsNUD.Value = intervalInsideCOLMinsNUD.Value;


                }
            }

            // In Theft mode, the same two rules apply as in the at-rest handler. Here atRestMinutes
            // is used as read, with no zero-to-35 mapping.
            if (modeOfOperation == Mode_Of_Operation.Theft)
            {
                if ((inMotionMinutes >= atRestMinutes && outsideCOLAtRestIntervalCheckBox.Checked) || inMotionMinutes > insideAreaMinutes)
                {
                    if (inMotionMinutes >= atRestMinutes && outsideCOLAtRestIntervalCheckBox.Checked)
                    {
                        errors.AppendLine("It is invalid to have the In Motion Interval greater than or equal to the At Rest Interval.");

                        // This uses the same one-minute decrement and field split as the at-rest
                        // handler. For example, an at-rest of 35 minutes gives 0 days, 0 hours, 34
                        // minutes.
                        if (atRestMinutes > 0)
                        {
                            atRestMinutes -= 1;
                        }

                        intervalOutsideCOLInMotionDaysNUD.Value = Math.Floor(Convert.ToDecimal(atRestMinutes / 24 / 60));

                        if (intervalOutsideCOLInMotionHoursNUD.Maximum == 0 || intervalOutsideCOLInMotionMinsNUD.Maximum == 0)
                        {
                            // Here the 23/59 limits are restored when any at-rest field is
                            // nonzero. The decision uses the fields, not the decremented total.
                            if (intervalOutsideCOLAtRestDaysNUD.Value > 0 || intervalOutsideCOLAtRestHoursNUD.Value > 0 || intervalOutsideCOLAtRestMinsNUD.Value > 0)
                            {
                                intervalOutsideCOLInMotionHoursNUD.Maximum = 23;
                                intervalOutsideCOLInMotionMinsNUD.Maximum = 59;
                            }
                        }

                        intervalOutsideCOLInMotionHoursNUD.Value = Math.Floor(Convert.ToDecimal(((atRestMinutes) - (intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60)) / 60));
                        intervalOutsideCOLInMotionMinsNUD.Value = Math.Floor(Convert.ToDecimal((atRestMinutes) - (intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 + (intervalOutsideCOLInMotionHoursNUD.Value * 60))));
                    }



                    if (inMotionMinutes > insideAreaMinutes)
                    {
                        errors.AppendLine("It is invalid to have the In Motion Interval larger than the Message Interval inside Change of Location Area.");



                        intervalOutsideCOLInMotionDaysNUD.Value = intervalInsideCOLDaysNUD.Value;

                        if (intervalOutsideCOLInMotionHoursNUD.Maximum == 0 || intervalOutsideCOLInMotionMinsNUD.Maximum == 0)
                        {
                            if (intervalInsideCOLDaysNUD.Value > 0 || intervalInsideCOLHoursNUD.Value > 0 || intervalInsideCOLMinsNUD.Value > 0)
                            {
                                intervalOutsideCOLInMotionHoursNUD.Maximum = 23;
                                intervalOutsideCOLInMotionMinsNUD.Maximum = 59;
                            }
                        }

                        intervalOutsideCOLInMotionHoursNUD.Value = intervalInsideCOLHoursNUD.Value;
                        intervalOutsideCOLInMotionMinsNUD.Value = intervalInsideCOLMinsNUD.Value;


                    }

                }
            }

            // Applied in every mode, exactly as in the at-rest handler.
            if (positionCheckMinutes > insideAreaMinutes)
            {
                errors.AppendLine("It is invalid to have the Position Check Interval larger than the Message Interval inside Change of Location Area.");

                COLDeterminationIntervalDaysNUD.Value = intervalInsideCOLDaysNUD.Value;

                if (COLDeterminationIntervalHoursNUD.Maximum == 0 || COLDeterminationIntervalMinsNUD.Maximum == 0)
                {
                    if (intervalInsideCOLDaysNUD.Value > 0 || intervalInsideCOLHoursNUD.Value > 0 || intervalInsideCOLMinsNUD.Value > 0)
                    {
                        COLDeterminationIntervalHoursNUD.Maximum = 23;
                        COLDeterminationIntervalMinsNUD.Maximum = 59;
                    }
                }


                COLDeterminationIntervalHoursNUD.Value = intervalInsideCOLHoursNUD.Value;
                COLDeterminationIntervalMinsNUD.Value = intervalInsideCOLMinsNUD.Value;


            }


            // Handlers are re-attached only after the checks, so the corrections written above
            // do not re-run them on half-written fields.
            intervalOutsideCOLInMotionDaysNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalOutsideCOLInMotionHoursNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalOutsideCOLInMotionMinsNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLInMotion_NUD);
            intervalInsideCOLDaysNUD.ValueChanged += new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalInsideCOLHoursNUD.ValueChanged += new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalInsideCOLMinsNUD.ValueChanged += new System.EventHandler(this.intervalInsideCOL_NUD);
            intervalOutsideCOLAtRestDaysNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            intervalOutsideCOLAtRestHoursNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            intervalOutsideCOLAtRestMinsNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            COLDeterminationIntervalDaysNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
            COLDeterminationIntervalHoursNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);
            COLDeterminationIntervalMinsNUD.ValueChanged += new System.EventHandler(this.COLDeterminationInterval_NUD);

            // Unlike in the at-rest handler, the alert comes after re-attachment. It is still
            // suppressed while loadOrReset is set, and the other message box is hidden and the
            // form repainted first.
            if (!loadOrReset && errors.ToString() != "")
            {
                newMessageMessBox.Hide();
                Refresh();
                displayMessage(errors.ToString(), "Invalid Settings Alert");
            }
        }
    }
}
