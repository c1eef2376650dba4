/*
 * Fills the configuration form's controls from the values held in its Gemini and GallaZo C
 * parameter objects, in one long pass. The low two bits of the two motion flag bytes choose
 * tracking, change of location or relocation. Each choice is replayed by setting a control and
 * then calling its handler by hand, so the same follow-on setup runs as for a user's click.
 * Intervals held as minute counts are split into day, hour and minute boxes, the schedule is
 * rebuilt one entry at a time through the add handler, and the input, vibration, accumulation,
 * battery, statistics and health-check settings follow in a fixed order. The loadOrReset flag
 * reads true for the whole run, a few caller-set options are saved first and written back last,
 * and any exception ends the load with a message, leaving the controls as far as they got.
 */
using System;
using System.Collections;
using System.Management;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using QUATAZA;

namespace QUATAZA
{
    public partial class geminiConfigToolForm : Form
    {
        /// <summary>
        /// The ESN argument is used only to decide GallaZo C handling and to write it into the log.
        /// Every other value comes from the form's parameter fields, so those must be filled before
        /// the call. Besides the controls, the method rewrites some parameter fields in place:
        /// time-of-day intervals of 1440 become 0 and then pass through GMT_Calc2, and a count
        /// modulo of 255 becomes 0. A second call on the same fields can therefore see different
        /// values.
        /// </summary>
        private void updateFormParametersFromDevice(
          uint myESNVariable)
        {
            // The caller's loadOrReset value is kept here and written back as the very last step,
            // after the try/catch. It is therefore restored whether or not loading failed, and
            // throughout the load the flag reads true.
            bool loadOrResetLocal = loadOrReset;
            loadOrReset = true;
            // The caller has set the options that no parameter object holds; the mode handlers
            // below reset the options page, so they are put back at the end.
            decimal beaconingInterval = beaconingIntervalNUD.Value;
            bool esnVerifyOn = esnVerify.Checked, sensorKeyOn = sensorKeyCheckBox.Checked;
            string stringId = String_ID_Value.Text;
            // Every control update sits in this one try. The first exception ends the load and
            // skips everything after it, including the restore of the saved options near the end.
            // One example is a value outside a NumericUpDown's Minimum to Maximum range, which
            // makes its Value setter throw ArgumentOutOfRangeException.
            try
            {
                // The first tab is selected before any handler runs. It is selected again after
                // Refresh at the end, so the form ends on that page even if a handler below
                // changes the selected tab.
                mainTabControl.SelectedIndex = 0;

                // The clear button's handler runs once before any value is loaded. The interval
                // and time-of-day paths call it again after their mode radio is set, just before
                // their first schedule entry is added.
                clearButton_Click(this, EventArgs.Empty);

                // The low two bits select the mode: 0 is tracking, 1 is change of location, 2 or 3
                // is relocation. The Gemini and GallaZo C bytes are ORed, so a 0 in either byte
                // is enough to enter the tracking branch.
                if ((geminiMotionCOLParameters.MotionBitFlags & 0x03) == 0 ||
                    (gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x03) == 0)
                {
                    // Setting Checked in code raises CheckedChanged but not Click, so each radio
                    // button's Click handler is called by hand right after it is set. The same
                    // pair of lines recurs below for the reporting, speed-and-heading, input and
                    // vibration controls.
                    trackingModeRadioButton.Checked = true;
                    trackingModeRadioButton_Click(this, EventArgs.Empty);

                    // Bit 7 (0x80) of either motion byte selects reporting with motion. For
                    // example, a Gemini byte of 0x88 has low bits 00, which means tracking, and
                    // bit 7 set, so it takes this branch. Only here is modeOfOperation changed;
                    // with the bit clear in both bytes it keeps whatever value it had.
                    if ((geminiMotionCOLParameters.MotionBitFlags & 0x80) != 0 ||
                        (gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x80) != 0)
                    {
                        modeOfOperation = Mode_Of_Operation.StandardWO;
                        wMotionReportingRadioButton.Checked = true;
                        wMotionReportingRadioButton_Click(this, EventArgs.Empty);

                        // A zero in-motion interval unticks the in-motion message box. The
                        // in-motion interval boxes themselves are filled further down, and only
                        // when this interval is non-zero.
                        if (geminiMotionCOLParameters.InMotionInterval == 0)
                        {
                            inMotionMessageCheckBox.Checked = false;
                        }

                        // The GallaZo C test is made here from the ESN argument and is used only
                        // for the vibration sensor value below.
                        bool isGallaZoCLocal = isGallaZoC(myESNVariable);
                        // Masking with 0x7C and dividing by 4 reads bits 2 to 6 as a number from 0
                        // to 31; a flag byte of 0x88 gives 0x08 / 4 = 2. The
                        // readingConfigFromDevice flag is raised just before these values are
                        // computed and lowered on both paths below, so it is false again once the
                        // GallaZo C check is done.
                        readingConfigFromDevice = true;
                        // myGemFormS1CMotion
                        myGemFormS1CMotion = Convert.ToString((gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x7C) / 4);
                        // myGemFormVibSensorMotion
                        myGemFormVibSensorMotion = Convert.ToString((geminiMotionCOLParameters.MotionBitFlags & 0x7C) / 4);

                        // For a GallaZo C ESN, the vibration sensor value is replaced by "12"
                        // instead of the value taken from the Gemini flags.
                        if (readingConfigFromDevice && isGallaZoCLocal)
                        {
                            myGemFormVibSensorMotion = "12";
                            readingConfigFromDevice = false;
                        }
                        else if (readingConfigFromDevice)
                        {
                            // For any other ESN the value taken from the Gemini flags stays. The
                            // attack, decay and axis values stored after this match those set in
                            // the change-of-location block further down, except that the raw axis
                            // parts are converted to decimal here rather than to byte.
                            readingConfigFromDevice = false;
                        }

                        // myGemFormVibMotion
                        myGemFormVibMotion = Convert.ToDecimal(geminiMotionCOLParameters.Attack);
                        // myGemFormLackingVibMotion
                        myGemFormLackingVibMotion = Convert.ToDecimal(geminiMotionCOLParameters.Decay);

                        // myGemFormOneAxisInt
                        myGemFormOneAxisInt = Convert.ToDecimal(gallaZoCAccelerometerParameters.OneAxisInt);
                        // myGemFormOneAxisDec
                        myGemFormOneAxisDec = Convert.ToDecimal(gallaZoCAccelerometerParameters.OneAxisDec);
                        // myGemFormTwoAxesInt
                        myGemFormTwoAxesInt = Convert.ToDecimal(gallaZoCAccelerometerParameters.TwoAxesInt);
                        // myGemFormTwoAxesDec
                        myGemFormTwoAxesDec = Convert.ToDecimal(gallaZoCAccelerometerParameters.TwoAxesDec);
                        // myGemFormOneAxis
                        myGemFormOneAxis = Convert.ToDecimal(gallaZoCAccelerometerParameters.OneAxisInt + 0.1 * gallaZoCAccelerometerParameters.OneAxisDec);
                        // myGemFormTwoAxes
                        myGemFormTwoAxes = Convert.ToDecimal(gallaZoCAccelerometerParameters.TwoAxesInt + 0.1 * gallaZoCAccelerometerParameters.TwoAxesDec);

                        // Logs the raw integer and decimal axis parts separately, followed by the
                        // GallaZo C motion value and the raw flag byte.
                        logWrite.generalLogWriting(" |1400| " + myGemFormOneAxisInt + "|" + myGemFormOneAxisDec + "|" + myGemFormTwoAxesInt + "|" + myGemFormTwoAxesDec + "|" + myGemFormS1CMotion + "||||" + gallaZoCMotionCOLParameters.MotionBitFlagsC );
                    }
                    else
                    {
                        // With bit 7 clear in both bytes, the without-motion radio is chosen
                        // instead, and none of the motion sensor values above are stored.
                        woMotionReportingRadioButton.Checked = true;
                        woMotionReportingRadioButton_Click(this, EventArgs.Empty);
                    }

                    // Shifting right by 2 drops the two low bits of the hysteresis byte, so 0x2C
                    // (44) gives 11. The byte cast keeps only the low eight bits of the shifted
                    // value before it reaches the NumericUpDown.
                    hysteresisNUD.Value = (byte)(geminiOperationalConfigParameters.Hysteresis >> 2);
                    // Every interval in this method is split the same way. Days are whole
                    // multiples of 1440 (24 × 60), hours are whole sixties of what is left, and
                    // minutes are the rest. For 2000 the steps give 1 day, then (2000 − 1440) / 60
                    // → 9 hours, then 2000 − 1440 − 540 = 20 minutes. Each later box reads the box
                    // written before it, so the three lines must stay in this order.
                    healthCheckIntervalDaysNUD.Value = Math.Floor(Convert.ToDecimal(healthCheckIntervalParameters.healthCheckIntervalhex / 24 / 60 ));
                    healthCheckIntervalHoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)healthCheckIntervalParameters.healthCheckIntervalhex - healthCheckIntervalDaysNUD.Value * 24 * 60) / 60 ));
                    healthCheckIntervalMinsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)healthCheckIntervalParameters.healthCheckIntervalhex - healthCheckIntervalDaysNUD.Value * 24 * 60 - healthCheckIntervalHoursNUD.Value * 60));
           
                    // An Enabled value of exactly 1 turns speed and heading on and runs its click
                    // handler. Any other value skips this step, and the checkbox is written again
                    // after the power bits below.
                    if (gallaZoSolarSpeedAndHeadingParameter.Enabled == 1)
                    {
                        speedAndHeadingCheckbox.Checked = true;
                        speedAndHeadingCheckbox_Click(this, EventArgs.Empty);
                    }

                    // Bit 6 (0x40) of Channel_Interval means continuous GPS is on, and the
                    // checkbox is then shown ticked whether or not the user is authenticated.
                    // Without GPS authentication a warning is shown and the group is disabled, so
                    // the setting is displayed but its controls cannot be used. With the bit
                    // clear, the controls are shown unticked for an authenticated user and left
                    // untouched otherwise.
                    if ((geminiOperationalConfigParameters.Channel_Interval & 0x40) == 0x40)
                    {
                        if (isAuthenticatedForGPS)
                        {
                            groupBox3.Visible = true;
                            groupBox3.Enabled = true;
                            labelContinousGps.Visible = true;
                            checkBoxContinousGPSMode.Visible = true;
                            checkBoxContinousGPSMode.Checked = true;
                        }
                        else
                        {
                            // MessageBox.Show is modal, so loading pauses here until the warning
                            // is dismissed.
                            MessageBox.Show("Configuration file has continuous GPS mode ON. To enable/disable enter the activation code for continuous GPS configuration under tools. ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            groupBox3.Visible = true;
                            groupBox3.Enabled = false;
                            labelContinousGps.Visible = true;
                            checkBoxContinousGPSMode.Visible = true;
                            checkBoxContinousGPSMode.Checked = true;
                        }
                    }
                    else if (isAuthenticatedForGPS)
                    {
                        groupBox3.Visible = true;
                        groupBox3.Enabled = true;
                        labelContinousGps.Visible = true;
                        checkBoxContinousGPSMode.Visible = true;
                        checkBoxContinousGPSMode.Checked = false;
                    }


                    // Bit positions in the single gallaZoSolarPowerOnOffParameter.Enabled byte.
                    // BitArray built from one byte has length 8, with index 0 the least
                    // significant bit. For example, 0x21 sets bits 0 (power on/off) and 5
                    // (Bluetooth sensor). Bits 6 and 7 match no index and are ignored.
                    int Input1Setup = 0;
                    int Input2Setup = 1;
                    int vibrationInputSetup = 2;
                    int nineAxisMovementSetup = 3;
                    int airfinderReporting = 4;
                    int bluetoothSensorSetup = 5;
                    // The BitArray is built from one byte, so the loop visits exactly eight
                    // indices. Each index is compared with the six positions above, and at most
                    // one control is set per index.
                    BitArray power_offArray = new BitArray(new byte[1]
                    {(byte) gallaZoSolarPowerOnOffParameter.Enabled});
                    // Dry contact is selected for both inputs first. When bit 2 or bit 3 is clear,
                    // writing false to the matching wetted button leaves this default standing.
                    // Index 2 drives the Input 1 wetted button and index 3 the Input 2 one.
                    dryContactRadioBoxInput2.Checked = true;
                    dryContactRadioButtonInput1.Checked = true;
                    for (int index = 0; index < power_offArray.Length; ++index)
                    {
                        if (index == Input1Setup)
                            powerOnOffCheckbox.Checked = power_offArray.Get(index);
                        if (index == Input2Setup)
                        {
                            // Bit 1 drives the beaconing checkbox. The beaconing interval itself
                            // is the caller's value, which is restored at the end.
                            checkBoxBeaconingEnabled.Checked = power_offArray.Get(index);
                        }
                        if (index == bluetoothSensorSetup)
                        {
                            // fromRead is raised across the checkbox write and lowered afterwards
                            // only if the box ended up ticked. With the bit clear, it stays true
                            // after this method returns.
                            fromRead = true;
                            bluetoothSensorCheckBox.Checked = power_offArray.Get(index);
                            if (bluetoothSensorCheckBox.Checked) fromRead = false;
                        }
                        if (index == vibrationInputSetup)
                            wettedContactRadioButtonInput1.Checked = power_offArray.Get(index);
                        if (index == nineAxisMovementSetup)
                            wettedContactRadioButtonInput2.Checked = power_offArray.Get(index);
                        if (index == airfinderReporting)
                        {
                            bool hasAirFinder = power_offArray.Get(index);
                            // A set AirFinder bit without authentication shows the checkbox and
                            // its label but disables the checkbox, so the stored setting is
                            // visible but locked. With authentication only the tick is set, and a
                            // clear bit simply unticks it.
                            if (hasAirFinder && !isAuthenticated)
                            {
                                checkboxAirFinder.Enabled = false;
                                checkboxAirFinder.Visible = true;
                                labelAirfinder.Visible = true;
                            }
                            checkboxAirFinder.Checked = hasAirFinder;
                        }
                    }

                    // This second write ties the checkbox to Enabled == 1 once more and unticks it
                    // for any other value. Its click handler is not called this time.
                    if (gallaZoSolarSpeedAndHeadingParameter.Enabled == 1)
                    {
                        speedAndHeadingCheckbox.Checked = true;
                    }
                    else
                    {
                        speedAndHeadingCheckbox.Checked = false;
                    }

                    // Bit 7 (0x80) of Channel_Interval picks the schedule form. Clear means one
                    // repeating interval taken from Interval1. Set means up to twelve time-of-day
                    // entries taken from Interval1 to Interval12.
                    if ((geminiOperationalConfigParameters.Channel_Interval & 0x80) == 0)
                    {
                        intervalMessageRadioButton.Checked = true;
                        // Here the CheckedChanged handler, not a Click handler, is run by hand,
                        // and the clear handler runs after the mode switch.
                        intervalMessageRadioButton_CheckedChanged(this, EventArgs.Empty);
                        clearButton_Click(this, EventArgs.Empty);

                        // An Interval1 of zero adds no entry. For a value of 1500, the boxes
                        // become 1 day, 1 hour and 0 minutes before the add handler is called.
                        if (geminiOperationalConfigParameters.Interval1 != 0)
                        {
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval1 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval1 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval1 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));
                            addButton_Click(this, EventArgs.Empty);
                        }
                    }
                    else
                    {
                        // UpdateFromDevice reads true only around the writes to the time-of-day
                        // radio and TimeOfDay_CB. It is false again before any schedule entry is
                        // added.
                        UpdateFromDevice = true;

                        if (!timesOfDayMessageRadioButton.Checked)
                        {
                            timesOfDayMessageRadioButton.Checked = true;
                        }

                        // TimeOfDay_CB is ticked when any of the six message-type bytes is
                        // non-zero; if all are zero, it is left as it was. Its final state later
                        // decides whether the accumulation interval boxes are filled.
                        if (
                            geminiAccumCountParameters.MessageTypeToD01 > 0 ||
                            geminiAccumCountParameters.MessageTypeToD23 > 0 ||
                            geminiAccumCountParameters.MessageTypeToD45 > 0 ||
                            geminiAccumCountParameters.MessageTypeToD67 > 0 ||
                            geminiAccumCountParameters.MessageTypeToD89 > 0 ||
                            geminiAccumCountParameters.MessageTypeToD1011 > 0)
                        {
                            TimeOfDay_CB.Checked = true;
                            
                        }

                        UpdateFromDevice = false;

                        // Interval1 is always added in this mode, even when it is zero, while
                        // Intervals 2 to 12 are skipped when zero. A value of 1440, one full day
                        // of 24 × 60, is first rewritten to 0, and the rewrite is stored back in
                        // the shared parameter object.
                        if (geminiOperationalConfigParameters.Interval1 == 1440)
                        {
                            geminiOperationalConfigParameters.Interval1 = 0;
                        }

                        // GMT_Calc2 receives the field by reference, so any change it makes stays
                        // in the parameter object. The boxes below are split from that changed
                        // value.
                        GMT_Calc2(ref geminiOperationalConfigParameters.Interval1);

                        clearButton_Click(this, EventArgs.Empty);
                        daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval1 / 24 / 60));
                        hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval1 - daysNUD.Value * 24 * 60) / 60 ));
                        minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval1 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));

                        // Each message-type byte holds two entries: its low nibble (0x0F) for the
                        // odd-numbered interval and its high nibble (0xF0) for the next one. A
                        // non-zero nibble chooses accumulation and a zero nibble chooses location.
                        // With MessageTypeToD01 = 0x10, Interval1 is added as location and
                        // Interval2 as accumulation.
                        if ((geminiAccumCountParameters.MessageTypeToD01 & 0x0F) > 0)
                            accumulationRB.Checked = true;
                        else
                            locationRadioButton.Checked = true;

                        // The add handler is called once per entry, after the boxes and the type
                        // radio are set. Between one and twelve entries are added in this mode.
                        addButton_Click(this, EventArgs.Empty);

                        // Intervals 2 to 12 follow the same steps: skip when zero, rewrite 1440 to
                        // 0, pass through GMT_Calc2, split, choose the type from the nibble, and
                        // add. Because 1440 becomes 0 only after the zero test, such an entry is
                        // still added.
                        if (geminiOperationalConfigParameters.Interval2 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval2 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval2 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval2);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval2 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval2 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval2 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));

                            // Interval2 uses the high nibble of the same MessageTypeToD01 byte
                            // whose low nibble gave Interval1 its type.
                            if ((geminiAccumCountParameters.MessageTypeToD01 & 0xF0) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;

                            addButton_Click(this, EventArgs.Empty);
                        }

                        if (geminiOperationalConfigParameters.Interval3 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval3 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval3 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval3);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval3 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval3 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval3 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));
                            
                            // Interval3 and Interval4 share MessageTypeToD23, using its low and
                            // then its high nibble. The same pairing runs through ToD45, ToD67,
                            // ToD89 and ToD1011.
                            if ((geminiAccumCountParameters.MessageTypeToD23 & 0x0F) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;

                            addButton_Click(this, EventArgs.Empty);
                        }

                        if (geminiOperationalConfigParameters.Interval4 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval4 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval4 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval4);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval4 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval4 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval4 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));
                            
                            if ((geminiAccumCountParameters.MessageTypeToD23 & 0xF0) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;

                            addButton_Click(this, EventArgs.Empty);
                        }

                        if (geminiOperationalConfigParameters.Interval5 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval5 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval5 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval5);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval5 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval5 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval5 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));
                            
                            if ((geminiAccumCountParameters.MessageTypeToD45 & 0x0F) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;

                            addButton_Click(this, EventArgs.Empty);
                        }

                        if (geminiOperationalConfigParameters.Interval6 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval6 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval6 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval6);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval6 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval6 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval6 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));

                            if ((geminiAccumCountParameters.MessageTypeToD45 & 0xF0) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;
                            
                            addButton_Click(this, EventArgs.Empty);
                        }

                        if (geminiOperationalConfigParameters.Interval7 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval7 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval7 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval7);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval7 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval7 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval7 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));

                            if ((geminiAccumCountParameters.MessageTypeToD67 & 0x0F) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;
                            
                            addButton_Click(this, EventArgs.Empty);
                        }

                        // Interval8 takes the high nibble of MessageTypeToD67, which also typed
                        // Interval7 through its low nibble.
                        if (geminiOperationalConfigParameters.Interval8 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval8 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval8 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval8);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval8 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval8 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval8 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));

                            if ((geminiAccumCountParameters.MessageTypeToD67 & 0xF0) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;

                            addButton_Click(this, EventArgs.Empty);
                        }

                        if (geminiOperationalConfigParameters.Interval9 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval9 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval9 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval9);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval9 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval9 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval9 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));
                           
                            if ((geminiAccumCountParameters.MessageTypeToD89 & 0x0F) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;

                            addButton_Click(this, EventArgs.Empty);
                        }

                        if (geminiOperationalConfigParameters.Interval10 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval10 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval10 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval10);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval10 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval10 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval10 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));

                            if ((geminiAccumCountParameters.MessageTypeToD89 & 0xF0) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;

                            addButton_Click(this, EventArgs.Empty);
                        }

                        if (geminiOperationalConfigParameters.Interval11 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval11 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval11 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval11);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval11 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval11 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval11 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));

                            if ((geminiAccumCountParameters.MessageTypeToD1011 & 0x0F) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;
                            
                            addButton_Click(this, EventArgs.Empty);
                        }

                        // Interval12 is the last entry and uses the high nibble of
                        // MessageTypeToD1011.
                        if (geminiOperationalConfigParameters.Interval12 != 0)
                        {
                            if (geminiOperationalConfigParameters.Interval12 == 1440)
                            {
                                geminiOperationalConfigParameters.Interval12 = 0;
                            }

                            GMT_Calc2(ref geminiOperationalConfigParameters.Interval12);
                            daysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval12 / 24 / 60));
                            hoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal)geminiOperationalConfigParameters.Interval12 - daysNUD.Value * 24 * 60) / 60 ));
                            minsNUD.Value = Math.Floor(Convert.ToDecimal((decimal)geminiOperationalConfigParameters.Interval12 - daysNUD.Value * 24 * 60 - hoursNUD.Value * 60));
                            
                            if ((geminiAccumCountParameters.MessageTypeToD1011 & 0xF0) > 0)
                                accumulationRB.Checked = true;
                            else
                                locationRadioButton.Checked = true;

                            addButton_Click(this, EventArgs.Empty);
                        }
                    }

                    // The in-motion boxes are filled only for a non-zero in-motion interval. With
                    // zero, they keep whatever the handlers above left in them.
                    if(geminiMotionCOLParameters.InMotionInterval != 0) 
                    {
                        if((geminiOperationalConfigParameters.Channel_Interval & 0x80) == 0)
                        {
                            // In interval mode, the shown in-motion interval is capped at
                            // Interval1 once Interval1 is 35 or more. Interval1 = 60 with
                            // InMotionInterval = 120 shows 0 days, 1 hour and 0 minutes. Interval1
                            // = 20 with the same 120 shows the full 2 hours.
                            if ((geminiMotionCOLParameters.InMotionInterval <= geminiOperationalConfigParameters.Interval1 && geminiOperationalConfigParameters.Interval1 >= 35) || geminiOperationalConfigParameters.Interval1 < 35)
                            {
                                inMotionIntervalDaysNUD.Value = 
                                    Math.Floor(Convert.ToDecimal(geminiMotionCOLParameters.InMotionInterval / 24 / 60));
                                inMotionIntervalHoursNUD.Value = 
                                    Math.Floor(Convert.ToDecimal(((decimal) geminiMotionCOLParameters.
                                        InMotionInterval - inMotionIntervalDaysNUD.Value * 24 * 60) / 60 ));
                                inMotionIntervalMinsNUD.Value = 
                                    Math.Floor(Convert.ToDecimal((decimal) geminiMotionCOLParameters.
                                        InMotionInterval - inMotionIntervalDaysNUD.Value * 24 * 60 - 
                                                                 inMotionIntervalHoursNUD.Value * 60));
                            }
                            else
                            {
                                // This branch is reached only when Interval1 is at least 35 and
                                // smaller than the in-motion interval, so the boxes take Interval1
                                // in its place. The stored InMotionInterval is not changed.
                                inMotionIntervalDaysNUD.Value = 
                                    Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval1 / 24 / 60));
                                inMotionIntervalHoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal) geminiOperationalConfigParameters.Interval1 - inMotionIntervalDaysNUD.Value * 24 * 60) / 60 ));
                                inMotionIntervalMinsNUD.Value = 
                                    Math.Floor(Convert.ToDecimal((decimal) geminiOperationalConfigParameters.
                                        Interval1 - inMotionIntervalDaysNUD.Value * 24 * 60 - inMotionIntervalHoursNUD.Value * 60));
                        
                            }
                        }
                        else
                        {
                            // In time-of-day mode no cap applies, and the in-motion interval is
                            // shown as stored. Interval1, which GMT_Calc2 may already have
                            // changed, is not read here.
                            inMotionIntervalDaysNUD.Value = 
                                Math.Floor(Convert.ToDecimal(geminiMotionCOLParameters.InMotionInterval / 24 / 60));
                            inMotionIntervalHoursNUD.Value = 
                                Math.Floor(Convert.ToDecimal(((decimal) geminiMotionCOLParameters.
                                    InMotionInterval - inMotionIntervalDaysNUD.Value * 24 * 60) / 60 ));
                            inMotionIntervalMinsNUD.Value = 
                                Math.Floor(Convert.ToDecimal((decimal) geminiMotionCOLParameters.
                                    InMotionInterval - inMotionIntervalDaysNUD.Value * 24 * 60 - 
                                                             inMotionIntervalHoursNUD.Value * 60));
                        
                        }
                    }
                }
                else if ((geminiMotionCOLParameters.MotionBitFlags & 0x03) == 1  || (gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x03) == 1)
                {
                    // Mode 1 in either byte selects change of location, but only when neither byte
                    // holds mode 0, since that case took the branch above. A Gemini mode of 1 with
                    // a GallaZo C mode of 2 lands here, not in relocation.
                    changeOfLocationModeRadioButton.Checked = true;
                    changeOfLocationModeRadioButton_Click(this, EventArgs.Empty);
                }
                else if ((geminiMotionCOLParameters.MotionBitFlags & 0x03) == 2  || (geminiMotionCOLParameters.MotionBitFlags & 0x03) == 3 ||(gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x03) == 2 ||(gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x03) == 3)
                {
                    // Modes 2 and 3 reach this branch only when neither byte holds 0 or 1.
                    relocationModeRadioButton.Checked = true;
                    relocationModeRadioButton_Click(this, EventArgs.Empty);

                    // Mode 2 in either byte unticks the at-rest message box; when only mode 3 is
                    // present, it is ticked. A Gemini mode of 3 with a GallaZo C mode of 2
                    // therefore leaves it unticked.
                    if ((geminiMotionCOLParameters.MotionBitFlags & 0x03) == 2|| (gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x03) == 2)
                    {
                        relocationAtRestMessageCheckBox.Checked = false;
                    }
                    else
                    {
                        relocationAtRestMessageCheckBox.Checked = true;
                    }
                }

                // This block is a separate if, not part of the chain above, so it runs whenever
                // either byte holds mode 1, 2 or 3. That includes runs after the tracking branch,
                // when one byte holds 0 and the other 1 to 3. In that mixed case it writes the
                // GPS, power-bit and sensor values again, and it reads Interval1 after any
                // time-of-day rewrite above.
                if ((geminiMotionCOLParameters.MotionBitFlags & 0x03) == 1 || (geminiMotionCOLParameters.MotionBitFlags & 0x03) == 2 ||
                    (geminiMotionCOLParameters.MotionBitFlags & 0x03) == 3 || (gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x03) == 1 
                    ||(gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x03) == 2 ||(gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x03) == 3)
                {
                    // Button interrupts are turned off before the COL boxes are written and are
                    // turned back on only once all of them are set.
                    turnOFFButtonInterrupts();
                    // The distance combo is set to index 0 before COLSquareSize is written into
                    // the box, and the stored value goes in unscaled.
                    insideSquareDistanceComboBox.SelectedIndex = 0;
                    insideSquareDistanceNUD.Value = Convert.ToDecimal(geminiMotionCOLParameters.COLSquareSize);

                    // A non-zero in-COL interval ticks the enable box and fills its boxes. Zero
                    // only unticks it and leaves the boxes as they were.
                    if (geminiMotionCOLParameters.InCOLSOLVInterval != 0)
                    {
                        insideCOLIntervalEnabledCheckBox.Checked = true;
                        intervalInsideCOLDaysNUD.Value = Math.Floor(Convert.ToDecimal(geminiMotionCOLParameters.InCOLSOLVInterval / 24 / 60));
                        intervalInsideCOLHoursNUD.Value = Math.Floor(((decimal) geminiMotionCOLParameters.InCOLSOLVInterval - intervalInsideCOLDaysNUD.Value * 24 * 60) / 60 );
                        intervalInsideCOLMinsNUD.Value = Math.Floor((decimal) geminiMotionCOLParameters.InCOLSOLVInterval - intervalInsideCOLDaysNUD.Value * 24 * 60 - intervalInsideCOLHoursNUD.Value * 60);
                    }
                    else
                    {
                        insideCOLIntervalEnabledCheckBox.Checked = false;

                    }

                    // Interval1 also serves as the outside-COL at-rest interval; zero switches
                    // that message off.
                    if (geminiOperationalConfigParameters.Interval1 == 0)
                    {
                        outsideCOLAtRestIntervalCheckBox.Checked = false;
                    }
                    else
                    {
                        outsideCOLAtRestIntervalCheckBox.Checked = true;
                        intervalOutsideCOLAtRestDaysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.Interval1 / 24 / 60));
                        intervalOutsideCOLAtRestHoursNUD.Value = Math.Floor(((decimal) geminiOperationalConfigParameters.Interval1 - intervalOutsideCOLAtRestDaysNUD.Value * 24 * 60) / 60 );
                        intervalOutsideCOLAtRestMinsNUD.Value = Math.Floor((decimal) geminiOperationalConfigParameters.Interval1 - intervalOutsideCOLAtRestDaysNUD.Value * 24 * 60 - intervalOutsideCOLAtRestHoursNUD.Value * 60);
                    }

                    // The ESN decides GallaZo C handling, and the result is logged with the ESN.
                    bool isGallaZoCLocal = isGallaZoC(myESNVariable);
                    logWrite.generalLogWriting("1784 my Esn " + myESNVariable + "_isGallaZoC " + isGallaZoCLocal.ToString());
                    // The sensor values are recomputed with the same 0x7C mask and division by 4
                    // as in tracking mode. A byte of 0x0D, for instance, gives 0x0C / 4 = 3 with
                    // mode bits 01.
                    myGemFormS1CMotion = Convert.ToString((gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x7C) / 4);
                    myGemFormVibSensorMotion = Convert.ToString((geminiMotionCOLParameters.MotionBitFlags & 0x7C) / 4);
                    myGemFormVibSensorMotion = Convert.ToString((geminiMotionCOLParameters.MotionBitFlags & 0x7C) / 4);
                    // As in tracking mode, a GallaZo C takes the fixed sensor value.
                    if (isGallaZoCLocal)
                    {
                        myGemFormVibSensorMotion = "12";
                    }

                    // The same three-way continuous GPS rule as in tracking mode applies here. For
                    // a configuration with no mode-0 byte, this is the only place it runs.
                    if ((geminiOperationalConfigParameters.Channel_Interval & 0x40) == 0x40)
                    {
                        if (isAuthenticatedForGPS)
                        {
                            groupBox3.Visible = true;
                            groupBox3.Enabled = true;
                            labelContinousGps.Visible = true;
                            checkBoxContinousGPSMode.Visible = true;
                            checkBoxContinousGPSMode.Checked = true;
                        }
                        else
                        {
                            MessageBox.Show("Configuration file has continuous GPS mode ON. To enable/disable enter the activation code for continuous GPS configuration under tools. ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            groupBox3.Visible = true;
                            groupBox3.Enabled = false;
                            labelContinousGps.Visible = true;
                            checkBoxContinousGPSMode.Visible = true;
                            checkBoxContinousGPSMode.Checked = true;
                        }

                    }
                    else if (isAuthenticatedForGPS)
                    {
                        groupBox3.Visible = true;
                        groupBox3.Enabled = true;
                        labelContinousGps.Visible = true;
                        checkBoxContinousGPSMode.Visible = true;
                        checkBoxContinousGPSMode.Checked = false;
                    }

                    int Input1Setup = 0;
                    int Input2Setup = 1;
                    int vibrationInputSetup = 2;
                    int nineAxisMovementSetup = 3;
                    int airfinderReporting = 4;
                    int bluetoothSensorSetup = 5;
                    // This repeats the tracking-mode power-bit loop on the same byte. When both
                    // blocks run, this second pass writes the same values again.
                    BitArray power_offArray = new BitArray(new byte[1]
                    {(byte) gallaZoSolarPowerOnOffParameter.Enabled});
                    dryContactRadioBoxInput2.Checked = true;
                    dryContactRadioButtonInput1.Checked = true;
                    for (int index = 0; index < power_offArray.Length; ++index)
                    {
                        if (index == Input1Setup)
                            powerOnOffCheckbox.Checked = power_offArray.Get(index);
                        if (index == Input2Setup)
                        {
                            checkBoxBeaconingEnabled.Checked = power_offArray.Get(index);
                        }
                        if (index == bluetoothSensorSetup)
                        {
                            fromRead = true;
                            bluetoothSensorCheckBox.Checked = power_offArray.Get(index);
                            if (bluetoothSensorCheckBox.Checked) fromRead = false;
                        }
                        if (index == vibrationInputSetup)
                            wettedContactRadioButtonInput1.Checked = power_offArray.Get(index);
                        if (index == nineAxisMovementSetup)
                            wettedContactRadioButtonInput2.Checked = power_offArray.Get(index);
                        if (index == airfinderReporting)
                        {
                            bool hasAirFinder = power_offArray.Get(index);
                            if (hasAirFinder && !isAuthenticated)
                            {
                                checkboxAirFinder.Enabled = false;
                                checkboxAirFinder.Visible = true;
                                labelAirfinder.Visible = true;
                            }
                            checkboxAirFinder.Checked = hasAirFinder;
                        }
                    }

                    myGemFormS1CMotion = Convert.ToString((gallaZoCMotionCOLParameters.MotionBitFlagsC & 0x7C) / 4);

                    // Attack and Decay become the vibration and lacking-vibration values, just as
                    // in tracking mode.
                    myGemFormVibMotion = Convert.ToDecimal(geminiMotionCOLParameters.Attack);
                    myGemFormLackingVibMotion = Convert.ToDecimal(geminiMotionCOLParameters.Decay);

                    // Each axis threshold adds a tenth of its decimal part to its integer part:
                    // OneAxisInt = 2 with OneAxisDec = 5 gives 2 + 0.5 = 2.5. The sum is computed
                    // in double because of the 0.1 factor and then converted to decimal.
                    myGemFormOneAxis = Convert.ToDecimal(gallaZoCAccelerometerParameters.OneAxisInt + 0.1 * gallaZoCAccelerometerParameters.OneAxisDec);
                    myGemFormTwoAxes = Convert.ToDecimal(gallaZoCAccelerometerParameters.TwoAxesInt + 0.1 * gallaZoCAccelerometerParameters.TwoAxesDec);

                    // Convert.ToByte throws OverflowException for a value outside 0 to 255, and
                    // that exception ends the load through the catch at the bottom. The tracking
                    // branch converts the same four parts to decimal instead.
                    myGemFormOneAxisInt = Convert.ToByte(gallaZoCAccelerometerParameters.OneAxisInt);
                    myGemFormOneAxisDec = Convert.ToByte(gallaZoCAccelerometerParameters.OneAxisDec);
                    myGemFormTwoAxesInt = Convert.ToByte(gallaZoCAccelerometerParameters.TwoAxesInt);
                    myGemFormTwoAxesDec = Convert.ToByte(gallaZoCAccelerometerParameters.TwoAxesDec);

                    // The COL determination boxes read InCOLSOVInterval, which is a different
                    // field from the InCOLSOLVInterval used for the inside-COL boxes above.
                    COLDeterminationIntervalDaysNUD.Value = Math.Floor(Convert.ToDecimal(geminiMotionCOLParameters.InCOLSOVInterval / 24 / 60));
                    COLDeterminationIntervalHoursNUD.Value = Math.Floor(((decimal) geminiMotionCOLParameters.InCOLSOVInterval - COLDeterminationIntervalDaysNUD.Value * 24 * 60) / 60 );
                    COLDeterminationIntervalMinsNUD.Value = Math.Floor((decimal) geminiMotionCOLParameters.InCOLSOVInterval - COLDeterminationIntervalDaysNUD.Value * 24 * 60 - COLDeterminationIntervalHoursNUD.Value * 60);
                    // The outside-COL in-motion boxes take InMotionInterval with no cap, unlike
                    // the tracking-mode in-motion boxes.
                    intervalOutsideCOLInMotionDaysNUD.Value = Math.Floor(Convert.ToDecimal(geminiMotionCOLParameters.InMotionInterval / 24 / 60));
                    intervalOutsideCOLInMotionHoursNUD.Value = Math.Floor(((decimal) geminiMotionCOLParameters.InMotionInterval - intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60) / 60 );
                    intervalOutsideCOLInMotionMinsNUD.Value = Math.Floor((decimal) geminiMotionCOLParameters.InMotionInterval - intervalOutsideCOLInMotionDaysNUD.Value * 24 * 60 - intervalOutsideCOLInMotionHoursNUD.Value * 60);

                    // Interrupts come back on before the in-motion handler is invoked by hand, so
                    // that handler runs once against the fully filled boxes.
                    turnONButtonInterrupts();
                    intervalOutsideCOLInMotion_NUD(this, EventArgs.Empty);

                    // Pauses the current thread for 100 milliseconds before the input settings
                    // below are loaded.
                    Thread.Sleep(100);
                }
                // Input1Setup packs the input 1 options. Bits 0–1 hold the change-state trigger,
                // bit 2 the message choice, bit 3 accumulate, bit 4 the opened/closed choice for
                // accumulate and count, bit 5 count, and bit 6 the not-normal interval with bit 7
                // as its opened/closed choice. Only bits 0, 1, 3, 5 or 6 open this block, so a
                // byte with just bits 2, 4 or 7 set is treated as all off.
                if ((geminiOperationalConfigParameters.Input1Setup & 0x03) != 0 ||
                    (geminiOperationalConfigParameters.Input1Setup & 0x40) > 0 ||
                    (geminiOperationalConfigParameters.Input1Setup & 0x08) > 0 ||
                    (geminiOperationalConfigParameters.Input1Setup & 0x20) > 0)
                {
                    // For example, 0x4A has bits 6, 3 and 1 set. That gives trigger 2 (opens) with
                    // message index 0, the interval enabled with the closed radio, and
                    // accumulation on with the closed radio; count stays off.
                    if ((geminiOperationalConfigParameters.Input1Setup & 0x03) > 0)
                    {
                        input1ChangeState_EnabledCheckBox.Checked = true;

                        if ((geminiOperationalConfigParameters.Input1Setup & 0x04) > 0)
                        {
                            input1SendMessage_ComboBox.SelectedIndex = 1;
                        }
                        else
                        {
                            input1SendMessage_ComboBox.SelectedIndex = 0;
                        }

                        // Trigger value 3 selects both, 2 selects opens and 1 selects closes. The
                        // opens and closes choices share one click handler.
                        if ((geminiOperationalConfigParameters.Input1Setup & 0x03) == 0x03)
                        {
                            input1BothRadioButton.Checked = true;
                            input1BothRadioButton_Click(this, EventArgs.Empty);
                        }

                        else if ((geminiOperationalConfigParameters.Input1Setup & 0x03) == 0x02)
                        {
                            input1OpensRadioButton.Checked = true;
                            input1OpensClosesRadioButton_Click(this, EventArgs.Empty);
                        }

                        else if ((geminiOperationalConfigParameters.Input1Setup & 0x03) == 0x01)
                        {
                            input1ClosesRadioButton.Checked = true;
                            input1OpensClosesRadioButton_Click(this, EventArgs.Empty);
                        }
                    }

                    // ContactNotNormalInterval is a single value shared by input 1, input 2 and
                    // the vibration input. Each of them writes it into the same inputInterval
                    // boxes.
                    if ((geminiOperationalConfigParameters.Input1Setup & 0x40) > 0)
                    {
                        input1Interval_EnabledCheckBox.Checked = true;
                        inputIntervalDaysNUD.Value = Convert.ToDecimal(geminiOperationalConfigParameters.ContactNotNormalInterval / 24 / 60);
                        inputIntervalHoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal) geminiOperationalConfigParameters.ContactNotNormalInterval - inputIntervalDaysNUD.Value * 24 * 60) / 60 ));
                        inputIntervalMinsNUD.Value = Math.Floor(Convert.ToDecimal((decimal) geminiOperationalConfigParameters.ContactNotNormalInterval - inputIntervalDaysNUD.Value * 24 * 60 - inputIntervalHoursNUD.Value * 60));

                        if ((geminiOperationalConfigParameters.Input1Setup & 0x80) > 0)
                        {
                            input1IntervalOpenedRadioButton.Checked = true;
                        }
                        else
                        {
                            input1IntervalClosedRadioButton.Checked = true;
                        }
                    }
                    else
                    {
                        input1Interval_EnabledCheckBox.Checked = false;
                    }

                    if ((geminiOperationalConfigParameters.Input1Setup & 0x08) > 0)
                    {
                        accumulateInput1CheckBox.Checked = true;

                        // Bit 4 sets one opened/closed radio pair that accumulate and count share.
                        // When both are on, the count block writes the same choice again.
                        if ((geminiOperationalConfigParameters.Input1Setup & 0x10) > 0)
                        {
                            accumulateCountInput1OpenedRadioButton.Checked = true;
                        }
                        else
                        {
                            accumulateCountInput1ClosedRadioButton.Checked = true;
                        }

                        // The accumulation modulo is divided by 6 for the hours box, so 72 gives
                        // 12.
                        input1AccumHoursNUD.Value = Convert.ToDecimal(geminiAccumCountParameters.Contact1AccumModulo / 6);
                    }
                    else
                    {
                        accumulateInput1CheckBox.Checked = false;
                    }

                    if ((geminiOperationalConfigParameters.Input1Setup & 0x20) > 0)
                    {
                        countInput1CheckBox.Checked = true;

                        if ((geminiOperationalConfigParameters.Input1Setup & 0x10) > 0)
                        {
                            accumulateCountInput1OpenedRadioButton.Checked = true;
                        }
                        else
                        {
                            accumulateCountInput1ClosedRadioButton.Checked = true;
                        }

                        // A count modulo of 255 is shown as 0, and that 0 is written back into the
                        // shared parameters, not just into the box.
                        if (geminiAccumCountParameters.Contact1CountModulo == 255)
                        {
                            geminiAccumCountParameters.Contact1CountModulo = 0;
                        }

                        input1CountEventsNUD.Value = Convert.ToDecimal(geminiAccumCountParameters.Contact1CountModulo);
                    }
                    else
                    {
                        countInput1CheckBox.Checked = false;
                    }

                    // With neither count nor accumulate on, the shared accumulation-interval box
                    // is unticked, and input 1, input 2 or vibration can each untick it. The
                    // AccumTXRate test near the end then sets its final state, unless TimeOfDay_CB
                    // is ticked.
                    if ((geminiOperationalConfigParameters.Input1Setup & 0x20) <= 0 && (geminiOperationalConfigParameters.Input1Setup & 0x08) <= 0)
                    {
                        accumCountMessageIntervalCheckBox.Checked = false;
                    }
                }
                else
                {
                    // Without any enabling bit, all four input 1 boxes are unticked, while the
                    // radio and combo choices keep whatever values they had.
                    input1ChangeState_EnabledCheckBox.Checked = false;
                    input1Interval_EnabledCheckBox.Checked = false;
                    accumulateInput1CheckBox.Checked = false;
                    countInput1CheckBox.Checked = false;
                }

                // Input2Setup uses the same bit layout as Input1Setup and drives the input 2
                // controls in the same order.
                if ((geminiOperationalConfigParameters.Input2Setup & 0x03) != 0 ||
                    (geminiOperationalConfigParameters.Input2Setup & 0x40) > 0 ||
                    (geminiOperationalConfigParameters.Input2Setup & 0x08) > 0 ||
                    (geminiOperationalConfigParameters.Input2Setup & 0x20) > 0)
                {
                    if ((geminiOperationalConfigParameters.Input2Setup & 0x03) > 0)
                    {
                        input2ChangeState_EnabledCheckBox.Checked = true;

                        if ((geminiOperationalConfigParameters.Input2Setup & 0x04) > 0)
                        {
                            input2SendMessage_ComboBox.SelectedIndex = 1;
                        }
                        else
                        {
                            input2SendMessage_ComboBox.SelectedIndex = 0;
                        }

                        if ((geminiOperationalConfigParameters.Input2Setup & 0x03) == 0x03)
                        {
                            input2BothRadioButton.Checked = true;
                            input2BothRadioButton_Click(this, EventArgs.Empty);
                        }

                        else if ((geminiOperationalConfigParameters.Input2Setup & 0x03) == 0x02)
                        {
                            input2OpensRadioButton.Checked = true;
                            input2OpensClosesRadioButton_Click(this, EventArgs.Empty);
                        }

                        else if ((geminiOperationalConfigParameters.Input2Setup & 0x03) == 0x01)
                        {
                            input2ClosesRadioButton.Checked = true;
                            input2OpensClosesRadioButton_Click(this, EventArgs.Empty);
                        }
                    }

                    if ((geminiOperationalConfigParameters.Input2Setup & 0x40) > 0)
                    {
                        input2Interval_EnabledCheckBox.Checked = true;
                        // When both inputs have bit 6 set, this second write leaves the boxes
                        // unchanged, because both read ContactNotNormalInterval.
                        inputIntervalDaysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.ContactNotNormalInterval / 24 / 60));
                        inputIntervalHoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal) geminiOperationalConfigParameters.ContactNotNormalInterval - inputIntervalDaysNUD.Value * 24 * 60) / 60 ));
                        inputIntervalMinsNUD.Value = Math.Floor(Convert.ToDecimal((decimal) geminiOperationalConfigParameters.ContactNotNormalInterval - inputIntervalDaysNUD.Value * 24 * 60 - inputIntervalHoursNUD.Value * 60));

                        if ((geminiOperationalConfigParameters.Input2Setup & 0x80) > 0)
                        {
                            input2IntervalOpenedRadioButton.Checked = true;
                        }
                        else
                        {
                            input2IntervalClosedRadioButton.Checked = true;
                        }
                    }
                    else
                    {
                        input2Interval_EnabledCheckBox.Checked = false;
                    }

                    if ((geminiOperationalConfigParameters.Input2Setup & 0x08) > 0)
                    {
                        accumulateInput2CheckBox.Checked = true;

                        if ((geminiOperationalConfigParameters.Input2Setup & 0x10) > 0)
                        {
                            accumulateCountInput2OpenedRadioButton.Checked = true;
                        }
                        else
                        {
                            accumulateCountInput2ClosedRadioButton.Checked = true;
                        }

                        // Contact2AccumModulo uses the same division by 6 as input 1.
                        input2AccumHoursNUD.Value = Convert.ToDecimal(geminiAccumCountParameters.Contact2AccumModulo / 6);
                    }
                    else
                    {
                        accumulateInput2CheckBox.Checked = false;
                    }

                    if ((geminiOperationalConfigParameters.Input2Setup & 0x20) > 0)
                    {
                        countInput2CheckBox.Checked = true;

                        if ((geminiOperationalConfigParameters.Input2Setup & 0x10) > 0)
                        {
                            accumulateCountInput2OpenedRadioButton.Checked = true;
                        }
                        else
                        {
                            accumulateCountInput2ClosedRadioButton.Checked = true;
                        }

                        // As for input 1, 255 becomes 0 in the shared parameters before it is
                        // shown.
                        if (geminiAccumCountParameters.Contact2CountModulo == 255)
                        {
                            geminiAccumCountParameters.Contact2CountModulo = 0;
                        }

                        input2CountEventsNUD.Value = Convert.ToDecimal(geminiAccumCountParameters.Contact2CountModulo);
                    }
                    else
                    {
                        countInput2CheckBox.Checked = false;
                    }

                    if ((geminiOperationalConfigParameters.Input2Setup & 0x20) <= 0 && (geminiOperationalConfigParameters.Input2Setup & 0x08) <= 0)
                    {
                        accumCountMessageIntervalCheckBox.Checked = false;
                    }
                }
                else
                {
                    // Without any enabling bit, the four input 2 boxes are unticked, and the
                    // radios and combo stay as they were.
                    input2ChangeState_EnabledCheckBox.Checked = false;
                    input2Interval_EnabledCheckBox.Checked = false;
                    accumulateInput2CheckBox.Checked = false;
                    countInput2CheckBox.Checked = false;
                }

                // VibInputSetup is held in the accumulation-count parameters rather than the
                // operational ones, but it follows the same bit layout. Trigger values 3, 2 and 1
                // select both, exits and enters, and bits 7 and 4 choose between the SOLV and SOV
                // radios. Bit 5 drives no control here: it only opens this block and keeps the
                // shared accumulation-interval box from being unticked.
                if ((geminiAccumCountParameters.VibInputSetup & 0x03) != 0 ||
                    (geminiAccumCountParameters.VibInputSetup & 0x40) > 0 ||
                    (geminiAccumCountParameters.VibInputSetup & 0x08) > 0 ||
                    (geminiAccumCountParameters.VibInputSetup & 0x20) > 0)
                {
                    if ((geminiAccumCountParameters.VibInputSetup & 0x03) > 0)
                    {
                        vibChangeState_EnabledCheckBox.Checked = true;

                        if ((geminiAccumCountParameters.VibInputSetup & 0x04) > 0)
                        {
                            vibSendMessage_ComboBox.SelectedIndex = 1;
                        }
                        else
                        {
                            vibSendMessage_ComboBox.SelectedIndex = 0;
                        }

                        if ((geminiAccumCountParameters.VibInputSetup & 0x03) == 0x03)
                        {
                            vibBothRadioButton.Checked = true;
                            vibBothRadioButton_Click(this, EventArgs.Empty);
                        }

                        else if ((geminiAccumCountParameters.VibInputSetup & 0x03) == 0x02)
                        {
                            vibExitsRadioButton.Checked = true;
                            vibEntersExitsRadioButton_Click(this, EventArgs.Empty);
                        }

                        else if ((geminiAccumCountParameters.VibInputSetup & 0x03) == 0x01)
                        {
                            vibEntersRadioButton.Checked = true;
                            vibEntersExitsRadioButton_Click(this, EventArgs.Empty);
                        }
                    }

                    if ((geminiAccumCountParameters.VibInputSetup & 0x40) > 0)
                    {
                        vibInterval_EnabledCheckBox.Checked = true;
                        // The vibration input fills the same inputInterval boxes from
                        // ContactNotNormalInterval, so they show the same split whichever input
                        // enabled them.
                        inputIntervalDaysNUD.Value = Math.Floor(Convert.ToDecimal(geminiOperationalConfigParameters.ContactNotNormalInterval / 24 / 60));
                        inputIntervalHoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal) geminiOperationalConfigParameters.ContactNotNormalInterval - inputIntervalDaysNUD.Value * 24 * 60) / 60 ));
                        inputIntervalMinsNUD.Value = Math.Floor(Convert.ToDecimal((decimal) geminiOperationalConfigParameters.ContactNotNormalInterval - inputIntervalDaysNUD.Value * 24 * 60 - inputIntervalHoursNUD.Value * 60));

                        if ((geminiAccumCountParameters.VibInputSetup & 0x80) > 0)
                        {
                            vibIntervalSOLVRadioButton.Checked = true;
                        }
                        else
                        {
                            vibIntervalSOVRadioButton.Checked = true;
                        }
                    }
                    else
                    {
                        vibInterval_EnabledCheckBox.Checked = false;
                    }

                    if ((geminiAccumCountParameters.VibInputSetup & 0x08) > 0)
                    {
                        accumulateCountVibrationCheckBox.Checked = true;

                        if ((geminiAccumCountParameters.VibInputSetup & 0x10) > 0)
                        {
                            accumulateCountVibSOLVRadioButton.Checked = true;
                        }
                        else
                        {
                            accumulateCountVibSOVRadioButton.Checked = true;
                        }

                        // VibrationAccumModulo is divided by 6, as the contact modulos are.
                        vibrationAccumHoursNUD.Value = Convert.ToDecimal(geminiAccumCountParameters.VibrationAccumModulo / 6);
                    }
                    else
                    {
                        accumulateCountVibrationCheckBox.Checked = false;
                    }

                    if ((geminiAccumCountParameters.VibInputSetup & 0x20) <= 0 && (geminiAccumCountParameters.VibInputSetup & 0x08) <= 0)
                    {
                        accumCountMessageIntervalCheckBox.Checked = false;
                    }
                }
                else
                {
                    // Only three vibration boxes are unticked here, because the vibration input
                    // has no count box in this method.
                    vibChangeState_EnabledCheckBox.Checked = false;
                    vibInterval_EnabledCheckBox.Checked = false;
                    accumulateCountVibrationCheckBox.Checked = false;
                }

                // AccumTXRate counts as set when it is above 0 and not 65535, so 65535 is handled
                // like 0. With TimeOfDay_CB ticked, the box keeps the state the input blocks gave
                // it, and its interval boxes are not written.
                if ((geminiAccumCountParameters.AccumTXRate > 0 && geminiAccumCountParameters.AccumTXRate != 65535) || TimeOfDay_CB.Checked)
                {
                    if (!TimeOfDay_CB.Checked)
                    {
                        accumCountMessageIntervalCheckBox.Checked = true;
                        // An AccumTXRate of 1440 shows 1 day, 0 hours and 0 minutes.
                        accumulateCountDaysNUD.Value = Convert.ToDecimal(geminiAccumCountParameters.AccumTXRate /  24 / 60);
                        accumulateCountHoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal) geminiAccumCountParameters.AccumTXRate - accumulateCountDaysNUD.Value * 24 * 60) / 60 ));
                        accumulateCountMinsNUD.Value = Math.Floor(Convert.ToDecimal((decimal) geminiAccumCountParameters.AccumTXRate - accumulateCountDaysNUD.Value * 24 * 60 - accumulateCountHoursNUD.Value * 60));
                    }
                }
                else
                {
                    accumCountMessageIntervalCheckBox.Checked = false;
                }

                // A zero battery interval unticks the box and leaves its day, hour and minute
                // boxes as they were.
                if (geminiMotionCOLParameters.ReplaceBatteryInterval > 0)
                {
                    replaceBatteryIntervalCheckBox.Checked = true;
                    replaceBatteryIntervalDaysNUD.Value = Convert.ToDecimal(geminiMotionCOLParameters.ReplaceBatteryInterval / 24 / 60);
                    replaceBatteryIntervalHoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal) geminiMotionCOLParameters.ReplaceBatteryInterval - replaceBatteryIntervalDaysNUD.Value * 24 * 60) / 60 ));
                    replaceBatteryIntervalMinsNUD.Value = Math.Floor(Convert.ToDecimal((decimal) geminiMotionCOLParameters.ReplaceBatteryInterval - replaceBatteryIntervalDaysNUD.Value * 24 * 60 - replaceBatteryIntervalHoursNUD.Value * 60));
                }
                else
                {
                    replaceBatteryIntervalCheckBox.Checked = false;
                }

                // Statistics follow the same rule: a positive interval ticks the box and splits
                // the value, and zero only unticks it.
                if (geminiMotionCOLParameters.StatisticsInterval > 0)
                {
                    statisticsIntervalCheckBox.Checked = true;
                    statisticsIntervalDaysNUD.Value = Convert.ToDecimal(geminiMotionCOLParameters.StatisticsInterval / 24 / 60);
                    statisticsIntervalHoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal) geminiMotionCOLParameters.StatisticsInterval - statisticsIntervalDaysNUD.Value * 24 * 60) / 60 ));
                    statisticsIntervalMinsNUD.Value = Math.Floor(Convert.ToDecimal((decimal) geminiMotionCOLParameters.StatisticsInterval - statisticsIntervalDaysNUD.Value * 24 * 60 - statisticsIntervalHoursNUD.Value * 60));
                }
                else
                {
                    statisticsIntervalCheckBox.Checked = false;
                }

                // The health-check boxes are rewritten only for a positive value. For zero, they
                // keep the split written in the tracking branch, or whatever they held in other
                // modes.
                if (healthCheckIntervalParameters.healthCheckIntervalhex > 0)
                {
                    healthCheckIntervalDaysNUD.Value = Convert.ToDecimal(healthCheckIntervalParameters.healthCheckIntervalhex / 24 / 60);
                    healthCheckIntervalHoursNUD.Value = Math.Floor(Convert.ToDecimal(((decimal) healthCheckIntervalParameters.healthCheckIntervalhex - healthCheckIntervalDaysNUD.Value * 24 * 60) / 60 ));
                    healthCheckIntervalMinsNUD.Value = Math.Floor(Convert.ToDecimal((decimal) healthCheckIntervalParameters.healthCheckIntervalhex - healthCheckIntervalDaysNUD.Value * 24 * 60 - healthCheckIntervalHoursNUD.Value * 60));
                }

                // These restores run only when nothing above threw. After an exception, the
                // caller's beaconing interval, ESN-verify, string ID and sensor-key settings stay
                // as the handlers left them.
                beaconingIntervalNUD.Value = beaconingInterval;
                esnVerify.Checked = esnVerifyOn;
                String_ID_Value.Text = stringId;
                // Put back without its warning, which the caller's setting has already shown.
                sensorKeyCheckBox.CheckedChanged -= sensorKeyCheckBox_CheckedChanged;
                sensorKeyCheckBox.Checked = sensorKeyOn;
                sensorKeyCheckBox.CheckedChanged += sensorKeyCheckBox_CheckedChanged;
                // sensorKey is set straight from the saved value so that it matches the checkbox,
                // since no handler was attached during that write.
                sensorKey = sensorKeyOn;
            }
            catch (Exception ex)
            {
                // Any exception ends the load here. Its message and source are shown through
                // displayMessage, and the controls keep every value written before the failure.
                displayMessage("Invalid Parameters Value " + ex.Message + " " + ex.Source, "Error");
            }

            // Refresh repaints the form after all writes. Then the first tab is reselected and the
            // caller's loadOrReset is restored, and these steps run after both success and a
            // caught exception.
            Refresh();
            mainTabControl.SelectedIndex = 0;
            loadOrReset = loadOrResetLocal;
        }
    }
}
