/*
 * Checks the chosen options against the units listed in firmwareESNListView before programming,
 * and reads one unit's stored configuration back into the form over a serial port or Bluetooth.
 * The serial read sends a fixed sequence of query frames to the port held in the list item. It
 * stops at the first reply that is null or starts with 0, and hands each reply to a set helper
 * that validates part of it with parameterChecking and copies big-endian fields into shared
 * parameter objects. updateFormParametersFromDevice then fills the form from those objects. Both
 * paths share form state such as myESNVariable, RXBuffer, msgBox, loadOrReset and ProgOnceAlready;
 * reading sets myESNVariable, which programButton_Click also reads.
 */
using System;
using System.Windows.Forms;

namespace QUATAZA
{
    public partial class geminiConfigToolForm: Form
    {
        /// <summary>
        /// Runs every option check first and returns with a message at the first one that fails.
        /// Only after all checks pass does it disable device controls, arm the serial timer and
        /// send the configuration, so nothing is sent when any check fails.
        /// </summary>
        private void programButton_Click(object sender, EventArgs e)
        {
            // Once any listed unit is not a GallaZo Solar this latches true, so the Solar-only
            // feature check applies to every remaining item in the loop.
            bool s = false;
            // This is worked out once from myESNVariable, not per list item, so the GallaZo C
            // checks inside the loop all test the same unit.
            bool x = isGallaZoC(myESNVariable);
            // With the BLE sensor option chosen, an older-firmware state on the form stops here.
            // An older-firmware state on the Bluetooth side only warns and lets programming go on.
            if (bluetoothSensorCheckBox.Checked) 
            {
                if (!latestRelease)
                {
                    MessageBox.Show("Configuring a device for BLE Sensors mode with firmware lesser than 2.0.16 is not allowed. Please exclude devices with older firmware and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (!bluetoothCommand.latestReleaseBLE)
                {
                    MessageBox.Show("Configuring a device for BLE Sensors mode with firmware lesser than 2.0.16 is not allowed. Please exclude devices with older firmware in the next step.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Each listed unit is checked in turn, and every check returns on failure, so the
            // first unit that fails ends the click. Apart from the Solar latch and the firmware
            // check below, the conditions don't depend on the item, so they fail on the first unit
            // if they fail at all.
            foreach (ListViewItem cs in firmwareESNListView.Items)
            {
                // Convert.ToUInt32 throws FormatException if the ESN text is not a number, and
                // nothing in this method catches it.
                if (!isGallaZoSolar(Convert.ToUInt32(cs.Text)))
                {
                    s = true;
                }

                if (s)
                {
                    // Any one of these options on its own triggers the error once a non-Solar unit
                    // has been seen.
                    if (speedAndHeadingCheckbox.Checked || wettedContactRadioButtonInput1.Checked || wettedContactRadioButtonInput2.Checked || powerOnOffCheckbox.Checked || checkBoxBeaconingEnabled.Checked || checkboxAirFinder.Checked || bluetoothSensorCheckBox.Checked)
                    {
                        MessageBox.Show("You have selected a GallaZo Solar only feature. Please disconnect all Non-GallaZo Solar devices and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                // The GallaZo C test uses myESNVariable, so a non-C unit there blocks Continuous
                // GPS whichever list item is being checked.
                if (!x && checkBoxContinousGPSMode.Checked)
                {
                    MessageBox.Show("You have selected a GallaZoC only feature. Please disconnect all Non-GallaZo C devices and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // With GallaZo C and Continuous GPS chosen, the activation code is only demanded
                // while groupBox3 is visible. A hidden groupBox3 lets the click through without
                // authentication.
                if (x && checkBoxContinousGPSMode.Checked && !isAuthenticatedForGPS && groupBox3.Visible)
                {
                    MessageBox.Show("Continuous GPS is turned On Please enter activation code to activate/deactive and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The first two characters of the item's firmware column are read as a number. For
                // example, a firmware text starting "17" gives 17, which is below 18 and stops
                // programming, while one starting "18" passes. A text shorter than two characters
                // makes Substring throw.
                if (x && checkBoxContinousGPSMode.Checked && isAuthenticatedForGPS && Convert.ToUInt32(cs.SubItems[1].Text.Substring(0, 2)) < 18)
                {
                    MessageBox.Show("GallaZo C firmware version is incompatible with Continuous GPS mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }


                // When the BLE sensor option is on and a custom String ID is in use, its length
                // must be 3 to 10; a null ID also fails.
                if (bluetoothSensorCheckBox.Checked && !defaultStringIDEnabled)
                {
                    if (enteredStringID == null || enteredStringID.Length < 3 || enteredStringID.Length > 10)
                    {
                        MessageBox.Show("BLE Sesnor is Enabled.String ID should be between 3-10 bytes", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // Times-of-day messaging in tracking mode needs at least one entry in
                // timeIntervalListBox.
                if (trackingModeRadioButton.Checked && timesOfDayMessageRadioButton.Checked)
                {
                    if (timeIntervalListBox.Items.Count == 0)
                    {
                        using (myMessageBox dc = new myMessageBox("Please Add a Time of Day or Select Interval Messaging!\n", "Info", true))
                        {
                            dc.ShowDialog();
                            return;
                        }
                    }
                }
            }
            // After an earlier serial programming run, a single listed unit is cleared from the
            // list and queryESN(false) is called before programming again. With several units the
            // user is told to refresh and the click stops here.
            if (ProgOnceAlready && serialPortRadioButton.Checked)
            {
                if (firmwareESNListView.Items.Count == 1)
                {
                    firmwareESNListView.Items.Clear();
                    // The column header count is set to 0 to match the emptied list.
                    ESNColumnHeader.Text = "ESN - (" + 0 + ")";
                    firmwareESNListView.Refresh();
                    queryESN(false);
                    ProgOnceAlready = false;
                }
                else
                {
                    using (myMessageBox dc = new myMessageBox("Please Refresh ESNs\n", "Info", true))
                    {
                        dc.ShowDialog();
                        return;
                    }
                }
            }
            // From here on the click commits, starting with talkToDeviceEnable(false).
            talkToDeviceEnable(false);
            if (serialPortRadioButton.Checked)
            {
                // For serial, counter is zeroed and the timer restarted at 500 ms. ProgOnceAlready
                // is set so the next click takes the refresh path above.
                counter = 0;
                TalteviaTimer.Stop();
                TalteviaTimer.Interval = 500;
                TalteviaTimer.Start();
                ProgOnceAlready = true;
            }
            else
            {
                // On Bluetooth the device menu items are enabled instead of starting the timer.
                readConfigurationFromDeviceToolStripMenuItem.Enabled = true;
                deviceTestingToolStripMenuItem.Enabled = true;
                loadStatisticalInformationToolStripMenuItem.Enabled = true;
                testVibrationSensorSensitivityToolStripMenuItem.Enabled = true;
                test2ToolStripMenuItem.Enabled = true;
            }
            abortSearchButton.Visible = false;
            refreshESNButton.Visible = true;
            // When speed and heading is unchecked the status is forced to WithoutSpeedAndHeading.
            // When it is checked, speedAndHeadingStatus keeps the value it already holds.
            if (!speedAndHeadingCheckbox.Checked)
            {
                speedAndHeadingStatus = Speed_And_Heading.WithoutSpeedAndHeading;
            }
            // The parameters are sent before the programming dialog is shown.
            sendConfigurationParameters();
            showProgrammingDialog();
        }

        /// <summary>
        /// Flips IsToolTipActive between true and false on each click.
        /// </summary>
        private void questionMarkButton_Click(object sender, EventArgs e)
        {
            if (IsToolTipActive.Get())
            {
                IsToolTipActive.Set(false);
            }
            else
            {
                IsToolTipActive.Set(true);
            }
        }
        /// <summary>
        /// Reads the selected unit's stored configuration into the parameter objects and the form:
        /// over serial when the serial radio button is checked, or through bluetoothCommand when
        /// Bluetooth is. With neither checked, only the form reset and the closing restore steps
        /// run.
        /// </summary>
        private void readConfigurationFromDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each query is a fixed five-byte frame sent unchanged, except the power on/off frame,
            // whose last two bytes are filled with a checksum before it is sent.
            byte[] cRXReadOpsConfigCommandBuffer = new byte[5] { 0xAA, 0x05, 0x43, 0x46, 0xB4 };

            byte[] cRXReadVibAccumCountConfigCommandBuffer = new byte[5] { 0xAA, 0x05, 0x48, 0x95, 0x0A };

            byte[] cRXReadVibSensitivityConfigCommandBuffer = new byte[5] { 0xAA, 0x05, 0x24, 0xFF, 0xA3 };

            byte[] cRXReadMotionCOLConfigCommandBuffer = new byte[5] { 0xAA, 0x05, 0x46, 0xEB, 0xE3 };

            byte[] queryInputStatusTriggerMessage = new byte[5] { 0xAA, 0x05, 0x52, 0x4E, 0xB5 };

            byte[] queryBluetoothSensorStringCommand = new byte[5] { 0xAA, 0x05, 0xCB, 0x06, 0xBC };

            byte[] querySolarSensorKeyCommand = new byte[5] { 0xAA, 0x05, 0xD9, 0x95, 0x8F };

            byte[] queryGallaZoSolarESNVerificationCommand = new byte[5] { 0xAA, 0x05, 0xDB, 0x87, 0xAC };

            byte[] queryPowerOnOffConfigCommand = new byte[5] { 0xAA, 0x05, 0xCD, 0x00, 0x00 };

            byte[] queryGallaZoSolarHealthCheckCommand = new byte[5] { 0xAA, 0x05, 0xF3, 0xCD, 0x01 };

            byte[] queryGallaZoSolarBeaconingIntervalCommand = new byte[5] { 0xAA, 0x05, 0xDD, 0xB1, 0xC9 };

            byte[] querySpeedAndHeadingCommand = new byte[5] { 0xAA, 0x05, 0xCF, 0x22, 0xFA };

            // The form is repainted and the thread pauses 100 ms before any device work starts.
            Refresh();
            System.Threading.Thread.Sleep(100);
            string USBPort = string.Empty;
            ListViewItem myItem = new ListViewItem();
            uint result = 0u;
            bool validESN = true;
            bool latestFirmware = true;
            // With no listed unit, nothing is read and no state is changed.
            if (firmwareESNListView.Items.Count == 0)
            {
                using (myMessageBox dc = new myMessageBox("Please Refresh ESNs\n", "Info", true))
                {
                    dc.ShowDialog();
                    return;
                }
            }
            // A single listed unit is read without needing a selection. With several, the first
            // selected item in list order is used, and myESNVariable is set to its ESN.
            if (firmwareESNListView.Items.Count == 1)
            {
                myItem = firmwareESNListView.Items[0];
                result = Convert.ToUInt32(firmwareESNListView.Items[0].Text);
                myESNVariable = result;
            }
            else
            {
                if (firmwareESNListView.SelectedItems.Count == 0)
                {
                    using (myMessageBox dc = new myMessageBox("Please Select an ESN\nbefore continuing!!!", "Info", true))
                    {
                        dc.ShowDialog();
                        return;
                    }
                }
                foreach (ListViewItem item in firmwareESNListView.Items)
                {
                    if (item.Selected)
                    {
                        myItem = item;
                        result = Convert.ToUInt32(myItem.SubItems[0].Text);
                        myESNVariable = result;
                        break;
                    }
                }
            }
            // loadOrReset is saved here, once a unit is chosen, and restored at the end, so forcing
            // it true only lasts for this read.
            bool loadOrResetHolder = loadOrReset;
            loadOrReset = true;
            readyToShowError = false;
            // SubItems[2] of the chosen item holds the port name that every serial query below is
            // sent to; the item is then deselected.
            USBPort = myItem.SubItems[2].Text;
            myItem.Selected = false;
            // msgBox is shown from a new thread that marshals Show back to msgBox's owning thread
            // with Invoke; that worker thread blocks until the owning thread runs the call.
            msgBox = displayMessageToHide("Unit attempting to retrieve GALLAZO Configuration.\nPlease wait until communication is completed.", "Connecting...", CENTERJ);
            System.Threading.Thread.Sleep(100);
            new System.Threading.Thread((System.Threading.ThreadStart)delegate
            {
                msgBox.Invoke((Action)delegate
                {
                    msgBox.Show();
                    return;
                });
                return;
            }).Start();
            // Both connection radio buttons are disabled for the read and enabled again near the
            // end.
            setConnectByBluetoothRadioButton(false);
            setConnectBySerialRadioButton(false);
            // The form is reset, switched to tracking mode and set to the first tab before
            // reading, so fields the reads don't set show reset values.
            resetFormParameters();
            trackingModeRadioButton.Checked = true;
            trackingModeRadioButton_Click(this, EventArgs.Empty);
            mainTabControl.SelectedIndex = 0;
            if (serialPortRadioButton.Checked)
            {
                // programButton stays disabled for the whole serial read. It is enabled again
                // after the catch, whether the reads succeeded or not.
                programButton.Enabled = false;
                // Only Solar units are in the firmware list; any other unit skips the lookup and
                // counts as current firmware. The result gates the Solar beaconing, sensor key,
                // String ID and ESN verification reads below.
                if (isGallaZoC(result) || !isGallaZoSolar(result))
                {
                    latestFirmware = true;
                }
                else
                {
                    // For a Solar unit, getFimmwareListSerial decides whether it counts as current
                    // firmware.
                    latestFirmware = getFimmwareListSerial(Convert.ToInt32(result));
                }

                try
                {
                    // The unit must still answer on the stored port. If it doesn't, the else
                    // branch throws and the catch below reports it, so no query is sent.
                    if (isEsnStillConnected((int)myESNVariable, USBPort))
                    {
                        logWrite.generalLogWriting("ESN: " + myESNVariable + " is still connected to: " + USBPort);
                        // For a connected unit, four reads always run in this order: operational,
                        // motion, accum/count, then accelerometer sensitivity. A reply that is
                        // null or has 0 as its first byte throws, and the catch then skips all
                        // later reads and the form update.
                        RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(cRXReadOpsConfigCommandBuffer, USBPort, 4, 2000, "Reading Op Configuration.", false);
                        if (RXBuffer == null || RXBuffer[0] == 0)
                        {
                            throw new Exception("Failed to run QueryOpConfig Command to capture the Operational Config.");
                        }
                        // Set helpers that fail their parameter check return without throwing, so
                        // this method goes on with the next query.
                        setOperationalConfigUi(RXBuffer);
                        logWrite.generalLogWriting("UI is now set with the Operational Parameters. ");
                        RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(cRXReadMotionCOLConfigCommandBuffer, USBPort, 4, 2000, "Reading Motion Col Parameters.", false);
                        if (RXBuffer == null || RXBuffer[0] == 0)
                        {
                            throw new Exception("Failed to run queryMotionCOLParametersMessage Command to capture the Motion Col Parameters.");
                        }
                        setMotionConfigUi(RXBuffer);
                        logWrite.generalLogWriting("UI is now set with the Motion Parameters. ");
                        RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(cRXReadVibAccumCountConfigCommandBuffer, USBPort, 4, 2000, "Reading Acc Cnt Parameter.", false);
                        if (RXBuffer == null || RXBuffer[0] == 0)
                        {
                            throw new Exception("Failed to run queryAccCntParametersMessage Command to capture the Acc Cnt Parameters.");
                        }
                        setAccCntParameterUi(RXBuffer);
                        logWrite.generalLogWriting("UI is now set with the Acc Cnt Parameters.");
                        RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(cRXReadVibSensitivityConfigCommandBuffer, USBPort, 4, 2000, "Reading Acelerometer Sensitivity Parameters.", false);
                        if (RXBuffer == null || RXBuffer[0] == 0)
                        {
                            throw new Exception("Failed to run queryAccelerometerSensitivity Command to capture the Acelerometer Sensitivity Parameters.");
                        }
                        setAccSensitivityUi(RXBuffer);
                        logWrite.generalLogWriting("UI is now set with the Acc Sensitivity Parameters.");
                        // Solar units get the extra Solar queries. GallaZo C units get the
                        // input-trigger query instead, and other units get neither, so they show
                        // the Solar values at their defaults, not a unit read before.
                        gallaZoSolarSpeedAndHeadingParameter.initParameters();
                        gallaZoSolarPowerOnOffParameter.initParameters();
                        healthCheckIntervalParameters.initParameters();
                        if (isGallaZoSolar(Convert.ToUInt32(myESNVariable)))
                        {
                            // Byte 3 of the speed and heading reply is stored as the Enabled
                            // value.
                            RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(querySpeedAndHeadingCommand, USBPort, 4, 2000, "Reading Speed and Heading Parameters.", false);
                            if (RXBuffer == null || RXBuffer[0] == 0)
                            {
                                throw new Exception("Failed to run querySpeedAndHeadingConfig Command to capture the Speed and Heading Parameters.");
                            }
                            gallaZoSolarSpeedAndHeadingParameter.Enabled = RXBuffer[3];
                            logWrite.generalLogWriting("UI is now set with the Speed and Heading Parameters: " + gallaZoSolarSpeedAndHeadingParameter.Enabled);
                            // The checksum is written low byte first: a value of 0x1234 puts 0x34
                            // at index 3 and 0x12 at index 4. The frame is a new local array on
                            // each call, so earlier checksums are not carried over.
                            int value = Program.GetChecksum(queryPowerOnOffConfigCommand, 0, 3);
                            queryPowerOnOffConfigCommand[3] = Convert.ToByte(value & 0xFF);
                            queryPowerOnOffConfigCommand[4] = Convert.ToByte((value >> 8) & 0xFF);
                            RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(queryPowerOnOffConfigCommand, USBPort, 4, 2000, "Reading PowerOnOff Config.", false);
                            if (RXBuffer == null || RXBuffer[0] == 0)
                            {
                                throw new Exception("Failed to run queryPowerOnOffConfig Command to capture the Power On Off Parameters.");
                            }
                            // Byte 3 of this reply is kept as a flag byte whose bits decide below
                            // which further Solar queries run.
                            gallaZoSolarPowerOnOffParameter.Enabled = RXBuffer[3];
                            logWrite.generalLogWriting("UI is now set with the Power On Off Parameters: " + gallaZoSolarPowerOnOffParameter.Enabled);
                            // BitArray numbers bits from the least significant, so Get(1) tests
                            // 0x02 and Get(5) tests 0x20 of that byte.
                            System.Collections.BitArray beatFlags = new System.Collections.BitArray(new byte[1] { gallaZoSolarPowerOnOffParameter.Enabled });
                            // The health check reply is read for every Solar unit, whatever the
                            // flag byte holds.
                            RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(queryGallaZoSolarHealthCheckCommand, USBPort, 4, 2000, "Reading Health Check Interval Parameters.", false);
                            if (RXBuffer == null || RXBuffer[0] == 0)
                            {
                                throw new Exception("Failed to run queryHealthCheckInterval Command.");
                            }
                            setHealthCheckInterval(RXBuffer);
                            logWrite.generalLogWriting("UI is now set with the Health Check Status ");
                            // Beaconing needs both bits set and current firmware. A flag byte of
                            // 0x22 reads it; 0x20 skips it but still runs the sensor key block
                            // below; 0x02 skips both.
                            if (beatFlags.Get(5) && beatFlags.Get(1) && latestFirmware)
                            {
                                RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(queryGallaZoSolarBeaconingIntervalCommand, USBPort, 4, 2000, "Reading Beaconing Interval from flash.", false);
                                if (RXBuffer == null || RXBuffer[0] == 0)
                                {
                                    throw new Exception("Failed to run queryBeaconingInterval Command to capture the Beaconing Interval.");
                                }
                                setBeaconingInterval(RXBuffer);
                                logWrite.generalLogWriting("UI is now set with the Beaconing Interval: ");
                            }
                            if (beatFlags.Get(5) && latestFirmware)
                            {
                                // Sensor key, String ID and ESN verification are read together in
                                // this order, only when bit 5 is set and firmware is current. A
                                // failing reply stops the rest.
                                RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(querySolarSensorKeyCommand, USBPort, 4, 2000, "Reading Sensor Key.", false);
                                if (RXBuffer == null || RXBuffer[0] == 0)
                                {
                                    throw new Exception("Failed to run querySensorKeyConfig Command to capture the Speed and Heading Parameters.");
                                }
                                gallazoSensorKeyParameter.Enabled = RXBuffer[3];
                                setSensorKey(RXBuffer);
                                logWrite.generalLogWriting("UI is now set with the Sensor Key Parameters: " + gallazoSensorKeyParameter.Enabled);
                                RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(queryBluetoothSensorStringCommand, USBPort, 4, 2000, "Reading Bluetooth Sensor String ID Parameters.", false);
                                if (RXBuffer == null || RXBuffer[0] == 0)
                                {
                                    throw new Exception("Failed to run queryBluetoothSensorStringID Command to capture the Bluetooth Sensor String ID.");
                                }
                                setBLEStringIDUi(RXBuffer);
                                logWrite.generalLogWriting("UI is now set with the Bluetooth Sensor String ID: ");
                                RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(queryGallaZoSolarESNVerificationCommand, USBPort, 4, 2000, "Reading ESN Verification Parameters.", false);
                                if (RXBuffer == null || RXBuffer[0] == 0)
                                {
                                    throw new Exception("Failed to run queryESNVerification Command to capture the Bluetooth Sensor String ID.");
                                }
                                gallazoSolarESNParameters.Enabled = RXBuffer[3];
                                setESNVerification(RXBuffer);
                                logWrite.generalLogWriting("UI is now set with the ESN Verification Status: " + gallazoSolarESNParameters.Enabled);
                            }
                        }
                        else if (isGallaZoC(Convert.ToUInt32(myESNVariable)))
                        {
                            // Reached only when the unit is not Solar, so a GallaZo C unit gets
                            // just this input status trigger query.
                            RXBuffer = QUATAZA.Serial.SerialUtil.runSerialCommand(queryInputStatusTriggerMessage, USBPort, 4, 2000, "Reading input status Trigger Parameters.", false);
                            if (RXBuffer == null || RXBuffer[0] == 0)
                            {
                                throw new Exception("Failed to run queryInputStatusTrigger Command to capture the Input status trigger.");
                            }
                            cGallaZoCInputTriggerparameters.InputMessage = RXBuffer[3];
                            setInputStatusTriggerMessage(RXBuffer);
                            logWrite.generalLogWriting("UI is now set with the Input message trigger Status: " + cGallaZoCInputTriggerparameters.InputMessage);
                        }
                        // The form was reset before the reads; the controls the reads set stay,
                        // and updateFormParametersFromDevice fills the rest from the parameter
                        // objects.
                        trackingModeRadioButton.Checked = true;
                        trackingModeRadioButton_Click(this, EventArgs.Empty);
                        mainTabControl.SelectedIndex = 0;
                        // This runs only when every query above succeeded; a thrown error skips
                        // it.
                        updateFormParametersFromDevice(myESNVariable);
                    }
                    else
                    {
                        throw new Exception("ESN is no longer connected. Please connect the GallaZo and try again.");
                    }
                }
                catch (Exception ex)
                {
                    // Every failure in the serial read, including a lost connection and bad
                    // replies, ends here as a message and is not rethrown.
                    displayMessage(ex.Message, "Error 5338");
                }
                programButton.Enabled = true;
                // RXBuffer is zeroed, not set to null, so later code sees an array of the same
                // length filled with 0.
                if (RXBuffer != null)
                {
                    Array.Clear(RXBuffer, 0, RXBuffer.Length);
                }
                // The wait message is hidden through the same Invoke pattern used to show it.
                new System.Threading.Thread((System.Threading.ThreadStart)delegate
                {
                    msgBox.Invoke((Action)delegate
                    {
                        msgBox.Hide();
                        return;
                    });
                    return;
                }).Start();
            }
            else if (bluetoothRadioButton.Checked)
            {
                // The firmware list result goes both to setIsESNLatestFirmware and to
                // getDeviceConfiguration. The Bluetooth events are subscribed just before the
                // configuration request and unsubscribed right after it returns.
                validESN = bluetoothCommand.getFimmwareList(Convert.ToInt32(result));
                bluetoothCommand.setIsESNLatestFirmware(validESN);
                programButton.Enabled = false;
                subscribeBluetoothEvent();
                bluetoothCommand.getDeviceConfiguration(Convert.ToInt32(myItem.SubItems[0].Text), validESN);
                unsubscribeBluetoothEvent();
                new System.Threading.Thread((System.Threading.ThreadStart)delegate
                {
                    msgBox.Invoke((Action)delegate
                    {
                        msgBox.Hide();
                        return;
                    });
                    return;
                }).Start();
            }
            // These restore steps run after either branch, since serial read errors are caught
            // above. loadOrReset gets back the value saved before the read.
            setConnectByBluetoothRadioButton(true);
            setConnectBySerialRadioButton(true);
            newMessageMessBox.Hide();
            Refresh();
            loadOrReset = loadOrResetHolder;
            readyToShowError = true;
        }
        /// <summary>
        /// Checks a 36-byte window of the reply from index 3 with parameterChecking under
        /// "Accelerometer", then stores bytes 3 to 6 as the one-axis and two-axes integer and
        /// decimal parts. The reply must hold at least 39 bytes or Array.ConstrainedCopy throws.
        /// </summary>
        private void setAccSensitivityUi(byte[] RXBuffer)
        {
            byte[] cOneAxisCeiling = new byte[36];
            Array.ConstrainedCopy(fileReadBuffer, 1, cOneAxisCeiling, 0, cOneAxisCeiling.Length);
            Array.Clear(cOneAxisCeiling, 0, cOneAxisCeiling.Length);
            Array.ConstrainedCopy(RXBuffer, 3, cOneAxisCeiling, 0, cOneAxisCeiling.Length);
            // A failed check shows an error and returns, so the accelerometer values keep whatever
            // they held before.
            if (!parameterChecking(cOneAxisCeiling, "Accelerometer"))
            {
                hideMessageBox(msgBox);
                MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                newMessageMessBox.Hide();
                Refresh();
                return;
            }
            // For example, reply bytes 3 to 6 of 1, 5, 2, 0 give OneAxisInt 1, OneAxisDec 5,
            // TwoAxesInt 2 and TwoAxesDec 0.
            gallaZoCAccelerometerParameters.OneAxisInt = RXBuffer[3];
            gallaZoCAccelerometerParameters.OneAxisDec = RXBuffer[4];
            gallaZoCAccelerometerParameters.TwoAxesInt = RXBuffer[5];
            gallaZoCAccelerometerParameters.TwoAxesDec = RXBuffer[6];
        }

        /// <summary>
        /// Reads a length-prefixed String ID from the reply. Byte 4 is the length, the text starts
        /// at byte 5 and is decoded as UTF-8, so a length of 4 takes bytes 5 to 8. Byte 3 chooses
        /// between the custom string (0) and the ESN default (1).
        /// </summary>
        private void setBLEStringIDUi(byte[] RXBuffer)
        {
            byte[] cBluetoothStringCeiling = new byte[RXBuffer[4]];
            Array.ConstrainedCopy(fileReadBuffer, 1, cBluetoothStringCeiling, 0, cBluetoothStringCeiling.Length);
            Array.Clear(cBluetoothStringCeiling, 0, cBluetoothStringCeiling.Length);
            Array.Clear(cBluetoothStringCeiling, 0, cBluetoothStringCeiling.Length);
            // The reply must hold at least 5 plus length bytes; a length of 0 gives an empty
            // string.
            Array.ConstrainedCopy(RXBuffer, 5, cBluetoothStringCeiling, 0, cBluetoothStringCeiling.Length);
            string myStringID = System.Text.Encoding.UTF8.GetString(cBluetoothStringCeiling);
            // The String ID controls are enabled for any flag value, even when byte 3 is neither 0
            // nor 1.
            String_ID_Label.Enabled = true;
            String_ID_Value.Visible = true;
            String_ID_Value.Enabled = true;
            // With 0, the decoded text becomes both the shown value and input, and the default
            // flag is cleared. Any value other than 0 or 1 leaves the text, checkbox and flag
            // unchanged.
            if (RXBuffer[3] == 0)
            {
                String_ID_Value.Text = myStringID;
                defaultStringIDEnabled = false;
                input = myStringID;
            }
            else if (RXBuffer[3] == 1)
            {
                // With 1, the decoded string is ignored, and the ESN default is shown and checked.
                String_ID_Value.Text = "Default value:ESN";
                defaultStringIdCheckBox.Checked = true;
                defaultStringIDEnabled = true;
            }
        }
        /// <summary>
        /// Byte 3 equal to 1 checks messageTrigger; any other value, including 0, checks
        /// transitionMessage. Exactly one of the two ends up checked.
        /// </summary>
        private void setInputStatusTriggerMessage(byte[] RXBuffer)
        {
            cGallaZoCInputTriggerparameters.InputMessage = (byte)RXBuffer[3];
            if (RXBuffer[3] == 1)
            {
                messageTrigger.Checked = true;
                transitionMessage.Checked = false;
            }
            else
            {
                transitionMessage.Checked = true;
                messageTrigger.Checked = false;
            }
        }
        /// <summary>
        /// Stores byte 3 both in the parameter object and in the numeric control. Setting
        /// NumericUpDown.Value outside its Minimum to Maximum range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void setBeaconingInterval(byte[] RXBuffer)
        {
            beaconingIntervalParameters.beaconingIntervalhex = RXBuffer[3];
            beaconingIntervalNUD.Value = RXBuffer[3];
        }
        /// <summary>
        /// Builds the interval from bytes 3 and 4, high byte first: 0x01 and 0x2C give 0x012C, that
        /// is 300.
        /// </summary>
        private void setHealthCheckInterval(byte[] RXBuffer)
        {
            healthCheckIntervalParameters.healthCheckIntervalhex = Convert.ToUInt16((RXBuffer[3] << 8) + RXBuffer[4]);
        }
        /// <summary>
        /// Both branches enable the ESN verification controls and only the checked state differs.
        /// Byte 3 equal to 1 checks the box, and any other value clears it.
        /// </summary>
        private void setESNVerification(byte[] RXBuffer)
        {
            if (RXBuffer[3] == 1)
            {
                esnVerify.Enabled = true;
                esnVerifyLabel.Enabled = true;
                esnVerify.Checked = true;
            }
            else
            {
                esnVerify.Enabled = true;
                esnVerifyLabel.Enabled = true;
                esnVerify.Checked = false;
            }
        }

        /// <summary>
        /// The sense is the reverse of the other flags: byte 3 equal to 0 enables and checks the
        /// sensor key controls, and any other value disables and unchecks them.
        /// </summary>
        private void setSensorKey(byte[] RXBuffer)
        {
            if (RXBuffer[3] == 0)
            {
                sensorKeyLabel.Enabled = true;
                sensorKeyCheckBox.Enabled = true;
                sensorKeyCheckBox.Checked = true;
            }
            else
            {
                sensorKeyLabel.Enabled = false;
                sensorKeyCheckBox.Enabled = false;
                sensorKeyCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Validates the 17 reply bytes 3 to 19 under "Accum/Count", the same span the assignments
        /// below read, then stores them. Two-byte values are big-endian.
        /// </summary>
        private void setAccCntParameterUi(byte[] RXBuffer)
        {
            byte[] cContact2AccumModuloCeiling = new byte[36];
            Array.ConstrainedCopy(fileReadBuffer, 1, cContact2AccumModuloCeiling, 0, cContact2AccumModuloCeiling.Length);
            // The 36-byte buffer is cut to 17 before the reply bytes are copied in, so the check
            // sees only this window.
            Array.Resize(ref cContact2AccumModuloCeiling, 17);
            Array.Clear(cContact2AccumModuloCeiling, 0, cContact2AccumModuloCeiling.Length);
            Array.ConstrainedCopy(RXBuffer, 3, cContact2AccumModuloCeiling, 0, cContact2AccumModuloCeiling.Length);
            // On a failed check nothing below is stored.
            if (!parameterChecking(cContact2AccumModuloCeiling, "Accum/Count"))
            {
                hideMessageBox(msgBox);
                MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                newMessageMessBox.Hide();
                Refresh();
                return;
            }
            // For example, bytes 3 and 4 of 0x03 and 0xE8 give Contact1AccumModulo 1000; the count
            // moduli and message types are single bytes.
            geminiAccumCountParameters.Contact1AccumModulo = Convert.ToUInt16((RXBuffer[3] << 8) + RXBuffer[4]);
            geminiAccumCountParameters.Contact2AccumModulo = Convert.ToUInt16((RXBuffer[5] << 8) + RXBuffer[6]);
            geminiAccumCountParameters.VibrationAccumModulo = Convert.ToUInt16((RXBuffer[7] << 8) + RXBuffer[8]);
            geminiAccumCountParameters.Contact1CountModulo = RXBuffer[9];
            geminiAccumCountParameters.Contact2CountModulo = RXBuffer[10];
            geminiAccumCountParameters.AccumTXRate = Convert.ToUInt16((RXBuffer[11] << 8) + RXBuffer[12]);
            geminiAccumCountParameters.MessageTypeToD01 = RXBuffer[13];
            geminiAccumCountParameters.MessageTypeToD23 = RXBuffer[14];
            geminiAccumCountParameters.MessageTypeToD45 = RXBuffer[15];
            geminiAccumCountParameters.MessageTypeToD67 = RXBuffer[16];
            geminiAccumCountParameters.MessageTypeToD89 = RXBuffer[17];
            geminiAccumCountParameters.MessageTypeToD1011 = RXBuffer[18];
            geminiAccumCountParameters.VibInputSetup = RXBuffer[19];
        }
        /// <summary>
        /// Stores the motion and COL settings from bytes 3 to 19 into both the Gemini and the
        /// GallaZo C parameter sets, but only when parameterChecking accepts a 36-byte window from
        /// index 3. A failed check stores nothing and, unlike the other set helpers, shows no
        /// message.
        /// </summary>
        private void setMotionConfigUi(byte[] RXBuffer)
        {
            byte[] cStatisticsIntervalCeiling = new byte[36];
            Array.ConstrainedCopy(fileReadBuffer, 1, cStatisticsIntervalCeiling, 0, cStatisticsIntervalCeiling.Length);
            Array.ConstrainedCopy(RXBuffer, 3, cStatisticsIntervalCeiling, 0, cStatisticsIntervalCeiling.Length);
            if (parameterChecking(cStatisticsIntervalCeiling, "Motion"))
            {
                // When the list holds both product kinds and bit 7 of flag byte 13 is set, a
                // warning names the chosen and the other product. For example, byte 13 of 0x85
                // gives (0x85 & 0x80) >> 7 = 1. The text is then reset with
                // resetMixedProductsWithMotionText so its placeholders are there next time.
                if (_areAnyQuataZa && _areAnyGallaZoC)
                {
                    if ((RXBuffer[13] & 0x80) >> 7 == 1)
                    {
                        if (isGallaZoC(myESNVariable))
                        {
                            mixedProductsWithMotion = mixedProductsWithMotion.Replace("chosen device", "GallaZo C");
                            mixedProductsWithMotion = mixedProductsWithMotion.Replace("alternate device", "GallaZo B");
                        }
                        else
                        {
                            mixedProductsWithMotion = mixedProductsWithMotion.Replace("chosen device", "GallaZo B");
                            mixedProductsWithMotion = mixedProductsWithMotion.Replace("alternate device", "GallaZo C");
                        }
                        displayMessage(mixedProductsWithMotion, mixedProductsWithMotionTitle);
                        resetMixedProductsWithMotionText();
                        // readingConfigFromDevice is set only on this warning path.
                        readingConfigFromDevice = true;
                    }
                    if (!parameterChecking(cStatisticsIntervalCeiling, "Motion"))
                    {
                        hideMessageBox(msgBox);
                        MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        newMessageMessBox.Hide();
                        Refresh();
                        return;
                    }
                }
                // Each interval is a big-endian pair: bytes 3 and 4 of 0x00 and 0x3C give
                // InMotionInterval 60.
                geminiMotionCOLParameters.InMotionInterval = Convert.ToUInt16((RXBuffer[3] << 8) + RXBuffer[4]);
                geminiMotionCOLParameters.StatisticsInterval = Convert.ToUInt16((RXBuffer[5] << 8) + RXBuffer[6]);
                geminiMotionCOLParameters.ReplaceBatteryInterval = Convert.ToUInt16((RXBuffer[7] << 8) + RXBuffer[8]);
                geminiMotionCOLParameters.InCOLSOLVInterval = Convert.ToUInt16((RXBuffer[9] << 8) + RXBuffer[10]);
                geminiMotionCOLParameters.InCOLSOVInterval = Convert.ToUInt16((RXBuffer[11] << 8) + RXBuffer[12]);
                geminiMotionCOLParameters.MotionBitFlags = RXBuffer[13];
                geminiMotionCOLParameters.Attack = RXBuffer[14];
                geminiMotionCOLParameters.Decay = RXBuffer[15];
                geminiMotionCOLParameters.MotionSquareSize = RXBuffer[16];
                // The same reply values go into both the Gemini and the GallaZo C parameter sets.
                gallaZoCMotionCOLParameters.InMotionInterval = Convert.ToUInt16((RXBuffer[3] << 8) + RXBuffer[4]);
                gallaZoCMotionCOLParameters.StatisticsInterval = Convert.ToUInt16((RXBuffer[5] << 8) + RXBuffer[6]);
                gallaZoCMotionCOLParameters.ReplaceBatteryInterval = Convert.ToUInt16((RXBuffer[7] << 8) + RXBuffer[8]);
                gallaZoCMotionCOLParameters.InCOLSOLVInterval = Convert.ToUInt16((RXBuffer[9] << 8) + RXBuffer[10]);
                gallaZoCMotionCOLParameters.InCOLSOVInterval = Convert.ToUInt16((RXBuffer[11] << 8) + RXBuffer[12]);
                gallaZoCMotionCOLParameters.MotionBitFlagsC = RXBuffer[13];
                gallaZoCMotionCOLParameters.Attack = RXBuffer[14];
                gallaZoCMotionCOLParameters.Decay = RXBuffer[15];
                gallaZoCMotionCOLParameters.MotionSquareSize = RXBuffer[16];
                // COL size is raised to a minimum of 200 with a notice. Bytes 17 and 18 of 0x00
                // and 0x96 give 150, which becomes 200, while 0x01 and 0x2C give 300, which is
                // kept.
                tmpColSize = (ushort)((RXBuffer[17] << 8) + RXBuffer[18]);
                if (tmpColSize < 200)
                {
                    tmpColSize = 200;
                    MessageBox.Show("New Minimum COL square size is 200 meters\nCOL size has been reset to 200 meters", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    newMessageMessBox.Hide();
                    Refresh();
                }
                // Both parameter sets get the same COL size, after any raise to 200.
                geminiMotionCOLParameters.COLSquareSize = tmpColSize;
                geminiMotionCOLParameters.TXTimesHighPriority = RXBuffer[19];
                gallaZoCMotionCOLParameters.COLSquareSize = tmpColSize;
                gallaZoCMotionCOLParameters.TXTimesHighPriority = RXBuffer[19];
            }
        }
        /// <summary>
        /// Validates 36 reply bytes from index 3 under "OpConfig" and stores the operational
        /// settings. The reply must hold at least 39 bytes, which also covers the last field at
        /// index 38.
        /// </summary>
        private void setOperationalConfigUi(byte[] RXBuffer)
        {
            byte[] cContactNotNormalIntervalCeiling = new byte[36];
            Array.ConstrainedCopy(fileReadBuffer, 1, cContactNotNormalIntervalCeiling, 0, cContactNotNormalIntervalCeiling.Length);
            // Channel_Interval is stored before the check, so it takes the reply value even when
            // the check fails and the method returns.
            geminiOperationalConfigParameters.Channel_Interval = RXBuffer[3];
            Array.Clear(cContactNotNormalIntervalCeiling, 0, cContactNotNormalIntervalCeiling.Length);
            Array.ConstrainedCopy(RXBuffer, 3, cContactNotNormalIntervalCeiling, 0, cContactNotNormalIntervalCeiling.Length);
            if (!parameterChecking(cContactNotNormalIntervalCeiling, "OpConfig"))
            {
                hideMessageBox(msgBox);
                MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                newMessageMessBox.Hide();
                Refresh();
                return;
            }
            // Bytes 4 to 10 are single-byte settings. From index 11 on, each value is a big-endian
            // pair, with twelve intervals ending at bytes 37 and 38.
            geminiOperationalConfigParameters.NumTries = RXBuffer[4];
            geminiOperationalConfigParameters.MinInterval = RXBuffer[5];
            geminiOperationalConfigParameters.MaxInterval = RXBuffer[6];
            geminiOperationalConfigParameters.Dither = RXBuffer[7];
            geminiOperationalConfigParameters.Hysteresis = RXBuffer[8];
            geminiOperationalConfigParameters.Input1Setup = RXBuffer[9];
            geminiOperationalConfigParameters.Input2Setup = RXBuffer[10];
            geminiOperationalConfigParameters.ContactNotNormalInterval = Convert.ToUInt16((RXBuffer[11] << 8) + RXBuffer[12]);
            geminiOperationalConfigParameters.DelayToStart = Convert.ToUInt16((RXBuffer[13] << 8) + RXBuffer[14]);
            // Using | here instead of + gives the same value, since the shifted high byte and the
            // low byte share no bits: 0x02 and 0x58 give 600 either way.
            geminiOperationalConfigParameters.Interval1 = Convert.ToUInt16((RXBuffer[15] << 8) | RXBuffer[16]);
            geminiOperationalConfigParameters.Interval2 = Convert.ToUInt16((RXBuffer[17] << 8) + RXBuffer[18]);
            geminiOperationalConfigParameters.Interval3 = Convert.ToUInt16((RXBuffer[19] << 8) + RXBuffer[20]);
            geminiOperationalConfigParameters.Interval4 = Convert.ToUInt16((RXBuffer[21] << 8) + RXBuffer[22]);
            geminiOperationalConfigParameters.Interval5 = Convert.ToUInt16((RXBuffer[23] << 8) + RXBuffer[24]);
            geminiOperationalConfigParameters.Interval6 = Convert.ToUInt16((RXBuffer[25] << 8) + RXBuffer[26]);
            geminiOperationalConfigParameters.Interval7 = Convert.ToUInt16((RXBuffer[27] << 8) + RXBuffer[28]);
            geminiOperationalConfigParameters.Interval8 = Convert.ToUInt16((RXBuffer[29] << 8) + RXBuffer[30]);
            geminiOperationalConfigParameters.Interval9 = Convert.ToUInt16((RXBuffer[31] << 8) + RXBuffer[32]);
            geminiOperationalConfigParameters.Interval10 = Convert.ToUInt16((RXBuffer[33] << 8) + RXBuffer[34]);
            geminiOperationalConfigParameters.Interval11 = Convert.ToUInt16((RXBuffer[35] << 8) + RXBuffer[36]);
            geminiOperationalConfigParameters.Interval12 = Convert.ToUInt16((RXBuffer[37] << 8) + RXBuffer[38]);
        }

        /// <summary>
        /// Sets _shouldStop and cancels any Bluetooth scan before the form is disposed.
        /// </summary>
        private void redXButton_Click(object sender, EventArgs e)
        {
            _shouldStop = true;
            cancelBluetoothScan();
            Dispose();
        }
    }
}
