/*
 * Scans the PC's serial ports for attached devices and adds each one it can identify as a row in
 * the form's list view. A WMI query narrows the candidates to active ports whose instance name
 * holds one USB ID; if the query fails or finds none, every port reported by
 * SerialPort.GetPortNames is used instead, sorted and with duplicates removed. Each candidate is
 * opened in turn on one reused 9600-8N1 SerialPort and taken through a fixed chain of
 * request/reply steps: ESN, firmware version, hardware type, then ADC and chip SKU where they
 * apply. The steps share RXBuffer, break_out and sCOMSError.sCRCErrorFlag, and a step runs only
 * while that flag is still clear. Ports that fail are collected in sCOMSError.sErrorCOMsArray and
 * probed again up to esnRetry times, and _shouldStop is polled between steps so a scan can be
 * abandoned with the controls re-enabled.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace QUATAZA
{
    public partial class geminiConfigToolForm : Form
    {
        /// <summary>
        /// showConfirmation affects only the closing hint: when at least one device was listed and
        /// at least one port failed, it decides whether the "does not match number of ESNs" message
        /// appears. It has no effect on which ports are probed or how. The method blocks for at
        /// least 1.5 s per port, plus further sleeps between steps, so it is meant to run away from
        /// the form's message loop.
        /// </summary>
        private void queryESN(bool showConfirmation)
        {
            // Sent on its own as one byte before the hardware query, only in the first pass. The
            // retry pass goes straight to txQueryHardware.
            byte[] txQueryESNArray = { 0xAA };
            // Every request frame starts with 0xAA and carries its own total length in byte 1.
            // That byte is passed as the Write count, so the whole array is sent. Here byte 1 is
            // 5, the array length. Byte 2 is the id that a valid reply must echo in its own byte
            // 2.
            byte[] txQueryHardware = { 0xAA, 0x05, 0x01, 0x50, 0xD5 };

            // Sent by the hardware-type step. A 6-byte reply carries the type in byte 3, and a
            // 5-byte reply carries none.
            byte[] txARMFirmwareRequest = { 0xAA, 0x05, 0x02, 0xCB, 0xE7 };

            // Sent by the chip-SKU step, which runs only for non-Solar ESNs whose TI major version
            // is 2 or more. Byte 1 is 6, so all six bytes are written.
            byte[] txRFChipVersionQuery = { 0xAA, 0x06, 0xFD, 0x1E, 0x1B, 0x61 };
            // Sent by the step headed "ADC". Bytes 4 and 5 of its 8-byte reply become
            // ADC_Response_High and ADC_Response_Low.
            byte[] txRFChipSKUIDQuery = { 0xAA, 0x06, 0xFD, 0x10, 0x65, 0x88 };
            // Sent right after a valid ESN. The length of the reply (7, 8, 9 or 11 bytes) decides
            // how its version bytes are read.
            byte[] txFirmwareRequest = { 0xAA, 0x05, 0x05, 0x74, 0x93 };

            // First counts the WMI matches stored in tempCOMS, then is reused to count the filler
            // entries written into the unused slots.
            int count = 0;

            int cRetry = 0;
            // tempCOMS gets one slot per port Windows lists. If WMI reports more matching ports
            // than that, the store overruns the array, and the exception lands in the catch below,
            // which falls back to probing all ports.
            int comsRetries = SerialPort.GetPortNames().Length;

            string[] tempCOMS = new string[comsRetries];
            bool useAllPorts = false;

            logWrite.generalLogWriting("queryESN ports: " + comsRetries);
            // Cleared at the start of every scan, so after it the collection holds only Solar
            // devices seen in this scan, keyed by ESN.
            fimwareListByESNSerial.Clear();


            // With no ports listed at all, the scan ends here. It returns before any control is
            // re-enabled and before the progress bar is touched.
            if (tempCOMS.Length == 0)
            {
                MessageBox.Show("Windows is not registering any GALLAZO Configuration Cables", "Error");
                return;
            }

            try
            {
                // Queries the root\WMI namespace for serial port entries. InstanceName, Active and
                // PortName are read from each result by name and turned into strings. A missing
                // property makes ToString throw, and that exception also falls into the catch.
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("root\\WMI",
                    "SELECT * FROM MSSerial_PortName");

                foreach (ManagementObject queryObj in searcher.Get())
                {
                    string instanceName = queryObj["InstanceName"].ToString();
                    string activeName = queryObj["Active"].ToString();

                    // Only ports that WMI marks active and whose instance name holds this USB ID
                    // are kept, in the order WMI returns them, packed from index 0 upward.
                    if (instanceName.Contains("Vid_067b&Pid_2303") && activeName.Contains("True"))
                    {
                        tempCOMS[count] = queryObj["PortName"].ToString();
                        count++;
                    }
                }

                // Pads the unused (null) slots with a filler string so the logical sort can run on
                // them, then cuts them off the end. Example: 4 ports with 2 matches gives count = 2
                // fillers, and the array is resized to 2.
                if (count != 0)
                {
                    // count is reset so that it now counts fillers rather than matches.
                    count = 0;
                    Array.ForEach(tempCOMS, s =>
                    {
                        if (s == null)
                        {
                            tempCOMS.SetValue("DDDDDDD", Array.IndexOf(tempCOMS, null));
                            count++;
                        }
                    });

                    // Sort the null's to the end
                    Array.Sort(tempCOMS, StringLogicalComparer.Default);
                    // If COMs Length > 0,  then truncate the end so win32 serialport doesn't first choose nulls first before selecting COM port
                    if (count > 0)
                    {
                        Array.Resize(ref tempCOMS, tempCOMS.Length - count);
                    }
                }
                else
                {
                    // WMI found no active matching cable, so the scan probes every listed port
                    // instead.
                    useAllPorts = true;
                }
            }
            catch
            {
                // Any exception in the WMI query or the filtering, including an overrun of
                // tempCOMS, also falls back to probing every listed port.
                useAllPorts = true;
            }

            // The port list is fetched again here. In the all-ports case, the scan therefore uses
            // the ports present now, not the count taken at the start.
            var cSerialPorts = SerialPort.GetPortNames();

            if (!useAllPorts)
            {
                // In the filtered case, the fresh array only serves as a buffer. It is resized to
                // the match count and then overwritten with the WMI port names.
                Array.Resize(ref cSerialPorts, tempCOMS.Length);
                Array.Copy(tempCOMS, cSerialPorts, tempCOMS.Length);
            }

            if (cSerialPorts.Length > 1)
            {
                // Sorting first puts equal names side by side, which the duplicate pass below
                // relies on. It also fixes the probe order. A single entry needs no sort.
                Array.Sort(cSerialPorts, StringLogicalComparer.Default);
            }
            else if (cSerialPorts.Length == 0)
            {
                // An empty list ends the scan without re-enabling the talk-to-device control or
                // the radio buttons.
                return;
            }

            int i = 0;
            int j = 0;
            byte errorIndex = 0;

            // Resolves issue with vmcom being listed with two ports,  This will sort through the array destroys the second instance?
            for (i = 0, j = 0; i < cSerialPorts.Length; i++)
            {
                // Each entry equal to its left neighbour is replaced by a filler, and j counts the
                // fillers. Example: [COM3, COM3, COM4] becomes [COM3, DDDDDD, COM4] with j = 1.
                // Sorting with the filler placed last, then cutting one entry, leaves [COM3,
                // COM4].
                if (i > 0 && cSerialPorts[i] == cSerialPorts[i - 1])
                {
                    cSerialPorts[i] = "DDDDDD";
                    j++;
                }
            }

            // Cutting j entries from the end relies on the comparer placing the filler strings
            // after the real port names.
            if (j > 0)
            {
                Array.Sort(cSerialPorts, StringLogicalComparer.Default);
                // Resize
                Array.Resize(ref cSerialPorts, cSerialPorts.Length - j);
            }

            sCOMSError.setArraySize(cSerialPorts.Length);

            // _shouldStop is polled here and between the steps below. Every stop re-enables the
            // talk-to-device control, zeroes the progress bar and returns, which skips the
            // radio-button restore at the end of the method.
            if (_shouldStop)
            {
                talkToDeviceEnable(true);
                progressBarValue(0);
                return;
            }

            // z counts loop iterations, while cPortCOMchange indexes the shrinking cSerialPorts
            // array. The two stop matching once a found port is cut out of the array; see the
            // removal block at the bottom of the loop.
            int z = 0;

            int cPortCOMchange = 0;

            // Holds the ESN parsed from the current port's reply. Every later step re-checks its
            // range, and the Solar checks and the Solar firmware map read it as well.
            uint esnSessionTotal = 0;

            bool isGallaZoCDevice = false;

            // Used as the write index into RXBuffer by every frame reader. It is reset to 0 before
            // each request and whenever a frame ends or fails to start with 0xAA.
            byte iRetry = 0;

            // Set from the second byte of each reply. A value above 45 ends a read at once.
            int payloadLength = 0;

            // Shared stop flag for every frame reader. It must be false when a reader loop starts,
            // because a true value skips the loop and leaves RXBuffer as it was. That is why it is
            // reset after each step and in the finally block.
            bool break_out = false;

            // Upper bound of the port loop. It shrinks together with cSerialPorts when a found
            // port is removed.
            int portCount = cSerialPorts.Length; 

            // Every port is opened at this rate, and the same value fills the baud column of each
            // list row.
            int iDefaultBaudRate = 9600;

            // Resets the shared error record for this scan and sizes it by the number of ports
            // about to be probed.
            sCOMSError.Clear();
            sCOMSError.setArraySize(portCount);

            var errorCount = 0;

            // Next free slot in sCOMSError.sErrorCOMsArray. Every failure in either pass writes
            // the port name at this index and advances it. The index is not reset between passes,
            // so repeated failures append further entries.
            errorIndex = 0;

            // Each port is budgeted 3 progress units. A found device adds 3 and a failed port adds
            // 1. Example: 4 ports give a total of 12. If all four fail, the bar reaches 4/12
            // before the retries add to it.
            var progressBarTotal = 3 * portCount;

            // A single SerialPort object is reused for every port, with its PortName switched per
            // iteration. The using block disposes it on every exit, including the _shouldStop
            // returns inside the loop.
            using (var esnSerialPort = new SerialPort(cSerialPorts[cPortCOMchange], iDefaultBaudRate, Parity.None, 8, StopBits.One))
            {
                for (; z < portCount; z++)
                {
                    // Per-port state is cleared so a GallaZoC flag or error flag from the previous
                    // port does not carry over to this one.
                    isGallaZoCDevice = false;
                    sCOMSError.sCRCErrorFlag = false;

                    try
                    {
                        // PortName can only be changed while the port is closed, so a port still
                        // open from an earlier iteration is closed first.
                        if (esnSerialPort.IsOpen)
                        {
                            esnSerialPort.Close();
                            logWrite.generalLogWriting("esnSerialPort.Close");
                        }

                        esnSerialPort.DtrEnable = false;

                        if (cPortCOMchange < cSerialPorts.Length)
                        {
                            esnSerialPort.PortName = cSerialPorts[cPortCOMchange];

                            if (_shouldStop)
                            {
                                talkToDeviceEnable(true);
                                progressBarValue(0);
                                return;
                            }

                            if (cPortCOMchange >= cSerialPorts.Length)
                            {
                                break;
                            }
                            // DTR is raised before Open, so the line is asserted as soon as the
                            // port opens.
                            esnSerialPort.DtrEnable = true;

                            esnSerialPort.Open();

                            // Gives the device 1.5 s after opening before anything is written to
                            // it.
                            Thread.Sleep(1500);

                            iRetry = 0;

                            esnSerialPort.Write(txQueryESNArray, 0, 1);
                            // Comms via USB with 2303 drivers on Windows 10
                            Thread.Sleep(500);

                            // The hardware query is sent after the single-byte write and its 500
                            // ms pause. Its reply is the 9-byte frame that carries the ESN.
                            esnSerialPort.Write(txQueryHardware, 0, txQueryHardware[1]);

                            // With a 3 s timeout, a silent device makes Read throw
                            // TimeoutException. The catch at the end of the iteration records that
                            // as a failure for this port.
                            esnSerialPort.ReadTimeout = 3000;

                            // Frame reader. Bytes are stored at RXBuffer[iRetry]. Any byte 0 other
                            // than 0xAA restarts at index 0, which resyncs on the next start byte.
                            // Once 2 bytes are in, byte 1 gives the length, and the loop ends when
                            // that many bytes have arrived. Example: length 9 ends after the 9th
                            // byte. A length above 50 (payloadLength > 45) ends the loop at once,
                            // so the buffer is never filled past its declared size; the length
                            // check below then rejects that frame.
                            while (!break_out)
                            {
                                //Read the response
                                esnSerialPort.Read(RXBuffer, iRetry++, 1);

                                if (RXBuffer[0] == 0xAA)
                                {
                                    if (iRetry >= 2)
                                    {
                                        if (iRetry == 2)
                                        {
                                            // Taken only at the second byte, so payloadLength
                                            // is the payload size announced by this frame. It
                                            // stays unchanged while the rest of the frame
                                            // arrives.
                                            payloadLength = RXBuffer[1] - 5;
                                        }
                                        if (payloadLength > 45)
                                        {
                                            iRetry = 0;
                                            break_out = true;
                                        }
                                        else if (RXBuffer[1] > 0 && iRetry >= RXBuffer[1])
                                        {
                                            iRetry = 0;
                                            break_out = true;
                                        }
                                    }
                                }
                                else
                                {
                                    iRetry = 0;
                                }
                            }

                            // The ESN reply must be exactly 9 bytes long. Any other length counts
                            // as a command error, which sets the flag and skips every later step
                            // for this port.
                            if (RXBuffer[1] == 0x09)
                            {
                                // The ESN is the big-endian value in bytes 3 to 6. Example: 00 01
                                // E2 40 gives 0x0001E240 = 123456. If byte 3 is 0x80 or more, the
                                // int sum turns negative and Convert.ToUInt32 throws
                                // OverflowException, which the catch records as a failure for this
                                // port.
                                esnSessionTotal = Convert.ToUInt32((RXBuffer[3] << 24) + (RXBuffer[4] << 16) + (RXBuffer[5] << 8) + RXBuffer[6]);

                                // The CRC is checked before the id echo. Either failure puts the
                                // port into the error list and sets the flag.
                                if (CRCFunctions.Check16CRC(RXBuffer))
                                {
                                    // Check Response ID, should be same as ID when set with esn
                                    if (RXBuffer[2] != txQueryHardware[2])
                                    {
                                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                        sCOMSError.sCRCErrorFlag = true;
                                        errorLogWrite("|ESN| Response Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                    }
                                }
                                else
                                {
                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                    sCOMSError.sCRCErrorFlag = true;

                                    errorLogWrite("CRC Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                }
                            }
                            else
                            {
                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                sCOMSError.sCRCErrorFlag = true;

                                errorLogWrite("*Command Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                            }

                            if (_shouldStop)
                            {
                                talkToDeviceEnable(true);
                                progressBarValue(0);
                                return;
                            }

                            // Only a clean ESN reply gets past this check. Each later step repeats
                            // the same flag test, so the first failed step skips every remaining
                            // step for the port.
                            if (!sCOMSError.sCRCErrorFlag)
                            {
                                esnSessionTotal = Convert.ToUInt32((RXBuffer[3] << 24) + (RXBuffer[4] << 16) + (RXBuffer[5] << 8) + RXBuffer[6]);
                                string[] tmpResponse = new string[18];

                                for (int l = 0; l < 8; l++)
                                    tmpResponse[l] = RXBuffer[l].ToString("X2");


                                // In the engineering build, the first eight bytes of the ESN reply
                                // are logged as hex pairs.
                                if (engrVersion == true)
                                {
                                    logWrite.generalLogWriting(" :: " + tmpResponse[0] + tmpResponse[1] + tmpResponse[2] + tmpResponse[3] + tmpResponse[4] + tmpResponse[5] + tmpResponse[6] + tmpResponse[7]);
                                }

                                // The buffer is wiped before the next request, so the length and
                                // id checks cannot read bytes left over from the ESN reply.
                                Array.Clear(RXBuffer, 0, RXBuffer.Length);


                                for (int l = 0; l < 8; l++)
                                    tmpResponse[l] = RXBuffer[l].ToString("X2");

                                while (RXBuffer[0] == 0xAA)
                                {
                                    Array.Clear(RXBuffer, 0, RXBuffer.Length);
                                }

                                // The ESN must lie in 1..536870911. A zero ESN, or a larger one,
                                // fails the port at the else below. Holding the ESN inside this
                                // range also lets Convert.ToInt32 key the Solar firmware map
                                // without overflow.
                                if (esnSessionTotal > 0 && esnSessionTotal <= 536870911)
                                {
                                    // myESNVariable is a form-level field. It is overwritten for
                                    // each device, and the list row and log lines read it.
                                    myESNVariable = esnSessionTotal;

                                    break_out = false;

                                    // A 1.5 s pause separates the ESN reply from the firmware
                                    // request.
                                    Thread.Sleep(1500);

                                    esnSerialPort.ReadTimeout = 3000;

                                    iRetry = 0;

                                    //Query
                                    esnSerialPort.Write(txFirmwareRequest, 0, txFirmwareRequest[1]);

                                    // Same frame reader as the ESN step. It stops when byte 1's
                                    // count of bytes has arrived, or at once on an oversized
                                    // length.
                                    while (!break_out)
                                    {
                                        //Read the response
                                        esnSerialPort.Read(RXBuffer, iRetry++, 1);

                                        if (RXBuffer[0] == 0xAA)
                                        {
                                            if (iRetry >= 2)
                                            {
                                                if (iRetry == 2)
                                                {
                                                    payloadLength = RXBuffer[1] - 5;
                                                }

                                                if (payloadLength > 45)
                                                {
                                                    iRetry = 0;
                                                    break_out = true;
                                                }
                                                else if (RXBuffer[1] > 0 && iRetry >= RXBuffer[1])
                                                {
                                                    iRetry = 0;
                                                    break_out = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            iRetry = 0;
                                        }
                                    }

                                    for (int l = 0; l < 8; l++)
                                        tmpResponse[l] = RXBuffer[l].ToString("X2");

                                    // The firmware reply length selects the layout. 11 bytes goes
                                    // to the GallaZoSolar handler. 9 bytes carries TI major/minor
                                    // plus ARM major/minor. 8 bytes carries TI major/minor/RC. 7
                                    // bytes carries TI major/minor with RC forced to 0. Anything
                                    // else is a command error.
                                    if (RXBuffer[1] == 0x0b)
                                    {
                                        // A failure that handler records advances errorIndex.
                                        setFirmwareVersionForGallaZoSolar(RXBuffer, txFirmwareRequest, ref errorIndex, cSerialPorts, cPortCOMchange);
                                    }
                                    else
                                    {
                                        if (RXBuffer[1] == 0x09)
                                        {
                                            if (CRCFunctions.Check16CRC(RXBuffer))
                                            {
                                                // Check Response ID, should be same as ID when set with esn
                                                if (RXBuffer[2] != txFirmwareRequest[2])
                                                {
                                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                    sCOMSError.sCRCErrorFlag = true;
                                                    errorLogWrite("|FW|9| Response Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                }
                                                else
                                                {
                                                    // The TI and ARM versions are stored only when both
                                                    // major bytes are non-zero. These fields are not
                                                    // reset in this method, so a zero byte leaves the
                                                    // values set for an earlier device in place.
                                                    if (RXBuffer[3] != 0 && RXBuffer[5] != 0)
                                                    {
                                                        TI_FW_Ver_Major = RXBuffer[3];
                                                        TI_FW_Ver_Minor = RXBuffer[4];
                                                        ARM_FW_Ver_Major = RXBuffer[5];
                                                        ARM_FW_Ver_Minor = RXBuffer[6];
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                sCOMSError.sCRCErrorFlag = true;
                                                errorLogWrite("|FW| CRC Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                            }
                                        }
                                        else
                                        {
                                            if (RXBuffer[1] == 0x08)
                                            {
                                                if (CRCFunctions.Check16CRC(RXBuffer))
                                                {
                                                    // Check Response ID, should be same as ID when set with esn
                                                    if (RXBuffer[2] != txFirmwareRequest[2])
                                                    {
                                                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                        sCOMSError.sCRCErrorFlag = true;
                                                        errorLogWrite("|FW|| Response Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                    }
                                                    else
                                                    {
                                                        // The 8-byte layout carries TI major, minor and RC
                                                        // in bytes 3 to 5. They are stored only when the
                                                        // major byte is non-zero.
                                                        if (RXBuffer[3] != 0)
                                                        {
                                                            TI_FW_Ver_Major = RXBuffer[3];
                                                            TI_FW_Ver_Minor = RXBuffer[4];
                                                            TI_FW_Ver_RC = RXBuffer[5];
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                    sCOMSError.sCRCErrorFlag = true;
                                                    errorLogWrite("||FW| CRC Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                }
                                            }
                                            else
                                            {
                                                if (RXBuffer[1] == 0x07)
                                                {
                                                    if (CRCFunctions.Check16CRC(RXBuffer))
                                                    {
                                                        // Check Response ID, should be same as ID when set with esn
                                                        if (RXBuffer[2] != txFirmwareRequest[2])
                                                        {
                                                            sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                            sCOMSError.sCRCErrorFlag = true;
                                                            errorLogWrite("|FW| Response Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                        }
                                                        else
                                                        {
                                                            // The 7-byte layout has no RC byte, so RC is set to
                                                            // 0, which later selects the two-digit GallaZoC row.
                                                            if (RXBuffer[3] != 0)
                                                            {
                                                                TI_FW_Ver_Major = RXBuffer[3];
                                                                TI_FW_Ver_Minor = RXBuffer[4];
                                                                TI_FW_Ver_RC = 0;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                        sCOMSError.sCRCErrorFlag = true;
                                                        errorLogWrite("||FW| CRC Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                    }
                                                }
                                                else
                                                {
                                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                    sCOMSError.sCRCErrorFlag = true;
                                                    errorLogWrite("|FW| Command Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // An ESN outside the accepted range fails the port here. The
                                    // flag then skips the hardware, ADC and SKU steps for it.
                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                    sCOMSError.sCRCErrorFlag = true;
                                    errorLogWrite("*FW Invalid Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);

                                }

                                // Every step ends the same way: a 100 ms pause, a cleared buffer
                                // and break_out set back to false, so the next reader loop runs
                                // and starts from empty bytes.
                                Thread.Sleep(100);

                                Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                break_out = false;
                            }

                            // HW LOOP
                            if (!sCOMSError.sCRCErrorFlag)
                            {
                                Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                // The flag can only be clear here if the ESN already passed its
                                // range test. The repeated range test keeps each step's guard
                                // self-contained.
                                if (esnSessionTotal > 0 && esnSessionTotal <= 536870911)
                                {
                                    myESNVariable = esnSessionTotal;

                                    break_out = false;

                                    // One second separates the firmware reply from the
                                    // hardware-type request.
                                    Thread.Sleep(1000);

                                    esnSerialPort.ReadTimeout = 3000;

                                    iRetry = 0;

                                    //Query
                                    esnSerialPort.Write(txARMFirmwareRequest, 0, txARMFirmwareRequest[1]);

                                    while (!break_out)
                                    {
                                        //Read the response
                                        esnSerialPort.Read(RXBuffer, iRetry++, 1);

                                        if (RXBuffer[0] == 0xAA)
                                        {
                                            if (iRetry >= 2)
                                            {
                                                if (iRetry == 2)
                                                {
                                                    payloadLength = RXBuffer[1] - 5;

                                                }
                                                if (payloadLength > 45)
                                                {
                                                    iRetry = 0;
                                                    break_out = true;
                                                }
                                                else if (RXBuffer[1] > 0 && iRetry >= RXBuffer[1])
                                                {
                                                    iRetry = 0;
                                                    break_out = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            iRetry = 0;
                                        }

                                    }

                                    // A 6-byte reply carries the hardware type in byte 3, once the
                                    // CRC and id echo pass. A zero type byte leaves HW_Version
                                    // unchanged.
                                    if (RXBuffer[1] == 0x06)
                                    {
                                        if (CRCFunctions.Check16CRC(RXBuffer))
                                        {
                                            // check response id
                                            if (RXBuffer[2] != txARMFirmwareRequest[2])
                                            {
                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                sCOMSError.sCRCErrorFlag = true;
                                                errorLogWrite("|HW| Response Error -> 0x" + txARMFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                            }
                                            else
                                            {

                                                if (RXBuffer[3] != 0)
                                                {
                                                    // HW_Version is a form-level field. After this block
                                                    // it holds the type of the most recent device
                                                    // probed.
                                                    HW_Version = RXBuffer[3];
                                                    // Type 0x03 marks a GallaZoC. That sets
                                                    // isGallaZoCDevice, which switches the list row to
                                                    // the TI version plus SKU column. The GPS group is
                                                    // enabled only for an authenticated operator.
                                                    if (HW_Version == 0x03)
                                                    {
                                                        isGallaZoCDevice = true;
                                                        _areAnyGallaZoC = true;
                                                        logWrite.generalLogWriting("GallaZoC Detected");
                                                        if (isAuthenticatedForGPS)
                                                        {
                                                            // Invoke runs the Enabled change on the thread that
                                                            // owns groupBox3.
                                                            this.Invoke((Action)(() => groupBox3.Enabled = true));
                                                        }

                                                    }
                                                    else if (HW_Version == SMART_ONE_SOLAR_HARDWARE_VERSION)
                                                    {
                                                        // A Solar hardware type is only logged here. Solar
                                                        // handling further down is decided from the ESN
                                                        // through isGallaZoSolar, not from HW_Version.
                                                        logWrite.generalLogWriting("GallaZoSolar Detected");
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                            sCOMSError.sCRCErrorFlag = true;
                                            errorLogWrite("|HW| CRC Error -> 0x" + txARMFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                        }
                                    }
                                    else
                                    {
                                        if (RXBuffer[1] == 0x05)
                                        {

                                            // The short reply carries no version, so HW_Version is
                                            // zeroed and isGallaZoC decides from the ESN alone.
                                            HW_Version = 0;

                                            isGallaZoCDevice = isGallaZoC(myESNVariable);


                                            logWrite.generalLogWriting("Nak'd _isGallaZoC " + isGallaZoCDevice.ToString());

                                            if (!isGallaZoCDevice)
                                            {
                                                // Any device that is not a GallaZoC here is
                                                // recorded as a QuataZa for later use.
                                                _areAnyQuataZa = true;
                                                // _areAnyQuataZa is only ever set to true in this
                                                // method, never cleared, so it stays set from an
                                                // earlier scan.
                                                logWrite.generalLogWriting("_areAnyQuataZa " + _areAnyQuataZa.ToString());


                                            }
                                            else
                                            {
                                                logWrite.generalLogWriting("why isn't this working??????");
                                            }
                                        }
                                        else
                                        {
                                            sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                            sCOMSError.sCRCErrorFlag = true;
                                            // A reply of any length other than 5 or 6 fails the
                                            // port. The log line carries txQueryHardware's id
                                            // byte, not the id of the request just sent.
                                            errorLogWrite("|HW| Command Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                        }
                                    }
                                }
                                else
                                {
                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                    sCOMSError.sCRCErrorFlag = true;
                                    errorLogWrite("|HW| ESN Invalid Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);

                                }
                                Thread.Sleep(100);
                                Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                break_out = false;
                            }


                            // ADC
                            if (!sCOMSError.sCRCErrorFlag && !isGallaZoSolar(esnSessionTotal))
                            {
                                // This step runs only for ESNs that isGallaZoSolar rejects. That
                                // call receives only the ESN, so the choice does not depend on
                                // HW_Version.
                                Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                if (esnSessionTotal > 0 && esnSessionTotal <= 536870911)
                                {
                                    myESNVariable = esnSessionTotal;

                                    break_out = false;

                                    Thread.Sleep(1000);

                                    esnSerialPort.ReadTimeout = 3000;

                                    iRetry = 0;

                                    //Query
                                    esnSerialPort.Write(txRFChipSKUIDQuery, 0, txRFChipSKUIDQuery[1]);

                                    while (!break_out)
                                    {
                                        //Read the response
                                        esnSerialPort.Read(RXBuffer, iRetry++, 1);

                                        if (RXBuffer[0] == 0xAA)
                                        {
                                            if (iRetry >= 2)
                                            {
                                                if (iRetry == 2)
                                                {
                                                    payloadLength = RXBuffer[1] - 5;
                                                }

                                                if (payloadLength > 45)
                                                {
                                                    iRetry = 0;
                                                    break_out = true;
                                                }
                                                else if (RXBuffer[1] > 0 && iRetry >= RXBuffer[1])
                                                {
                                                    iRetry = 0;
                                                    break_out = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            iRetry = 0;
                                        }
                                    }

                                    // The reply must be 8 bytes long, pass the CRC and echo
                                    // txRFChipSKUIDQuery's id. Other lengths are command errors.
                                    if (RXBuffer[1] == 0x08)
                                    {
                                        if (CRCFunctions.Check16CRC(RXBuffer))
                                        {
                                            // check response id
                                            if (RXBuffer[2] != txRFChipSKUIDQuery[2])
                                            {
                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                sCOMSError.sCRCErrorFlag = true;
                                                errorLogWrite("Response Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                            }
                                            else
                                            {
                                                // A zero high byte leaves the previous ADC fields
                                                // untouched. Otherwise the reading is high*256 +
                                                // low. Example: 0x80, 0x00 gives 32768, so the
                                                // logged value is (32768/65536 - 0.45) * 30 = 1.5.
                                                if (RXBuffer[4] != 0)
                                                {
                                                    ADC_Response_High = RXBuffer[4];
                                                    ADC_Response_Low = RXBuffer[5];
                                                    ADC_Response = Convert.ToDouble((ADC_Response_High << 8) + ADC_Response_Low);
                                                    // The scaled value is only written to the log. It
                                                    // does not appear in the list row.
                                                    logWrite.generalLogWriting(myESNVariable.ToString() + " ADC " + ((ADC_Response / 65536d - 0.45) * 30d));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                            sCOMSError.sCRCErrorFlag = true;
                                            errorLogWrite("|adc| CRC Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                        }
                                    }
                                    else
                                    {
                                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                        sCOMSError.sCRCErrorFlag = true;
                                        errorLogWrite("|adc| Command Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                    }
                                }
                                else
                                {
                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                    sCOMSError.sCRCErrorFlag = true;
                                    errorLogWrite("|adc| ESN Invalid Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                }
                                Thread.Sleep(100);
                                Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                break_out = false;
                            }


                            // HW SKU ID

                            if (!sCOMSError.sCRCErrorFlag && !isGallaZoSolar(esnSessionTotal) && (TI_FW_Ver_Major >= 2))
                            {
                                // The chip-SKU step also requires a TI major version of at least
                                // 2. That value is whatever TI_FW_Ver_Major holds after the
                                // firmware step.
                                Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                if (esnSessionTotal > 0 && esnSessionTotal <= 536870911)
                                {
                                    myESNVariable = esnSessionTotal;

                                    break_out = false;

                                    Thread.Sleep(1000);

                                    esnSerialPort.ReadTimeout = 3000;

                                    iRetry = 0;

                                    //Query
                                    esnSerialPort.Write(txRFChipVersionQuery, 0, txRFChipVersionQuery[1]);

                                    while (!break_out)
                                    {
                                        //Read the response
                                        esnSerialPort.Read(RXBuffer, iRetry++, 1);

                                        if (RXBuffer[0] == 0xAA)
                                        {
                                            if (iRetry >= 2)
                                            {
                                                if (iRetry == 2)
                                                {
                                                    payloadLength = RXBuffer[1] - 5;

                                                }

                                                if (payloadLength > 45)
                                                {
                                                    iRetry = 0;
                                                    break_out = true;
                                                }
                                                else if (RXBuffer[1] > 0 && iRetry >= RXBuffer[1])
                                                {
                                                    iRetry = 0;
                                                    break_out = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            iRetry = 0;
                                        }

                                    }
                                    // The reply must be 8 bytes long and echo
                                    // txRFChipVersionQuery's id. The SKU ID sits in byte 5.
                                    if (RXBuffer[1] == 0x08)
                                    {
                                        if (CRCFunctions.Check16CRC(RXBuffer))
                                        {
                                            // check response id
                                            if (RXBuffer[2] != txRFChipVersionQuery[2])
                                            {
                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                sCOMSError.sCRCErrorFlag = true;
                                                errorLogWrite("Response Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                            }
                                            else
                                            {

                                                // A zero SKU byte keeps the previous HW_SKU_ID,
                                                // which then appears in the row's fifth column.
                                                if (RXBuffer[5] != 0)
                                                {
                                                    HW_SKU_ID = RXBuffer[5];
                                                    logWrite.generalLogWriting(myESNVariable.ToString() + " HW SKU ID " + HW_SKU_ID);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                            sCOMSError.sCRCErrorFlag = true;
                                            errorLogWrite("|HW SKU ID| CRC Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                        }
                                    }
                                    else
                                    {
                                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                        sCOMSError.sCRCErrorFlag = true;
                                        errorLogWrite("|HW SKU ID | Command Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                    }
                                }
                                else
                                {
                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                    sCOMSError.sCRCErrorFlag = true;
                                    errorLogWrite("|HW SKU ID| ESN Invalid Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);

                                }
                                Thread.Sleep(100);
                                Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                break_out = false;
                            }


                            if (!sCOMSError.sCRCErrorFlag)
                            {
                                // Default row: ESN, TI and ARM version digits joined without
                                // separators, port, baud. Example: 1,2,3,4 gives "1234". It is
                                // replaced for GallaZoC and Solar devices.
                                ListViewItem filaListItem = new ListViewItem(new[] { myESNVariable.ToString(), TI_FW_Ver_Major.ToString() + TI_FW_Ver_Minor.ToString() + ARM_FW_Ver_Major.ToString() + ARM_FW_Ver_Minor.ToString(), esnSerialPort.PortName, iDefaultBaudRate.ToString() });

                                if (isGallaZoCDevice)
                                {
                                    // Example: TI major 2, minor 1 and RC 0 give "21". With RC 3
                                    // the same device shows "213". The SKU column falls back to
                                    // the last HW_SKU_ID held.
                                    if (TI_FW_Ver_RC == 0)
                                    {
                                        // GallaZoC rows show TI major+minor, and RC only when it
                                        // is non-zero. Their fifth column is the SKU ID.
                                        filaListItem = new ListViewItem(new[] { myESNVariable.ToString(), TI_FW_Ver_Major.ToString() + TI_FW_Ver_Minor.ToString(), esnSerialPort.PortName, iDefaultBaudRate.ToString(), HW_SKU_ID.ToString() });
                                    }
                                    else
                                    {
                                        filaListItem = new ListViewItem(new[] { myESNVariable.ToString(), TI_FW_Ver_Major.ToString() + TI_FW_Ver_Minor.ToString() + TI_FW_Ver_RC.ToString(), esnSerialPort.PortName, iDefaultBaudRate.ToString(), HW_SKU_ID.ToString() });
                                    }
                                    logWrite.generalLogWriting("ListViewItem 8825| " + myESNVariable.ToString() + " :: " + TI_FW_Ver_Major.ToString() + "." + TI_FW_Ver_Minor.ToString() + "."+TI_FW_Ver_RC.ToString() + " - " + esnSerialPort.PortName + " -- " + iDefaultBaudRate.ToString());
                                }
                                else if (isGallaZoSolar(esnSessionTotal))
                                {
                                    var sFirmwareVersion = ARM_FW_Ver_Major.ToString() + "." + ARM_FW_Ver_Minor.ToString() + "." + ARM_FM_Ver_Patch.ToString() + "." + ARM_FM_Ver_Release.ToString();
                                    filaListItem = new ListViewItem(new[] { myESNVariable.ToString(), sFirmwareVersion, esnSerialPort.PortName, iDefaultBaudRate.ToString(), "N/A" });

                                    logWrite.generalLogWriting("ListViewItem 8833| " + myESNVariable.ToString() + " :: " + ARM_FW_Ver_Major.ToString() + "." + ARM_FW_Ver_Minor.ToString() + "." + ARM_FM_Ver_Patch.ToString() + " - " + esnSerialPort.PortName + " -- " + iDefaultBaudRate.ToString());
                                    // latestRelease is only cleared here, never set to true in
                                    // this method. One Solar device with ARM major below 2
                                    // therefore leaves it false for the rest of the run.
                                    if (ARM_FW_Ver_Major.CompareTo(2) < 0)
                                    {
                                        latestRelease = false;
                                        logWrite.generalLogWriting("Device firmware is not latest");
                                    }
                                    bool firmwareIsLatestRelease = ARM_FW_Ver_Major.CompareTo(2) >= 0 ? true : false;

                                    // Maps the ESN to whether ARM major is at least 2. The ESN
                                    // range test keeps Convert.ToInt32 from overflowing, and a
                                    // repeated ESN overwrites its earlier entry.
                                    fimwareListByESNSerial[Convert.ToInt32(esnSessionTotal)] = firmwareIsLatestRelease;
                                }
                                listViewAdd(filaListItem);

                                // Despite its name, this counts devices found. Zero found drives
                                // the "no GALLAZOs" message at the end.
                                errorCount++;

                                // A found device adds its full 3 units. A failed port adds 1 at
                                // the else below.
                                progressBarIncrement(3, Convert.ToInt32(progressBarTotal));

                            }
                            else
                            {
                                progressBarIncrement(1, Convert.ToInt32(progressBarTotal));
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        // Any exception in the steps (open failure, read timeout, ESN overflow)
                        // records the current port as failed and adds 1 progress unit.
                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];

                        sCOMSError.sCRCErrorFlag = true;

                        errorLogWrite("|7915| Exception -> " + e.Message, cSerialPorts[cPortCOMchange]);

                        progressBarIncrement(1, Convert.ToInt32(progressBarTotal));
                    }
                    finally
                    {
                        // Runs on success, failure and exception alike. DTR is dropped, the port
                        // closed, the buffer wiped and break_out reset, so the next port starts
                        // clean even after a read that ended mid-frame.
                        esnSerialPort.DtrEnable = false;

                        if (esnSerialPort.IsOpen)
                        {
                            esnSerialPort.Close();
                        }
                        Array.Clear(RXBuffer, 0, RXBuffer.Length);
                        break_out = false;
                    }

                    if (_shouldStop)
                    {
                        talkToDeviceEnable(true);
                        progressBarValue(0);
                        return;
                    }

                    // remove port from list of available ports
                    if (!sCOMSError.sCRCErrorFlag)
                    {
                        // A found port is overwritten with the filler, sorted to the end and cut
                        // off. Example, assuming the comparer places the filler last: [COM3, COM4,
                        // COM5] with COM3 found becomes [COM4, COM5]. cPortCOMchange drops to -1
                        // and the ++ below brings it back to 0, so COM4 is next.
                        if (cSerialPorts.Length != 0)
                        {
                            cSerialPorts[cPortCOMchange] = "DDDDDDD";
                            Array.Sort(cSerialPorts, StringLogicalComparer.Default);
                            Array.Resize(ref cSerialPorts, cSerialPorts.Length - 1);
                            cPortCOMchange--;
                        }

                        // Shrinking z and portCount together keeps the iteration count equal to
                        // the ports left. In the example, after COM4 is also found, z goes 1 to 0
                        // and portCount 3 to 2, so the next iteration still reaches COM5 at index
                        // 0. When z is 0, the removed entry is already covered by the array being
                        // shorter.
                        if (z > 0)
                        {
                            z--;
                            portCount--;
                        }
                    }

                    // The flag is cleared so the next port starts unflagged. cPortCOMchange then
                    // moves to the next entry, or stays on the same index after a removal.
                    sCOMSError.sCRCErrorFlag = false;
                    cPortCOMchange++;
                }
            }

            bool portReset = false;
            // The array left after the first pass keeps its length but is wiped. Failed port names
            // are then copied into it in the order they were recorded, and portReset notes that at
            // least one exists.
            Array.Clear(cSerialPorts, 0, cSerialPorts.Length);

            i = 0;
            foreach (var item in sCOMSError.sErrorCOMsArray)
            {
                if (item != null)
                {
                    cSerialPorts[i] = item;
                    portReset = true;
                    i++;
                }
            }

            // The error record is resized to match the rebuilt port list before the retries begin.
            sCOMSError.setArraySize(cSerialPorts.Length);

            Array.Sort(cSerialPorts, StringLogicalComparer.Default);

            if (_shouldStop)
            {
                talkToDeviceEnable(true);
                progressBarValue(0);
                return;
            }

            // if there are any left, check again, up to X times...
            if (portReset)
            {
                // A retry pass runs only if some port failed. The count comes from esnRetry.
                portReset = false;

                for (cRetry = 0; cRetry < esnRetry; cRetry++)
                {
                    if (_shouldStop)
                    {
                        talkToDeviceEnable(true);
                        progressBarValue(0);
                        return;
                    }

                    // Only neighbouring entries are compared. A port recorded twice in a row is
                    // kept once, and the later copy is nulled. Equal names with other entries
                    // between them both remain.
                    for (z = 0; z < sCOMSError.sErrorCOMsArray.Length; z++)
                    {
                        if (z > 0)
                        {
                            if (sCOMSError.sErrorCOMsArray[z] == sCOMSError.sErrorCOMsArray[z - 1])
                            {
                                sCOMSError.sErrorCOMsArray[z] = null;
                            }
                        }
                    }

                    // cSerialPorts is not rebuilt between retry passes. Ports found in one pass
                    // are cut from it, so each later pass probes only what is left. Once it is
                    // empty, the remaining passes do nothing.
                    if (cSerialPorts.Length != 0)
                    {
                        Thread.Sleep(500);

                        // Indices and reader state are reset so this pass walks cSerialPorts from
                        // index 0 with a clean frame reader.
                        z = 0;
                        cPortCOMchange = 0;
                        esnSessionTotal = 0;
                        iRetry = 0;
                        payloadLength = 0;
                        break_out = false;
                        portCount = cSerialPorts.Length; 

                        // A fresh SerialPort is created for each retry pass. It is disposed when
                        // the pass ends or when a stop returns early.
                        using (var esnSerialPort = new SerialPort(cSerialPorts[cPortCOMchange], 9600, Parity.None, 8, StopBits.One))
                        {
                            for (; z < portCount; z++)
                            {
                                // DTR is dropped at the top of each retry iteration, because this
                                // pass's finally block does not drop it.
                                esnSerialPort.DtrEnable = false;
                                sCOMSError.sCRCErrorFlag = false;

                                try
                                {
                                    if (!esnSerialPort.IsOpen)
                                    {
                                        esnSerialPort.Close();
                                    }

                                    // An index past the end of the shrunken array is not probed.
                                    // The else sets the flag without adding an error entry, so it
                                    // costs 1 progress unit and nothing is removed.
                                    if (cSerialPorts.Length != 0 && cPortCOMchange < cSerialPorts.Length)
                                    {
                                        esnSerialPort.PortName = cSerialPorts[cPortCOMchange];
                                        if (_shouldStop)
                                        {
                                            talkToDeviceEnable(true);
                                            progressBarValue(0);
                                            return;
                                        }

                                        esnSerialPort.DtrEnable = true;

                                        esnSerialPort.Open();

                                        Thread.Sleep(1500);

                                        // Unlike the first pass, the retry skips the single-byte
                                        // pre-write and its 500 ms pause. It sends the hardware
                                        // query straight after the 1.5 s wait.
                                        iRetry = 0;

                                        //Query
                                        esnSerialPort.Write(txQueryHardware, 0, txQueryHardware[1]);

                                        esnSerialPort.ReadTimeout = 3000;

                                        while (!break_out)
                                        {
                                            //Read the response
                                            esnSerialPort.Read(RXBuffer, iRetry++, 1);

                                            if (RXBuffer[0] == 0xAA)
                                            {
                                                if (iRetry >= 2)
                                                {
                                                    if (iRetry == 2)
                                                    {
                                                        payloadLength = RXBuffer[1] - 5;

                                                    }
                                                    if (payloadLength > 45)
                                                    {
                                                        iRetry = 0;
                                                        break_out = true;
                                                    }
                                                    else if (RXBuffer[1] > 0 && iRetry >= RXBuffer[1])
                                                    {
                                                        iRetry = 0;
                                                        break_out = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                iRetry = 0;
                                            }

                                        }

                                        // The same 9-byte, CRC and id checks as in the first pass
                                        // decide whether the ESN is accepted. The error logs here
                                        // report the received id byte.
                                        if (RXBuffer[1] == 0x09)
                                        {
                                            if (CRCFunctions.Check16CRC(RXBuffer))
                                            {
                                                // Check Response ID, should be same as ID when set with esn
                                                if (RXBuffer[2] != txQueryHardware[2])
                                                {
                                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                    sCOMSError.sCRCErrorFlag = true;

                                                    errorLogWrite("Response Error -> 0x" + RXBuffer[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                }
                                            }
                                            else
                                            {
                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                sCOMSError.sCRCErrorFlag = true;

                                                errorLogWrite("CRC Error -> 0x" + RXBuffer[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                            }
                                        }
                                        else
                                        {
                                            sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                            errorLogWrite("|ESN| Command Error ---> 0x" + RXBuffer[2].ToString("X"), cSerialPorts[cPortCOMchange]);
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
                                            // Parsed big-endian from bytes 3 to 6, as in the first
                                            // pass. A top byte of 0x80 or more throws in
                                            // Convert.ToUInt32 and reaches the catch.
                                            esnSessionTotal = Convert.ToUInt32((RXBuffer[3] << 24) + (RXBuffer[4] << 16) + (RXBuffer[5] << 8) + RXBuffer[6]);

                                            Array.Clear(RXBuffer, 0, RXBuffer.Length);



                                            if (esnSessionTotal > 0 && esnSessionTotal <= 536870911)
                                            {
                                                myESNVariable = esnSessionTotal;

                                                break_out = false;

                                                Thread.Sleep(1000);

                                                esnSerialPort.ReadTimeout = 3000;

                                                iRetry = 0;

                                                //Query
                                                esnSerialPort.Write(txFirmwareRequest, 0, txFirmwareRequest[1]);

                                                while (!break_out)
                                                {
                                                    //Read the response
                                                    esnSerialPort.Read(RXBuffer, iRetry++, 1);

                                                    if (RXBuffer[0] == 0xAA)
                                                    {
                                                        if (iRetry >= 2)
                                                        {
                                                            if (iRetry == 2)
                                                            {
                                                                payloadLength = RXBuffer[1] - 5;

                                                            }

                                                            if (payloadLength > 45)
                                                            {
                                                                iRetry = 0;
                                                                break_out = true;
                                                            }
                                                            else if (RXBuffer[1] > 0 && iRetry >= RXBuffer[1])
                                                            {
                                                                iRetry = 0;
                                                                break_out = true;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        iRetry = 0;
                                                    }

                                                }
                                                // Only the first eight reply bytes are formatted,
                                                // for the engineering log line below.
                                                string[] tempFW = new string[18];

                                                for (int l = 0; l < 8; l++)
                                                    tempFW[l] = RXBuffer[l].ToString("X2");

                                                if (engrVersion == true)
                                                {
                                                    logWrite.generalLogWriting("|8178| FW " + tempFW[0] + tempFW[1] + tempFW[2] + tempFW[3] + tempFW[4] + tempFW[5] + tempFW[6] + tempFW[7]);
                                                }

                                                // The retry reads firmware replies exactly as the
                                                // first pass does: 11 bytes go to the Solar handler,
                                                // and 9, 8 or 7 bytes are parsed here.
                                                if (RXBuffer[1] == 0x0b)
                                                {
                                                    setFirmwareVersionForGallaZoSolar(RXBuffer, txFirmwareRequest, ref errorIndex, cSerialPorts, cPortCOMchange);
                                                }
                                                else
                                                {
                                                    if (RXBuffer[1] == 0x09)
                                                    {
                                                        if (CRCFunctions.Check16CRC(RXBuffer))
                                                        {
                                                            // Check Response ID, should be same as ID when set with esn
                                                            if (RXBuffer[2] != txFirmwareRequest[2])
                                                            {
                                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                                sCOMSError.sCRCErrorFlag = true;
                                                                errorLogWrite("Response Error -> 0x" + RXBuffer[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                            }
                                                            else
                                                            {
                                                                if (RXBuffer[3] != 0 && RXBuffer[5] != 0)
                                                                {
                                                                    TI_FW_Ver_Major = RXBuffer[3];
                                                                    TI_FW_Ver_Minor = RXBuffer[4];
                                                                    ARM_FW_Ver_Major = RXBuffer[5];
                                                                    ARM_FW_Ver_Minor = RXBuffer[6];
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                            sCOMSError.sCRCErrorFlag = true;
                                                            errorLogWrite("CRC Error -> 0x" + RXBuffer[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RXBuffer[1] == 0x08)
                                                        {
                                                            if (CRCFunctions.Check16CRC(RXBuffer))
                                                            {
                                                                // Check Response ID, should be same as ID when set with esn
                                                                if (RXBuffer[2] != txFirmwareRequest[2])
                                                                {
                                                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                                    sCOMSError.sCRCErrorFlag = true;
                                                                    errorLogWrite("|FW8| Response Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                                }
                                                                else
                                                                {
                                                                    if (RXBuffer[3] != 0)
                                                                    {
                                                                        TI_FW_Ver_Major = RXBuffer[3];
                                                                        TI_FW_Ver_Minor = RXBuffer[4];
                                                                        TI_FW_Ver_RC = RXBuffer[5];
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                                sCOMSError.sCRCErrorFlag = true;
                                                                errorLogWrite("||FW| CRC Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (RXBuffer[1] == 0x07)
                                                            {
                                                                if (CRCFunctions.Check16CRC(RXBuffer))
                                                                {
                                                                    // Check Response ID, should be same as ID when set with esn
                                                                    if (RXBuffer[2] != txFirmwareRequest[2])
                                                                    {
                                                                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                                        sCOMSError.sCRCErrorFlag = true;
                                                                        errorLogWrite("|FW8| Response Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (RXBuffer[3] != 0)
                                                                        {
                                                                            TI_FW_Ver_Major = RXBuffer[3];
                                                                            TI_FW_Ver_Minor = RXBuffer[4];
                                                                            TI_FW_Ver_RC = 0;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                                    sCOMSError.sCRCErrorFlag = true;
                                                                    errorLogWrite("||FW| CRC Error -> 0x" + txFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                                sCOMSError.sCRCErrorFlag = true;
                                                                errorLogWrite("/FW/ Command Error x-> 0x" + RXBuffer[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                            }
                                                        }

                                                    }

                                                }
                                            }
                                            else
                                            {
                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                sCOMSError.sCRCErrorFlag = true;
                                                errorLogWrite("/FW/ ESN Invalid Error -> 0x" + RXBuffer[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                            }

                                            Thread.Sleep(100);
                                            Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                            break_out = false;
                                        }

                                        // The retry pass has no ADC step. After the hardware step
                                        // it goes straight to the chip-SKU query.
                                        if (!sCOMSError.sCRCErrorFlag)
                                        {
                                            Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                            if (esnSessionTotal > 0 && esnSessionTotal <= 536870911)
                                            {
                                                myESNVariable = esnSessionTotal;

                                                break_out = false;

                                                Thread.Sleep(1000);

                                                esnSerialPort.ReadTimeout = 3000;

                                                iRetry = 0;

                                                //Query
                                                esnSerialPort.Write(txARMFirmwareRequest, 0, txARMFirmwareRequest[1]);

                                                while (!break_out)
                                                {
                                                    //Read the response
                                                    esnSerialPort.Read(RXBuffer, iRetry++, 1);

                                                    if (RXBuffer[0] == 0xAA)
                                                    {
                                                        if (iRetry >= 2)
                                                        {
                                                            if (iRetry == 2)
                                                            {
                                                                payloadLength = RXBuffer[1] - 5;

                                                            }
                                                            if (payloadLength > 45)
                                                            {
                                                                iRetry = 0;
                                                                break_out = true;
                                                            }
                                                            else if (RXBuffer[1] > 0 && iRetry >= RXBuffer[1])
                                                            {
                                                                iRetry = 0;
                                                                break_out = true;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        iRetry = 0;
                                                    }

                                                }

                                                // Same hardware-type handling as the first pass.
                                                // Type 0x03 marks a GallaZoC and sets the form-wide
                                                // flags.
                                                if (RXBuffer[1] == 0x06)
                                                {
                                                    if (CRCFunctions.Check16CRC(RXBuffer))
                                                    {
                                                        // check response id
                                                        if (RXBuffer[2] != txARMFirmwareRequest[2])
                                                        {
                                                            sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                            sCOMSError.sCRCErrorFlag = true;
                                                            errorLogWrite("|HW| Response Error -> 0x" + txARMFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                        }
                                                        else
                                                        {

                                                            if (RXBuffer[3] != 0)
                                                            {
                                                                HW_Version = RXBuffer[3];

                                                                if (HW_Version == 0x03)
                                                                {
                                                                    isGallaZoCDevice = true;
                                                                    _areAnyGallaZoC = true;
                                                                    logWrite.generalLogWriting("GallaZoC Detected");

                                                                    // The GPS group is enabled only for an authenticated
                                                                    // operator, on the form's thread.
                                                                    if (isAuthenticatedForGPS)
                                                                    {
                                                                        this.Invoke((Action)(() => groupBox3.Enabled = true));
                                                                    }
                                                                }
                                                                else if (HW_Version == SMART_ONE_SOLAR_HARDWARE_VERSION)
                                                                {
                                                                    logWrite.generalLogWriting("GallaZoSolar Detected");
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                        sCOMSError.sCRCErrorFlag = true;
                                                        errorLogWrite("|HW| CRC Error -> 0x" + txARMFirmwareRequest[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                    }
                                                }
                                                else
                                                {
                                                    // A 5-byte reply carries no type, so the ESN alone
                                                    // decides GallaZoC, and a non-GallaZoC marks
                                                    // _areAnyQuataZa.
                                                    if (RXBuffer[1] == 0x05)
                                                    {

                                                        HW_Version = 0;
                                                        isGallaZoCDevice = isGallaZoC(myESNVariable);
                                                        if (!isGallaZoCDevice)
                                                        {
                                                            _areAnyQuataZa = true;
                                                            logWrite.generalLogWriting("|8380|B " + _areAnyQuataZa.ToString());
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                        sCOMSError.sCRCErrorFlag = true;
                                                        errorLogWrite("|HW| Command Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                sCOMSError.sCRCErrorFlag = true;
                                                errorLogWrite("|HW| ESN Invalid Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);

                                            }
                                            Thread.Sleep(100);
                                            Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                            break_out = false;
                                        }
                                        // As in the first pass, the chip-ID step is skipped for
                                        // Solar devices and TI firmware below 2.
                                        if (!sCOMSError.sCRCErrorFlag && !isGallaZoSolar(esnSessionTotal) && (TI_FW_Ver_Major >= 2))
                                        {
                                            Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                            // RF ChipID
                                            if (esnSessionTotal > 0 && esnSessionTotal <= 536870911)
                                            {
                                                myESNVariable = esnSessionTotal;

                                                break_out = false;

                                                Thread.Sleep(1000);

                                                esnSerialPort.ReadTimeout = 3000;

                                                iRetry = 0;

                                                //Query
                                                esnSerialPort.Write(txRFChipVersionQuery, 0, txRFChipVersionQuery[1]);

                                                while (!break_out)
                                                {
                                                    //Read the response
                                                    esnSerialPort.Read(RXBuffer, iRetry++, 1);

                                                    if (RXBuffer[0] == 0xAA)
                                                    {
                                                        if (iRetry >= 2)
                                                        {
                                                            if (iRetry == 2)
                                                            {
                                                                payloadLength = RXBuffer[1] - 5;

                                                            }

                                                            if (payloadLength > 45)
                                                            {
                                                                iRetry = 0;
                                                                break_out = true;
                                                            }
                                                            else if (RXBuffer[1] > 0 && iRetry >= RXBuffer[1])
                                                            {
                                                                iRetry = 0;
                                                                break_out = true;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        iRetry = 0;
                                                    }

                                                }
                                                // The SKU ID is again read from byte 5 of an 8-byte
                                                // reply whose id matches txRFChipVersionQuery.
                                                if (RXBuffer[1] == 0x08)
                                                {
                                                    if (CRCFunctions.Check16CRC(RXBuffer))
                                                    {
                                                        // check response id
                                                        if (RXBuffer[2] != txRFChipVersionQuery[2])
                                                        {
                                                            sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                            sCOMSError.sCRCErrorFlag = true;
                                                            errorLogWrite("|HW SKU ID| Response Error -> 0x" + txRFChipVersionQuery[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                        }
                                                        else
                                                        {

                                                            if (RXBuffer[5] != 0)
                                                            {
                                                                HW_SKU_ID = RXBuffer[5];
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                        sCOMSError.sCRCErrorFlag = true;
                                                        errorLogWrite("|HW SKU ID| CRC Error -> 0x" + txRFChipVersionQuery[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                    }
                                                }
                                                else
                                                {
                                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                    sCOMSError.sCRCErrorFlag = true;
                                                    errorLogWrite("|HW SKU ID| Command Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);
                                                }
                                            }
                                            else
                                            {
                                                sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];
                                                sCOMSError.sCRCErrorFlag = true;
                                                errorLogWrite("|HW SKU ID| ESN Invalid Error -> 0x" + txQueryHardware[2].ToString("X"), cSerialPorts[cPortCOMchange]);

                                            }
                                            Thread.Sleep(100);
                                            Array.Clear(RXBuffer, 0, RXBuffer.Length);

                                            break_out = false;
                                        }

                                        if (!sCOMSError.sCRCErrorFlag)
                                        {
                                            // Default row, as in the first pass: ESN, version
                                            // digits, port, baud.
                                            ListViewItem filaListItem = new ListViewItem(new[] { myESNVariable.ToString(), TI_FW_Ver_Major.ToString() + TI_FW_Ver_Minor.ToString() + ARM_FW_Ver_Major.ToString() + ARM_FW_Ver_Minor.ToString(), esnSerialPort.PortName, iDefaultBaudRate.ToString() });

                                            if (isGallaZoCDevice)
                                            {

                                                if (TI_FW_Ver_RC == 0)
                                                {
                                                    filaListItem = new ListViewItem(new[] { myESNVariable.ToString(), TI_FW_Ver_Major.ToString() + TI_FW_Ver_Minor.ToString(), esnSerialPort.PortName, iDefaultBaudRate.ToString(), HW_SKU_ID.ToString() });
                                                }
                                                else
                                                {
                                                    filaListItem = new ListViewItem(new[] { myESNVariable.ToString(), TI_FW_Ver_Major.ToString() + TI_FW_Ver_Minor.ToString() + TI_FW_Ver_RC.ToString(), esnSerialPort.PortName, iDefaultBaudRate.ToString(), HW_SKU_ID.ToString() });
                                                }

                                            }
                                            else if(isGallaZoSolar(esnSessionTotal))
                                            {
                                                var sFirmwareVersion = ARM_FW_Ver_Major.ToString() + "." + ARM_FW_Ver_Minor.ToString() + "." + ARM_FM_Ver_Patch.ToString() + "." + ARM_FM_Ver_Release.ToString();
                                                filaListItem = new ListViewItem(new[] { myESNVariable.ToString(), sFirmwareVersion, esnSerialPort.PortName, iDefaultBaudRate.ToString(), "N/A" });
                                                // Applies the same ARM-major-at-least-2 rule as the
                                                // first pass. The retry does not touch
                                                // latestRelease.
                                                fimwareListByESNSerial[Convert.ToInt32(esnSessionTotal)] = ARM_FW_Ver_Major >= 2;
                                            }
                                            listViewAdd(filaListItem);
                                            // Counts the device toward the total that decides
                                            // whether the "No connected GALLAZOs" message appears.
                                            errorCount++;

                                            if (isGallaZoCDevice)
                                            {
                                                logWrite.generalLogWriting("ListViewItem C| " + myESNVariable.ToString() + " :: " + TI_FW_Ver_Major.ToString() + "." + TI_FW_Ver_Minor.ToString() + "."+TI_FW_Ver_RC + " - " + esnSerialPort.PortName + " -- " + iDefaultBaudRate.ToString());
                                            }
                                            else
                                            {
                                                logWrite.generalLogWriting("ListViewItem B| " + myESNVariable.ToString() + " :: " + ARM_FW_Ver_Major.ToString() + "." + ARM_FW_Ver_Minor.ToString() + "." + ARM_FM_Ver_Patch + " - " + esnSerialPort.PortName + " -- " + iDefaultBaudRate.ToString());
                                            }
                                        }

                                        // Every port that reaches the probe adds 1 unit here. The
                                        // block below then adds 3 more for a found device or 1 for
                                        // a failure.
                                        progressBarIncrement(1, Convert.ToInt32(progressBarTotal));
                                    }
                                    else
                                    {
                                        // This marks the port as failed so it is neither removed
                                        // nor listed, and no error entry is written for it.
                                        sCOMSError.sCRCErrorFlag = true;
                                    }
                                }
                                catch (Exception e)
                                {
                                    // As in the first pass, any exception records the port name
                                    // and sets the flag. No progress is added here, because the
                                    // block below adds 1 for the failure.
                                    sCOMSError.sErrorCOMsArray[errorIndex++] = cSerialPorts[cPortCOMchange];

                                    sCOMSError.sCRCErrorFlag = true;

                                    errorLogWrite("|7896| Exception -> " + e.Message, cSerialPorts[cPortCOMchange]);
                                }
                                finally
                                {
                                    // Only the port, buffer and break_out are reset here. DTR is
                                    // cleared at the top of the next iteration.
                                    if (esnSerialPort.IsOpen)
                                    {
                                        esnSerialPort.Close();
                                    }
                                    Array.Clear(RXBuffer, 0, RXBuffer.Length);
                                    break_out = false;
                                }

                                if (_shouldStop)
                                {
                                    talkToDeviceEnable(true);
                                    progressBarValue(0);
                                    return;
                                }
                                // remove port from list of available ports
                                if (!sCOMSError.sCRCErrorFlag)
                                {
                                    // Same removal and index bookkeeping as in the first pass, so
                                    // each remaining port is still visited once per retry pass.
                                    if (cSerialPorts.Length != 0)
                                    {
                                        cSerialPorts[cPortCOMchange] = "DDDDDDD";
                                        Array.Sort(cSerialPorts, StringLogicalComparer.Default);
                                        Array.Resize(ref cSerialPorts, cSerialPorts.Length - 1);
                                        cPortCOMchange--;
                                    }

                                    if (z > 0)
                                    {
                                        z--;
                                        portCount--;
                                    }
                                    // A second sort after the cut, which leaves the remaining
                                    // names in comparer order for the next pass.
                                    Array.Sort(cSerialPorts, StringLogicalComparer.Default);

                                    progressBarIncrement(3, Convert.ToInt32(progressBarTotal));

                                }
                                else
                                {
                                    progressBarIncrement(1, Convert.ToInt32(progressBarTotal));
                                }
                                sCOMSError.sCRCErrorFlag = false;
                                cPortCOMchange++;
                            }
                        }
                    }

                }
            }

            progressBarValue(10000); // force full
            // The vibration settings button is hidden after every scan that gets this far.
            vibrationSettingsButton.Hide();
            if (_shouldStop)
            {
                talkToDeviceEnable(true);
                progressBarValue(0);
                return;
            }

            int y = 0;
            // Failed ports are copied up to the first null. A slot nulled by the duplicate pass
            // therefore cuts the copy short, and names after it are not copied.
            Array.Clear(sCOMSError.copyErrorCOMsArray, 0, sCOMSError.copyErrorCOMsArray.Length);

            while (sCOMSError.sErrorCOMsArray[y] != null)
            {
                sCOMSError.copyErrorCOMsArray[y] = sCOMSError.sErrorCOMsArray[y];
                y++;
            }

            portReset = false;

            // portReset is set again only if at least one copied failure exists. With no failures
            // at all, no closing message appears.
            foreach (var item in sCOMSError.copyErrorCOMsArray)
            {
                if (item != null)
                {
                    portReset = true;
                }
            }

            if (_shouldStop)
            {
                talkToDeviceEnable(true);
                progressBarValue(0);
                return;
            }

            if (portReset)
            {
                // A failure with zero devices listed shows the "none found" message. When some
                // devices were listed and some ports failed, showConfirmation decides whether the
                // count-mismatch hint is shown.
                if (errorCount == 0)
                {
                    logWrite.generalLogWriting("|8007| counter " + errorCount);

                    displayMessage("No connected GALLAZOs found.\nPlease confirm that at least one\nGALLAZO is connected and try again.", "Info");
                }
                else if (showConfirmation)
                {
                    displayMessage("If number of GALLAZOs connected\ndoes not match number of ESNs\nlisted, please try again.", "Info");
                }
            }

            // A completed scan resets the bar and re-enables both connection radio buttons and the
            // talk-to-device control. The _shouldStop exits earlier restore only the last of
            // these.
            progressBarValue(0);

            setConnectByBluetoothRadioButton(true);
            setConnectBySerialRadioButton(true);
            talkToDeviceEnable(true);
        }
    }
}
