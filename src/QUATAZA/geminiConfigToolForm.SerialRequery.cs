/*
 * Handles the form's connection, mode and option events, and finds which serial ports answer an
 * ESN query. The two motion-reporting radio buttons switch modeOfOperation. Each resets the input
 * and options pages, adds or removes the motion and vibration tab pages, and sets default
 * intervals while loadOrReset is held true. isEsnStillConnected sends one query to a single given
 * port through Serial.SerialUtil and compares the ESN it reads back. requeryESN builds a list of
 * ports, sends every port the same query, records failing ports in sCOMSError, retries those ports
 * up to esnRetry times, and moves the progress bar along the way. Both query methods read replies
 * through the shared RXBuffer field.
 */
namespace QUATAZA
{
    public partial class geminiConfigToolForm : System.Windows.Forms.Form
    {
        private void connectBySerialButton_Click(object sender, System.EventArgs e)
        {
            // Empties the ESN list and sets the header count back to zero, so the next connection
            // fills an empty list; Refresh repaints it at once.
            firmwareESNListView.Items.Clear();
            ESNColumnHeader.Text = "ESN - (0)";
            firmwareESNListView.Refresh();
        }

        private void connectByBluetoothButton_Click(object sender, System.EventArgs e)
        {
            // Same reset as the serial button, done for a Bluetooth connection.
            firmwareESNListView.Items.Clear();
            ESNColumnHeader.Text = "ESN - (0)";
            firmwareESNListView.Refresh();
        }

        private void wMotionReportingRadioButton_Click(object sender, System.EventArgs e)
        {
            // Saves loadOrReset and forces it true while the mode switch runs, then restores it at
            // the end, so every reset, NUD change and handler call below runs with it set.
            var originalValue = loadOrReset;
            loadOrReset = true;
            if (wMotionReportingRadioButton.Checked)
            {
                // Acts only on a real change of mode; clicking the mode that is already selected
                // changes nothing apart from the flag reset at the end.
                if (modeOfOperation != Mode_Of_Operation.StandardW)
                {
                    resetInputPage();
                    resetOptionsPage();
                    // Coming from StandardWO, the motion settings page is put back only if it is
                    // missing. Insert at the index of the location messages page places it just
                    // before that page and shifts the location page right.
                    if (modeOfOperation == Mode_Of_Operation.StandardWO
                        && !mainTabControl.TabPages.Contains(motionSettingsTabPage))
                    {
                        mainTabControl.TabPages.Insert(mainTabControl.TabPages.IndexOf(locationMessagesTabPage),
                            motionSettingsTabPage);

                        // The vibration pages of the three tab controls are handled as one unit,
                        // and only the accumulate count control is checked for presence. Each
                        // missing page is restored at index 2 of its control.
                        if (!accumulateCountMessageTabControl.TabPages.Contains(accumulateCountMessageVibTabPage))
                        {
                            inputStateMessageTabControl.TabPages.Insert(2, inputStateMessageVibTabPage);
                            inputMessageIntervalTabControl.TabPages.Insert(2, inputMessageIntervalVibTabPage);
                            accumulateCountMessageTabControl.TabPages.Insert(2, accumulateCountMessageVibTabPage);
                        }
                    }

                    modeOfOperation = Mode_Of_Operation.StandardW;
                    // Default motion values for this mode. Each decimal is also stored as its
                    // parts: 2.8 is kept as integer 2 and decimal digit 8, and 2 as 2 and 0.
                    myGemFormLackingVibMotion = 5;
                    myGemFormVibMotion = 5;
                    myGemFormVibSensorMotion = "12";
                    myGemFormS1CMotion = "4";
                    myGemFormOneAxis = 2.8M;
                    myGemFormOneAxisInt = 2;
                    myGemFormOneAxisDec = 8;
                    myGemFormTwoAxes = 2;
                    myGemFormTwoAxesInt = 2;
                    myGemFormTwoAxesDec = 0;
                    // The in-motion interval defaults to 0 days, 0 hours and 10 minutes.
                    inMotionIntervalDaysNUD.Value = 0;
                    inMotionIntervalHoursNUD.Value = 0;
                    inMotionIntervalMinsNUD.Value = 10;
                    accumIntervalLabel.Text = "Message Interval for Inputs and Vibration:";

                    // The background image shows which mode is active; the WO path sets its own
                    // image.
                    BackgroundImage = Properties.Resources.quataZaG_AMWM;
                    // Setting Checked raises no CheckedChanged if the button was already checked,
                    // so the handler is also called directly to make sure its effects apply.
                    intervalMessageRadioButton.Checked = true;
                    intervalMessageRadioButton_CheckedChanged(woMotionReportingRadioButton, System.EventArgs.Empty);
                    // The inside-square page is not shown in this mode, whichever mode came
                    // before.
                    if (mainTabControl.TabPages.Contains(insideSquareTabPage))
                        mainTabControl.TabPages.Remove(insideSquareTabPage);
                }
            }

            loadOrReset = originalValue;
            // Cleared on every click, whether or not the mode changed.
            gps_error_shown_once = false;
        }

