/*
 * Checks raw configuration blocks, puts the form's controls back to default values, and copies the
 * form's state into the parameter objects that hold the device settings. parameterChecking offsets
 * the block by three bytes and tests it field by field for the named block type, stopping at the
 * first failure. For a Motion block it can also patch fileReadBuffer and set the IsOld flags. The
 * reset methods set controls and then call their change handlers directly, so dependent controls
 * follow the new values. The retrieve methods read check boxes and numeric boxes into bytes and
 * counts of minutes, and most of them write matching values to both the Gemini and the GallaZo C
 * parameter objects.
 */
using System;
using System.Windows.Forms;
namespace QUATAZA
{
    public partial class geminiConfigToolForm : Form
    {
        /// <summary>
        /// Returns false at the first field that fails a check for blockName and true otherwise.
        /// Each 16-bit value is read big-endian, as high byte shifted left 8 plus low byte; bytes
        /// 0x05 and 0xA0 give 1440. The block must be long enough for the highest index that its
        /// branch reads, or indexing throws IndexOutOfRangeException.
        /// </summary>
        private bool parameterChecking(byte[] block, string blockName)
        {
            // Because of the three-byte offset, array[n] holds block[n - 3], so array[3] is the
            // block's first byte. The first three slots stay zero and no check reads them.
            byte[] array = new byte[block.Length + 3];
            Array.ConstrainedCopy(block, 0, array, 3, block.Length);
            if (blockName == "OpConfig")
            {
                // The low four bits of the first byte must not all be zero.
                if ((array[3] & 0xF) == 0)
                {
                    return false;
                }
                // The second byte must be in the range 1 to 15.
                if (array[4] == 0 || array[4] >= 16)
                {
                    return false;
                }
                // The third byte must be in the range 24 to 120.
                if (array[5] <= 23 || array[5] >= 121)
                {
                    return false;
                }
                // The fourth byte must be in the range 60 to 240. The next check also requires it
                // to be greater than the third byte: 30 and 90 pass, 90 and 60 fail.
                if (array[6] <= 59 || array[6] >= 241)
                {
                    return false;
                }
                if (array[6] <= array[5])
                {
                    return false;
                }
                // The fifth byte must be at least 5.
                if (array[7] <= 4)
                {
                    return false;
                }
                if (((uint)(array[8] & 0xFC) >> 2) >= 64)
                {
                    return false;
                }
                // A byte with bit 6 set fails if either of its two low bits is also set. 0x41
                // fails, while 0x40 and 0x03 both pass. The next check applies the same rule to
                // the following byte.
                if ((array[9] & 0x40) > 0 && (array[9] & 3) > 0)
                {
                    return false;
                }
                if ((array[10] & 0x40) > 0 && (array[10] & 3) > 0)
                {
                    return false;
                }
                // When bit 7 of the first byte is set, this branch checks twelve 16-bit values at
                // block bytes 12 to 35. Each must be below 1441, and a zero may only be followed
                // by zeros. The sequence 60, 120, 0, 0 passes, but 60, 0, 30 fails at the third
                // value. With bit 7 set, the block must hold at least 36 bytes.
                if ((array[3] & 0x80) != 0)
                {
                    if ((array[3] & 0x80) != 0 && (ushort)((array[15] << 8) + array[16]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[15] << 8) + array[16]) == 0 && (ushort)((array[17] << 8) + array[18]) >= 1) || (ushort)((array[17] << 8) + array[18]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[17] << 8) + array[18]) == 0 && (ushort)((array[19] << 8) + array[20]) >= 1) || (ushort)((array[19] << 8) + array[20]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[19] << 8) + array[20]) == 0 && (ushort)((array[21] << 8) + array[22]) >= 1) || (ushort)((array[21] << 8) + array[22]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[21] << 8) + array[22]) == 0 && (ushort)((array[23] << 8) + array[24]) >= 1) || (ushort)((array[23] << 8) + array[24]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[23] << 8) + array[24]) == 0 && (ushort)((array[25] << 8) + array[26]) >= 1) || (ushort)((array[25] << 8) + array[26]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[25] << 8) + array[26]) == 0 && (ushort)((array[27] << 8) + array[28]) >= 1) || (ushort)((array[27] << 8) + array[28]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[27] << 8) + array[28]) == 0 && (ushort)((array[29] << 8) + array[30]) >= 1) || (ushort)((array[29] << 8) + array[30]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[29] << 8) + array[30]) == 0 && (ushort)((array[31] << 8) + array[32]) >= 1) || (ushort)((array[31] << 8) + array[32]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[31] << 8) + array[32]) == 0 && (ushort)((array[33] << 8) + array[34]) >= 1) || (ushort)((array[33] << 8) + array[34]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[33] << 8) + array[34]) == 0 && (ushort)((array[35] << 8) + array[36]) >= 1) || (ushort)((array[35] << 8) + array[36]) >= 1441)
                    {
                        return false;
                    }
                    if (((ushort)((array[35] << 8) + array[36]) == 0 && (ushort)((array[37] << 8) + array[38]) >= 1) || (ushort)((array[37] << 8) + array[38]) >= 1441)
                    {
                        return false;
                    }
                }
                else if ((ushort)((array[15] << 8) + array[16]) >= 1 && (ushort)((array[15] << 8) + array[16]) <= 29)
                {
                    // With bit 7 clear, only the first 16-bit value is checked. It fails for 1 to
                    // 29 and passes for 0 or for 30 and above.
                    return false;
                }
            }
            else if (blockName == "Motion")
            {
                // Each 16-bit value in a Motion block may be 0, which passes, or must reach a
                // minimum. Here the minimum is 5, so values 1 to 4 fail. The next three values
                // need at least 30, and block bytes 8 to 9 need at least 5 again.
                if ((ushort)((array[3] << 8) + array[4]) >= 1 && (ushort)((array[3] << 8) + array[4]) <= 4)
                {
                    return false;
                }
                if ((ushort)((array[5] << 8) + array[6]) >= 1 && (ushort)((array[5] << 8) + array[6]) <= 29)
                {
                    return false;
                }
                if ((ushort)((array[7] << 8) + array[8]) >= 1 && (ushort)((array[7] << 8) + array[8]) <= 29)
                {
                    return false;
                }
                if ((ushort)((array[9] << 8) + array[10]) >= 1 && (ushort)((array[9] << 8) + array[10]) <= 29)
                {
                    return false;
                }
                if ((ushort)((array[11] << 8) + array[12]) >= 1 && (ushort)((array[11] << 8) + array[12]) <= 4)
                {
                    return false;
                }
                // Bits 2 to 6 of block byte 10 must not all be zero. A byte of 0x04 passes and
                // 0x83 fails.
                if (((uint)(array[13] & 0x7C) >> 2) == 0 || ((uint)(array[13] & 0x7C) >> 2) >= 32)
                {
                    return false;
                }
                // Block bytes 11 and 12 must both be nonzero.
                if (array[14] == 0)
                {
                    return false;
                }
                if (array[15] == 0)
                {
                    return false;
                }
                if (array[16] <= 99)
                {
                    if (array[16] >= 50)
                    {
                        // This check has side effects. A byte of 50 to 99 is accepted, but
                        // fileReadBuffer[50] is forced to 100 and IsOldMotionDistance is set. Values
                        // under 50 are rejected, and 100 or more pass untouched.
                        fileReadBuffer[50] = 100;
                        IsOldMotionDistance = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                if ((ushort)((array[17] << 8) + array[18]) <= 99)
                {
                    if ((ushort)((array[17] << 8) + array[18]) >= 50)
                    {
                        // This does the same for the 16-bit value at payload bytes 14-15, patching
                        // fileReadBuffer[52] and IsOldCOLRange. A false return from the later
                        // check does not undo the patch at fileReadBuffer[50].
                        fileReadBuffer[52] = 100;
                        IsOldCOLRange = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (blockName == "Accum/Count")
            {
                // For Accum/Count only block bytes 8 to 9 are checked. Values 1 to 9 fail, while 0
                // and 10 or more pass.
                if ((ushort)((array[11] << 8) + array[12]) >= 1 && (ushort)((array[11] << 8) + array[12]) <= 9)
                {
                    return false;
                }
            }
            else if (blockName == "Accelerometer")
            {
                // For Accelerometer only block bytes 0 to 1 are checked, with the same rule: 1 to
                // 9 fail, 0 and 10 or more pass.
                if ((ushort)((array[3] << 8) + array[4]) >= 1 && (ushort)((array[3] << 8) + array[4]) <= 9)
                {
                    return false;
                }
            }
            else if (blockName == "SpeedAndHeading" && (0 > array[3] || array[3] > 1))
            {
                // A SpeedAndHeading block passes only if its first byte is 0 or 1. The byte 2
                // fails.
                return false;
            }
            // An unrecognised blockName passes every check.
            return true;
        }
        /// <summary>
        /// Selects the first tab, resets the input, options and COL pages in that order, and then
        /// stores the default motion and accelerometer values. Those stored values are what
        /// retrieveMotionCOLConfigParameters and retrieveAccelerometerConfigParameters read later.
        /// </summary>
        private void resetFormParameters()
        {
            mainTabControl.SelectedIndex = 0;
            resetInputPage();
            resetOptionsPage();
            resetCOLPage();
            // In tracking mode the two radio buttons are selected and their handlers called
            // directly. Setting Checked to a value it already has raises no CheckedChanged, and
            // setting it in code never raises Click, so the direct calls make the dependent
            // controls update.
            if (trackingModeRadioButton.Checked)
            {
                intervalMessageRadioButton.Checked = true;
                intervalMessageRadioButton_CheckedChanged(this, EventArgs.Empty);
                woMotionReportingRadioButton.Checked = true;
                woMotionReportingRadioButton_Click(this, EventArgs.Empty);
            }
            // Setting the box false and then true makes it pass through both states, so a
            // CheckedChanged handler runs even when the box was already checked. The check boxes
            // on the other pages use the same pattern.
            inMotionMessageCheckBox.Checked = false;
            inMotionMessageCheckBox.Checked = true;
            speedAndHeadingCheckbox.Checked = false;
            // The motion strings are later parsed and multiplied by 4 into the motion flag bytes:
            // "12" gives 48 in the Gemini flags, and "4" gives 16 in the GallaZo C flags.
            myGemFormVibSensorMotion = "12";
            myGemFormS1CMotion = "4";
            myGemFormLackingVibMotion = 5m;
            myGemFormVibMotion = 5m;
            // The 2.8 axis value is also kept as an integer part 2 and a decimal digit 8. The
            // two-axes value 2 is kept as 2 and 0. The Int and Dec pairs are the values that are
            // actually sent.
            myGemFormOneAxis = 2.8m;
            myGemFormOneAxisInt = 2m;
            myGemFormOneAxisDec = 8m;
            myGemFormTwoAxes = 2m;
            myGemFormTwoAxesInt = 2m;
            myGemFormTwoAxesDec = 0m;
        }
        private void resetCOLPage()
        {
            relocationAtRestMessageCheckBox.Checked = false;
            relocationAtRestMessageCheckBox.Checked = true;
            insideCOLIntervalEnabledCheckBox.Checked = false;
            insideCOLIntervalEnabledCheckBox.Checked = true;
            outsideCOLAtRestIntervalCheckBox.Checked = false;
            outsideCOLAtRestIntervalCheckBox.Checked = true;
            // In Reduced mode the outside-COL in-motion interval becomes 0 days, 1 hour and 0
            // minutes, which retrieveMotionCOLConfigParameters turns into 60 minutes.
            if (modeOfOperation == Mode_Of_Operation.Reduced)
            {
                intervalOutsideCOLInMotionDaysNUD.Value = 0m;
                intervalOutsideCOLInMotionHoursNUD.Value = 1m;
                intervalOutsideCOLInMotionMinsNUD.Value = 0m;
            }
            // The hours box is set to 1 and then to 0, so Theft mode ends with 0 days, 0 hours and
            // 30 minutes, which is 30 minutes in total.
            if (modeOfOperation == Mode_Of_Operation.Theft)
            {
                intervalOutsideCOLInMotionDaysNUD.Value = 0m;
                intervalOutsideCOLInMotionHoursNUD.Value = 1m;
                intervalOutsideCOLInMotionMinsNUD.Value = 30m;
                intervalOutsideCOLInMotionHoursNUD.Value = 0m;
            }
            // The square distance defaults to 200. The COL determination interval defaults to 1
            // hour, which becomes 60 minutes in InCOLSOVInterval outside tracking mode.
            insideSquareDistanceComboBox.SelectedIndex = 0;
            insideSquareDistanceNUD.Value = 200m;
            COLDeterminationIntervalDaysNUD.Value = 0m;
            COLDeterminationIntervalHoursNUD.Value = 1m;
            COLDeterminationIntervalMinsNUD.Value = 0m;
        }
        /// <summary>
        /// The two interval check boxes are set false and then true so their handlers run.
        /// Beaconing, the Bluetooth sensor, ESN verification, the sensor key and the other option
        /// boxes are switched off.
        /// </summary>
        private void resetOptionsPage()
        {
            replaceBatteryIntervalCheckBox.Checked = false;
            replaceBatteryIntervalCheckBox.Checked = true;
            statisticsIntervalCheckBox.Checked = false;
            statisticsIntervalCheckBox.Checked = true;
            powerOnOffCheckbox.Checked = false;
            checkBoxBeaconingEnabled.Checked = false;
            bluetoothSensorCheckBox.Checked = false;
            beaconingIntervalNUD.Value = 60m;
            // A health check every 30 days becomes 30 × 1440 = 43200 minutes in
            // retrieveHealthCheckConfigParameters. That is below the 65535 limit of UInt16.
            healthCheckIntervalDaysNUD.Value = 30m;
            healthCheckIntervalHoursNUD.Value = 0m;
            healthCheckIntervalMinsNUD.Value = 0m;
            esnVerify.Checked = false;
            sensorKeyCheckBox.Checked = false;
            checkboxAirFinder.Checked = false;
        }
        /// <summary>
        /// resetInputPageCall stays true for the whole reset. Any handler that reads it, including
        /// the ones called here directly, can tell that the change comes from the reset and not
        /// from the user. It is set back to false only after the last control is set.
        /// </summary>
        private void resetInputPage()
        {
            resetInputPageCall = true;
            input1BothRadioButton.Checked = true;
            input1SendMessage_ComboBox.Text = "With GPS";
            input1ChangeState_EnabledCheckBox.Checked = false;
            // After the change-state box is cleared, the send-message handler is called directly
            // so the dependent controls follow the new values. The handlers for input 1 and input
            // 2 run again below, once the interval boxes have also changed.
            input1SendMessage_EnabledCheckBox_CheckedChanged(this, EventArgs.Empty);
            input2BothRadioButton.Checked = true;
            input2SendMessage_ComboBox.Text = "With GPS";
            input2ChangeState_EnabledCheckBox.Checked = false;
            input2SendMessage_EnabledCheckBox_CheckedChanged(this, EventArgs.Empty);
            vibBothRadioButton.Checked = true;
            vibSendMessage_ComboBox.Text = "With GPS";
            vibChangeState_EnabledCheckBox.Checked = false;
            input1IntervalClosedRadioButton.Checked = true;
            input1Interval_EnabledCheckBox.Checked = false;
            input1SendMessage_EnabledCheckBox_CheckedChanged(this, EventArgs.Empty);
            input2IntervalClosedRadioButton.Checked = true;
            input2Interval_EnabledCheckBox.Checked = false;
            input2SendMessage_EnabledCheckBox_CheckedChanged(this, EventArgs.Empty);
            vibIntervalSOVRadioButton.Checked = true;
            vibInterval_EnabledCheckBox.Checked = false;
            vibSendMessage_EnabledCheckBox_CheckedChanged(this, EventArgs.Empty);
            accumulateInput1CheckBox.Checked = false;
            countInput1CheckBox.Checked = false;
            input1AccumHoursNUD.Value = 0m;
            input1CountEventsNUD.Value = 0m;
            accumulateCountMessageInput1CheckBox_CheckedChanged(this, EventArgs.Empty);
            accumulateInput2CheckBox.Checked = false;
            countInput2CheckBox.Checked = false;
            input2AccumHoursNUD.Value = 0m;
            input2CountEventsNUD.Value = 0m;
            accumulateCountMessageInput2CheckBox_CheckedChanged(this, EventArgs.Empty);
            accumulateCountVibrationCheckBox.Checked = false;
            vibrationAccumHoursNUD.Value = 0m;
            accumulateCountMessageVibrationCheckBox_CheckedChanged(this, EventArgs.Empty);
            // The input interval defaults to 10 minutes. The accumulate/count interval defaults to
            // 7 days, which becomes 7 × 1440 = 10080 minutes in AccumTXRate.
            inputIntervalDaysNUD.Value = 0m;
            inputIntervalHoursNUD.Value = 0m;
            inputIntervalMinsNUD.Value = 10m;
            accumulateCountDaysNUD.Value = 7m;
            accumulateCountHoursNUD.Value = 0m;
            accumulateCountMinsNUD.Value = 0m;
            inputMessageIntervalTabControl.SelectedIndex = 0;
            resetInputPageCall = false;
        }
        /// <summary>
        /// Each stored decimal is converted to a byte. Convert.ToByte rounds to the nearest whole
        /// number and throws OverflowException for a value outside 0 to 255.
        /// retrieveMotionCOLConfigParameters writes the same Attack and Decay values again.
        /// </summary>
        private void retrieveAccelerometerConfigParameters()
        {
            gallaZoCMotionCOLParameters.Attack = Convert.ToByte(myGemFormVibMotion);
            gallaZoCMotionCOLParameters.Decay = Convert.ToByte(myGemFormLackingVibMotion);
            gallaZoCAccelerometerParameters.OneAxisInt = Convert.ToByte(myGemFormOneAxisInt);
            gallaZoCAccelerometerParameters.OneAxisDec = Convert.ToByte(myGemFormOneAxisDec);
            gallaZoCAccelerometerParameters.TwoAxesInt = Convert.ToByte(myGemFormTwoAxesInt);
            gallaZoCAccelerometerParameters.TwoAxesDec = Convert.ToByte(myGemFormTwoAxesDec);
            // With the defaults the log line reads " -- 2.8 | 2.0": the integer part, a dot, then
            // the decimal digit, for each axis.
            if (engrVersion)
            {
                logWrite.generalLogWriting(string.Concat(" -- ", gallaZoCAccelerometerParameters.OneAxisInt, ".", gallaZoCAccelerometerParameters.OneAxisDec, " | ", gallaZoCAccelerometerParameters.TwoAxesInt, ".", gallaZoCAccelerometerParameters.TwoAxesDec));
            }
        }
        /// <summary>
        /// The accumulate values are the hour boxes multiplied by 6, which is a count of 10-minute
        /// units; 1.5 hours gives 9. Any accumulate or count value whose box is unchecked becomes
        /// 0.
        /// </summary>
        private void retrieveAccumCountConfigParameters()
        {
            geminiAccumCountParameters.Contact1AccumModulo = (accumulateInput1CheckBox.Checked ? Convert.ToUInt16(input1AccumHoursNUD.Value * 6m) : Convert.ToUInt16(0));
            geminiAccumCountParameters.Contact1CountModulo = (countInput1CheckBox.Checked ? Convert.ToByte(input1CountEventsNUD.Value) : Convert.ToByte(0));
            geminiAccumCountParameters.Contact2AccumModulo = (accumulateInput2CheckBox.Checked ? Convert.ToUInt16(input2AccumHoursNUD.Value * 6m) : Convert.ToUInt16(0));
            geminiAccumCountParameters.Contact2CountModulo = (countInput2CheckBox.Checked ? Convert.ToByte(input2CountEventsNUD.Value) : Convert.ToByte(0));
            geminiAccumCountParameters.VibrationAccumModulo = (accumulateCountVibrationCheckBox.Checked ? Convert.ToUInt16(vibrationAccumHoursNUD.Value * 6m) : Convert.ToUInt16(0));
            // AccumTXRate is days × 1440 + hours × 60 + minutes. It is 0 when the interval box is
            // unchecked or TimeOfDay_CB is checked. The default of 7 days gives 10080.
            geminiAccumCountParameters.AccumTXRate = ((accumCountMessageIntervalCheckBox.Checked && !TimeOfDay_CB.Checked) ? Convert.ToUInt16(accumulateCountDaysNUD.Value * 60m * 24m + accumulateCountHoursNUD.Value * 60m + accumulateCountMinsNUD.Value) : Convert.ToUInt16(0));
            // VibInputSetup is changed with OR and AND on its previous value, so any bit that no
            // branch touches keeps its old state. Only when none of the three vibration boxes is
            // checked is the whole byte cleared.
            if (vibChangeState_EnabledCheckBox.Checked || accumulateCountVibrationCheckBox.Checked || vibInterval_EnabledCheckBox.Checked)
            {
                if (vibChangeState_EnabledCheckBox.Checked)
                {
                    // Bit 0 is for enters and bit 1 for exits, and Both sets both bits. Bit 2 is
                    // set only when the combo box text is exactly "Without GPS".
                    if (vibEntersRadioButton.Checked)
                    {
                        geminiAccumCountParameters.VibInputSetup |= 1;
                    }
                    else
                    {
                        geminiAccumCountParameters.VibInputSetup &= 0xFE;
                    }
                    if (vibExitsRadioButton.Checked)
                    {
                        geminiAccumCountParameters.VibInputSetup |= 2;
                    }
                    else
                    {
                        geminiAccumCountParameters.VibInputSetup &= 0xFD;
                    }
                    if (vibBothRadioButton.Checked)
                    {
                        geminiAccumCountParameters.VibInputSetup |= 3;
                    }
                    if (vibSendMessage_ComboBox.Text == "Without GPS")
                    {
                        geminiAccumCountParameters.VibInputSetup |= 4;
                    }
                    else
                    {
                        geminiAccumCountParameters.VibInputSetup &= 0xFB;
                    }
                }
                else
                {
                    // With change-state off, only bits 0 and 1 are cleared. Bit 2 keeps its
                    // previous value.
                    geminiAccumCountParameters.VibInputSetup &= 0xFC;
                }
                // Bit 3 marks accumulation of vibration, and bit 4 the SOLV radio button. Both
                // bits are cleared when accumulation is off.
                if (accumulateCountVibrationCheckBox.Checked)
                {
                    geminiAccumCountParameters.VibInputSetup |= 8;
                    if (accumulateCountVibSOLVRadioButton.Checked)
                    {
                        geminiAccumCountParameters.VibInputSetup |= 16;
                    }
                    else
                    {
                        geminiAccumCountParameters.VibInputSetup &= 0xEF;
                    }
                }
                else
                {
                    geminiAccumCountParameters.VibInputSetup &= 0xF7;
                    geminiAccumCountParameters.VibInputSetup &= 0xEF;
                }
                // Bit 6 marks the vibration interval, and bit 7 the SOLV radio button. When the
                // interval is off, only bit 6 is cleared.
                if (vibInterval_EnabledCheckBox.Checked)
                {
                    geminiAccumCountParameters.VibInputSetup |= 64;
                    if (vibIntervalSOLVRadioButton.Checked)
                    {
                        geminiAccumCountParameters.VibInputSetup |= 128;
                    }
                    else
                    {
                        geminiAccumCountParameters.VibInputSetup &= 0x7F;
                    }
                }
                else
                {
                    geminiAccumCountParameters.VibInputSetup &= 0xBF;
                }
            }
            else
            {
                geminiAccumCountParameters.VibInputSetup = 0;
            }
            // Bit 5 is set on every path, so the byte is at least 32. Starting from 0 with
            // change-state on, Both selected, "With GPS", and no accumulation or interval, the
            // result is 3 | 32 = 35.
            geminiAccumCountParameters.VibInputSetup |= 32;
            // Each ToD byte covers two time-interval slots. An even slot sets bit 0 and an odd
            // slot sets bit 4, which is 16. Slot i is set only if the list box holds more than i
            // items and accum_loc_array[i] is true. Three items flagged true, false, true give
            // ToD01 = 1 and ToD23 = 1.
            geminiAccumCountParameters.MessageTypeToD01 = 0;
            geminiAccumCountParameters.MessageTypeToD23 = 0;
            geminiAccumCountParameters.MessageTypeToD45 = 0;
            geminiAccumCountParameters.MessageTypeToD67 = 0;
            geminiAccumCountParameters.MessageTypeToD89 = 0;
            geminiAccumCountParameters.MessageTypeToD1011 = 0;
            if (timeIntervalListBox.Items.Count > 0 && accum_loc_array[0])
            {
                geminiAccumCountParameters.MessageTypeToD01 |= 1;
            }
            if (timeIntervalListBox.Items.Count > 1 && accum_loc_array[1])
            {
                geminiAccumCountParameters.MessageTypeToD01 |= 16;
            }
            if (timeIntervalListBox.Items.Count > 2 && accum_loc_array[2])
            {
                geminiAccumCountParameters.MessageTypeToD23 |= 1;
            }
            if (timeIntervalListBox.Items.Count > 3 && accum_loc_array[3])
            {
                geminiAccumCountParameters.MessageTypeToD23 |= 16;
            }
            if (timeIntervalListBox.Items.Count > 4 && accum_loc_array[4])
            {
                geminiAccumCountParameters.MessageTypeToD45 |= 1;
            }
            if (timeIntervalListBox.Items.Count > 5 && accum_loc_array[5])
            {
                geminiAccumCountParameters.MessageTypeToD45 |= 16;
            }
            if (timeIntervalListBox.Items.Count > 6 && accum_loc_array[6])
            {
                geminiAccumCountParameters.MessageTypeToD67 |= 1;
            }
            if (timeIntervalListBox.Items.Count > 7 && accum_loc_array[7])
            {
                geminiAccumCountParameters.MessageTypeToD67 |= 16;
            }
            if (timeIntervalListBox.Items.Count > 8 && accum_loc_array[8])
            {
                geminiAccumCountParameters.MessageTypeToD89 |= 1;
            }
            if (timeIntervalListBox.Items.Count > 9 && accum_loc_array[9])
            {
                geminiAccumCountParameters.MessageTypeToD89 |= 16;
            }
            if (timeIntervalListBox.Items.Count > 10 && accum_loc_array[10])
            {
                geminiAccumCountParameters.MessageTypeToD1011 |= 1;
            }
            if (timeIntervalListBox.Items.Count > 11 && accum_loc_array[11])
            {
                geminiAccumCountParameters.MessageTypeToD1011 |= 16;
            }
        }
        /// <summary>
        /// When the default ID is enabled, the flag becomes 1 and the label changes, and StringId
        /// keeps whatever it held before.
        /// </summary>
        private void retrieveBluetoothSensorIdParameters()
        {
            if (defaultStringIDEnabled)
            {
                bluetoothSensorStringID.DefaultStringIDEnabled = 1;
                String_ID_Value.Text = "Default value:ESN";
                return;
            }
            bluetoothSensorStringID.DefaultStringIDEnabled = 0;
            // A null ID shows the error box and returns. The flag has already been set to 0, and
            // StringId is left as it was.
            if (enteredStringID == null)
            {
                MessageBox.Show("BLE Sesnor is Enabled.String ID should be between 3-10 bytes", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Encoding.ASCII turns any character outside ASCII into '?', one byte per character.
            bluetoothSensorStringID.StringId = System.Text.Encoding.ASCII.GetBytes(enteredStringID);
        }
        /// <summary>
        /// The verification flag is stored as 1 when esnStatus is true and 0 when it is false.
        /// </summary>
        private void retrieveESNVerificationStatus()
        {
            if (!esnStatus)
            {
                gallazoSolarESNParameters.Enabled = 0;
                return;
            }
            gallazoSolarESNParameters.Enabled = 1;
        }
        /// <summary>
        /// The mapping runs the other way from the ESN method: sensorKey true gives Enabled 0, and
        /// false gives 1.
        /// </summary>
        private void retrieveDevlopmentSensorKey()
        {
            if (sensorKey)
            {
                gallazoSensorKeyParameter.Enabled = 0;
                return;
            }
            gallazoSensorKeyParameter.Enabled = 1;
        }
        /// <summary>
        /// Stores 1 when the messageTrigger box is checked and 0 when it is not.
        /// </summary>
        private void retrieveInputStatusTrigger()
        {
            if (messageTrigger.Checked)
            {
                cGallaZoCInputTriggerparameters.InputMessage = 1;
                return;
            }
            cGallaZoCInputTriggerparameters.InputMessage = 0;
        }
        /// <summary>
        /// Fills the Gemini and the GallaZo C motion/COL objects with the same values, except for
        /// the motion flag bits. Each interval is days × 1440 + hours × 60 + minutes; 1 day, 2
        /// hours and 30 minutes give 1590. Convert.ToUInt16 throws OverflowException above 65535.
        /// </summary>
        private void retrieveMotionCOLConfigParameters()
        {
            // In tracking mode the in-motion interval is used only when the in-motion box is
            // checked and with-motion reporting is selected; otherwise it is 0. Outside tracking
            // mode the outside-COL in-motion boxes are always used.
            if (trackingModeRadioButton.Checked)
            {
                geminiMotionCOLParameters.InMotionInterval = ((inMotionMessageCheckBox.Checked && wMotionReportingRadioButton.Checked) ? Convert.ToUInt16(inMotionIntervalDaysNUD.Value * 60m * 24m + inMotionIntervalHoursNUD.Value * 60m + inMotionIntervalMinsNUD.Value) : Convert.ToUInt16(0));
                gallaZoCMotionCOLParameters.InMotionInterval = ((inMotionMessageCheckBox.Checked && wMotionReportingRadioButton.Checked) ? Convert.ToUInt16(inMotionIntervalDaysNUD.Value * 60m * 24m + inMotionIntervalHoursNUD.Value * 60m + inMotionIntervalMinsNUD.Value) : Convert.ToUInt16(0));
            }
            else
            {
                geminiMotionCOLParameters.InMotionInterval = Convert.ToUInt16(intervalOutsideCOLInMotionDaysNUD.Value * 60m * 24m + intervalOutsideCOLInMotionHoursNUD.Value * 60m + intervalOutsideCOLInMotionMinsNUD.Value);
                gallaZoCMotionCOLParameters.InMotionInterval = Convert.ToUInt16(intervalOutsideCOLInMotionDaysNUD.Value * 60m * 24m + intervalOutsideCOLInMotionHoursNUD.Value * 60m + intervalOutsideCOLInMotionMinsNUD.Value);
            }
            geminiMotionCOLParameters.StatisticsInterval = (statisticsIntervalCheckBox.Checked ? Convert.ToUInt16(statisticsIntervalDaysNUD.Value * 60m * 24m + statisticsIntervalHoursNUD.Value * 60m + statisticsIntervalMinsNUD.Value) : Convert.ToUInt16(0));
            gallaZoCMotionCOLParameters.StatisticsInterval = (statisticsIntervalCheckBox.Checked ? Convert.ToUInt16(statisticsIntervalDaysNUD.Value * 60m * 24m + statisticsIntervalHoursNUD.Value * 60m + statisticsIntervalMinsNUD.Value) : Convert.ToUInt16(0));
            geminiMotionCOLParameters.ReplaceBatteryInterval = (replaceBatteryIntervalCheckBox.Checked ? Convert.ToUInt16(replaceBatteryIntervalDaysNUD.Value * 60m * 24m + replaceBatteryIntervalHoursNUD.Value * 60m + replaceBatteryIntervalMinsNUD.Value) : Convert.ToUInt16(0));
            gallaZoCMotionCOLParameters.ReplaceBatteryInterval = (replaceBatteryIntervalCheckBox.Checked ? Convert.ToUInt16(replaceBatteryIntervalDaysNUD.Value * 60m * 24m + replaceBatteryIntervalHoursNUD.Value * 60m + replaceBatteryIntervalMinsNUD.Value) : Convert.ToUInt16(0));
            // Both flag bytes start from zero here, so the AND in the without-reporting branch
            // leaves them at zero. In the chain below, the first matching case wins.
            geminiMotionCOLParameters.MotionBitFlags = 0;
            gallaZoCMotionCOLParameters.MotionBitFlagsC = 0;
            if (trackingModeRadioButton.Checked && wMotionReportingRadioButton.Checked)
            {
                geminiMotionCOLParameters.MotionBitFlags |= 128;
                gallaZoCMotionCOLParameters.MotionBitFlagsC |= 128;
            }
            else if (trackingModeRadioButton.Checked && woMotionReportingRadioButton.Checked)
            {
                geminiMotionCOLParameters.MotionBitFlags &= 0x7F;
                gallaZoCMotionCOLParameters.MotionBitFlagsC &= 0x7F;
            }
            else if (trackingModeRadioButton.Checked && speedAndHeadingCheckbox.Checked)
            {
                geminiMotionCOLParameters.MotionBitFlags |= 132;
                gallaZoCMotionCOLParameters.MotionBitFlagsC |= 132;
            }
            else if (changeOfLocationModeRadioButton.Checked)
            {
                geminiMotionCOLParameters.MotionBitFlags |= 129;
                gallaZoCMotionCOLParameters.MotionBitFlagsC |= 129;
            }
            else if (relocationModeRadioButton.Checked)
            {
                // Relocation mode gives 130, or 131 when the at-rest message box is checked.
                if (!relocationAtRestMessageCheckBox.Checked)
                {
                    geminiMotionCOLParameters.MotionBitFlags |= 130;
                    gallaZoCMotionCOLParameters.MotionBitFlagsC |= 130;
                }
                else
                {
                    geminiMotionCOLParameters.MotionBitFlags |= 131;
                    gallaZoCMotionCOLParameters.MotionBitFlagsC |= 131;
                }
            }
            // In tracking with reporting, or in any other mode, the stored motion values
            // multiplied by 4 are ORed in. Convert.ToInt32 throws FormatException on text that is
            // not a number. With the defaults in COL mode, the Gemini flags become 129 | 48 = 177
            // and the GallaZo C flags become 129 | 16 = 145.
            if (trackingModeRadioButton.Checked && wMotionReportingRadioButton.Checked || !trackingModeRadioButton.Checked)
            {
                gallaZoCMotionCOLParameters.MotionBitFlagsC |= Convert.ToByte(Convert.ToInt32(myGemFormS1CMotion) * 4);
                // An empty string leaves the Gemini flags without these bits, while the GallaZo C
                // flags still receive theirs.
                if (!myGemFormVibSensorMotion.Equals(""))
                {
                    geminiMotionCOLParameters.MotionBitFlags |= Convert.ToByte(Convert.ToInt32(myGemFormVibSensorMotion) * 4);
                }
            }
            else
            {
                // In tracking mode without reporting, both flag bytes receive 48 instead of the
                // stored motion values.
                geminiMotionCOLParameters.MotionBitFlags |= 48;
                gallaZoCMotionCOLParameters.MotionBitFlagsC |= 48;
            }
            // The inside-COL SOLV interval is nonzero only outside tracking mode and only when its
            // box is checked.
            geminiMotionCOLParameters.InCOLSOLVInterval = (!trackingModeRadioButton.Checked && insideCOLIntervalEnabledCheckBox.Checked) ? Convert.ToUInt16(intervalInsideCOLDaysNUD.Value * 60m * 24m + intervalInsideCOLHoursNUD.Value * 60m + intervalInsideCOLMinsNUD.Value) : Convert.ToUInt16(0);
            gallaZoCMotionCOLParameters.InCOLSOLVInterval = (!trackingModeRadioButton.Checked && insideCOLIntervalEnabledCheckBox.Checked) ? Convert.ToUInt16(intervalInsideCOLDaysNUD.Value * 60m * 24m + intervalInsideCOLHoursNUD.Value * 60m + intervalInsideCOLMinsNUD.Value) : Convert.ToUInt16(0);
            // Tracking mode fixes the SOV interval at 0, the square at 200 and the TX count at 0.
            // Other modes take the determination interval, insideCOLSquareMeters and a TX count of
            // 1.
            if (trackingModeRadioButton.Checked)
            {
                geminiMotionCOLParameters.InCOLSOVInterval = 0;
                geminiMotionCOLParameters.COLSquareSize = 200;
                geminiMotionCOLParameters.TXTimesHighPriority = 0;
                gallaZoCMotionCOLParameters.InCOLSOVInterval = 0;
                gallaZoCMotionCOLParameters.COLSquareSize = 200;
                gallaZoCMotionCOLParameters.TXTimesHighPriority = 0;
            }
            else
            {
                geminiMotionCOLParameters.InCOLSOVInterval = Convert.ToUInt16(COLDeterminationIntervalDaysNUD.Value * 60m * 24m + COLDeterminationIntervalHoursNUD.Value * 60m + COLDeterminationIntervalMinsNUD.Value);
                geminiMotionCOLParameters.COLSquareSize = Convert.ToUInt16(insideCOLSquareMeters);
                geminiMotionCOLParameters.TXTimesHighPriority = 1;
                gallaZoCMotionCOLParameters.InCOLSOVInterval = Convert.ToUInt16(COLDeterminationIntervalDaysNUD.Value * 60m * 24m + COLDeterminationIntervalHoursNUD.Value * 60m + COLDeterminationIntervalMinsNUD.Value);
                gallaZoCMotionCOLParameters.COLSquareSize = Convert.ToUInt16(insideCOLSquareMeters);
                gallaZoCMotionCOLParameters.TXTimesHighPriority = 1;
            }
            // Attack and Decay default to 5 each. MotionSquareSize is always 200.
            geminiMotionCOLParameters.Attack = Convert.ToByte(myGemFormVibMotion);
            geminiMotionCOLParameters.Decay = Convert.ToByte(myGemFormLackingVibMotion);
            geminiMotionCOLParameters.MotionSquareSize = 200;
            gallaZoCMotionCOLParameters.Attack = Convert.ToByte(myGemFormVibMotion);
            gallaZoCMotionCOLParameters.Decay = Convert.ToByte(myGemFormLackingVibMotion);
            gallaZoCMotionCOLParameters.MotionSquareSize = 200;
        }
        /// <summary>
        /// The interval is written only when both beaconing and the Bluetooth sensor are checked.
        /// Otherwise beaconingIntervalhex keeps its previous value.
        /// </summary>
        private void retrieveBeaconingConfigParameters()
        {
            if (checkBoxBeaconingEnabled.Checked && bluetoothSensorCheckBox.Checked)
            {
                beaconingIntervalParameters.beaconingIntervalhex = Convert.ToUInt16(beaconingIntervalNUD.Value);
            }
        }
        /// <summary>
        /// Always written, in minutes: the default of 30 days gives 43200.
        /// </summary>
        private void retrieveHealthCheckConfigParameters()
        {
            healthCheckIntervalParameters.healthCheckIntervalhex = Convert.ToUInt16(healthCheckIntervalDaysNUD.Value * 60m * 24m + healthCheckIntervalHoursNUD.Value * 60m + healthCheckIntervalMinsNUD.Value);
        }
    }
}
