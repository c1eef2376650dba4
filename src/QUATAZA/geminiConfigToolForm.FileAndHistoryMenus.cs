/*
 * Handles the form's menu and button events for loading a saved configuration from a file or from
 * the programming history, querying a unit's diagnostic state, and several interval and navigation
 * controls. Both loads follow one sequence: split a byte record into fixed slices, validate each
 * with parameterChecking, reset the form with loadOrReset raised, set extra options from fixed
 * offsets, then hand a cloned record to updateParams and refill the controls through
 * updateFormParametersFromDevice. Shared state includes fileReadBuffer, RXBuffer, loadOrReset,
 * successfullyExtractedData and the IsOldCOLRange and IsOldMotionDistance flags, which each load
 * reads and then clears. The diagnostic query picks an ESN from firmwareESNListView, sends a fixed
 * request over Bluetooth or a serial port, and opens statsForm when successfullyExtractedData is
 * set.
 */
using System;
using System.Windows.Forms;

namespace QUATAZA
{
    public partial class geminiConfigToolForm
    {
        // Parse User input
        private void loadConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Updating Configuration parameters from File
            bool isLoadInProcess = this.loadOrReset;
            // Reads a record the user picks into fileReadBuffer, validates it and loads it into
            // the form. isLoadInProcess keeps the caller's loadOrReset so it can be put back on
            // the normal exit and on the SpeedAndHeading failure. The failure returns before that
            // point happen before loadOrReset is raised, so they need no restore. The Refresh and
            // 100 ms sleep run on the UI thread before the dialog opens.
            this.Refresh();
            System.Threading.Thread.Sleep(100);

            string fileExtensionString = "";
            string myConsolidatedBytes;
            bool crcCheck, crcCheckMinus1;
            byte[] bufTemp1;

            if (this.geminiLoadFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The reader is disposed when this block ends, so the file is closed before any
                // validation or message box, and every later step works only on fileReadBuffer.
                using (System.IO.BinaryReader reader = new System.IO.BinaryReader(System.IO.File.OpenRead(geminiLoadFileDialog.FileName)))
                {
                    // EndsWith(string) is case sensitive, so a name ending in upper-case .GCFG5
                    // leaves fileExtensionString empty, and an 0xAC header then matches no branch
                    // below.
                    if (this.geminiLoadFileDialog.FileName.EndsWith(".gcfg5"))
                        fileExtensionString = "gcfg5";
                    else if (this.geminiLoadFileDialog.FileName.EndsWith(".gcfg6"))
                        fileExtensionString = "gcfg6";

                    // The first byte selects the layout. An empty file makes ReadByte return -1,
                    // which matches no branch; the buffer is cleared first, so such a file fails
                    // the header check below instead of reloading the previous file.
                    Array.Clear(this.fileReadBuffer, 0, this.fileReadBuffer.Length);
                    int mode = reader.BaseStream.ReadByte();

                    // Each header fixes the buffer size: 0xAA gives 71 bytes with 66 read after
                    // the header, and 0xAB gives 95 bytes with 94 read. Stream.Read may return
                    // fewer bytes than asked when the file is short, and any unread tail stays 0
                    // for the CRC check to judge.
                    if (mode == 0xAA)
                    {
                        // Array.Resize keeps the existing (cleared) bytes, so any byte not
                        // overwritten by the read stays 0. Byte 0 is set by hand because it was
                        // already consumed by ReadByte.
                        Array.Resize(ref this.fileReadBuffer, 71);
                        this.fileReadBuffer[0] = 0xAA;
                        reader.BaseStream.Read(this.fileReadBuffer, 1, 66);
                    }
                    else if (mode == 0xAB)
                    {
                        Array.Resize(ref this.fileReadBuffer, 95);
                        this.fileReadBuffer[0] = 0xAB;
                        reader.BaseStream.Read(this.fileReadBuffer, 1, 94);
                    }
                    else if ((mode == 0xAC) && fileExtensionString == "gcfg5")
                    {
                        Array.Resize(ref this.fileReadBuffer, 113);
                        this.fileReadBuffer[0] = 0xAC;
                        reader.BaseStream.Read(this.fileReadBuffer, 1, 112);
                    }
                    else if ((mode == 0xAC) && fileExtensionString == "gcfg6")
                    {
                        // Header 0xAC is sized by file extension: .gcfg5 gives a 113-byte buffer
                        // and .gcfg6 a 128-byte buffer. For an 0xAC file with any other extension
                        // no branch runs and the cleared buffer is refused.
                        Array.Resize(ref this.fileReadBuffer, 128);
                        this.fileReadBuffer[0] = 0xAC;
                        reader.BaseStream.Read(this.fileReadBuffer, 1, 127);
                    }
                }// using
            }// if opendialog
            else
            {
                // A cancelled dialog returns before anything is shown or changed.
                return;
            }