        /// <summary>
        /// SpeedAndHeading Checkbox Logic, Function
        /// </summary>
        private void speedAndHeadingCheckbox_Click(object sender, System.EventArgs e)
        {
            // Both branches warn about the change of message format. The status enum follows the
            // checkbox state as it stands after the click.
            if (speedAndHeadingCheckbox.Checked)
            {
                System.Windows.Forms.MessageBox.Show(
                    "By enabling Speed And Heading the message format will be adjusted. Please consult the user manual.",
                    "Warning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                speedAndHeadingStatus = Speed_And_Heading.WithSpeedAndHeading;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    "By disabling Speed And Heading the message format will be adjusted. Please consult the user manual.",
                    "Warning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                speedAndHeadingStatus = Speed_And_Heading.WithoutSpeedAndHeading;
            }
        }

        /// <summary>
        /// Mirror of the W-mode handler: it switches to StandardWO, removes the motion pages
        /// instead of adding them, and leaves the myGemForm motion defaults as they are.
        /// </summary>
        private void woMotionReportingRadioButton_Click(object sender, System.EventArgs e)
        {
            var originalValue = loadOrReset;
            loadOrReset = true;
            if (woMotionReportingRadioButton.Checked)
            {
                if (modeOfOperation != Mode_Of_Operation.StandardWO)
                {
                    resetInputPage();
                    resetOptionsPage();
                    // The motion settings page is removed only when coming from StandardW and only
                    // if it is present.
                    if (modeOfOperation == Mode_Of_Operation.StandardW
                        && mainTabControl.TabPages.Contains(motionSettingsTabPage))
                        mainTabControl.TabPages.Remove(motionSettingsTabPage);
                    // The vibration pages count as present when the accumulate count control has
                    // exactly 3 pages; the matching page is then removed from all three controls
                    // together.
                    if (accumulateCountMessageTabControl.TabPages.Count == 3)
                    {
                        inputStateMessageTabControl.TabPages.Remove(inputStateMessageVibTabPage);
                        inputMessageIntervalTabControl.TabPages.Remove(inputMessageIntervalVibTabPage);
                        accumulateCountMessageTabControl.TabPages.Remove(accumulateCountMessageVibTabPage);
                    }

                    modeOfOperation = Mode_Of_Operation.StandardWO;
                    inMotionIntervalDaysNUD.Value = 0;
                    inMotionIntervalHoursNUD.Value = 0;
                    inMotionIntervalMinsNUD.Value = 10;
                    accumIntervalLabel.Text = "Message Interval for both Inputs:";

                    BackgroundImage = Properties.Resources.quataZaG_AMWOM;
                    // Unlike the W path, the interval radio button is not checked here; only its
                    // handler is called.
                    intervalMessageRadioButton_CheckedChanged(woMotionReportingRadioButton, System.EventArgs.Empty);
                    if (mainTabControl.TabPages.Contains(insideSquareTabPage))
                        mainTabControl.TabPages.Remove(insideSquareTabPage);
                }
            }

            loadOrReset = originalValue;
            gps_error_shown_once = false;
        }

        /// <summary>
        /// Removes duplicates from a string array.
        /// </summary>
        /// <param name="array">Original string array.</param>
        /// <returns>A string array with no duplicates.</returns>
        private string[] removeDuplicates(string[] array)
        {
            // HashSet drops repeats by ordinal string equality. For example {"COM3","COM1","COM3"}
            // gives two entries. The output order follows HashSet enumeration, which need not
            // match the input order. A null array makes the HashSet constructor throw
            // ArgumentNullException.
            var noDuplicates = new System.Collections.Generic.HashSet<string>(array);
            var newArray = new string[noDuplicates.Count];
            noDuplicates.CopyTo(newArray);
            return newArray;
        }

        private bool checkESNIntegrity(uint esn)
        {
            // Accepts ESNs from 1 through 536870911 inclusive; 0 and anything above the limit are
            // rejected.
            if (esn > 0 && esn <= 536870911)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///     For re-establishing serial port connection in loop
        /// </summary>
        /// <param name="esnTryingToConnectTo">The esn we want to connect to.</param>
        /// <returns>
        ///     Bool based on if we found a match or not.
        /// </returns>
        public bool isEsnStillConnected(int esnTryingToConnectTo, string comPort)
        {
            logWrite.generalLogWriting(
                "------------------------------------Starting Programming------------------------------------------");
            logWrite.generalLogWriting("Getting com ports.");
            // The query command frame. Its byte 1 equals the frame length, 5, and requeryESN uses
            // that byte as its write count.
            var firmware_ESN_cmd = new byte[5] { 0xAA, 0x05, 0x01, 0x50, 0xD5 };
            // The list holds only comPort, so the loop below runs once for that port.
            var COMS = new System.Collections.Generic.List<string> { comPort }.ToArray();
            
            if (COMS.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Windows is not registering any GALLAZO Configuration Cables",
                    "Error");
                return false;
            }
            logWrite.generalLogWriting("Total Com Ports: " + COMS.Length);
            for (var i = 0; i < COMS.Length; i++)
            {
                var current_com_port = COMS[i];
                logWrite.generalLogWriting(
                    $"-------------------------------------------------Working with com port {current_com_port}---------------------------------------------------------------");
                // The reply lands in the shared RXBuffer field, which requeryESN also reads and
                // clears.
                RXBuffer = Serial.SerialUtil.runSerialCommand(
                    firmware_ESN_cmd, current_com_port, 4, 2000, "Running Query ESN Command", false);
                // A missing or empty reply throws instead of returning false, so callers must
                // handle the exception.
                if (RXBuffer == null || (RXBuffer.Length == 0))
                {
                    throw new System.Exception("Query ESN Command failed.");
                }
                // Bytes 3 to 6 form a big-endian ESN: 00 01 E2 40 gives 123456. If byte 3 is 0x80
                // or higher, the int sum is negative and Convert.ToUInt32 throws
                // OverflowException.
                var recievedESN = System.Convert.ToUInt32((RXBuffer[3] << 24) + (RXBuffer[4] << 16) +
                                                          (RXBuffer[5] << 8) + RXBuffer[6]);
                logWrite.generalLogWriting("ESN Received: " + recievedESN);
                if (checkESNIntegrity(recievedESN))
                {
                    // Returns true only for an in-range ESN equal to the requested one. A negative
                    // esnTryingToConnectTo can never match the unsigned value.
                    if (recievedESN == esnTryingToConnectTo)
                    {
                        return true;
                    }
                }
                else
                {
                    logWrite.generalLogWriting("ESN Received is not right");
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the ESN query to every candidate port, removing ports that reply with a valid
        /// frame from COMS and recording failing ones in sCOMSError.sErrorCOMsArray. Failing ports
        /// are then retried up to esnRetry times. _shouldStop is checked between stages; on stop
        /// the method re-enables the talk-to-device control and usually zeroes the progress bar
        /// before returning.
        /// </summary>
        public void requeryESN()
        {
            var firmware_ESN_cmd = new byte[5] {0xAA, 0x05, 0x01, 0x50, 0xD5};
            var cnt = 0;
            int i;
            // thisCOMSArray is sized to the number of system ports and serves as the upper bound
            // for the WMI matches collected below.
            var myCOMS = System.IO.Ports.SerialPort.GetPortNames();
            var numofCOMPort = myCOMS.Length;
            var thisCOMSArray = new string[numofCOMPort];
            bool FT232 = false;
            logWrite.generalLogWriting("requeryESN ports: " + numofCOMPort);
            if (thisCOMSArray.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Windows is not registering any GALLAZO Configuration Cables",
                    "Error");
                return;
            }
            // Waits 2 seconds before querying WMI.
            System.Threading.Thread.Sleep(2000);
            try
            {
                // Keeps the PortName of every active MSSerial_PortName entry whose InstanceName
                // contains the given device ID string. Any exception, such as more matches than
                // array slots or a missing property, falls to the catch and sets FT232.
                var searcherThis = new System.Management.ManagementObjectSearcher(
                    @"root\WMI", "SELECT * FROM MSSerial_PortName");
                foreach (System.Management.ManagementObject queryObj in searcherThis.Get())
                {
                    var instanceName = queryObj["InstanceName"].ToString();
                    var active = queryObj["Active"].ToString();

                    if (instanceName.Contains("Vid_067b&Pid_2303") && active.Contains("True"))
                    {
                        thisCOMSArray[cnt] = queryObj["PortName"].ToString();
                        cnt++;
                    }
                }
                if (cnt != 0)
                {
                    cnt = 0;
                    // Slots left unfilled are null. Each null is replaced with the "DDDDDDD"
                    // placeholder and counted, using IndexOf to find the first remaining null.
                    // This relies on placeholders sorting after real names, so the resize below
                    // drops them. Example: 4 ports with 2 matches gives cnt 2, and the array is
                    // cut back to 2.
                    System.Array.ForEach(thisCOMSArray, s =>
                    {
                        if (s == null)
                        {
                            thisCOMSArray.SetValue("DDDDDDD", System.Array.IndexOf(thisCOMSArray, null));
                            cnt++;
                        }
                    });
                    System.Array.Sort(thisCOMSArray, StringLogicalComparer.Default);
                    if (cnt > 0)
                    {
                        System.Array.Resize(ref thisCOMSArray, thisCOMSArray.Length - cnt);
                    }
                }
                else
                {
                    // No matching entries, or a failed query below, means the unfiltered system
                    // port list is used.
                    FT232 = true;
                }
            }
            catch
            {
                FT232 = true;
            }
            var COMS = System.IO.Ports.SerialPort.GetPortNames();
            // With WMI matches, COMS is replaced by the filtered list.
            if (FT232 == false)
            {
                System.Array.Resize(ref COMS, thisCOMSArray.Length);
                System.Array.Copy(thisCOMSArray, COMS, thisCOMSArray.Length);
            }
            // Sorts only when there is more than one port; an empty list ends the method here.
            if (COMS.Length > 1)
            {
                System.Array.Sort(COMS, StringLogicalComparer.Default);
            }
            else if (COMS.Length == 0)
            {
                return;
            }
            i = 0;
            var highVal = 0;
            var errCNT = (byte)0;
            // After sorting, a name equal to its predecessor is a duplicate. It becomes the
            // "DDDDDD" placeholder and is counted, then the sort and resize drop it. Example:
            // COM1, COM3, COM3 becomes COM1, COM3.
            for (; i < COMS.Length; i++)
            {
                if (i > 0)
                {
                    if (COMS[i] == COMS[i - 1])
                    {
                        COMS[i] = "DDDDDD";
                        highVal++;
                    }
                }
            }
            if (highVal > 0)
            {
                System.Array.Sort(COMS, StringLogicalComparer.Default);
                System.Array.Resize(ref COMS, COMS.Length - highVal);
            }
            sCOMSError.setArraySize(COMS.Length);

            // Stop check before the first probe pass; on stop, the talk-to-device control is
            // re-enabled and the bar is reset.
            if (_shouldStop)
            {
                talkToDeviceEnable(true);
                progressBarValue(0);
                return;
            }
            var i1 = 0;
            var COM_index1 = 0;
            uint recievedESN = 0;
            var checkRespone1 = false;
            var iteration1 = (byte)0;
            var payloadLength = 0;
            var COM_LEN1 = COMS.Length;
            const int baud = 9600;
            sCOMSError.Clear();
            sCOMSError.setArraySize(COM_LEN1);
            errCNT = 0;
            // Allows 3 progress steps per port, so 4 ports give a stage size of 12 for
            // progressBarIncrement.
            decimal prgBarEsnStage = (3 * COM_LEN1);
            decimal counter = 0;
            bool connectionEstablished = false;
            // One SerialPort object is reused for all ports. Its PortName can only be changed
            // while closed, which is why each iteration closes it first.
            using (var serialPort = new System.IO.Ports.SerialPort(COMS[COM_index1], baud, System.IO.Ports.Parity.None,
                8, System.IO.Ports.StopBits.One))
            {
                // COM_LEN1 and COMS shrink whenever a port succeeds, so the loop bound and the
                // index are adjusted at the end of each iteration.
                for (; i1 < COM_LEN1; i1++)
                {
                    sCOMSError.sCRCErrorFlag = false;
                    try
                    {
                        if (serialPort.IsOpen)
                            serialPort.Close();
                        serialPort.DtrEnable = false;
                        if (COM_index1 < COMS.Length)
                        {
                            serialPort.PortName = COMS[COM_index1];
                            if (_shouldStop)
                            {
                                talkToDeviceEnable(true);
                                progressBarValue(0);
                                return;
                            }

                            // Closes, waits 2 seconds, opens, raises DTR and waits another 2
                            // seconds before sending the command.
                            logWrite.generalLogWriting(@" |6678| query unit for ESN" + COMS[COM_index1]);
                            serialPort.Close();
                            System.Threading.Thread.Sleep(2000);
                            serialPort.Open();
                            serialPort.DtrEnable = true;
                            progressBarValue(0);
                            System.Threading.Thread.Sleep(2000);
                            iteration1 = 0;
                            // Writes firmware_ESN_cmd[1] bytes, which is the whole 5-byte command.
                            serialPort.Write(firmware_ESN_cmd, 0, firmware_ESN_cmd[1]);
                            // A read that exceeds 3 seconds throws TimeoutException, which is
                            // caught below and records the port as failed.
                            serialPort.ReadTimeout = 3000;
                            // Reads one byte at a time into RXBuffer at iteration1. Any byte 0
                            // other than 0xAA restarts at index 0, so leading noise is
                            // overwritten. After 2 bytes, byte 1 is taken as the frame length:
                            // reading stops once that many bytes have arrived (9 for an ESN
                            // reply), or at once if the length exceeds 50. A zero length byte
                            // keeps the loop reading until the timeout.
                            while (connectionEstablished == false)
                            {
                                serialPort.Read(RXBuffer, iteration1++, 1);
                                if (RXBuffer[0] == 0xAA)
                                {
                                    if (iteration1 < 2)
                                    {
                                    }
                                    else
                                    {
                                        if (iteration1 == 2)
                                        {
                                            payloadLength = RXBuffer[1] - 5;
                                        }
                                        if (payloadLength > 45)
                                        {
                                            iteration1 = 0;
                                            connectionEstablished = true;
                                        }
                                        else if (RXBuffer[1] > 0 && iteration1 >= RXBuffer[1])
                                        {
                                            iteration1 = 0;
                                            connectionEstablished = true;
                                        }

                                    }
                                }
                                else
                                    iteration1 = 0;
                            }
                            // Only a 9-byte frame is accepted. Byte 2 must echo command byte 2,
                            // bytes 3 to 6 carry the ESN, and Check16CRC must pass. Each failure
                            // appends the port to sErrorCOMsArray and sets the error flag.
                            if (RXBuffer[1] == 9)
                            {
                                recievedESN = System.Convert.ToUInt32((RXBuffer[3] << 24) + (RXBuffer[4] << 16) +
                                                                      (RXBuffer[5] << 8) + RXBuffer[6]);
                                // The decoded ESN is only logged here.
                                logWrite.generalLogWriting(recievedESN + " esn ");
                                if (CRCFunctions.Check16CRC(RXBuffer))
                                {
                                    if (RXBuffer[2] != firmware_ESN_cmd[2])
                                    {
                                        sCOMSError.sErrorCOMsArray[errCNT++] = COMS[COM_index1];
                                        sCOMSError.sCRCErrorFlag = true;
                                        errorLogWrite("|ESN| Response Error -> 0x" + firmware_ESN_cmd[2].ToString("X"),
                                            COMS[COM_index1]);
                                    }
                                }
                                else
                                {
                                    sCOMSError.sErrorCOMsArray[errCNT++] = COMS[COM_index1];
                                    sCOMSError.sCRCErrorFlag = true;
                                    errorLogWrite("CRC Error -> 0x" + firmware_ESN_cmd[2].ToString("X"),
                                        COMS[COM_index1]);
                                }

                            }
                            else
                            {
                                sCOMSError.sErrorCOMsArray[errCNT++] = COMS[COM_index1];
                                sCOMSError.sCRCErrorFlag = true;
                                errorLogWrite("|6767| Command Error -> 0x" + firmware_ESN_cmd[2].ToString("X"),
                                    COMS[COM_index1]);
                            }
                            if (_shouldStop)
                            {
                                talkToDeviceEnable(true);
                                progressBarValue(0);
                                return;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Open failures and read timeouts also record the port as failed.
                        sCOMSError.sErrorCOMsArray[errCNT++] = COMS[COM_index1];
                        sCOMSError.sCRCErrorFlag = true;
                        errorLogWrite("|6786| Exception -> " + ex.Message, COMS[COM_index1]);
                    }
                    finally
                    {
                        // Always drops DTR, closes the port and clears RXBuffer, so frame sync for
                        // the next port starts from zeros. It also resets connectionEstablished so
                        // the read loop runs again.
                        serialPort.DtrEnable = false;
                        if (serialPort.IsOpen)
                        {
                            serialPort.Close();
                        }
                        System.Array.Clear(RXBuffer, 0, RXBuffer.Length);
                        connectionEstablished = false;
                    }

                    if (_shouldStop)
                    {
                        talkToDeviceEnable(true);
                        return;
                    }
                    // A responding port is removed by replacing it with the placeholder, sorting
                    // it to the end and shrinking COMS. COM_index1 is decremented so the increment
                    // below lands on the same index, now holding the next port. Example with A, B,
                    // C: if A succeeds, COMS becomes B, C, the index returns to 0 and i1 moves to
                    // 1, so B is probed next.
                    if (sCOMSError.sCRCErrorFlag == false)
                    {
                        if (COMS.Length != 0)
                        {
                            COMS[COM_index1] = "DDDDDDD";
                            System.Array.Sort(COMS, StringLogicalComparer.Default);
                            System.Array.Resize(ref COMS, COMS.Length - 1);
                            COM_index1 -= 1;
                        }
                        if (i1 > 0)
                        {
                            i1 -= 1;
                            COM_LEN1 -= 1;
                        }
                    }
                    sCOMSError.sCRCErrorFlag = false;
                    COM_index1++;
                }
            }
            // COMS is cleared and refilled in order with the non-null failing port names; any
            // slots past them stay null.
            System.Array.Clear(COMS, 0, COMS.Length);
            var index = 0;
            foreach (var foundErrorCOM in sCOMSError.sErrorCOMsArray)
            {
                if (foundErrorCOM != null)
                {
                    COMS[index] = foundErrorCOM;
                    checkRespone1 = true;
                    index++;
                }
            }
            sCOMSError.setArraySize(COMS.Length);
            System.Array.Sort(COMS, StringLogicalComparer.Default);

            if (_shouldStop)
            {
                talkToDeviceEnable(true);
                return;
            }
            // The retry stage runs only when at least one port failed, for up to esnRetry rounds.
            if (checkRespone1 == true)
            {
                checkRespone1 = false;
                for (cnt = 0; cnt < esnRetry; cnt++)
                {
                    if (_shouldStop)
                    {
                        talkToDeviceEnable(true);
                        return;
                    }
                    i = 0;
                    // Nulls out an entry of sErrorCOMsArray that equals the one before it.
                    for (; i < sCOMSError.sErrorCOMsArray.Length; i++)
                    {
                        if (i > 0)
                        {
                            if (sCOMSError.sErrorCOMsArray[i] == sCOMSError.sErrorCOMsArray[i - 1])
                            {
                                sCOMSError.sErrorCOMsArray[i] = null;
                            }
                        }
                    }
                    // Each round restarts the indexes and probes COMS again; COMS keeps shrinking
                    // as ports succeed.
                    if (COMS.Length != 0)
                    {
                        System.Threading.Thread.Sleep(100);
                        COM_LEN1 = COMS.Length;
                        i1 = 0;
                        COM_index1 = 0;
                        recievedESN = 0;
                        iteration1 = 0;
                        payloadLength = 0;
                        connectionEstablished = false;
                        using (var serialPort = new System.IO.Ports.SerialPort(
                            COMS[COM_index1], baud, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One))
                        {
                            for (; i1 < COM_LEN1; i1++)
                            {
                                serialPort.DtrEnable = false;
                                sCOMSError.sCRCErrorFlag = false;
                                try
                                {
                                    if (!serialPort.IsOpen)
                                        serialPort.Close();
                                    if (COMS.Length != 0)
                                    {
                                        if (COM_index1 < COMS.Length)
                                        {
                                            serialPort.PortName = COMS[COM_index1];
                                            if (_shouldStop)
                                            {
                                                talkToDeviceEnable(true);
                                                progressBarValue(0);
                                                return;
                                            }
                                            // Retries raise DTR before opening and use a 500 ms
                                            // wait and a 500 ms read timeout, against 2 seconds
                                            // and 3 seconds on the first pass.
                                            serialPort.DtrEnable = true;
                                            serialPort.Open();
                                            System.Threading.Thread.Sleep(500);
                                            iteration1 = 0;
                                            serialPort.Write(firmware_ESN_cmd, 0, firmware_ESN_cmd[1]);
                                            logWrite.generalLogWriting("|6931|");
                                            serialPort.ReadTimeout = 500;
                                            while (connectionEstablished == false)
                                            {
                                                serialPort.Read(RXBuffer, iteration1++, 1);
                                                if (RXBuffer[0] == 0xAA)
                                                {
                                                    if (iteration1 < 2)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        if (iteration1 == 2)
                                                        {
                                                            payloadLength = RXBuffer[1] - 5;
                                                        }
                                                        if (payloadLength > 45)
                                                        {
                                                            iteration1 = 0;
                                                            connectionEstablished = true;
                                                        }
                                                        else if (RXBuffer[1] > 0 && iteration1 >= RXBuffer[1])
                                                        {
                                                            iteration1 = 0;
                                                            connectionEstablished = true;
                                                        }

                                                    }
                                                }
                                                else
                                                    iteration1 = 0;
                                            }
                                            // Same frame checks as the first pass, but these log
                                            // messages show reply byte 2. errCNT carries on from
                                            // the first pass, so new failures are appended after
                                            // the earlier entries.
                                            if (RXBuffer[1] == 9)
                                            {
                                                if (CRCFunctions.Check16CRC(RXBuffer))
                                                {
                                                    if (RXBuffer[2] != firmware_ESN_cmd[2])
                                                    {
                                                        sCOMSError.sErrorCOMsArray[errCNT++] = COMS[COM_index1];
                                                        sCOMSError.sCRCErrorFlag = true;
                                                        errorLogWrite("Response Error -> 0x" + RXBuffer[2].ToString("X"),
                                                            COMS[COM_index1]);
                                                    }
                                                }
                                                else
                                                {
                                                    sCOMSError.sErrorCOMsArray[errCNT++] = COMS[COM_index1];
                                                    sCOMSError.sCRCErrorFlag = true;
                                                    errorLogWrite("CRC Error -> 0x" + RXBuffer[2].ToString("X"),
                                                        COMS[COM_index1]);
                                                }

                                            }
                                            else
                                            {
                                                sCOMSError.sErrorCOMsArray[errCNT++] = COMS[COM_index1];
                                                errorLogWrite("|ESN| Command Error ---> 0x" + RXBuffer[2].ToString("X"),
                                                    COMS[COM_index1]);
                                                sCOMSError.sCRCErrorFlag = true;
                                            }
                                            if (_shouldStop)
                                            {
                                                talkToDeviceEnable(true);
                                                progressBarValue(0);
                                                return;
                                            }

                                            if (!sCOMSError.sCRCErrorFlag)
                                            {
                                                logWrite.generalLogWriting($"|7018| counter {counter}");
                                            }
                                            // counter counts every retry probe whose reply was
                                            // read and checked, whether it passed or failed, and
                                            // the bar moves one step.
                                            counter++;
                                            progressBarIncrement(1, System.Convert.ToInt32(prgBarEsnStage));
                                        }
                                        else
                                        {
                                            // An index past the list counts as a failure without
                                            // adding an entry.
                                            sCOMSError.sCRCErrorFlag = true;
                                        }
                                    }
                                    else
                                    {
                                        sCOMSError.sCRCErrorFlag = true;
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    sCOMSError.sErrorCOMsArray[errCNT++] = COMS[COM_index1];
                                    sCOMSError.sCRCErrorFlag = true;
                                    errorLogWrite("|7042| Exception -> " + ex.Message, COMS[COM_index1]);
                                }
                                finally
                                {
                                    if (serialPort.IsOpen)
                                    {
                                        serialPort.Close();
                                    }
                                    System.Array.Clear(RXBuffer, 0, RXBuffer.Length);
                                    connectionEstablished = false;
                                }
                                if (_shouldStop)
                                {
                                    talkToDeviceEnable(true);
                                    progressBarValue(0);
                                    return;
                                }
                                // Success removes the port exactly as in the first pass and adds 3
                                // more progress steps; a failure adds 1.
                                if (!sCOMSError.sCRCErrorFlag)
                                {
                                    if (COMS.Length != 0)
                                    {

                                        COMS[COM_index1] = "DDDDDDD";
                                        System.Array.Sort(COMS, StringLogicalComparer.Default);

                                        System.Array.Resize(ref COMS, COMS.Length - 1);
                                        COM_index1 -= 1;
                                    }
                                    if (i1 > 0)
                                    {
                                        i1 -= 1;
                                        COM_LEN1 -= 1;
                                    }
                                    System.Array.Sort(COMS, StringLogicalComparer.Default);
                                    progressBarIncrement(3, System.Convert.ToInt32(prgBarEsnStage));
                                }
                                else
                                {
                                    progressBarIncrement(1, System.Convert.ToInt32(prgBarEsnStage));
                                }

                                sCOMSError.sCRCErrorFlag = false;
                                COM_index1++;
                            }
                        }
                    }
                }
            }
            // The bar is set to its end value once the retries are done.
            progressBarValue(10000);
            if (_shouldStop)
            {
                talkToDeviceEnable(true);
                progressBarValue(0);
                return;
            }
            i1 = 0;
            // The copy is cleared first so names from an earlier run do not remain, then the
            // leading non-null error entries are copied up to the first null.
            System.Array.Clear(sCOMSError.copyErrorCOMsArray, 0, sCOMSError.copyErrorCOMsArray.Length);
            for (; sCOMSError.sErrorCOMsArray[i1] != null; i1++)
            {
                sCOMSError.copyErrorCOMsArray[i1] = sCOMSError.sErrorCOMsArray[i1];
            }
            checkRespone1 = false;
            // checkRespone1 ends up true if any port is still listed as failing.
            foreach (var foundErrorCOM in sCOMSError.copyErrorCOMsArray)
            {
                if (foundErrorCOM != null)
                {
                    checkRespone1 = true;
                }
            }
            if (_shouldStop)
            {
                talkToDeviceEnable(true);
                progressBarValue(0);
                return;
            }
            // Both branches only log counter, each with its own tag.
            if (checkRespone1 == true)
            {
                if (counter == 0)
                {
                    logWrite.generalLogWriting($"|7148| counter {counter}");
                }
                else
                {
                    logWrite.generalLogWriting($"|7157| counter {counter}");
                }
            }

            // Resets the bar and re-enables the talk-to-device control on normal completion.
            progressBarValue(0);
            talkToDeviceEnable(true);
        }
    }
}
