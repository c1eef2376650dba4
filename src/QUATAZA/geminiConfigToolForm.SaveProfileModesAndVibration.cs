/*
 * Handles the configuration form's button, checkbox, radio button, timer and menu events for
 * scanning devices, switching modes, editing message intervals and saving or viewing the
 * configuration. A device scan runs on a background thread, over serial ports or Bluetooth, after
 * the form has locked its controls. Saving and the summary view both first copy the form's values
 * into parameter objects through the retrieve calls, then either write a binary file or show a
 * read-only dialog. Many handlers share the flags loadOrReset and UpdateFromDevice, which mode
 * switches and programmatic changes set to suppress prompts in the handlers they trigger. Handlers
 * that change their own control detach themselves first so they do not re-enter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Media;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace QUATAZA
{
    public partial class geminiConfigToolForm : Form
    {
        private void refreshESNButton_Click(object sender, EventArgs e)
        {
            // The timer is stopped before the scan starts, and it is not restarted on the no-port
            // return below.
            TalteviaTimer.Stop();
            ProgOnceAlready = false;
            int portCount = SerialPort.GetPortNames().Length;
            string versionNumber = String.Format("{0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 6));
            logWrite.generalLogWriting("Program Version: " + versionNumber + "  | " + "Serial ports: " + portCount);
            // number of ports on this computer are 0 (no device connected to computer)
            if (portCount == 0)
            {
                using (myMessageBox pleaseConnectGallaZoToPC = new myMessageBox("Please connect GALLAZOs to PC\n", "Info", true))
                {
                    pleaseConnectGallaZoToPC.ShowDialog();
                }
                return;
            }

            // Sizes the per-port COM error storage to the number of ports found before any scan
            // thread uses it.
            sCOMSError.setArraySize(portCount);

            // Device-talking controls stay locked while the scan runs; the programming-status
            // branch of TalteviaTimer_Tick re-enables them.
            talkToDeviceEnable(false);

            firmwareESNListView.Items.Clear(); //Clear
            // The header count starts at 0 and grows as the scan adds ESNs.
            ESNColumnHeader.Text = "ESN - (" + (0).ToString() + ")";
            firmwareESNListView.Refresh();

            // Must be cleared before a scan thread starts, or a stop request left over from an
            // earlier scan would end the new one at once.
            _shouldStop = false; //Start the Scanning and reading

            // The transport and program buttons are disabled so the transport cannot change while
            // a scan is running.
            bluetoothRadioButton.Enabled = false;
            serialPortRadioButton.Enabled = false;
            programButton.Enabled = false;

            latestRelease = true;
            bluetoothCommand.latestReleaseBLE = true;
            if (serialPortRadioButton.Checked)
            {
                // The serial scan runs off the UI thread so the form stays responsive while ports
                // are queried.
                Thread serialScanThread = new Thread(() => { queryESN(true); });
                serialScanThread.Start();
            }
            else if (bluetoothRadioButton.Checked)
            {
                // The Bluetooth events are subscribed before the detection thread starts so that
                // results it raises reach this form.
                subscribeBluetoothEvent();
                bluetoothScanThread = new Thread(bluetoothCommand.detectDeviceInitial);
                bluetoothScanThread.Start();
            }
        }

        #region Mode of Operation Radio Buttons Click, Tab Control Index Changed

        // Relocation radio button clicked updates GUI and associated operations
        private void relocationModeRadioButton_Click(object sender, EventArgs e)
        {

            // can be modified before used in update from device function
            bool loadOrResetHolder = loadOrReset;
            // Held true while controls are changed below, so handlers that check loadOrReset, such
            // as TimeOfDay_CB_CheckedChanged, do not show their warnings.
            loadOrReset = true;

            // Does nothing when Reduced mode is already active, so a repeated click does not
            // rebuild the tabs.
            if (relocationModeRadioButton.Checked && modeOfOperation != Mode_Of_Operation.Reduced)
            {
                // remove tabs because tracking is not supported
                // restore after removing a tab appends to the end of tabs
                if (modeOfOperation == Mode_Of_Operation.StandardW || modeOfOperation == Mode_Of_Operation.StandardWO)
                {
                    // remove tabs if exist
                    if (mainTabControl.TabPages.Contains(motionSettingsTabPage))
                    {
                        // Each page is removed only if present, because the tabs may already have
                        // been removed by an earlier mode switch.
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
                    // Re-adding a page would append it at the end, so the three kept pages are
                    // inserted at fixed indexes 1 to 3 after the page at index 0. Motion settings
                    // and location messages stay removed.
                    mainTabControl.TabPages.Insert(1, insideSquareTabPage);
                    mainTabControl.TabPages.Insert(2, inputSettingsTabPage);
                    mainTabControl.TabPages.Insert(3, optionsTabPage);

                    motionModePanel.Visible = false;
                    speedAndHeadingCheckbox.Visible = false;
                    groupBox2.Visible = false;
                    // mode of operation checked to force relocation mode
                    if (!relocationModeRadioButton.Checked)
                    {
                        relocationModeRadioButton.Checked = true;
                    }
                }

                // The mode is set to Reduced before resetFormParameters runs.
                modeOfOperation = Mode_Of_Operation.Reduced;
                resetFormParameters();

                // Unchecking fires TimeOfDay_CB_CheckedChanged while loadOrReset is true, so no
                // warning box appears.
                TimeOfDay_CB.Checked = false;
                TimeOfDay_CB.Visible = false;

                changeOfLocationMessagePanel.Visible = false;
                relocationRecenteringMessagePanel.Visible = true;

                // The vibration sub-tabs are added only when the accumulate control has exactly
                // its two base pages, which stops repeated switches from inserting duplicates.
                // Insert at index 2 needs at least two pages to be present.
                if (accumulateCountMessageTabControl.TabPages.Count == 2)
                {
                    inputStateMessageTabControl.TabPages.Insert(2, inputStateMessageVibTabPage);
                    inputMessageIntervalTabControl.TabPages.Insert(2, inputMessageIntervalVibTabPage);
                    accumulateCountMessageTabControl.TabPages.Insert(2, accumulateCountMessageVibTabPage);
                }

                BackgroundImage = Properties.Resources.quataZaG_RM;
                accumIntervalLabel.Text = "Message Interval for Inputs and Vibration:";
                // not supported in relocation mode
                insideCOLIntervalEnabledCheckBox.Checked = false;
            }

            // Cleared so that the GPS error message can be shown again once in the new mode.
            gps_error_shown_once = false;

            // reset to entry value
            loadOrReset = loadOrResetHolder;
        }
        #endregion

        #region Message intetval function with timeOfDay
        /// <summary>
        /// Removes a time entry; a lone entry is removed without needing a selection, and any other
        /// removal needs a selected entry.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        { // Removing a location time interval
            if (timeIntervalListBox.Items.Count == 1 || timeIntervalListBox.SelectedIndices.Count != 0)
            {
                if (timeIntervalListBox.Items.Count == 1) // Select and remove time interval of 0
                {
                    // The freed slot in both arrays is set to 65535, and the ascending sort of the
                    // integer array below moves it after every smaller value.
                    GMT_TimesArray[0] = "65535";
                    timeIntervalArray[0] = 65535;
                    timeIntervalListBox.Items.RemoveAt(0);
                }
                else
                {
                    // Removing selected day, hours and minutes, with offset in GMT String Array index
                    GMT_TimesArray[timeIntervalListBox.SelectedIndex] = "65535";
                    timeIntervalArray[timeIntervalListBox.SelectedIndex] = 65535;
                    timeIntervalListBox.Items.Remove(timeIntervalListBox.SelectedItem);
                    timeIntervalListBox.Items.Remove(timeIntervalListBox.SelectedItem);
                }

                // The integer array and the string array are each sorted on their own.
                Array.Sort(timeIntervalArray);
                Array.Sort(GMT_TimesArray);
                timeIntervalListBox.Refresh();
            }
            else
            {
                if (timeIntervalListBox.SelectedIndices.Count == 0)
                {
                    if (timesOfDayMessageRadioButton.Checked)
                    {
                        MessageBox.Show("Please select a Time of Day to remove!", "Select a Time of Day", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("No times are added to the list!", "Add an Interval", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            // The array index follows the list count so the next add writes after the remaining
            // entries.
            timeIntervalArrayIndex = timeIntervalListBox.Items.Count;
            timeIntervalListBox.ClearSelected();
            // Add controls come back while there is room: in times-of-day mode up to 11 remaining
            // entries, so removing one of 12 re-enables them, and in interval mode only once the
            // list is empty.
            if ((timesOfDayMessageRadioButton.Checked && (timeIntervalArrayIndex <= 11)) || (!timesOfDayMessageRadioButton.Checked && (timeIntervalArrayIndex < 1)))
            {
                addButton.Enabled = true;
                daysNUD.Enabled = true;
                daysLabel.Enabled = true;
                hoursNUD.Enabled = true;
                hoursLabel.Enabled = true;
                minsNUD.Enabled = true;
                minsLabel.Enabled = true;
            }
            if (timeIntervalArrayIndex == 0)
            {
                // The hint text is shown again once no entry is left.
                messageListBox.Visible = true;
            }
            daysNUD.Select();

        }
        #endregion

        #region messageInterval NUDs
        private void replaceBatteryInterval_NUD(object sender, EventArgs e)
        {
            // Only the minutes handler is detached, so forcing minutes to 35 below does not call
            // this method again; it is reattached at the end.
            replaceBatteryIntervalMinsNUD.ValueChanged -= replaceBatteryInterval_NUD;

            // limit hours and mins when days are greater than 45 and reset hours and mins when days are less than 45
            if (sender.Equals(replaceBatteryIntervalDaysNUD))
            {
                // At 45 days or more the hours and minutes maximums drop to 0, and NumericUpDown
                // clamps their values to the new maximum, so 45 days caps the interval at exactly
                // 45 days; at 44 days up to 44 d 23 h 59 m is allowed.
                if (replaceBatteryIntervalDaysNUD.Value >= 45)
                {
                    // decimal(int[]) takes low, middle and high 32-bit words and a flags word, so
                    // this is 0 and the else branch gives 23 and 59.
                    replaceBatteryIntervalHoursNUD.Maximum = new decimal(new Int32[] { 0, 0, 0, 0 });
                    replaceBatteryIntervalMinsNUD.Maximum = new decimal(new Int32[] { 0, 0, 0, 0 });
                }
                else
                {
                    replaceBatteryIntervalHoursNUD.Maximum = new decimal(new Int32[] { 23, 0, 0, 0 });
                    replaceBatteryIntervalMinsNUD.Maximum = new decimal(new Int32[] { 59, 0, 0, 0 });
                }
            }
            //Set the Minutes to 35, if hours and days are zero, to prevent invalid Replace Battery Message Interval
            if ((replaceBatteryIntervalDaysNUD.Value == 0) && (replaceBatteryIntervalHoursNUD.Value == 0) && (replaceBatteryIntervalMinsNUD.Value < 35))
                replaceBatteryIntervalMinsNUD.Value = 35;

            replaceBatteryIntervalMinsNUD.ValueChanged += replaceBatteryInterval_NUD;
        }

        private void replaceBatteryMessageIntervalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The panel follows the checkbox, and on every toggle, on or off, the interval is
            // reset to the default of 1 day.
            replaceBatteryIntervalPanel.Enabled = replaceBatteryIntervalCheckBox.Checked;
            replaceBatteryIntervalDaysNUD.Value = 1;
            replaceBatteryIntervalHoursNUD.Value = 0;
            replaceBatteryIntervalMinsNUD.Value = 0;
        }
        #endregion

        #region saveConfigurationToolStripMenuItem_Click
        private void saveConfigurationToolStripMenuItem_Click(object sender, EventArgs e) //(savepreferences)
        {
            //Condition when there is no interval added in the list
            if (timesOfDayMessageRadioButton.Checked && (timeIntervalListBox.Items.Count == 0))
            {
                using (myMessageBox pleaseAddInterval = new myMessageBox("Please Add a Time of Day or Select Interval Messaging!\n", "Info", true))
                {
                    pleaseAddInterval.ShowDialog();
                }
                return;
            }

            if (geminiSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(geminiSaveFileDialog.FileName))//(checks if the file exists)
                {
                    // The existing file is deleted first because FileMode.CreateNew below throws
                    // if the file already exists.
                    File.Delete(geminiSaveFileDialog.FileName);
                }

                // The retrieve calls copy the form's values into the parameter objects; they must
                // run before the update calls below, which take those objects.
                retrieveOperationalConfigParameters();
                retrieveHealthCheckConfigParameters();
                retrieveBeaconingConfigParameters();
                retrieveMotionCOLConfigParameters();
                retrieveAccumCountConfigParameters();
                retrieveAccelerometerConfigParameters();
                retrieveInputStatusTrigger();

                myOpConfig.updateOperationalConfigParameters(geminiOperationalConfigParameters);
                myMotionConfig.updateMotionCOLConfigParameters(geminiMotionCOLParameters);
                beaconingConfig.updateBeaconingIntervalConfigParams(beaconingIntervalParameters);
                healthCheckConfig.updateHealthCheckIntervalConfigParams(healthCheckIntervalParameters);
                myAccumConfig.updateAccumCountConfigParameters(geminiAccumCountParameters);
                myAccelerometerConfig.updateGallaZoCAccelerationParameters(gallaZoCAccelerometerParameters);

                // Bluetooth sensor ID, ESN verification and sensor key values are gathered only
                // when the Bluetooth sensor option is checked.
                if (bluetoothSensorCheckBox.Checked)
                {
                    retrieveBluetoothSensorIdParameters();
                    myblesensorstingid.updateBLESensorStringIdConfigParameters(bluetoothSensorStringID);
                    retrieveESNVerificationStatus();
                    retrieveDevlopmentSensorKey();
                }

                myS1CMotionConfig.updateS1CMotionCOLConfigParameters(gallaZoCMotionCOLParameters);

                // The flag starts at 0 and becomes 1 only with speed and heading selected.
                gallaZoSolarSpeedAndHeadingParameter.Enabled = 0; //(0)
                if (speedAndHeadingStatus == Speed_And_Heading.WithSpeedAndHeading)
                {
                    gallaZoSolarSpeedAndHeadingParameter.Enabled = 1; //(1)
                }

                // The flag starts at 1 and is cleared when esnStatus is false.
                gallazoSolarESNParameters.Enabled = 1; //(1)
                if (!esnStatus)
                {
                    gallazoSolarESNParameters.Enabled = 0; //(0)
                }

                // The byte starts at 0, so any option left unset below, for example an input type
                // that is neither Wet nor Dry, stays 0.
                gallaZoSolarPowerOnOffParameter.Enabled = 0x00;
                // Bit positions in the power on/off byte: 0 power on, 1 beaconing, 2 input 1 wet,
                // 3 input 2 wet, 4 air finder, 5 Bluetooth.
                int input1WetPos = 0x02;
                int input2WetPos = 0x03;
                int airFinderEnabledBitpos = 0x04;
                int beaconingEnabledBitpos = 0x01;
                int powerOnPos = 0x00;
                int bluetoothEnabledBitpos = 0x05;

                // BitArray built from one byte holds 8 bits, with bit 0 as the least significant
                // bit of that byte.
                BitArray gallaZoSolarPowerOnOffArray = new BitArray(new byte[] { gallaZoSolarPowerOnOffParameter.Enabled });
                if (powerOnOffCurrentOperation == Power_On_Off.PowerOn)
                {
                    gallaZoSolarPowerOnOffArray.Set(powerOnPos, true);
                }
                else if (powerOnOffCurrentOperation == Power_On_Off.PowerOff)
                {
                    gallaZoSolarPowerOnOffArray.Set(powerOnPos, false);
                }
                if (checkBoxBeaconingEnabled.Checked)
                {
                    gallaZoSolarPowerOnOffArray.Set(beaconingEnabledBitpos, true);
                }
                else
                {
                    gallaZoSolarPowerOnOffArray.Set(beaconingEnabledBitpos, false);
                }
                if (input1Type == Input1Type.Wet)
                {
                    gallaZoSolarPowerOnOffArray.Set(input1WetPos, true);
                }
                else if (input1Type == Input1Type.Dry)
                {
                    gallaZoSolarPowerOnOffArray.Set(input1WetPos, false);
                }

                if (input2Type == Input2Type.Wet)
                {
                    gallaZoSolarPowerOnOffArray.Set(input2WetPos, true);
                }
                else if (input2Type == Input2Type.Dry)
                {
                    gallaZoSolarPowerOnOffArray.Set(input2WetPos, false);
                }
                if (bluetoothSensorCheckBox.Checked)
                {
                    gallaZoSolarPowerOnOffArray.Set(bluetoothEnabledBitpos, true);
                }
                else
                {
                    gallaZoSolarPowerOnOffArray.Set(bluetoothEnabledBitpos, false);
                }
                if (checkboxAirFinder.Checked)
                {
                    gallaZoSolarPowerOnOffArray.Set(airFinderEnabledBitpos, true);
                }
                else
                {
                    gallaZoSolarPowerOnOffArray.Set(airFinderEnabledBitpos, false);
                }
                // Example: power on, beaconing checked, input 1 wet, input 2 dry, air finder off
                // and Bluetooth checked set bits 0, 1, 2 and 5, which as a byte is 1 + 2 + 4 + 32
                // = 39.
                gallaZoSolarPowerOnOffParameter.Enabled = ConvertToByte(gallaZoSolarPowerOnOffArray);

                //(write variables in output file)
                updateFileWriteBuffer();

                // The buffer is filled by updateFileWriteBuffer just above, so it has to run after
                // all the parameters are set.
                using (FileStream geminiFileStreamWriter = new FileStream(geminiSaveFileDialog.FileName, FileMode.CreateNew))  //(saves the file)
                {

                    using (BinaryWriter geminiBinaryWriter = new BinaryWriter(geminiFileStreamWriter))
                    {
                        // Writes the whole buffer to the file in one call; the using blocks close
                        // the writer and the stream even if the write throws.
                        geminiBinaryWriter.Write(fileWriteBuffer);
                        geminiBinaryWriter.Close();
                    }
                    geminiFileStreamWriter.Close();
                }

            }
        }
        #endregion

        #region GALLAZO Website and Help

        /// <summary>
        /// Opens a fixed product web address through Process.Start, which hands it to the system's
        /// handler for web addresses.
        /// </summary>
        private void gallaZoWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://shop.vendor.example/index.php?main_page=product_info&products_id=79");
        }

        private void gallaZoCWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/en-us/products/asset-management/gallazoc");
        }

        private void gallaZoSolarWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/en-us/products/asset-management/gallazosolar");
        }
        #endregion

        #region Statistics Messages NUD Changed
        private void statisticsIntervalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The panel follows the checkbox, and each toggle resets the interval to the default
            // of 30 days.
            statisticsIntervalPanel.Enabled = statisticsIntervalCheckBox.Checked;
            statisticsIntervalDaysNUD.Value = 30;
            statisticsIntervalHoursNUD.Value = 0;
            statisticsIntervalMinsNUD.Value = 0;
        }

        private void statisticsInterval_NUD(object sender, EventArgs e)
        {
            // Follows the same pattern as replaceBatteryInterval_NUD: the minutes handler is
            // detached, the interval is capped at 45 days, and there is a 35 minute minimum.
            statisticsIntervalMinsNUD.ValueChanged -= statisticsInterval_NUD;

            // limit hours and mins when days are greater than 45
            if (sender.Equals(statisticsIntervalDaysNUD))
            {
                if (statisticsIntervalDaysNUD.Value >= 45)
                {
                    statisticsIntervalHoursNUD.Maximum = new decimal(new Int32[] { 0, 0, 0, 0 });
                    statisticsIntervalMinsNUD.Maximum = new decimal(new Int32[] { 0, 0, 0, 0 });
                }
                else
                {
                    statisticsIntervalHoursNUD.Maximum = new decimal(new Int32[] { 23, 0, 0, 0 });
                    statisticsIntervalMinsNUD.Maximum = new decimal(new Int32[] { 59, 0, 0, 0 });
                }
            }
            //Set the Minutes to 35, if hours and days are zero, to prevent invalid Statistics Message Interval
            if ((statisticsIntervalDaysNUD.Value == 0) && (statisticsIntervalHoursNUD.Value == 0) && (statisticsIntervalMinsNUD.Value < 35))
                statisticsIntervalMinsNUD.Value = 35;

            statisticsIntervalMinsNUD.ValueChanged += statisticsInterval_NUD;
        }
        #endregion

        #region Health Check value NUDs
        private void healthCheckInterval_NUD(object sender, EventArgs e)
        {
            // Follows the same pattern as the other interval handlers, but the cap is 30 days: at
            // 30 days or more hours and minutes are fixed at 0.
            healthCheckIntervalMinsNUD.ValueChanged -= healthCheckInterval_NUD;

            // limit hours and mins when days are greater than 30
            if (sender.Equals(healthCheckIntervalDaysNUD))
            {
                if (healthCheckIntervalDaysNUD.Value >= 30)
                {
                    healthCheckIntervalHoursNUD.Maximum = new decimal(new Int32[] { 0, 0, 0, 0 });
                    healthCheckIntervalMinsNUD.Maximum = new decimal(new Int32[] { 0, 0, 0, 0 });
                }
                else
                {
                    healthCheckIntervalHoursNUD.Maximum = new decimal(new Int32[] { 23, 0, 0, 0 });
                    healthCheckIntervalMinsNUD.Maximum = new decimal(new Int32[] { 59, 0, 0, 0 });
                }
            }
            //Set the Minutes to 35, if hours and days are zero, to prevent invalid Health Check Message Interval
            if ((healthCheckIntervalDaysNUD.Value == 0) && (healthCheckIntervalHoursNUD.Value == 0) && (healthCheckIntervalMinsNUD.Value < 35))
                healthCheckIntervalMinsNUD.Value = 35;

            healthCheckIntervalMinsNUD.ValueChanged += healthCheckInterval_NUD;
        }
        #endregion

        #region testVibrationSensorSensitivityToolStripMenuItem_Click
        private void testVibrationSensorSensitivityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int ESNs = firmwareESNListView.Items.Count;
            // The test form works on the scanned ESN list, so it needs at least one entry.
            if (ESNs == 0)
            {
                using (myMessageBox pleaseRefresh = new myMessageBox("Please Refresh ESNs\n", "Info", true))
                {
                    pleaseRefresh.ShowDialog();
                }
                return;
            }

            // The main form is hidden while the modal test form is open and is shown again when it
            // closes, whatever the dialog result.
            this.Hide();
            ListViewItem[] tempItems = new ListViewItem[ESNs];
            // The list items are copied into an array so the test form gets the current ESNs as a
            // separate array.
            firmwareESNListView.Items.CopyTo(tempItems, 0);
            // The main form is passed to the vibration test form as well; Test2Form below receives
            // only the ESN items.
            using (vibSensorTestingForm vibSensorTest = new vibSensorTestingForm(tempItems, this))
            {
                vibSensorTest.ShowDialog();
            }

            Show();
        }

        private void test2ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            int ESNs = firmwareESNListView.Items.Count;

            if (ESNs == 0)
            {
                using (myMessageBox pleaseRefresh = new myMessageBox("Please Refresh ESNs\n", "Info", true))
                {
                    pleaseRefresh.ShowDialog();
                }
                return;
            }

            this.Hide();
            ListViewItem[] tempItems = new ListViewItem[ESNs];
            firmwareESNListView.Items.CopyTo(tempItems, 0);
            using (Test2Form testForm = new Test2Form(tempItems))
            {
                testForm.ShowDialog();
            }
            Show();
        }
        #endregion

        #region Time of Day TC & RBs
        private void TimeOfDay_CB_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;

            // Accumulating at times of day is not allowed together with any input or vibration
            // state-change or interval message, so the checkbox is forced off.
            if (input1ChangeState_EnabledCheckBox.Checked || input2ChangeState_EnabledCheckBox.Checked || input1Interval_EnabledCheckBox.Checked
                || input2Interval_EnabledCheckBox.Checked || vibChangeState_EnabledCheckBox.Checked || vibInterval_EnabledCheckBox.Checked)
            {
                // The warning is suppressed while a mode switch or load holds loadOrReset true.
                if (!loadOrReset)
                {
                    MessageBox.Show("Accumulate Time of Day Messages cannot be combined with\nUndesired State Message or State Change Message!",
                                    "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The handler is detached while unchecking so this method does not run again for
                // its own change.
                TimeOfDay_CB.CheckedChanged -= TimeOfDay_CB_CheckedChanged;
                TimeOfDay_CB.Checked = false;
                TimeOfDay_CB.CheckedChanged += TimeOfDay_CB_CheckedChanged;
            }
            else
            {
                if (TimeOfDay_CB.Checked == true)
                {
                    // Accumulation needs the times-of-day schedule; when it is active the
                    // accumulate panel is shown straight away.
                    if (timesOfDayMessageRadioButton.Checked == true)
                    {
                        accumCountMessageIntervalPanel.Visible = false;
                        AccumulateTimesOfDay_Label.Visible = true;
                        TimesOfDay_Panel.Visible = true;
                        accumulationRB.Checked = true;

                    }
                    else
                    {
                        // This runs the handler again with the box unchecked, which hides the
                        // accumulate panel and selects location messaging before the prompt is
                        // shown.
                        TimeOfDay_CB.Checked = false;
                        // The prompt is skipped while UpdateFromDevice is true, which leaves the
                        // box unchecked.
                        if (!UpdateFromDevice)
                        {
                            if (MessageBox.Show("This will erase Location Interval Messaging.\n\nPress OK To continue", "Info",
                                                 MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                            {
                                // Selecting times of day fires
                                // timesOfDayMessageRadioButton_CheckedChanged, which clears the
                                // time list; re-checking the box then runs this handler through
                                // the times-of-day branch.
                                timesOfDayMessageRadioButton.Checked = true;
                                checkbox.Checked = true;
                                accumCountMessageIntervalPanel.Visible = false;
                                AccumulateTimesOfDay_Label.Visible = true;
                                TimesOfDay_Panel.Visible = true;
                                accumulationRB.Checked = true;
                            }
                        }
                    }
                }
                else
                {
                    if (timesOfDayMessageRadioButton.Checked == true)
                    {
                        AccumulateTimesOfDay_Label.Visible = false;
                        accumCountMessageIntervalPanel.Visible = true;
                        TimesOfDay_Panel.Visible = false;
                        locationRadioButton.Checked = true;
                        // Each accumulate entry is removed through removeButton_Click by selecting
                        // it first, because that handler removes the selected entry.
                        for (int elementIndex = 0; elementIndex < timeIntervalListBox.Items.Count; elementIndex++)
                        {
                            if (timeIntervalListBox.Items[elementIndex].ToString().Contains("Accumulate"))
                            {
                                timeIntervalListBox.SelectedIndex = elementIndex;
                                removeButton_Click(this, EventArgs.Empty);
                                // After a removal the index is stepped back so the entry that
                                // moves down into this slot is also checked.
                                elementIndex--;
                            }
                        }
                        timeIntervalListBox.Refresh();
                    }
                    else
                    {
                        AccumulateTimesOfDay_Label.Visible = false;
                        accumCountMessageIntervalPanel.Visible = true;
                        TimesOfDay_Panel.Visible = false;
                        locationRadioButton.Checked = true;
                    }

                }
            }

        }

        private void timesOfDayMessageRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // switchIntervalMessage suppresses the whole rebuild while the mode is being switched
            // by code.
            if (!switchIntervalMessage)
            {
                // Only the change to checked does work; unchecking leaves the controls as they
                // are.
                if (timesOfDayMessageRadioButton.Checked == true)
                {
                    clearButton_Click(this, EventArgs.Empty);
                    timeIntervalListBox.Sorted = true;
                    // A time of day needs only hours and minutes, so the days input is hidden and
                    // all three values start at 0.
                    daysNUD.Visible = false;
                    minsNUD.Enabled = true;
                    hoursNUD.Enabled = true;
                    daysLabel.Visible = false;
                    hoursLabel.Enabled = true;
                    minsLabel.Enabled = true;
                    minsNUD.Value = 0;
                    hoursNUD.Value = 0;
                    daysNUD.Value = 0;
                    localTimeListBox.Items.Clear(); // clear existing time
                    // The current local and UTC clock times are shown so the user can convert
                    // times to GMT; TalteviaTimer_Tick keeps them updated.
                    localTimeListBox.Items.Add(DateTime.Now.ToString("HH:mm"));
                    GMTTimeListBox2.Items.Clear(); // clear existing time
                    GMTTimeListBox2.Items.Add(DateTime.UtcNow.ToString("HH:mm"));
                    localTimeListBox.Refresh();
                    GMTTimeListBox2.Refresh();
                    CPU_TimePanel.Visible = true;
                    locationRadioButton.Checked = true;
                    // The list is made tall enough for 11 items plus 18 pixels of margin, and the
                    // remove and clear buttons and the group box are placed relative to it, 6
                    // pixels apart.
                    timeIntervalListBox.Size = new Size((addButton.Location.X + addButton.Width) - 11, 18 + (timeIntervalListBox.ItemHeight * 11));
                    removeButton.Location = new Point(daysNUD.Location.X, timeIntervalListBox.Location.Y + timeIntervalListBox.Size.Height + 6);
                    clearButton.Location = new Point(removeButton.Location.X + removeButton.Size.Width + 6, removeButton.Location.Y);
                    messageIntervalGroupBox.Size = new Size((addButton.Location.X + addButton.Width) + 11, removeButton.Location.Y + removeButton.Size.Height + 10);
                    messageIntervalGroupBox.Text = "Time(s) of Day";
                    messageListBox.Text = "Add a Time of Day to enable Location messages";

                    if (!UpdateFromDevice)
                    {
                        // The GMT notice is not shown while settings are being loaded from a
                        // device.
                        displayMessage("The GALLAZO follows a schedule based on GMT times.  \nIt will NOT adjust for any daylight savings time or time zone changes under any circumstance.", "Info");
                    }

                    // The list is cleared again and the index and the hour and minute strings
                    // reset, so GMT_ModeChanged starts from an empty schedule at 00:00.
                    timeIntervalArrayIndex = 0;
                    clearButton_Click(this, EventArgs.Empty);
                    hours = "00";
                    minutes = "00";
                    GMT_ModeChanged();
                }
            }
        }
        #endregion

        #region Time stamp Timer
        private void TalteviaTimer_Tick(object sender, EventArgs e)
        {
            // When programming has finished, the controls locked for programming are unlocked,
            // both status flags are cleared and the tick interval goes back to 10000 ms.
            if (ProgrammingStatus.GetProgrammingStatus())
            {
                talkToDeviceEnable(true);
                openProgrammingHistoryToolStripMenuItem.Enabled = true;
                refreshESNButton.Enabled = true;
                ProgrammingStatus.SetProgrammingStatus(false);
                ProgrammingStatus.SetHasStarted(false);
                TalteviaTimer.Interval = 10000; // back to 10 sec
            }
            // Setting the counter to -1 and then incrementing it gives 0, so the clocks refresh
            // every 7 ticks, about every 70 seconds at a 10000 ms interval.
            if (counter >= 6)
            {
                if (timesOfDayMessageRadioButton.Checked)
                {
                    localTimeListBox.Items.Clear(); // clear existing time
                    localTimeListBox.Items.Add(DateTime.Now.ToString("HH:mm"));
                    GMTTimeListBox2.Items.Clear(); // clear existing time
                    GMTTimeListBox2.Items.Add(DateTime.UtcNow.ToString("HH:mm"));
                    localTimeListBox.Refresh();
                    GMTTimeListBox2.Refresh();
                }
                counter = -1;
            }
            counter++;
        }
        private void toolTipTimer_Tick(object sender, EventArgs e)
        {
            // The tool message box is hidden after toolTimerDelaySecs ticks, and the counter is
            // reset for the next message.
            toolTimerCounter++;
            if (toolTimerCounter >= toolTimerDelaySecs)
            {
                toolMessageBox.Hide();
                toolTipTimer.Stop();
                toolTimerCounter = 0;
            }
        }

        #endregion

        #region Tracking Mode Radio Buttons Click
        // tracking mode radio button clicked updated GUI and associated operations
        private void trackingModeRadioButton_Click(object sender, EventArgs e)
        {

            // can be modified before used in update from device function
            bool loadOrResetHolder = loadOrReset;
            // Held true while controls change, so handlers that check loadOrReset show no
            // warnings.
            loadOrReset = true;
            // Skips the rebuild when a standard mode is already active.
            if (trackingModeRadioButton.Checked && modeOfOperation != Mode_Of_Operation.StandardWO
                && modeOfOperation != Mode_Of_Operation.StandardW)
            {
                // wMotion or woMotion already selected so speedAndHeadingCheckbox may be enabled
                if (modeOfOperation == Mode_Of_Operation.Theft || modeOfOperation == Mode_Of_Operation.Reduced)
                {
                    // Coming from Theft or Reduced mode, the motion controls hidden by relocation
                    // mode are shown again and the tab layout is switched back.
                    motionModePanel.Visible = true;
                    speedAndHeadingCheckbox.Visible = true;
                    groupBox2.Visible = true;
                    switchTab(locationMessagesTabPage, insideSquareTabPage);
                }

                resetFormParameters();

                // To set default motion reporting selection, wMotionReportingRadioButton mode of operation is activated foor tracking
                wMotionReportingRadioButton_Click(this, EventArgs.Empty);
                woMotionReportingRadioButton_Click(this, EventArgs.Empty);
            }
            // UpdateFromDevice is true while checking the box, so TimeOfDay_CB_CheckedChanged
            // skips its erase prompt. This block runs even when the mode did not change.
            UpdateFromDevice = true;
            TimeOfDay_CB.Checked = true;
            TimeOfDay_CB.Visible = true;
            UpdateFromDevice = false;
            gps_error_shown_once = false;

            // reset to entry value
            loadOrReset = loadOrResetHolder;
        }
        #endregion

        #region VibrationRadioButtons_CheckedChanged

        private void vibBothRadioButton_Click(object sender, EventArgs e)
        {
            // Both direction options are shown in bold to mark that both enter and exit are
            // selected; vibEntersExitsRadioButton_Click sets them back to regular.
            vibEntersRadioButton.Font = new Font(vibEntersRadioButton.Font, (vibEntersRadioButton.Font.Style | FontStyle.Bold));
            vibExitsRadioButton.Font = new Font(vibExitsRadioButton.Font, (vibExitsRadioButton.Font.Style | FontStyle.Bold));
        }

        #endregion

        #region Interval Messages Vibration CheckBox

        private void vibChangeState_EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // State-change messages for vibration cannot be combined with time-of-day
            // accumulation, so the box is forced off, with the handler detached during the change.
            if (TimeOfDay_CB.Checked)
            {
                if (!loadOrReset)
                {
                    displayMessage("Accumulate Time of Day Messages cannot be combined with\nUndesired State Message or State Change Message!", "Info");
                }
                vibChangeState_EnabledCheckBox.CheckedChanged -= vibChangeState_EnabledCheckBox_CheckedChanged;
                vibChangeState_EnabledCheckBox.Checked = false;
                vibChangeState_EnabledCheckBox.CheckedChanged += vibChangeState_EnabledCheckBox_CheckedChanged;
            }
            else
            {
                if (vibChangeState_EnabledCheckBox.Checked == false)
                {
                    // Unchecking resets direction to both (bold labels and radio button), disables
                    // the panel, and allows the interval option again.
                    vibBothRadioButton_Click(this, EventArgs.Empty);
                    vibBothRadioButton.Checked = true;
                    vibPanel.Enabled = false;
                    vibInterval_EnabledCheckBox.Enabled = true;

                }
                else
                {
                    vibPanel.Enabled = true;
                    // State change and interval messages for vibration exclude each other, so the
                    // interval checkbox is locked while this one is checked.
                    vibInterval_EnabledCheckBox.Enabled = false;
                    // The shared while-panel stays enabled only if an input interval message still
                    // uses it.
                    if (!input1Interval_EnabledCheckBox.Checked && !input2Interval_EnabledCheckBox.Checked)
                    {
                        InputIntervalWhilePanel.Enabled = false;
                    }
                }
            }
        }

        #region VibrationEnterExitRadioButtons_CheckedChanged

        private void vibEntersExitsRadioButton_Click(object sender, EventArgs e)
        {
            vibEntersRadioButton.Font = new Font(vibEntersRadioButton.Font, FontStyle.Regular);
            vibExitsRadioButton.Font = new Font(vibExitsRadioButton.Font, FontStyle.Regular);
        }

        /// <summary>
        /// This handler belongs to the vibration interval checkbox and mirrors
        /// vibChangeState_EnabledCheckBox_CheckedChanged, with the two boxes swapped.
        /// </summary>
        private void vibSendMessage_EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (TimeOfDay_CB.Checked)
            {
                logWrite.generalLogWriting("timeofday_cb.checked");
                if (!loadOrReset)
                {
                    displayMessage("Accumulate Time of Day Messages cannot be combined with\nUndesired State Message or State Change Message!", "Info");
                }
                // The handler is detached from the interval checkbox while it is forced off, so
                // this method does not run again for its own change.
                vibInterval_EnabledCheckBox.CheckedChanged -= vibSendMessage_EnabledCheckBox_CheckedChanged;
                vibInterval_EnabledCheckBox.Checked = false;
                vibInterval_EnabledCheckBox.CheckedChanged += vibSendMessage_EnabledCheckBox_CheckedChanged;
            }
            else
            {
                if (vibInterval_EnabledCheckBox.Checked == false)
                {
                    // Unchecking returns the interval to its SOV default and disables its panel,
                    // and re-enables the state-change option.
                    vibIntervalSOVRadioButton.Checked = true;
                    vibSendMessagePanel.Enabled = false;
                    if (!input1Interval_EnabledCheckBox.Checked && !input2Interval_EnabledCheckBox.Checked)
                    {
                        InputIntervalWhilePanel.Enabled = false;
                    }
                    vibChangeState_EnabledCheckBox.Enabled = true;

                }
                else
                {
                    // An enabled interval message needs the shared while-panel, and it locks out
                    // state-change messages.
                    vibSendMessagePanel.Enabled = true;
                    InputIntervalWhilePanel.Enabled = true;
                    vibChangeState_EnabledCheckBox.Enabled = false;
                }
            }
        }
        #endregion
        #endregion

        #region Vibration and Accelerometer Form Button Click

        private void vibrationFormButton_Click(object sender, EventArgs e)
        {
            using (vibrationSettingsForm vibrationSettingsDialog = new vibrationSettingsForm(
                    myGemFormVibSensorMotion, myGemFormLackingVibMotion, myGemFormVibMotion))
            {
                // The dialog receives the current values and any result other than Cancel copies
                // all three back into the form fields.
                if (vibrationSettingsDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myGemFormVibSensorMotion = vibrationSettingsDialog.vibrationSensorMotion;
                    myGemFormLackingVibMotion = vibrationSettingsDialog.stateOfLackingVibrationMotion;
                    myGemFormVibMotion = vibrationSettingsDialog.stateOfVibrationMotion;
                }
            }
        }



        private void accelerometerFormButton_Click(object sender, EventArgs e)
        {
            using (accelerometerSettingsForm accelerometerSettingsDialog = new accelerometerSettingsForm(
               _areAnyQuataZa, _areAnyGallaZoC, myGemFormVibSensorMotion, myGemFormS1CMotion,
            myGemFormOneAxisInt, myGemFormOneAxisDec, myGemFormTwoAxesInt, myGemFormTwoAxesDec, myGemFormLackingVibMotion, myGemFormVibMotion))
            {
                // Any result other than Cancel takes all returned settings; the motion values are
                // logged only in the engineering version.
                if (accelerometerSettingsDialog.ShowDialog() != DialogResult.Cancel)
                {
                    myGemFormVibSensorMotion = accelerometerSettingsDialog.vibrationSensorMotion;
                    if (engrVersion)
                    {
                        logWrite.generalLogWriting("myGemFormVibSensorMotion " + myGemFormVibSensorMotion);
                    }

                    myGemFormS1CMotion = accelerometerSettingsDialog.gallaZoCSensorMotion;
                    if (engrVersion)
                    {
                        logWrite.generalLogWriting("myGemFormS1CMotion " + myGemFormS1CMotion);
                    }
                    myGemFormOneAxis = accelerometerSettingsDialog.oneAxisSetting;
                    // Each axis setting is split into a whole part and tenths, for example 2.5
                    // gives 2 and 5; the next time the dialog opens these parts are passed in.
                    myGemFormOneAxisInt = Math.Truncate(accelerometerSettingsDialog.oneAxisSetting);
                    myGemFormOneAxisDec = (accelerometerSettingsDialog.oneAxisSetting - myGemFormOneAxisInt) * 10;

                    myGemFormTwoAxes = accelerometerSettingsDialog.twoAxesSetting;
                    // This line logs both axis settings in every version, not only the engineering
                    // one.
                    logWrite.generalLogWriting(myGemFormOneAxis + "|" + myGemFormTwoAxes);

                    myGemFormTwoAxesInt = Math.Truncate(accelerometerSettingsDialog.twoAxesSetting);
                    myGemFormTwoAxesDec = (accelerometerSettingsDialog.twoAxesSetting - myGemFormTwoAxesInt) * 10;

                    myGemFormLackingVibMotion = accelerometerSettingsDialog.stateOfLackingVibrationMotion;
                    myGemFormVibMotion = accelerometerSettingsDialog.stateOfVibrationMotion;
                }
            }
        }
        #endregion

        public void clearListView()
        {
            // The null check lets this public method be called when the list view is missing;
            // clearing the ESNs also disables programming, which needs devices.
            if (firmwareESNListView != null)
            {
                firmwareESNListView.Items.Clear();
                programButton.Enabled = false;
            }
        }

        #region View Configuration Summary
        private void viewConfigSummaryButton_Click(object sender, EventArgs e)
        {
            // The same retrieve sequence as saving fills the parameter objects, but no update
            // calls and no file write follow, so the summary only reads the form.
            retrieveOperationalConfigParameters();
            retrieveHealthCheckConfigParameters();
            retrieveBeaconingConfigParameters();
            retrieveMotionCOLConfigParameters();
            retrieveAccumCountConfigParameters();
            retrieveAccelerometerConfigParameters();
            if (bluetoothSensorCheckBox.Checked)
            {
                retrieveBluetoothSensorIdParameters();
                retrieveESNVerificationStatus();
                retrieveDevlopmentSensorKey();
            }
            retrieveInputStatusTrigger();
            // The parameter objects and the current control states are passed to a modal dialog
            // that only shows the summary.
            using (displayParametersForm displayParametersDialog = new displayParametersForm(
                geminiOperationalConfigParameters, GMT_TimesArray, geminiMotionCOLParameters,
                beaconingIntervalParameters, healthCheckIntervalParameters, gallaZoCMotionCOLParameters,
                geminiAccumCountParameters, gallaZoCAccelerometerParameters, speedAndHeadingCheckbox.Checked,
                wettedContactRadioButtonInput1.Checked, wettedContactRadioButtonInput2.Checked, powerOnOffCheckbox.Checked,
                checkBoxBeaconingEnabled.Checked, checkboxAirFinder.Checked, bluetoothSensorCheckBox.Checked, enteredStringID,
                fromRead, String_ID_Value.Text, esnStatus, sensorKey, defaultStringIdCheckBox.Checked, isAuthenticated,
                checkBoxContinousGPSMode.Checked, isAuthenticatedForGPS, cGallaZoCInputTriggerparameters))
            {
                displayParametersDialog.ShowDialog();
            }
            // Focus returns to the days input after the summary closes.
            daysNUD.Select();
        }
        #endregion



    }
}
