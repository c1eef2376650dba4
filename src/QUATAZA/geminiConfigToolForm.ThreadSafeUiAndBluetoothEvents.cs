/*
 * Marshals UI updates from worker threads onto the form's thread and handles the Bluetooth event
 * callbacks for the device list, the progress bar, configuration reads, errors and query-state
 * replies. Each UI helper checks InvokeRequired and, when called off the form's thread, re-calls
 * itself through Invoke with a matching delegate, so callers may use it from any thread. Scan
 * events flow from addDevice into listViewAdd, and from cancelScan into refreshESNsDone, which
 * ends in talkToDeviceEnable(true) to restore the idle controls. The error, detection-complete and
 * query-state handlers each end by calling unsubscribeBluetoothEvent. The file also holds ESN
 * range checks, an error-log writer, input-type relabelling handlers and a masked input dialog.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Management;
using System.Windows.Forms;
using System.IO;
using QUATAZA.Bluetooth.Events.UIEvents;

using QUATAZA.Bluetooth.EventArgs;
namespace QUATAZA
{
    public partial class geminiConfigToolForm : Form
    {
        /// <summary>
        /// Appends one comma-separated record (short date, 24-hour time, message, COMS text) to a
        /// fixed log path, creating the file first when it does not exist. The StreamWriter opens
        /// in append mode, so earlier records are kept and each call adds exactly one line.
        /// </summary>
        private static void errorLogWrite(string Message, string COMS)
        {
            if (!File.Exists(@"C:/Taltevia/Files/Error.Log2"))
            {
                // File.Create returns an open stream; disposing it at once releases the handle, so
                // the StreamWriter below can open the same file without a sharing error.
                File.Create(@"C:/Taltevia/Files/Error.Log2").Dispose();
            }
            using (StreamWriter writer = new StreamWriter(@"C:/Taltevia/Files/Error.Log2", true))
            {
                // The record ends with the writer's own NewLine rather than a literal, so it
                // matches the platform's line ending.
                String newLine = writer.NewLine;


                // The date and the time come from two separate DateTime.Now reads.
                writer.Write(DateTime.Now.Date.ToShortDateString() + ",");
                writer.Write(DateTime.Now.ToLocalTime().ToString("HH:mm") + ",");
                writer.Write(Message + ",");
                writer.Write(COMS + newLine);
            }
        }

        public bool getLatestRelease()
        {
            return latestRelease;
        }

        public bool getFimmwareListSerial(int esn)
        {
            return (fimwareListByESNSerial[esn]);
        }

        /// <summary>
        /// Classifies an ESN by fixed inclusive ranges: 2370000 to 2379999 is tested first, then
        /// the alternatives on the next test. For example, 2375000 matches the first test, while
        /// 2380000 and 4500339 match neither test and give false.
        /// </summary>
        public bool isGallaZoSolar(uint esn)
        {
            if (2370000 <= esn && esn <= 2379999)
                return true;
            // && binds tighter than ||, so this is three alternatives: 3300000 to 3399999, exactly
            // 0, or 4500340 to 4600999. An ESN of 0 therefore counts as a match.
            if (3300000 <= esn && esn <= 3399999 || esn == 0 || (4500340 <= esn && esn <= 4600999))
                return true;

            return false;
        }

        /// <summary>
        /// Once any ESN in these ranges is checked, _areAnyGallaZoC is set to true. This method
        /// never sets it back to false.
        /// </summary>
        public bool isGallaZoC(uint esn)
        {
            // The same precedence gives three inclusive ranges; for example, 4694000 and 4793999
            // both match, while 4794000 does not and leaves the flag as it was.
            if (2600000 <= esn && esn <= 2699999 || 4300000 <= esn && esn <= 4399999 || 4694000 <= esn && esn <= 4793999)
            {
                _areAnyGallaZoC = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Restores mixedProductsWithMotion to its four-line text. The "\n" breaks make each
        /// sentence a separate line when the message is shown.
        /// </summary>
        private void resetMixedProductsWithMotionText()
        {
            mixedProductsWithMotion = "Configuration settings were requested from chosen device.\n" +
                               "Both GallaZo Bs and GallaZo Cs/Solars were detected.\n" +
                               "FACTORY DEFAULT vibration detection settings for alternate device will be loaded onto form.\n" +
                               "If using motion, please verify desired motion detection settings before programming devices.";
        }

        /// <summary>
        /// Adds one row to the device list. When called from a worker thread, it re-calls itself on
        /// the form's thread through Invoke, which blocks the caller until the row has been added.
        /// </summary>
        private void listViewAdd(ListViewItem lvi)
        {
            //invoke a delegate by a worker thread(non-main thread)
            if (firmwareESNListView.InvokeRequired)
            {
                SetListViewCallback d = new SetListViewCallback(listViewAdd);
                this.Invoke(d, new object[] { lvi });
            }
            else
            {
                // A row is greyed when any of its cells is exactly "BEACONING". SubItems includes
                // the item's own first-column text, and the match is case-sensitive, so
                // "Beaconing" is not greyed.
                bool beaconing = false;
                ListViewItem.ListViewSubItemCollection coll = lvi.SubItems;
                for (int i = 0; i < coll.Count; i++)
                {
                    if (coll[i].Text.Equals("BEACONING"))
                    {
                        beaconing = true;
                    }

                }
                if (beaconing)
                {
                    lvi.ForeColor = System.Drawing.Color.Gray;
                }
                firmwareESNListView.Items.Add(lvi);
                // The header shows the running count; for example, adding a third row gives "ESN -
                // (3)".
                ESNColumnHeader.Text = "ESN - (" + firmwareESNListView.Items.Count.ToString() + ")";
                // A width of -2 is the ListView auto-size request, so each column is refit after
                // every added row instead of keeping a fixed width.
                ESNColumnHeader.Width = -2;
                COMSColumnHeader.Width = -2;
                TIFWVersionColumnHeader.Width = -2;
                deviceStatus.Width = -2;
                firmwareESNListView.Refresh();
            }
        }

        /// <summary>
        /// Steps the bar by Maximum / myDivisor / myInt with integer division. For example, Maximum
        /// 100, myDivisor 4 and myInt 1 give 25, and myInt 2 gives 12. When the product of the two
        /// exceeds Maximum, the step is 0 and the bar does not move. Both values must be non-zero;
        /// updateProgressBar checks this before calling.
        /// </summary>
        private void progressBarIncrement(int myInt, int myDivisor)
        {
            //invoke a delegate by a worker thread(non-main thread)
            if (progressBar1.InvokeRequired)
            {
                SetIntCallback2 d = new SetIntCallback2(progressBarIncrement);
                this.Invoke(d, new object[] { myDivisor, myInt });
            }
            else
            {
                int dummy = progressBar1.Maximum / myDivisor / myInt;

                // This is a trace line only; it has no effect on the bar.
                Console.WriteLine("Maximum: " + progressBar1.Maximum + ", myDivisor: " + myDivisor +
                    ", myInt: " + myInt + "Dummy: " + dummy);
                progressBar1.Increment(dummy);
            }
        }

        /// <summary>
        /// Sets the bar's absolute position. ProgressBar.Value throws ArgumentOutOfRangeException
        /// outside Minimum..Maximum; every caller in this file passes 0.
        /// </summary>
        private void progressBarValue(int value)
        {
            //invoke a delegate by a worker thread(non-main thread)
            if (progressBar1.InvokeRequired)
            {
                SetIntCallback d = new SetIntCallback(progressBarValue);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                progressBar1.Value = value;
            }
        }

        /// <summary>
        /// Switches the form between the scanning state and the idle state. With false, the refresh
        /// button is hidden and the abort button shown, and programButton is not touched. With
        /// true, the refresh button comes back, the abort button hides and the cursor resets.
        /// programButton is enabled only when the list has rows and is never disabled here.
        /// </summary>
        private void talkToDeviceEnable(Boolean enable)
        {
            //invoke a delegate by a worker thread(non-main thread)
            if (refreshESNButton.InvokeRequired
                || programButton.InvokeRequired
                || abortSearchButton.InvokeRequired
                || modeOfOperationGroupBox.InvokeRequired
                )
            {
                SetDeviceCallback d = new SetDeviceCallback(talkToDeviceEnable);
                this.Invoke(d, new object[] { enable });
                // The return stops the worker-thread call from also running the menu code below
                // off the form's thread; the invoked call on the form's thread has already done
                // that part.
                return;
            }
            else
            {
                if (enable == false)
                {
                    refreshESNButton.Visible = enable;
                    abortSearchButton.Visible = !enable;

                }
                else
                {
                    if (firmwareESNListView.Items.Count > 0)
                    {
                        programButton.Enabled = enable;
                    }

                    refreshESNButton.Visible = enable;
                    abortSearchButton.Visible = !enable;
                    this.Cursor = Cursors.Default;
                }
            }

            // On the form's thread: disabling always clears the device menu items, while enabling
            // turns them on only when at least one device is listed.
            if (enable == false)
            {
                readConfigurationFromDeviceToolStripMenuItem.Enabled = enable;
                deviceTestingToolStripMenuItem.Enabled = enable;
                loadStatisticalInformationToolStripMenuItem.Enabled = enable;
                testVibrationSensorSensitivityToolStripMenuItem.Enabled = enable;
                test2ToolStripMenuItem.Enabled = enable;
                // In the engineering build, disabling also makes test2 visible, though still
                // disabled. Nothing here ever hides it again.
                if (engrVersion)
                {
                    test2ToolStripMenuItem.Visible = true;
                }
            }
            else
            {
                if (firmwareESNListView.Items.Count > 0)
                {
                    readConfigurationFromDeviceToolStripMenuItem.Enabled = enable;
                    deviceTestingToolStripMenuItem.Enabled = enable;
                    loadStatisticalInformationToolStripMenuItem.Enabled = enable;
                    testVibrationSensorSensitivityToolStripMenuItem.Enabled = enable;
                    test2ToolStripMenuItem.Enabled = enable;
                }

            }


        }

        /// <summary>
        /// Runs when a scan ends. It refreshes the header count, zeroes the bar, sets programButton
        /// from the row count, and then calls talkToDeviceEnable(true) to restore the refresh
        /// button and the device menu items.
        /// </summary>
        private void refreshESNsDone()
        {
            if (firmwareESNListView.InvokeRequired)
            {
                SetRefreshESNDoneCallback d = new SetRefreshESNDoneCallback(refreshESNsDone);
                // No arguments are passed because this delegate takes none.
                this.Invoke(d);
            }
            else
            {
                ESNColumnHeader.Text = "ESN - (" + firmwareESNListView.Items.Count.ToString() + ")";
                firmwareESNListView.Refresh();
                progressBar1.Value = 0;
                programButton.Enabled = firmwareESNListView.Items.Count > 0;
                
                talkToDeviceEnable(true);
                // _shouldStop is cleared last, after the UI is restored, so the next scan starts
                // with it false.
                _shouldStop = false;
            }
        }

        /// <summary>
        /// Enables or disables the serial connection option, marshalled to the form's thread when
        /// needed.
        /// </summary>
        public void setConnectBySerialRadioButton(bool value)
        {
            if (serialPortRadioButton.InvokeRequired)
            {
                SetConnectBySerialRadioButtonCallback d = new SetConnectBySerialRadioButtonCallback(setConnectBySerialRadioButton);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                serialPortRadioButton.Enabled = value;
            }
        }

        /// <summary>
        /// Keeps the program button in step with the list: it is enabled with at least one row and
        /// disabled when the list is empty.
        /// </summary>
        public void enableProgramButton()
        {
            Console.Write("\n enableProgramButton method is called.");
            if (programButton.InvokeRequired)
            {
                EnableProgramButtonCallback d = new EnableProgramButtonCallback(enableProgramButton);
                this.Invoke(d);
            }
            else
            {
                if (firmwareESNListView.Items.Count > 0)
                {
                    programButton.Enabled = true;
                }
                else
                {
                    programButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Writes only a trace line about the row count; it changes no control.
        /// </summary>
        public void enableDfuButton()
        {
            Console.Write("\n enableDfuButton method is called.");
            if (!dfuButton.InvokeRequired)
            {
                if (firmwareESNListView.Items.Count > 0)
                {
                    Console.Write("\n count of esns is more than 1");
                }
                else
                {
                    Console.Write("\n count of esns is less than 1");
                }
            }
        }

        /// <summary>
        /// Enables or disables the Bluetooth connection option, marshalled like
        /// setConnectBySerialRadioButton.
        /// </summary>
        public void setConnectByBluetoothRadioButton(bool value)
        {
            if (bluetoothRadioButton.InvokeRequired)
            {
                SetConnectByBluetoothRadioButtonCallback d = new SetConnectByBluetoothRadioButtonCallback(setConnectByBluetoothRadioButton);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                bluetoothRadioButton.Enabled = value;
            }
        }

        /// <summary>
        /// The refresh and abort buttons are always set to opposite visibility; true means idle,
        /// showing refresh and hiding abort.
        /// </summary>
        public void setRefreshButtonVisibility(bool val)
        {
            if (refreshESNButton.InvokeRequired || abortSearchButton.InvokeRequired)
            {
                SetRefreshButtonVisibilityCallback d = new SetRefreshButtonVisibilityCallback(setRefreshButtonVisibility);
                this.Invoke(d, new object[] { val });
            }
            else
            {
                refreshESNButton.Visible = val;
                abortSearchButton.Visible = !val;
            }
        }

        /// <summary>
        /// Handler for a detected device; it passes the prepared row to listViewAdd, which handles
        /// the thread switch.
        /// </summary>
        private void addDevice(object sender, DeviceDetectedEventArgs e)
        {
            listViewAdd(e.item);
        }

        /// <summary>
        /// Only an event with isCanceled set ends the scan through refreshESNsDone; an event with
        /// isCanceled false does nothing.
        /// </summary>
        private void cancelScan(object sender, ScanCanceledEventArgs e)
        {
            if (e.isCanceled)
            {
                refreshESNsDone();
            }
        }

        /// <summary>
        /// Both values must be positive because progressBarIncrement divides by each one. Events
        /// with zero or negative values are dropped instead of causing a division by zero.
        /// </summary>
        private void updateProgressBar(object sender, ProgressBarUpdatedEventArgs e)
        {
            if (e.increment > 0 && e.total > 0)
            {
                progressBarIncrement(e.increment, e.total);
            }
        }

        /// <summary>
        /// Unpacks a configuration read into the parameter objects and the form. In every array the
        /// values start at index 3. The code sets control properties directly with no
        /// InvokeRequired check, so it relies on the event being raised on the form's thread.
        /// </summary>
        private void updateConfiguration(object sender, ConfigurationReadEventArgs e)
        {
            //DEVICE GENERAL CONFIGURATION
            geminiOperationalConfigParameters.Channel_Interval = e.deviceGeneralConfiguration[3];
            geminiOperationalConfigParameters.NumTries = e.deviceGeneralConfiguration[4];
            geminiOperationalConfigParameters.MinInterval = e.deviceGeneralConfiguration[5];
            geminiOperationalConfigParameters.MaxInterval = e.deviceGeneralConfiguration[6];
            geminiOperationalConfigParameters.Dither = e.deviceGeneralConfiguration[7];
            geminiOperationalConfigParameters.Hysteresis = e.deviceGeneralConfiguration[8];
            geminiOperationalConfigParameters.Input1Setup = e.deviceGeneralConfiguration[9];
            geminiOperationalConfigParameters.Input2Setup = e.deviceGeneralConfiguration[10];
            // Two-byte fields are read high byte first. For example, entries 0x01 and 0x2C give (1
            // << 8) + 44 = 300.
            geminiOperationalConfigParameters.ContactNotNormalInterval = Convert.ToUInt16((e.deviceGeneralConfiguration[11] << 8) + e.deviceGeneralConfiguration[12]);
            geminiOperationalConfigParameters.DelayToStart = Convert.ToUInt16((e.deviceGeneralConfiguration[13] << 8) + e.deviceGeneralConfiguration[14]);
            // Using | instead of + gives the same result as the other lines, because the shifted
            // high entry has its low eight bits clear; this holds as long as the low entry is
            // below 256.
            geminiOperationalConfigParameters.Interval1 = Convert.ToUInt16((e.deviceGeneralConfiguration[15] << 8) | e.deviceGeneralConfiguration[16]);
            geminiOperationalConfigParameters.Interval2 = Convert.ToUInt16((e.deviceGeneralConfiguration[17] << 8) + e.deviceGeneralConfiguration[18]);
            geminiOperationalConfigParameters.Interval3 = Convert.ToUInt16((e.deviceGeneralConfiguration[19] << 8) + e.deviceGeneralConfiguration[20]);
            geminiOperationalConfigParameters.Interval4 = Convert.ToUInt16((e.deviceGeneralConfiguration[21] << 8) + e.deviceGeneralConfiguration[22]);
            geminiOperationalConfigParameters.Interval5 = Convert.ToUInt16((e.deviceGeneralConfiguration[23] << 8) + e.deviceGeneralConfiguration[24]);
            geminiOperationalConfigParameters.Interval6 = Convert.ToUInt16((e.deviceGeneralConfiguration[25] << 8) + e.deviceGeneralConfiguration[26]);
            geminiOperationalConfigParameters.Interval7 = Convert.ToUInt16((e.deviceGeneralConfiguration[27] << 8) + e.deviceGeneralConfiguration[28]);
            geminiOperationalConfigParameters.Interval8 = Convert.ToUInt16((e.deviceGeneralConfiguration[29] << 8) + e.deviceGeneralConfiguration[30]);
            geminiOperationalConfigParameters.Interval9 = Convert.ToUInt16((e.deviceGeneralConfiguration[31] << 8) + e.deviceGeneralConfiguration[32]);
            geminiOperationalConfigParameters.Interval10 = Convert.ToUInt16((e.deviceGeneralConfiguration[33] << 8) + e.deviceGeneralConfiguration[34]);
            geminiOperationalConfigParameters.Interval11 = Convert.ToUInt16((e.deviceGeneralConfiguration[35] << 8) + e.deviceGeneralConfiguration[36]);
            geminiOperationalConfigParameters.Interval12 = Convert.ToUInt16((e.deviceGeneralConfiguration[37] << 8) + e.deviceGeneralConfiguration[38]);

            //MOTION AND CHANGE OF LOCATION SETUP PARAMETERS
            geminiMotionCOLParameters.InMotionInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[3] << 8) + e.motionAndChangeOfLocationParam[4]);
            geminiMotionCOLParameters.StatisticsInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[5] << 8) + e.motionAndChangeOfLocationParam[6]);
            geminiMotionCOLParameters.ReplaceBatteryInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[7] << 8) + e.motionAndChangeOfLocationParam[8]);
            geminiMotionCOLParameters.InCOLSOLVInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[9] << 8) + e.motionAndChangeOfLocationParam[10]);
            geminiMotionCOLParameters.InCOLSOVInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[11] << 8) + e.motionAndChangeOfLocationParam[12]);
            // Flags, Attack, Decay and MotionSquareSize are single entries copied as they are.
            geminiMotionCOLParameters.MotionBitFlags = e.motionAndChangeOfLocationParam[13];
            geminiMotionCOLParameters.Attack = e.motionAndChangeOfLocationParam[14];
            geminiMotionCOLParameters.Decay = e.motionAndChangeOfLocationParam[15];
            geminiMotionCOLParameters.MotionSquareSize = e.motionAndChangeOfLocationParam[16];


            // The Solar/B and GallaZo C parameter sets are filled from the same response entries,
            // so either product's form page shows the values just read.
            gallaZoCMotionCOLParameters.InMotionInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[3] << 8) + e.motionAndChangeOfLocationParam[4]);
            gallaZoCMotionCOLParameters.StatisticsInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[5] << 8) + e.motionAndChangeOfLocationParam[6]);
            gallaZoCMotionCOLParameters.ReplaceBatteryInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[7] << 8) + e.motionAndChangeOfLocationParam[8]);
            gallaZoCMotionCOLParameters.InCOLSOLVInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[9] << 8) + e.motionAndChangeOfLocationParam[10]);
            gallaZoCMotionCOLParameters.InCOLSOVInterval = Convert.ToUInt16((e.motionAndChangeOfLocationParam[11] << 8) + e.motionAndChangeOfLocationParam[12]);
            gallaZoCMotionCOLParameters.MotionBitFlagsC = e.motionAndChangeOfLocationParam[13];
            gallaZoCMotionCOLParameters.Attack = e.motionAndChangeOfLocationParam[14];
            gallaZoCMotionCOLParameters.Decay = e.motionAndChangeOfLocationParam[15];
            gallaZoCMotionCOLParameters.MotionSquareSize = e.motionAndChangeOfLocationParam[16];

            // The COL square size has a floor of 200. For example, a read value of 150 becomes
            // 200, while 500 stays 500. Both parameter sets receive the same adjusted value.
            ushort tempColSquare = Convert.ToUInt16((e.motionAndChangeOfLocationParam[17] << 8) + e.motionAndChangeOfLocationParam[18]);
            if (tempColSquare < 200)
            {
                tempColSquare = 200;
            }
            geminiMotionCOLParameters.COLSquareSize = tempColSquare;
            geminiMotionCOLParameters.TXTimesHighPriority = e.motionAndChangeOfLocationParam[19];

            gallaZoCMotionCOLParameters.COLSquareSize = tempColSquare;
            gallaZoCMotionCOLParameters.TXTimesHighPriority = e.motionAndChangeOfLocationParam[19];

            //ACCUMULATION AND COUNT SETUP PARAMETERS
            geminiAccumCountParameters.Contact1AccumModulo = Convert.ToUInt16((e.accumulationAndCountSetup[3] << 8) + e.accumulationAndCountSetup[4]);
            geminiAccumCountParameters.Contact2AccumModulo = Convert.ToUInt16((e.accumulationAndCountSetup[5] << 8) + e.accumulationAndCountSetup[6]);
            geminiAccumCountParameters.VibrationAccumModulo = Convert.ToUInt16((e.accumulationAndCountSetup[7] << 8) + e.accumulationAndCountSetup[8]);
            geminiAccumCountParameters.Contact1CountModulo = e.accumulationAndCountSetup[9];
            geminiAccumCountParameters.Contact2CountModulo = e.accumulationAndCountSetup[10];
            geminiAccumCountParameters.AccumTXRate = Convert.ToUInt16((e.accumulationAndCountSetup[11] << 8) + e.accumulationAndCountSetup[12]);
            geminiAccumCountParameters.MessageTypeToD01 = e.accumulationAndCountSetup[13];
            geminiAccumCountParameters.MessageTypeToD23 = e.accumulationAndCountSetup[14];
            geminiAccumCountParameters.MessageTypeToD45 = e.accumulationAndCountSetup[15];
            geminiAccumCountParameters.MessageTypeToD67 = e.accumulationAndCountSetup[16];
            geminiAccumCountParameters.MessageTypeToD89 = e.accumulationAndCountSetup[17];
            geminiAccumCountParameters.MessageTypeToD1011 = e.accumulationAndCountSetup[18];
            geminiAccumCountParameters.VibInputSetup = e.accumulationAndCountSetup[19];

            //VIBRATION SENSOR SENSITIVITY SETUP PARAMETERS
            gallaZoCAccelerometerParameters.OneAxisInt = e.accelerometerSensitivity[3];
            gallaZoCAccelerometerParameters.OneAxisDec = e.accelerometerSensitivity[4];
            gallaZoCAccelerometerParameters.TwoAxesInt = e.accelerometerSensitivity[5];
            gallaZoCAccelerometerParameters.TwoAxesDec = e.accelerometerSensitivity[6];

            //GALLAZO SOLAR SPEED AND HEADING VALUE CONFIG PARAMETERS
            gallaZoSolarSpeedAndHeadingParameter.Enabled = e.speedAndHeadingConfig[3];

            //GALLAZO SOLAR POWER ON OFF STATUS PARAMETERS
            gallaZoSolarPowerOnOffParameter.Enabled = e.powerOnOffConfig[3];

            //GALLAZO HEALTH CHECK INTERVAL CONFIG PARAMETERS
            healthCheckIntervalParameters.healthCheckIntervalhex =
                Convert.ToUInt16((e.healthCheckIntervalStatus[3] << 8)
                               + e.healthCheckIntervalStatus[4]);

            //GALLAZO SOLAR BLUETOOTH SENSOR ID STATUS PARAMETERS
            BitArray powerBit = new BitArray(new byte[] { gallaZoSolarPowerOnOffParameter.Enabled });
            if (powerBit.Get(5))
            {
                // Entry [4] holds the ID length and the ID bytes follow from [5]; for example, a
                // length of 4 copies [5] through [8]. ConstrainedCopy throws ArgumentException if
                // the array is shorter than 5 plus that length, and in that case it copies
                // nothing.
                byte[] dataStringID = new byte[e.bluetoothSensorStringId[4]];

                Array.ConstrainedCopy(e.bluetoothSensorStringId, 5, dataStringID, 0, dataStringID.Length);
                string stringId = System.Text.Encoding.UTF8.GetString(dataStringID);

                // Setting UI for Sensor ID conditions:
                String_ID_Label.Enabled = true;
                String_ID_Value.Visible = true;
                String_ID_Value.Enabled = true;

                // Entry [3] selects the ID source. A value of 0 shows the custom ID and stores it
                // in input, which ShowInputDialog uses to prefill its box. A value of 1 shows the
                // ESN default and checks the default box. Any other value leaves the text and the
                // flags unchanged, although the controls above are still enabled.
                if (e.bluetoothSensorStringId[3] == 0)
                {
                    String_ID_Value.Text = stringId;
                    defaultStringIDEnabled = false;
                    input = stringId;
                }
                else if (e.bluetoothSensorStringId[3] == 1)
                {
                    String_ID_Value.Text = "Default value:ESN";
                    defaultStringIdCheckBox.Checked = true;
                    defaultStringIDEnabled = true;

                }
                // The ESN verification box is always enabled here; only its checked state follows
                // the data, checked for 1 and unchecked for any other value.
                gallazoSolarESNParameters.Enabled = e.esnVerificationStatus[3];
                if (e.esnVerificationStatus[3] == 1)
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

                //GALLAZO SOLAR  SENSOR KEY PARAMETERS
                gallazoSensorKeyParameter.Enabled = e.developmentSensorKey[3];
                // A sensor key entry of 0x00 enables and checks the box; any other value disables
                // and unchecks it.
                if (e.developmentSensorKey[3] == 0x00)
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


            // GALLAZO SOLAR BLUETOOTH BEACONING_INTERVAL STATUS PARAMETERS
            if (powerBit.Get(5) && powerBit.Get(1))
            {
                beaconingIntervalParameters.beaconingIntervalhex
                    = (byte)Convert.ToByte(e.beaconingIntervalStatus[3]);
                // NumericUpDown.Value throws ArgumentOutOfRangeException if the byte lies outside
                // the control's Minimum..Maximum.
                beaconingIntervalNUD.Value = (byte)Convert.ToByte(e.beaconingIntervalStatus[3]);
            }
            // The form was reset before the read; tracking mode is selected before
            // updateFormParametersFromDevice runs, so the values read from the device are applied
            // last.
            // INITIALLY WHEN YOU CONNECT TO AN ESN YOU WIll SEE TRACKING AND INPUT 1
            trackingModeRadioButton.Checked = true;
            trackingModeRadioButton_Click(this, EventArgs.Empty);
            mainTabControl.SelectedIndex = 0;


            updateFormParametersFromDevice(e.connectedDeviceESN);

            // The program button, the hidden message boxes and the flags are updated only after
            // the device values are on the form. loadOrReset becomes false and readyToShowError
            // becomes true once the read has been fully applied.
            enableProgramButton();
            this.Refresh();
            newMessageMessBox.Hide();
            msgBox.Hide();
            this.Refresh();
            loadOrReset = false;
            readyToShowError = true;
        }

        /// <summary>
        /// Handles a failed Bluetooth command. It first runs any steps specific to the command
        /// type, then for every type zeroes the bar, shows the error text and unsubscribes.
        /// </summary>
        private void showBluetoothError(object sender, BluetoothCommandErrorEventArgs e)
        {

            switch (e.type)
            {
                // A failed detection restores the idle scan state: both connection options are
                // enabled again, the refresh button returns, and the program button follows the
                // row count.
                case global::Bluetooth.BluetoothCommandType.DetectDevice:
                    setConnectByBluetoothRadioButton(true);
                    setConnectBySerialRadioButton(true);
                    setRefreshButtonVisibility(true);
                    enableProgramButton();

                    break;
                // A failed read hides the two "reading" message boxes that would otherwise stay on
                // screen, then repaints.
                case global::Bluetooth.BluetoothCommandType.ReadConfiguration:

                    newMessageMessBox.Hide();
                    msgBox.Hide();
                    enableProgramButton();
                    this.Refresh();
                    break;
                // Save and query failures need no extra steps. Command types not listed in the
                // switch also go straight to the common steps below.
                case global::Bluetooth.BluetoothCommandType.SaveConfiguration:
                    break;
                case global::Bluetooth.BluetoothCommandType.QueryState:
                    break;
            }
            progressBarValue(0);
            displayMessage(e.errorMsg, "Error");
            unsubscribeBluetoothEvent();
        }

        /// <summary>
        /// Ends a successful detection. Unlike the detection-error path, it calls
        /// talkToDeviceEnable(true), which also re-enables the device menu items when rows exist,
        /// and it shows no message.
        /// </summary>
        private void deviceDetectionCompleted(object sender)
        {
            talkToDeviceEnable(true);

            progressBarValue(0);
            enableProgramButton();

            setConnectByBluetoothRadioButton(true);
            setConnectBySerialRadioButton(true);
            unsubscribeBluetoothEvent();
        }

        /// <summary>
        /// For a query-state reply, takes the 21 bytes from index 3 of returnMsg, that is [3]
        /// through [23]. A reply shorter than 24 bytes makes ConstrainedCopy throw before
        /// successfullyExtractedData is set.
        /// </summary>
        private void updateQueryStateResponse(object sender, MessageSentEventArgs e)
        {
            if (e.type == global::Bluetooth.BluetoothCommandType.QueryState)
            {
                byte[] newArray = new byte[21];
                Array.ConstrainedCopy(e.returnMsg, 3, newArray, 0, newArray.Length);
                geminiQueryStateResponse.UpdateVariables(newArray);
                Console.WriteLine("New Array:" + ByteArrayToHexString(newArray));
                successfullyExtractedData = true;
                progressBarValue(0);
            }
            // Unsubscribes for any message type, so the first reply of any kind ends this
            // subscription.
            unsubscribeBluetoothEvent();
        }

        private void woMotionReportingRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void relocationModeRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void changeOfLocationModeRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void wMotionReportingRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void intervalOutsideCOLInMotion_NUD(object sender, KeyPressEventArgs e)
        {

        }

        private void intervalOutsideCOLAtRest_NUD(object sender, KeyPressEventArgs e)
        {

        }

        private void intervalInsideCOL_NUD(object sender, KeyPressEventArgs e)
        {

        }

        private void COLDeterminationInterval_NUD(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Clones each row, so the list handed to showDfuDialog holds separate item objects. A
        /// ListViewItem can belong to only one ListView at a time, and the originals stay in
        /// firmwareESNListView.
        /// </summary>
        private void dfuButton_Click(object sender, EventArgs e)
        {
            ArrayList newArray = new ArrayList();
            foreach (ListViewItem item in firmwareESNListView.Items)
            {
                newArray.Add(item.Clone());
                Console.WriteLine(item.ToString());
            }

            showDfuDialog(newArray);
        }

        private void firmwareESNListView_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records the requested power operation from the box state; nothing is sent to a device
        /// here.
        /// </summary>
        private void powerOnOffCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (powerOnOffCheckbox.Checked)
                powerOnOffCurrentOperation = Power_On_Off.PowerOn;
            else
                powerOnOffCurrentOperation = Power_On_Off.PowerOff;

        }

        private void OptionsGroupBox_Enter(object sender, EventArgs e)
        {

        }

        private void geminiPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label8_Click_1(object sender, EventArgs e)
        {

        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Formats one byte as two lowercase hex digits followed by a space; for example, 0x0C
        /// gives "0c " and 255 gives "ff ".
        /// </summary>
        public string byteToHexString(byte byteUnit)
        {
            StringBuilder hex = new StringBuilder();
            hex.AppendFormat("{0:x2} ", byteUnit);
            return hex.ToString();
        }

        /// <summary>
        /// Stores the form value shifted two bits left. Convert.ToUInt16 rounds the decimal to the
        /// nearest integer, with ties going to the even value. Both byte casts keep only the low
        /// eight bits. For example, 3 gives 12 (0x0c), while 70 gives 280, which becomes 24, so
        /// values above 63 lose their top bits.
        /// </summary>
        private void hysteresisValue_ValueChanged(object sender, EventArgs e)
        {
            this.geminiOperationalConfigParameters.Hysteresis =
                (byte)((byte)Convert.ToUInt16(this.hysteresisValue.Value) << 2);
            Console.WriteLine("Hysteresis Value Shifted: " + byteToHexString(this.geminiOperationalConfigParameters.Hysteresis));
        }

        private void speedAndHeadingCheckbox_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// CheckedChanged fires both for the button losing its check and for the one gaining it.
        /// Acting only when Checked is true means just the newly chosen type relabels the three
        /// input 1 radio pairs and the three labels, here in circuit terms (Closed/Opened).
        /// </summary>
        private void dryContactRadioButtonInput1_CheckedChanged(object sender, EventArgs e)
        {
            if (dryContactRadioButtonInput1.Checked == true)
            {
                this.input1Type = Input1Type.Dry;

                // UPLOAD OPERATIONAL CONFIGURATION PART
                input1ClosesRadioButton.Text = "Closed";
                input1IntervalClosedRadioButton.Text = "Closed";
                accumulateCountInput1ClosedRadioButton.Text = "Closed";

                input1IntervalOpenedRadioButton.Text = "Opened";
                input1OpensRadioButton.Text = "Opened";
                accumulateCountInput1OpenedRadioButton.Text = "Opened";

                input1IntervalLabel.Text = "Send message\nwhen circuit is:";
                label1.Text = "Send message\nwhen circuit is:";
                input1StateLabel.Text = "Send message\nwhen circuit is:";
            }
        }

        /// <summary>
        /// The wetted input is labelled by a 3 V threshold instead of circuit state. The same three
        /// radio pairs and three labels are rewritten, so the last chosen type decides all the
        /// input 1 wording.
        /// </summary>
        private void wettedContactRadioButtonInput1_CheckedChanged(object sender, EventArgs e)
        {
            if (wettedContactRadioButtonInput1.Checked == true)
            {
                this.input1Type = Input1Type.Wet;

                // UPLOAD OPERATIONAL CONFIGURATION PART
                input1ClosesRadioButton.Text = ">=3V";
                input1IntervalClosedRadioButton.Text = ">=3V";
                accumulateCountInput1ClosedRadioButton.Text = ">=3V";

                input1IntervalOpenedRadioButton.Text = "<3V";
                input1OpensRadioButton.Text = "<3V";
                accumulateCountInput1OpenedRadioButton.Text = "<3V";

                input1IntervalLabel.Text = "Send message\nwhen voltage:";
                label1.Text = "Send message\nwhen voltage:";
                input1StateLabel.Text = "Send message\nwhen voltage:";
            }
        }

        /// <summary>
        /// This is the input 2 counterpart of the input 1 dry handler; it writes input2Type and the
        /// input 2 controls only.
        /// </summary>
        private void dryContactRadioBoxInput2_CheckedChanged(object sender, EventArgs e)
        {

            if (dryContactRadioBoxInput2.Checked == true)
            {
                this.input2Type = Input2Type.Dry;

                // UPLOAD OPERATIONAL CONFIGURATION PART
                input2ClosesRadioButton.Text = "Closed";
                input2IntervalClosedRadioButton.Text = "Closed";
                accumulateCountInput2ClosedRadioButton.Text = "Closed";

                input2IntervalOpenedRadioButton.Text = "Opened";
                input2OpensRadioButton.Text = "Opened";
                accumulateCountInput2OpenedRadioButton.Text = "Opened";

                input2IntervalLabel.Text = "Send message\nwhen circuit is:";
                label2.Text = "Send message\nwhen circuit is:";
                input2StateLabel.Text = "Send message\nwhen circuit is:";
            }
        }

        /// <summary>
        /// This is the input 2 counterpart of the wetted handler, using the same 3 V wording.
        /// </summary>
        private void wettedContactRadioButtonInput2_CheckedChanged(object sender, EventArgs e)
        {
            if (wettedContactRadioButtonInput2.Checked == true)
            {
                this.input2Type = Input2Type.Wet;

                // UPLOAD OPERATIONAL CONFIGURATION PART
                input2ClosesRadioButton.Text = ">=3V";
                input2IntervalClosedRadioButton.Text = ">=3V";
                accumulateCountInput2ClosedRadioButton.Text = ">=3V";

                input2IntervalOpenedRadioButton.Text = "<3V";
                input2OpensRadioButton.Text = "<3V";
                accumulateCountInput2OpenedRadioButton.Text = "<3V";

                input2IntervalLabel.Text = "Send message\nwhen voltage:";
                label2.Text = "Send message\nwhen voltage:";
                input2StateLabel.Text = "Send message\nwhen voltage:";
            }
        }

        private void inputStateMessageGroupBox_Enter(object sender, EventArgs e)
        {

        }

        private void InputContactGroup_Enter(object sender, EventArgs e)
        {

        }


        private void label10_Click(object sender, EventArgs e)
        {

        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a modal 300 by 100 dialog around the form's shared textBox. The box masks input
        /// with '*', accepts at most 14 characters and is prefilled from input. The return value is
        /// the DialogResult of the button or key that closed the dialog.
        /// </summary>
        private DialogResult ShowInputDialog(ref string input)
        {
            Size size = new Size(300, 100);
            Form inputBox = new Form();

            inputBox.FormClosing += new FormClosingEventHandler(inputBoxClosing);

            inputBox.FormBorderStyle = FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Unlock Airfinder";

            this.textBox.Size = new System.Drawing.Size(size.Width - 10, 23);
            this.textBox.Location = new System.Drawing.Point(5, 5);
            this.textBox.PasswordChar = '*';
            this.textBox.MaxLength = 14;
            this.textBox.Text = input;
            inputBox.Controls.Add(this.textBox);

            Button okButton = new Button();
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            // Cancel sits 80 pixels in from the right edge, at x = 220, and OK sits 80 pixels to
            // its left, at x = 140. Both buttons are 75 wide at y = 39.
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 39);
            okButton.Click += new EventHandler(okButtonAirFinder_Click);
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 39);
            cancelButton.Click += new EventHandler(cancelButtonAirFinder_Click);
            inputBox.Controls.Add(cancelButton);

            // These settings make Enter act as OK and Esc act as Cancel, so keyboard closes give
            // the same DialogResult values as the buttons.
            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;


            // ShowDialog blocks until the dialog closes. A button's DialogResult closes the dialog
            // after that button's Click handler has run, and inputBoxClosing is raised during the
            // close.
            DialogResult result = inputBox.ShowDialog();

            // input is overwritten with the typed text whether OK or Cancel closed the dialog, so
            // callers must check the returned result.
            input = this.textBox.Text;
            // The shared textBox is taken out first, so disposing the prompt leaves it usable.
            inputBox.Controls.Remove(this.textBox);
            inputBox.Dispose();
            return result;
        }
    }
}