            if (this.geminiLoadFileDialog.FileName != "")
            {
                // Centres the busy box over the form: X is the form's left edge plus half the
                // width difference. For example, a form at X 100 that is 800 wide and a box 300
                // wide give X = 100 + 250 = 350, and Y is worked out the same way.
                this.newMessageMessBox.Location = new System.Drawing.Point(this.Location.X + (this.Width - this.newMessageMessBox.Width) / 2, this.Location.Y + (this.Height - this.newMessageMessBox.Height) / 2);
                this.newMessageMessBox.myMessageBoxLabel.Text = "Unit loading Configuration from file.\nPlease wait until operation is complete.";
                this.newMessageMessBox.Show();
                this.newMessageMessBox.Activate();
                this.newMessageMessBox.Refresh();
                System.Threading.Thread.Sleep(100);

                // See what is in the original config file
                myConsolidatedBytes = ByteArrayToHexString(this.fileReadBuffer);

                // The dump covers the whole resized buffer. A 113-byte 0xAC record logs 113 pairs
                // of hex digits, each followed by a space.
                logWrite.generalLogWriting("From fileReadBuffer: " + myConsolidatedBytes);

                //check 24bit CRC
                crcCheck = CRCFunctions.Check24CRC(this.fileReadBuffer, this.fileReadBuffer.Length);
                // The record is accepted if the 24-bit CRC holds over the full buffer or over all
                // but its last byte. For a 128-byte .gcfg6 buffer, that means over 128 or over 127
                // bytes.
                crcCheckMinus1 = CRCFunctions.Check24CRC(this.fileReadBuffer, (this.fileReadBuffer.Length - 1));

                // A record passes only when byte 0 is one of the three known headers and at least
                // one of the two CRC checks holds. An empty file or one with an unknown header has
                // byte 0 equal to 0 after the clear, so it is refused here.
                if (((this.fileReadBuffer[0] != 0xAB) && (this.fileReadBuffer[0] != 0xAA) && (this.fileReadBuffer[0] != 0xAC)) || (!(crcCheck | crcCheckMinus1)))
                {
                    MessageBox.Show("Configuration file has been incorrectly modified\nand/or damaged or the profile was built for the ESN Range other ESN Range\n |Error 102", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    this.newMessageMessBox.Hide();
                    this.Refresh();

                    return;
                }
                else
                {
                    Console.WriteLine("CRC matched with the status of crcCheck: " + crcCheck.ToString() + ", and crcCheckMinus1: " + crcCheckMinus1.ToString());
                }

                // The record is validated in slices, each passed to parameterChecking with a
                // section name. OpConfig takes 40 bytes from offset 1, which is bytes 1 to 40.
                bufTemp1 = new byte[40];

                Array.ConstrainedCopy(this.fileReadBuffer, 1, bufTemp1, 0, bufTemp1.Length);

                if (!this.parameterChecking(bufTemp1, "OpConfig"))
                {
                    MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    this.newMessageMessBox.Hide();
                    this.Refresh();
                    return;
                }

                // Array.Resize grows the array to 44, and ConstrainedCopy then overwrites all 44
                // bytes with bytes 37 to 80. The Motion slice therefore shares bytes 37 to 40 with
                // the end of OpConfig.
                Array.Resize(ref bufTemp1, 44);
                Array.ConstrainedCopy(this.fileReadBuffer, 37, bufTemp1, 0, bufTemp1.Length);

                if (!this.parameterChecking(bufTemp1, "Motion"))
                {
                    MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    this.newMessageMessBox.Hide();
                    this.Refresh();
                    return;
                }
                // The 0xAA layout checks a 10-byte Accum/Count slice, bytes 71 to 80, and then
                // zeroes the six time-of-day message types and VibInputSetup. The other layouts
                // check 17 bytes, 71 to 87, and leave those fields as they were.
                if (this.fileReadBuffer[0] == 0xAA)
                {
                    Array.Resize(ref bufTemp1, 10);
                    Array.ConstrainedCopy(this.fileReadBuffer, 71, bufTemp1, 0, bufTemp1.Length);

                    if (!this.parameterChecking(bufTemp1, "Accum/Count"))
                    {
                        MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        this.newMessageMessBox.Hide();
                        this.Refresh();
                        return;
                    }

                    this.geminiAccumCountParameters.MessageTypeToD01 = 0;
                    this.geminiAccumCountParameters.MessageTypeToD23 = 0;
                    this.geminiAccumCountParameters.MessageTypeToD45 = 0;
                    this.geminiAccumCountParameters.MessageTypeToD67 = 0;
                    this.geminiAccumCountParameters.MessageTypeToD89 = 0;
                    this.geminiAccumCountParameters.MessageTypeToD1011 = 0;
                    this.geminiAccumCountParameters.VibInputSetup = 0;
                }
                else
                {
                    Array.Resize(ref bufTemp1, 17);
                    Array.ConstrainedCopy(this.fileReadBuffer, 71, bufTemp1, 0, bufTemp1.Length);

                    if (!this.parameterChecking(bufTemp1, "Accum/Count"))
                    {
                        MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.newMessageMessBox.Hide();
                        this.Refresh();
                        return;
                    }
                }
                Array.Resize(ref bufTemp1, 4);
                // The Accelerometer slice is bytes 88 to 91 for every header.
                Array.ConstrainedCopy(this.fileReadBuffer, 88, bufTemp1, 0, bufTemp1.Length);

                if (!this.parameterChecking(bufTemp1, "Accelerometer"))
                {
                    MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.newMessageMessBox.Hide();
                    this.Refresh();
                    return;
                }

                // While loadOrReset is true, handlers that check it can tell the controls are being
                // filled by a load and not by the user. The form is reset and switched to tracking
                // mode before the options below are set: both clear them, and
                // updateFormParametersFromDevice does not set them again.
                this.loadOrReset = true;
                this.resetFormParameters();
                this.trackingModeRadioButton.Checked = true;
                this.trackingModeRadioButton_Click(this, EventArgs.Empty);
                if (this.fileReadBuffer[0] == 0xAC)
                {
                    // Every 0xAC buffer that reaches this point came from a .gcfg5 or .gcfg6 file.
                    // Another extension runs no read branch, which leaves byte 0 at 0, and the
                    // header check above refuses it.
                    if ((fileExtensionString == "gcfg5") || (fileExtensionString == "gcfg6"))
                    {

                        Array.Resize(ref bufTemp1, 12);
                        // Bytes 92 to 103 hold the string ID option. Byte 92 picks between a
                        // stored string and the ESN default, byte 93 is the string's length, and
                        // the string itself starts at byte 94. That length can be at most 10, the
                        // bytes left in the 12-byte slice after its two lead bytes.
                        Array.ConstrainedCopy(this.fileReadBuffer, 92, bufTemp1, 0, bufTemp1.Length);

                        byte[] defaultProximityBuf = new byte[bufTemp1[1]];
                        Array.ConstrainedCopy(bufTemp1, 2, defaultProximityBuf, 0, defaultProximityBuf.Length);

                        // The string bytes are decoded as UTF-8, and a length byte of 0 gives an
                        // empty string.
                        string result = System.Text.Encoding.UTF8.GetString(defaultProximityBuf);

                        if (result != null)//if proximity needed
                        {
                            String_ID_Label.Enabled = true;
                            String_ID_Value.Visible = true;
                            String_ID_Value.Enabled = true;

                            // Flag 0x00 shows the stored string and keeps it in input. Flag 0x01
                            // ticks defaultStringIdCheckBox and shows the ESN placeholder text.
                            // Any other flag value leaves the text unchanged here.
                            if (bufTemp1[0] == 0x00)
                            {
                                this.String_ID_Value.Text = result;
                                defaultStringIDEnabled = false;
                                input = result;
                            }
                            else if (bufTemp1[0] == 0x01)
                            {
                                this.String_ID_Value.Text = "Default value:ESN";
                                this.defaultStringIdCheckBox.Checked = true;
                                defaultStringIDEnabled = true;
                            }
                        }

                        Array.Resize(ref bufTemp1, 1);
                        // Byte 106 equal to 0x01 turns on ESN verification, and other values leave
                        // those controls untouched here.
                        Array.ConstrainedCopy(this.fileReadBuffer, 106, bufTemp1, 0, bufTemp1.Length);

                        if (bufTemp1[0] == 0x01)
                        {
                            esnVerifyLabel.Enabled = true;
                            esnVerify.Enabled = true;
                            esnVerify.Checked = true;
                        }

                        Array.Resize(ref bufTemp1, 1);
                        // The sense is reversed for the sensor key: byte 108 equal to 0x00 turns
                        // it on.
                        Array.ConstrainedCopy(this.fileReadBuffer, 108, bufTemp1, 0, bufTemp1.Length);

                        if (bufTemp1[0] == 0x00)
                        {
                            sensorKeyLabel.Enabled = true;
                            sensorKeyCheckBox.Enabled = true;
                            sensorKeyCheckBox.Checked = true;
                        }
                    }
                }

                // Byte 110 is read only for .gcfg6 records and stored in
                // cGallaZoCInputTriggerparameters.InputMessage. A value of 1 selects
                // messageTrigger and any other value selects transitionMessage, so exactly one of
                // the two ends up checked.
                if (this.fileReadBuffer[0] == 0xAC && fileExtensionString == "gcfg6")
                {
                    Array.Resize(ref bufTemp1, 1);
                    Array.ConstrainedCopy(fileReadBuffer, 110, bufTemp1, 0, bufTemp1.Length);

                    cGallaZoCInputTriggerparameters.InputMessage = bufTemp1[0];
                    if (bufTemp1[0] == 1)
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

                if (this.fileReadBuffer[0] == 0xAC)
                {
                    // The size expression evaluates to 1, and the offset expression on the copy
                    // below evaluates to 104. SpeedAndHeading is therefore checked against the
                    // single byte at offset 104.
                    Array.Resize(ref bufTemp1, (104 - 104 + 1) * (104 - 104 + 1));

                    Array.Clear(bufTemp1, 0, bufTemp1.Length);
                    Array.ConstrainedCopy(this.fileReadBuffer, (105 - 104) * 104 + 104 - 104, bufTemp1, 0, bufTemp1.Length);

                    if (!this.parameterChecking(bufTemp1, "SpeedAndHeading"))
                    {
                        MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.newMessageMessBox.Hide();
                        this.Refresh();
                        this.loadOrReset = isLoadInProcess;
                        return;
                    }
                }

                // For .gcfg5 the offset expression evaluates to 107, so byte 107 becomes the
                // beaconing interval. Setting NumericUpDown.Value outside its Minimum to Maximum
                // range throws ArgumentOutOfRangeException, so the byte must lie within the
                // control's limits.
                if (this.fileReadBuffer[0] == 0xAC && fileExtensionString == "gcfg5")
                {
                    Array.Resize(ref bufTemp1, 1);
                    Array.Clear(bufTemp1, 0, bufTemp1.Length);
                    Array.ConstrainedCopy(this.fileReadBuffer, (110 - 109) * 107 + 107 - 107, bufTemp1, 0, bufTemp1.Length);
                    this.beaconingIntervalNUD.Value = System.Convert.ToByte(bufTemp1[0]);
                }
                // The .gcfg6 offset expression also evaluates to 107, so both extensions read the
                // beaconing interval from the same byte.
                if (this.fileReadBuffer[0] == 0xAC && fileExtensionString == "gcfg6")
                {
                    Array.Resize(ref bufTemp1, 1);
                    Array.Clear(bufTemp1, 0, bufTemp1.Length);
                    Array.ConstrainedCopy(this.fileReadBuffer, (108 - 107) * 107 + 107 - 107, bufTemp1, 0, bufTemp1.Length);
                    this.beaconingIntervalNUD.Value = System.Convert.ToByte(bufTemp1[0]);
                }

                // updateParams gets its own copy, so later resizes of fileReadBuffer do not change
                // what it stores. The form was reset and switched to tracking mode above, before
                // updateFormParametersFromDevice repopulates the controls, so that order matters.
                this.updateParams((byte[])this.fileReadBuffer.Clone());
                // A fixed marker in the general log showing that the record was handed to
                // updateParams.
                logWrite.generalLogWriting("LINE 4090");

                // Selecting the first tab raises mainTabControl_SelectedIndexChanged if the index
                // actually changes. That happens before updateFormParametersFromDevice refills the
                // controls for myESNVariable.
                this.mainTabControl.SelectedIndex = 0;
                this.updateFormParametersFromDevice(this.myESNVariable);

                // IsOldCOLRange and IsOldMotionDistance are read here after the update and cleared
                // below, so a warning is shown once per load and not carried into the next one.
                if (IsOldCOLRange)
                {
                    // The location-range warning appears only in Reduced or Theft mode, while the
                    // motion-distance warning below has no mode condition.
                    if (modeOfOperation == Mode_Of_Operation.Reduced || modeOfOperation == Mode_Of_Operation.Theft)
                    {
                        MessageBox.Show("Change of Location Range of < 100 meters is no longer valid.\nMinimum of 100 meters has been loaded into Program only and not saved to Configuration Profile.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                if (IsOldMotionDistance)
                {
                    MessageBox.Show("Motion Distance of < 100 meters is no longer valid.\nMinimum of 100 meters has been loaded into Program only and not saved to Configuration Profile.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // The busy box is hidden only after any warning has been closed.
                this.newMessageMessBox.Hide();
                this.Refresh();
                IsOldCOLRange = false;
                IsOldMotionDistance = false;
            }// if filename!= ""

            // Restore previous state of loadOrReset
            this.loadOrReset = isLoadInProcess;
        }

        private void loadStatisticalInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends a Query State request to the unit chosen in firmwareESNListView and, when a
            // reply is decoded, opens statsForm for it. With no listed units the user is asked to
            // refresh. With exactly one unit, that unit is used even if it is not selected. With
            // several units, the first selected item in list order is used.
            this.Refresh();
            System.Threading.Thread.Sleep(100);

            // Byte 1 of this request doubles as the number of bytes written to the serial port.
            // Byte 2 is the message UID that the reply must echo.
            byte[] queryStateCommand = { 0xAA, 0x05, 0x44, 0xF9, 0xC0 }; //Query State Request

            string myComPort = string.Empty;
            string esnToQuery = string.Empty;
            // The empty item is replaced on every path that reaches the query: the single item, or
            // the first selected one when at least one item is selected.
            ListViewItem chosenItem = new ListViewItem();
            byte RXIndex = 0;
            int rxDataLen = 0;
            bool RXEnd = false;
            int arrayLength = firmwareESNListView.Items.Count;

            if (arrayLength == 0)
            {
                using (myMessageBox myMessageBoxObject = new myMessageBox("Please Refresh ESNs\n", "Info", true))
                {
                    myMessageBoxObject.ShowDialog();
                }
                return;
            }
            else if (arrayLength == 1)
            {
                chosenItem = firmwareESNListView.Items[0];
            }
            else if (arrayLength > 1)
            {
                if (firmwareESNListView.SelectedItems.Count == 0)
                {
                    using (myMessageBox myMessageBoxObject = new myMessageBox("Please Select an ESN\n", "Info", true))
                    {
                        myMessageBoxObject.ShowDialog();
                    }
                    return;
                }
                else
                {
                    foreach (ListViewItem selected in firmwareESNListView.Items)
                    {
                        if (selected.Selected == true)
                        {
                            chosenItem = selected;
                            break;
                        }
                    }
                }

            }
            // SubItems[2] holds the COM port name. The item is then deselected, so with several
            // units the next query needs a fresh selection.
            esnToQuery = chosenItem.Text;
            myComPort = chosenItem.SubItems[2].Text;
            chosenItem.Selected = false;
            this.newMessageMessBox.Location = new System.Drawing.Point(this.Location.X + (this.Width - this.newMessageMessBox.Width) / 2, this.Location.Y + (this.Height - this.newMessageMessBox.Height) / 2);
            this.newMessageMessBox.myMessageBoxLabel.Text = "Unit attempting to retrieve GALLAZO Diagnostic Information.\nPlease wait until communication is completed.";
            this.newMessageMessBox.Show();
            this.newMessageMessBox.Activate();
            this.newMessageMessBox.Refresh();
            System.Threading.Thread.Sleep(100);

            //Sending Message to unit
            if (this.bluetoothRadioButton.Checked)
            {
                // The Bluetooth path only subscribes to events and sends the request. SubItems[0]
                // is the item's own text, the ESN, converted to an int. Nothing in this branch
                // sets successfullyExtractedData, so the stats form below opens only if that flag
                // is already true.
                subscribeBluetoothEvent();  //Subscribe to Events

                bluetoothCommand.sendMessage(global::Bluetooth.BluetoothCommandType.QueryState, Convert.ToInt32(chosenItem.SubItems[0].Text), queryStateCommand);
            }
            else if (this.serialPortRadioButton.Checked)
            {
                // A new port at 9600 baud with 8 data bits, no parity and one stop bit, disposed
                // by the using block after the finally has closed it.
                using (System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort(myComPort, 9600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One))
                {
                    serialPort.DtrEnable = false;
                    if (!serialPort.IsOpen)
                    {
                        try
                        {
                            serialPort.PortName = myComPort;
                            requeryESN();
                            RXIndex = 0;
                            // DTR is raised just before Open, and the 1.5 s sleep after opening
                            // comes before the request is written.
                            serialPort.DtrEnable = true;
                            serialPort.Open();
                            System.Threading.Thread.Sleep(1500);
                            serialPort.Write(queryStateCommand, 0, queryStateCommand[1]);
                            // With ReadTimeout at 3000 ms, a Read that gets no byte in time throws
                            // TimeoutException. That ends the loop through the catch below.
                            serialPort.ReadTimeout = 3000;

                            //Serial port counter
                            while (!RXEnd)
                            {
                                // Bytes are read one at a time into RXBuffer at RXIndex. Until
                                // byte 0 is 0xAA the index is reset to 0, so stray bytes before
                                // the header are overwritten and the frame lines up on that
                                // header.
                                serialPort.Read(RXBuffer, RXIndex++, 1);
                                //Checking if Ack is received (0xAA)
                                if (RXBuffer[0] == 0xAA)
                                {
                                    if (RXIndex >= 2)
                                    {
                                        if (RXIndex == 2)
                                        {
                                            // The length byte is read once, when the second byte
                                            // has arrived, and rxDataLen excludes five framing
                                            // bytes. For example, a length byte of 26 gives
                                            // rxDataLen 21, and the loop ends once RXIndex reaches
                                            // 26.
                                            rxDataLen = (RXBuffer[1]) - 5;  //Excluding Header/Msg Len/CRC
                                        }
                                        // A declared length above 50, which makes rxDataLen over
                                        // 45, stops the loop at once and leaves whatever was read
                                        // for the CRC check.
                                        if (rxDataLen > 45)      //RXBufferTotalLength - C1AA..CRC
                                        {
                                            RXIndex = 0;
                                            RXEnd = true;
                                        }
                                        else if ((RXBuffer[1] > 0) && (RXIndex >= RXBuffer[1]))
                                        {
                                            RXIndex = 0;
                                            RXEnd = true;
                                        }
                                    }
                                }
                                else
                                {
                                    RXIndex = 0;
                                }
                            }

                            // Only a frame that passes the 16-bit CRC is decoded. A CRC failure
                            // hides the busy box, reports the request UID in hex and returns at
                            // once.
                            if (CRCFunctions.Check16CRC(RXBuffer))
                            {
                                // Check the header and message UID of the message
                                if (RXBuffer[2] != queryStateCommand[2]) //compare message UID
                                {
                                    MessageBox.Show("A communication error occurred.  Please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    successfullyExtractedData = false;
                                }
                                else//process data (y) here
                                {
                                    // The 21 data bytes start at offset 3, so a length byte of 26
                                    // yields exactly the bytes at offsets 3 to 23.
                                    byte[] arrangedBytes = new byte[21];

                                    Array.ConstrainedCopy(RXBuffer, 3, arrangedBytes, 0, arrangedBytes.Length);

                                    Console.WriteLine("New Array:" + ByteArrayToHexString(arrangedBytes));
                                    this.geminiQueryStateResponse.UpdateVariables(arrangedBytes);
                                    this.successfullyExtractedData = true;
                                }
                            }
                            else
                            {
                                this.successfullyExtractedData = false;
                                this.newMessageMessBox.Hide();
                                using (myMessageBox myMessageBoxObject = new myMessageBox("CRC Error -> 0x" + queryStateCommand[2].ToString("X"), "Error", true))
                                {
                                    myMessageBoxObject.ShowDialog();
                                }
                                return;
                            }
                            // Clearing RXBuffer and RXEnd leaves both ready for the next query.
                            Array.Clear(this.RXBuffer, 0, this.RXBuffer.Length);
                            RXEnd = false;
                        }
                        catch (Exception Ex)
                        {
                            // Open failures, read timeouts and decoding exceptions all end here,
                            // with the port name in the title and the flag set to false.
                            this.displayMessage(Ex.Message, "Error 4509 " + myComPort);
                            Ex = null;

                            this.successfullyExtractedData = false;
                        }
                        finally
                        {
                            // The port is closed whether the read succeeded or failed.
                            if (serialPort.IsOpen)
                            {
                                serialPort.Close();
                            }
                        }
                    }
                }
            }

            this.newMessageMessBox.Hide();
            this.Refresh();

            // The flag is cleared before the stats form opens, so the next query starts from false
            // unless it succeeds again.
            if (this.successfullyExtractedData)
            {
                this.successfullyExtractedData = false;

                using (statsForm myTestStatsForm = new statsForm(this.geminiQueryStateResponse.Clone() as QUATAZA.cQueryStateResponse, esnToQuery))
                {
                    myTestStatsForm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Writes two lower-case hex digits and a space for each byte, so { 0xAB, 0x05 } gives "ab
        /// 05 " with a trailing space. The capacity is only a starting size, and an empty array
        /// gives an empty string.
        /// </summary>
        public string ByteArrayToHexString(byte[] ba)
        {
            System.Text.StringBuilder hex = new System.Text.StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2} ", b);
            return hex.ToString();
        }

        private void mainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when the load handlers set SelectedIndex to 0 in code, as long as the
            // index actually changes.
            mainTabControlIndexProcessing();
        }

        private void minimizeButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is selected. That value, and any value not below
            // TabCount, is mapped to 0, so the button then moves to tab 1. From tab 2 it moves to
            // tab 3.
            int currentTab = this.mainTabControl.SelectedIndex;
            if (currentTab >= this.mainTabControl.TabCount || currentTab < 0)
                currentTab = 0;
            this.mainTabControl.SelectedIndex = (currentTab + 1);
        }

        private void newDefaultConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // loadOrReset is raised while the confirm dialog is open and the form is reset, then
            // put back. Only a Yes answer resets the form and switches to tracking mode, but
            // gps_error_shown_once is cleared whatever the answer.
            bool loadingState = loadOrReset;
            loadOrReset = true;

            using (newDefaultConfigForm myNewConfig = new newDefaultConfigForm())
            {
                if (myNewConfig.ShowDialog() == DialogResult.Yes)
                {
                    this.resetFormParameters();
                    this.trackingModeRadioButton.Checked = true;
                    this.trackingModeRadioButton_Click(this, EventArgs.Empty);

                    this.mainTabControl.SelectedIndex = 0;
                }
            }
            loadOrReset = loadingState;

            gps_error_shown_once = false;

        }

        private void normalInterval_NUD(object sender, EventArgs e)
        {
            // The three handlers are detached first because changing Maximum or Value below raises
            // ValueChanged, which would re-enter this method. They are attached again at the end.
            this.daysNUD.ValueChanged -= new System.EventHandler(this.normalInterval_NUD);
            this.hoursNUD.ValueChanged -= new System.EventHandler(this.normalInterval_NUD);
            this.minsNUD.ValueChanged -= new System.EventHandler(this.normalInterval_NUD);

            if (sender.Equals(this.daysNUD))
            {
                // At 45 or more days, hours and minutes are capped at 0, and lowering Maximum also
                // pulls a larger Value down to 0. Below 45 days the caps return to 23 and 59. Only
                // a change to daysNUD reaches this test.
                if (this.daysNUD.Value >= 45)
                {
                    this.hoursNUD.Maximum = 0;
                    this.minsNUD.Maximum = 0;
                }
                else
                {
                    this.hoursNUD.Maximum = 23;
                    this.minsNUD.Maximum = 59;
                }
            }

            // Outside times-of-day mode the interval has a floor of 35 minutes, checked whichever
            // control changed. 0 days, 0 hours, 20 minutes becomes 35 minutes, while 0 days, 1
            // hour, 5 minutes is left alone.
            if (!this.timesOfDayMessageRadioButton.Checked)
            {
                if ((this.daysNUD.Value == 0) && (this.hoursNUD.Value == 0) && (this.minsNUD.Value < 35))
                {
                    this.minsNUD.Value = 35;
                }
            }

            this.daysNUD.ValueChanged += new System.EventHandler(this.normalInterval_NUD);
            this.hoursNUD.ValueChanged += new System.EventHandler(this.normalInterval_NUD);
            this.minsNUD.ValueChanged += new System.EventHandler(this.normalInterval_NUD);
        }

        private void openProgrammingHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads a configuration from one line of the programming history file, using the
            // same slice checks and form reset as the file load. Each line is comma separated:
            // date, ESN, master ESN, product type, product ID, then the record text that
            // StringToByteArray turns into bytes. Only byte 0 of the record selects the layout, so
            // every 0xAC record also gets the options that the file load reads only for .gcfg6.
            string filePath = "C:/Taltevia/Files/History.thist2";

            bool isLoadInProcess = this.loadOrReset;

            // A missing history file is created empty so that OpenRead does not throw, and an
            // empty file splits into one empty line.
            if (!System.IO.File.Exists(filePath))
            {
                System.IO.File.Create(filePath).Dispose();
            }

            //read and store in DGV using dataset
            using (System.IO.FileStream stream = System.IO.File.OpenRead(filePath))
            using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, true))
            {
                // Splitting on '\n' keeps any '\r' at the end of each line, which is why it is
                // stripped from field 5 below.
                string[] fileLines = reader.ReadToEnd().Split('\n');

                using (programmingHistoryForm myProgHistFrom = new programmingHistoryForm())
                {
                    // The history form is shown after the file is read. Only OK continues, and
                    // selectedLine is then used as an index into fileLines.
                    if (myProgHistFrom.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            Console.WriteLine("Selected: " + myProgHistFrom.selectedLine);

                            // selectedLine indexes the split lines. A value past the last line throws
                            // IndexOutOfRangeException, which lands in the catch below.
                            if (!string.IsNullOrEmpty(fileLines[myProgHistFrom.selectedLine]))
                            {
                                // A line with fewer than six comma fields throws
                                // IndexOutOfRangeException and ends in the catch below.
                                string[] lineData = fileLines[myProgHistFrom.selectedLine].Split(',');

                                string date = lineData[0];
                                string esn = lineData[1];
                                string masterESN = lineData[2];
                                string productType = lineData[3];
                                string productID = lineData[4];

                                byte[] testMessage = Bluetooth.Utils.ByteUtil.StringToByteArray(lineData[5].Replace("\r", "").Replace("\r", ""));

                                //Processing OpConfig
                                byte[] bufTemp1 = new byte[(36 - 1 + 1) + 1];
                                // The size expression above evaluates to 37, so OpConfig here
                                // checks bytes 1 to 37 of the record, where the file load checks
                                // 40.
                                Array.Clear(bufTemp1, 0, bufTemp1.Length);
                                Array.ConstrainedCopy(testMessage, 1, bufTemp1, 0, bufTemp1.Length);

                                if (!this.parameterChecking(bufTemp1, "OpConfig"))
                                {
                                    MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    this.newMessageMessBox.Hide();
                                    this.Refresh();
                                    return;
                                }

                                //processing Motion
                                Array.Resize(ref bufTemp1, 27);
                                // The Motion slice here is 27 bytes, 37 to 63, where the file load
                                // takes 44.
                                Array.Clear(bufTemp1, 0, bufTemp1.Length);
                                Array.ConstrainedCopy(testMessage, 37, bufTemp1, 0, bufTemp1.Length);
                                if (!this.parameterChecking(bufTemp1, "Motion"))
                                {
                                    displayMessage("Configuration file\nhas invalid parameters", "Error");
                                    this.newMessageMessBox.Hide();
                                    this.Refresh();
                                    return;
                                }
                                else
                                {
                                    // When the Motion check passes and both product flags are set,
                                    // a warning is shown and the load carries on.
                                    if (_areAnyQuataZa && _areAnyGallaZoC)
                                    {
                                        displayMessage(mixedProductsWithMotion, mixedProductsWithMotionTitle);
                                    }
                                }

                                // The same 10-byte or 17-byte Accum/Count split as in the file
                                // load, chosen by byte 0 alone.
                                if (testMessage[0] == 0xAA)
                                {
                                    Array.Resize(ref bufTemp1, 10);
                                    Array.ConstrainedCopy(testMessage, 71, bufTemp1, 0, bufTemp1.Length);

                                    if (!this.parameterChecking(bufTemp1, "Accum/Count"))
                                    {
                                        displayMessage("Configuration file\nhas invalid parameters", "Error");
                                        this.newMessageMessBox.Hide();
                                        this.Refresh();
                                        return;
                                    }

                                    this.geminiAccumCountParameters.MessageTypeToD01 = 0;
                                    this.geminiAccumCountParameters.MessageTypeToD23 = 0;
                                    this.geminiAccumCountParameters.MessageTypeToD45 = 0;
                                    this.geminiAccumCountParameters.MessageTypeToD67 = 0;
                                    this.geminiAccumCountParameters.MessageTypeToD89 = 0;
                                    this.geminiAccumCountParameters.MessageTypeToD1011 = 0;
                                    this.geminiAccumCountParameters.VibInputSetup = 0;
                                }
                                else
                                {
                                    Array.Resize(ref bufTemp1, 17);
                                    Array.ConstrainedCopy(testMessage, 71, bufTemp1, 0, bufTemp1.Length);

                                    if (!this.parameterChecking(bufTemp1, "Accum/Count"))
                                    {
                                        MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        this.newMessageMessBox.Hide();
                                        this.Refresh();
                                        return;
                                    }
                                }
                                Array.Resize(ref bufTemp1, 4);
                                Array.ConstrainedCopy(testMessage, 88, bufTemp1, 0, bufTemp1.Length);

                                if (!this.parameterChecking(bufTemp1, "Accelerometer"))
                                {
                                    MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    this.newMessageMessBox.Hide();
                                    this.Refresh();
                                    return;
                                }

                                // As in the file loads, the form is reset and switched to tracking
                                // mode before the options below are set, with loadOrReset raised.
                                this.loadOrReset = true;
                                this.resetFormParameters();
                                this.trackingModeRadioButton.Checked = true;
                                this.trackingModeRadioButton_Click(this, EventArgs.Empty);
                                if (testMessage[0] == 0xAC)
                                {
                                    // The same string ID block at bytes 92 to 103 as in the file
                                    // load. Here the string ID controls are enabled for every 0xAC
                                    // record.
                                    Array.Resize(ref bufTemp1, 12);
                                    Array.ConstrainedCopy(testMessage, 92, bufTemp1, 0, bufTemp1.Length);

                                    byte[] defaultProximityBuf = new byte[bufTemp1[1]];
                                    Array.ConstrainedCopy(bufTemp1, 2, defaultProximityBuf, 0, defaultProximityBuf.Length);

                                    string result = System.Text.Encoding.UTF8.GetString(defaultProximityBuf);

                                    String_ID_Label.Enabled = true;
                                    String_ID_Value.Visible = true;
                                    String_ID_Value.Enabled = true;

                                    if (bufTemp1[0] == 0x00)
                                    {
                                        this.String_ID_Value.Text = result;
                                        defaultStringIDEnabled = false;
                                        input = result;
                                    }
                                    else if (bufTemp1[0] == 0x01)
                                    {
                                        this.String_ID_Value.Text = "Default value:ESN";
                                        this.defaultStringIdCheckBox.Checked = true;
                                        defaultStringIDEnabled = true;
                                    }


                                    Array.Resize(ref bufTemp1, 1);
                                    Array.ConstrainedCopy(testMessage, 106, bufTemp1, 0, bufTemp1.Length);

                                    if (bufTemp1[0] == 0x01)
                                    {
                                        esnVerifyLabel.Enabled = true;
                                        esnVerify.Enabled = true;
                                        esnVerify.Checked = true;
                                    }

                                    Array.Resize(ref bufTemp1, 1);
                                    Array.ConstrainedCopy(testMessage, 108, bufTemp1, 0, bufTemp1.Length);

                                    if (bufTemp1[0] == 0x00)
                                    {
                                        sensorKeyLabel.Enabled = true;
                                        sensorKeyCheckBox.Enabled = true;
                                        sensorKeyCheckBox.Checked = true;
                                    }

                                    Array.Resize(ref bufTemp1, 1);
                                    // Byte 110 sets the input trigger for every 0xAC history
                                    // record: 1 selects messageTrigger and any other value selects
                                    // transitionMessage.
                                    Array.ConstrainedCopy(testMessage, 110, bufTemp1, 0, bufTemp1.Length);

                                    cGallaZoCInputTriggerparameters.InputMessage = bufTemp1[0];
                                    if (bufTemp1[0] == 1)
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

                                if (testMessage[0] == 0xAC)
                                {

                                    // As in the file load, the size evaluates to 1 and the offset
                                    // to 104.
                                    Array.Resize(ref bufTemp1, (104 - 104 + 1) * (104 - 104 + 1));
                                    Array.Clear(bufTemp1, 0, bufTemp1.Length);
                                    Array.ConstrainedCopy(testMessage, (105 - 104) * 104 + 104 - 104, bufTemp1, 0, bufTemp1.Length);

                                    if (!this.parameterChecking(bufTemp1, "SpeedAndHeading"))
                                    {
                                        MessageBox.Show("Configuration file\nhas invalid parameters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        this.newMessageMessBox.Hide();
                                        this.Refresh();
                                        // Restored here because loadOrReset was raised above and
                                        // this return skips the restore at the end of the method.
                                        loadOrReset = isLoadInProcess;
                                        return;
                                    }
                                }

                                // Both 0xAC blocks below read offset 107 into beaconingIntervalNUD, so the
                                // second write stores the same value again.
                                if (testMessage[0] == 0xAC)
                                {
                                    Array.Resize(ref bufTemp1, 1);
                                    Array.Clear(bufTemp1, 0, bufTemp1.Length);
                                    Array.ConstrainedCopy(testMessage, (110 - 109) * 107 + 107 - 107, bufTemp1, 0, bufTemp1.Length);
                                    this.beaconingIntervalNUD.Value = System.Convert.ToByte(bufTemp1[0]);
                                }
                                if (testMessage[0] == 0xAC)
                                {
                                    Array.Resize(ref bufTemp1, 1);
                                    Array.Clear(bufTemp1, 0, bufTemp1.Length);
                                    Array.ConstrainedCopy(testMessage, (108 - 107) * 107 + 107 - 107, bufTemp1, 0, bufTemp1.Length);
                                    this.beaconingIntervalNUD.Value = System.Convert.ToByte(bufTemp1[0]);
                                }

                                // Cloning a byte array copies its bytes, so updateParams gets the
                                // parsed history record without sharing testMessage.
                                this.updateParams((byte[])testMessage.Clone());

                                this.mainTabControl.SelectedIndex = 0;
                                this.updateFormParametersFromDevice(this.myESNVariable);

                                if (IsOldCOLRange)
                                {
                                    if (modeOfOperation == Mode_Of_Operation.Reduced || modeOfOperation == Mode_Of_Operation.Theft)
                                    {
                                        MessageBox.Show("Change of Location Range of < 100 meters is no longer valid.\nMinimum of 100 meters has been loaded into Program only and not saved to Configuration Profile.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }

                                if (IsOldMotionDistance)
                                {
                                    MessageBox.Show("Motion Distance of < 100 meters is no longer valid.\nMinimum of 100 meters has been loaded into Program only and not saved to Configuration Profile.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                this.newMessageMessBox.Hide();
                                this.Refresh();
                                IsOldCOLRange = false;
                                IsOldMotionDistance = false;

                            }
                        }
                        catch (Exception)
                        {
                            // Any exception in the try lands here, such as a short line, a bad
                            // index or a slice running past the end of the record. loadOrReset is
                            // still restored after the using blocks.
                            MessageBox.Show("Either your history file is corrupted or you are running an older version of the history file. Please refer to the User Manual for further information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }

                }
            }

            // Restore previous state of loadOrReset
            loadOrReset = isLoadInProcess;
        }

        private void outsideCOLAtRestIntervalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The panel follows the checkbox. When the box is unchecked, the interval is set to 1
            // day with the value handlers detached, so intervalOutsideCOLAtRest_NUD does not run
            // for these changes, and the handlers are then attached again.
            outsideCOLAtRestIntervalPanel.Enabled = outsideCOLAtRestIntervalCheckBox.Checked;
            if (!outsideCOLAtRestIntervalPanel.Enabled)
            {
                this.intervalOutsideCOLAtRestDaysNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
                this.intervalOutsideCOLAtRestHoursNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
                this.intervalOutsideCOLAtRestMinsNUD.ValueChanged -= new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);

                if (outsideCOLAtRestIntervalCheckBox.Checked)
                {
                    intervalOutsideCOLAtRestDaysNUD.Value = 0;
                    intervalOutsideCOLAtRestHoursNUD.Value = 1;
                    intervalOutsideCOLAtRestMinsNUD.Value = 0;
                }
                else
                {
                    intervalOutsideCOLAtRestDaysNUD.Value = 1;
                    intervalOutsideCOLAtRestHoursNUD.Value = 0;
                    intervalOutsideCOLAtRestMinsNUD.Value = 0;
                }

                this.intervalOutsideCOLAtRestDaysNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
                this.intervalOutsideCOLAtRestHoursNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
                this.intervalOutsideCOLAtRestMinsNUD.ValueChanged += new System.EventHandler(this.intervalOutsideCOLAtRest_NUD);
            }
        }

        private void productSpecificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the product page address through the shell, which hands it to the default
            // browser.
            System.Diagnostics.Process.Start("https://www.renledex.com/en-us/products/asset-management/gallazoc");
        }

        private void productSpecificationSolarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the solar product page through the shell in the same way.
            System.Diagnostics.Process.Start("https://www.renledex.com/en-us/products/asset-management/gallazosolar");
        }

    }
}
