/*
 * Drives a BLE dongle over a serial port through BGLib to find nearby units, read their ESN and
 * firmware, read or write their configuration, send single messages and put units into
 * firmware-update mode, reporting results through events. Each of the six device commands starts
 * with scanDevices, which reopens the dongle port, collects scan replies into ESN-keyed
 * dictionaries and then stops scanning. The command then connects to a unit and blocks on
 * AutoResetEvent signals with timeouts while BGLib callbacks do the work. A connection status
 * starts service discovery, found characteristic handles wake the waiting command, and each
 * attribute reply stores its bytes and sends the next write from the shared command queue.
 * Handles, signals, flags and buffers are instance-wide, so one command runs at a time, and
 * disconnect or init clears them between units. bluetoothCommandCompleted ends each command by
 * raising its events and closing the port.
 */
using Bluegiga;
using Bluegiga.BLE.Events.ATTClient;
using Bluegiga.BLE.Events.Connection;
using Bluegiga.BLE.Events.GAP;
using QUATAZA;
using QUATAZA.Bluetooth.EventArgs;
using QUATAZA.Bluetooth.Events.UIEvents;
using QUATAZA.Bluetooth.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Bluetooth
{
    class BluetoothCommand
    {
        /// <summary>
        /// Private, so getInstance is the only way to get the object; the port stays null until
        /// scanDevices looks it up.
        /// </summary>
        private BluetoothCommand()
        {
            this.serialPort = null;
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards, so every
        /// caller shares one port, one BGLib and one set of event listeners.
        /// </summary>
        public static BluetoothCommand getInstance()
        {
            if (BluetoothCommand.instance == null)
            {
                BluetoothCommand.instance = new BluetoothCommand();
            }

            return BluetoothCommand.instance;
        }

        ///////////////////////////////////////////////////////////////////////
        //                        Public APIs                                //
        ///////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Detect Device via BLE
        /// </summary>
        public void detectDevice()
        {
            // Scans first; the loop then only visits units whose scan response was matched to an
            // ESN in GAPScanResponseEvent, keyed by that ESN.
            this.scanDevices(BluetoothCommandType.DetectDevice, ScanIntervalInSeconds);

            foreach (KeyValuePair<int, ScanResponseEventArgs> kvp in this.discoveredDevicesDictionary)
            {
                // scanDevices detached the BGLib handlers when it finished, so they must be
                // reattached before connecting, or no connection status or characteristic reply
                // would reach this object.
                subscribeBGLibEvents();

                // Connects to the scanned address; ConnectionStatusEvent then starts service
                // discovery, and ATTClientFindInformationFoundEvent sets NordicServiceDiscovered
                // once the config handle is known.
                this.bglib.SendCommand(this.serialPort, bglib.BLECommandGAPConnectDirect(kvp.Value.sender, kvp.Value.address_type, 32, 48, 256, 0));
                // The wait result is ignored: after five seconds with or without the signal, the
                // handle check below decides whether the unit is queried.
                NordicServiceDiscovered.WaitOne(new TimeSpan(0, 0, 5));

                // The disconnect below clears each queried unit's handles, so a unit that fails
                // discovery is not queried with the handles of the previous unit.
                if (this.txCharateristicConfigHandle > 0 && this.rxCharateristicHandle > 0)
                {
                    // Builds the query queue from this connection's handles; only the first write
                    // is sent here, and each later one is sent by the callbacks as the previous
                    // reply or write completes.
                    attrWriteCommandQueue = CommandQueueUtil.getQueryESNCommands(new ConnectionProperties(this.connectionHandle, this.txCharateristicConfigHandle, this.rxCharateristicHandle, this.dfuCharacteristicHandle));

                    CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, attrWriteCommandQueue);
                    // Each wait is bounded at ten seconds; the ESN reply sets DataRetrieved and
                    // the firmware reply sets FirmwareVersionRetrieved, and a missing reply leaves
                    // the default values in place.
                    DataRetrieved.WaitOne(new TimeSpan(0, 0, 10));
                    FirmwareVersionRetrieved.WaitOne(new TimeSpan(0, 0, 10));

                    // Disconnecting also replaces the three signals with unsignaled ones, so a
                    // late signal from this unit cannot release a wait for the next one.
                    this.disconnect(this.serialPort);

                    logger.generalLogWriting("connectedDeviceESN: " + connectedDeviceESN);
                    // Row columns are the scan ESN key, the firmware text read over the connection
                    // ('?' if no reply came) and the dongle port name.
                    ListViewItem deviceItem = new ListViewItem(new String[] { "" + kvp.Key, this.connectedDeviceFirmwareVersion, this.serialPort.PortName });

                    this.onDeviceDetected(deviceItem);

                    if (this.connectedDeviceFirmwareVersion.Equals("?"))
                    {
                        logger.generalLogWriting("Device detected but failed to retrieve ESN or Firmware version for " + kvp.Key);
                    }

                    this.onUpdateProgressBar();

                    unsubscribeBGLibEvents();

                    // Putting back the init defaults keeps the next unit from inheriting this
                    // unit's ESN or firmware text.
                    this.connectedDeviceESN = 0;
                    this.connectedDeviceFirmwareVersion = "?";
                }
            }

            // Runs even when no unit was found, so the detection-completed event still fires and
            // the port is closed.
            bluetoothCommandCompleted(BluetoothCommandType.DetectDevice, null);
        }

        /// <summary>
        /// Reads the mode flag from scan response data: bytes 9 and 10 are copied, and BitArray
        /// counts bits from the lowest bit of the first byte, so bit 8 is the lowest bit of byte
        /// 10. For example byte 10 = 0x01 gives true and 0x02 gives false. Its caller only passes
        /// packets longer than 10 bytes, which keeps the copy in range.
        /// </summary>
        private bool isBeaconing(ScanResponseEventArgs deviceValue)
        {
            bool beaconing = false;

            Console.WriteLine("Device's Scan Response Data: " + ByteArrayToHexString(deviceValue.data));

            byte[] flagBytes = new byte[2];
            Array.Copy(deviceValue.data, 9, flagBytes, 0, 2);

            BitArray flagBits = new BitArray(flagBytes);

            if (flagBits.Get(8))
            {
                beaconing = true;
            }

            return beaconing;
        }

        /*
         * Detect Device Initial Load if Scanning/Beaconing Mode
         */
        public void detectDeviceInitial()
        {
            // Uses only what the scan collected and never connects, so a unit is listed only if
            // both its advertisement and a matching scan response arrived during the scan window.
            this.scanDevices(BluetoothCommandType.DetectDevice, ScanIntervalInSecondsInitial);

            foreach (KeyValuePair<int, List<string>> kvp in this.esnFirmwareDictionary)
            {
                // Row columns are the ESN, the firmware parsed from the scan response, the port
                // name and the BEACONING or CONNECTABLE mode text.
                ListViewItem deviceItem = new ListViewItem(new String[] { "" + kvp.Key, kvp.Value[0], this.serialPort.PortName, kvp.Value[1] });

                this.onDeviceDetected(deviceItem);

                if (kvp.Value.Equals("?"))
                {
                    logger.generalLogWriting("Device detected but failed to retrieve ESN or Firmware version for " + kvp.Key);
                }

                this.onUpdateProgressBar();
            }

            bluetoothCommandCompleted(BluetoothCommandType.DetectDevice, null);
        }

        /*
         * Get Device Configuration via BLE
         */
        public void getDeviceConfiguration(int targetESN, bool latestReleaseBLE)
        {
            // Scans for only two seconds, so the target unit must advertise within that window to
            // be found.
            this.scanDevices(BluetoothCommandType.ReadConfiguration, 2);

            subscribeBGLibEvents();

            ScanResponseEventArgs deviceValue;

            // The ESN must be a key collected by this scan; an unknown ESN reports the error and
            // returns, and bluetoothCommandCompleted also closes the port.
            if (this.discoveredDevicesDictionary.ContainsKey(targetESN))
            {
                deviceValue = this.discoveredDevicesDictionary[targetESN];
                // The read queue does not ask the ESN, so the configuration is reported for the
                // unit it was asked of.
                this.connectedDeviceESN = (uint)targetESN;
            }
            else
            {
                bluetoothCommandCompleted(BluetoothCommandType.ReadConfiguration, "Unable to detect the selected device, please try again");
                return;
            }

            if (deviceValue == null)
            {
                bluetoothCommandCompleted(BluetoothCommandType.ReadConfiguration, "Unable to detect the selected device, please try again");
                return;
            }

            bglib.SendCommand(this.serialPort, bglib.BLECommandGAPConnectDirect(deviceValue.sender, deviceValue.address_type, 32, 48, 256, 0));
            // The five-second discovery wait is unchecked; the handle test below is what separates
            // a usable connection from a failed one.
            NordicServiceDiscovered.WaitOne(new TimeSpan(0, 0, 5));

            if (this.txCharateristicConfigHandle > 0 && this.rxCharateristicHandle > 0)
            {
                // latestReleaseBLE goes to the queue builder, while the reply that ends the read
                // is chosen in ATTClientAttributeValueEvent from isSelectedESNLatestFirmware: the
                // power on/off reply or the beaconing interval reply.
                attrWriteCommandQueue = CommandQueueUtil.getConfigurationCommands(new ConnectionProperties(this.connectionHandle, this.txCharateristicConfigHandle, this.rxCharateristicHandle, this.dfuCharacteristicHandle), latestReleaseBLE);

                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, attrWriteCommandQueue);
                // Twenty seconds covers the whole chain of reads, each reply sending the next
                // queued write; success is set only by the reply that ends the chain.
                DataRetrieved.WaitOne(new TimeSpan(0, 0, 20));

                bglib.SendCommand(this.serialPort, bglib.BLECommandConnectionDisconnect(this.connectionHandle));

                // init cleared success during the scan, so it is true here only if this
                // connection's final reply arrived.
                if (success)
                {
                    // The event carries the reply buffers; a buffer whose reply never came keeps
                    // the zeros it got from init.
                    this.onConfigurationRead();
                }
                else
                {
                    this.onErrorOcurred(BluetoothCommandType.ReadConfiguration, "Device connected but failed to read configuration, please try again");
                }
            }
            else
            {
                bluetoothCommandCompleted(BluetoothCommandType.ReadConfiguration, "Failed to communicate through UART service. If the device is in Beaconing mode, tap the magnet and try again.");
                return;
            }

            // Reached on both the success and the read-error path; any error was already raised
            // through onErrorOcurred, so null is passed here.
            bluetoothCommandCompleted(BluetoothCommandType.ReadConfiguration, null);
            unsubscribeBGLibEvents();
        }

        /*
         * Program Device Configuration via BLE
         */
        public void programConfiguration(List<uint> targetESNs, ConfigurationBytes configuration)
        {
            // One scan covers every target ESN; units are then programmed one after another from
            // the same scan results.
            this.scanDevices(BluetoothCommandType.SaveConfiguration, ScanIntervalInSeconds);

            foreach (uint esn in targetESNs)
            {
                int targetESN = (int)esn;

                // Subscribed on each pass because the end of each completed pass unsubscribes
                // again.
                subscribeBGLibEvents();

                // A fresh signal and a cleared success flag for each unit keep a previous unit's
                // completion from counting for this one.
                DataRetrieved = new AutoResetEvent(false);
                success = false;

                // ESNs missing from the scan are skipped with no log entry or event.
                if (discoveredDevicesDictionary.ContainsKey(targetESN))
                {
                    ScanResponseEventArgs deviceValue = discoveredDevicesDictionary[targetESN];

                    bglib.SendCommand(serialPort, bglib.BLECommandGAPConnectDirect(deviceValue.sender, deviceValue.address_type, 32, 48, 256, 0));
                    // Discovery gets eight seconds here, against five in the other commands.
                    NordicServiceDiscovered.WaitOne(new TimeSpan(0, 0, 8));

                    if (txCharateristicConfigHandle > 0 && rxCharateristicHandle > 0)
                    {
                        attrWriteCommandQueue = CommandQueueUtil.getProgramConfigurationCommands(new ConnectionProperties(this.connectionHandle, this.txCharateristicConfigHandle, this.rxCharateristicHandle, this.dfuCharacteristicHandle), configuration);

                        CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, attrWriteCommandQueue);
                        // The write chain ends when the write-ack branch of
                        // ATTClientAttributeValueEvent finds the queue empty and sets
                        // DataRetrieved; the wait allows thirty seconds for that.
                        DataRetrieved.WaitOne(new TimeSpan(0, 0, 30));

                        // Clears the handles and replaces the signals, so the next unit is
                        // discovered from scratch.
                        this.disconnect(this.serialPort);

                        if (success)
                        {
                            logger.generalLogWriting("Successfully Programmed: " + targetESN + " via Bluetooth");
                            // Only units whose whole queue was acknowledged raise the programmed
                            // event; other results are only logged.
                            this.onDeviceProgrammedEvent(targetESN);
                        }
                        else
                        {
                            logger.generalLogWriting("Unable to Program: " + targetESN + " via Bluetooth");
                        }

                        unsubscribeBGLibEvents();
                        // Pauses three seconds before the next unit is connected.
                        Thread.Sleep(3000);
                    }
                }
            }

            // SaveConfiguration makes bluetoothCommandCompleted raise the configuration-saved
            // event once for the whole list, whatever each unit's result was.
            bluetoothCommandCompleted(BluetoothCommandType.SaveConfiguration, null);
        }

        /*
         * Send Custom Message via BLE
         */
        public void sendMessage(BluetoothCommandType commandType, int targetESN, byte[] msg)
        {
            // Two-second scan, then the same lookup, connect and discovery steps as
            // getDeviceConfiguration, with msg as the queue payload.
            this.scanDevices(commandType, 2);

            subscribeBGLibEvents();

            ScanResponseEventArgs deviceValue;

            if (this.discoveredDevicesDictionary.ContainsKey(targetESN))
            {
                deviceValue = this.discoveredDevicesDictionary[targetESN];
            }
            else
            {
                bluetoothCommandCompleted(commandType, "Unable to detect the selected device, please try again");
                return;
            }

            if (deviceValue == null)
            {
                bluetoothCommandCompleted(commandType, "Unable to detect the selected device, please try again");
                return;
            }

            bglib.SendCommand(this.serialPort, bglib.BLECommandGAPConnectDirect(deviceValue.sender, deviceValue.address_type, 32, 48, 256, 0));
            NordicServiceDiscovered.WaitOne(new TimeSpan(0, 0, 5));

            if (this.txCharateristicConfigHandle > 0 && this.rxCharateristicHandle > 0)
            {
                // The reply branches for message acks, state information and vibration status are
                // the ones that set success and DataRetrieved for this exchange.
                attrWriteCommandQueue = CommandQueueUtil.getSendMessageCommands(new ConnectionProperties(this.connectionHandle, this.txCharateristicConfigHandle, this.rxCharateristicHandle, this.dfuCharacteristicHandle), msg);

                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, attrWriteCommandQueue);
                // Only five seconds for the reply; a state query whose second piece arrives later
                // is reported as a failure.
                DataRetrieved.WaitOne(new TimeSpan(0, 0, 5));

                bglib.SendCommand(this.serialPort, bglib.BLECommandConnectionDisconnect(this.connectionHandle));

                if (success)
                {
                    // onMessageSentEvent picks the returned bytes by commandType: state
                    // information, vibration status, or null for other types.
                    onMessageSentEvent(commandType);
                }
                else
                {
                    this.onErrorOcurred(commandType, "Failed to communicate through UART service. If the device is in Beaconing mode, tap the magnet and try again.");
                }
            }
            else
            {
                bluetoothCommandCompleted(commandType, "Failed to communicate through UART service. If the device is in Beaconing mode, tap the magnet and try again.");
                return;
            }

            bluetoothCommandCompleted(commandType, null);
            unsubscribeBGLibEvents();
        }

        /// <summary>
        /// For each scanned unit whose address text contains 'bb 04', connects, discovers handles
        /// and writes the single byte 0x01 to the DFU characteristic, then disconnects.
        /// </summary>
        public void uploadFirmware()
        {
            this.scanDevices(BluetoothCommandType.DetectDevice, ScanIntervalInSeconds);

            foreach (KeyValuePair<int, ScanResponseEventArgs> kvp in this.discoveredDevicesDictionary)
            {
                // ByteArrayToHexString writes each byte as two lowercase hex digits and a space,
                // so this matches address bytes 0xBB followed by 0x04 anywhere in the address.
                if (this.ByteArrayToHexString(kvp.Value.sender).Contains("bb 04"))
                {
                    subscribeBGLibEvents();

                    this.bglib.SendCommand(this.serialPort, bglib.BLECommandGAPConnectDirect(kvp.Value.sender, kvp.Value.address_type, 32, 48, 256, 0));
                    NordicServiceDiscovered.WaitOne(new TimeSpan(0, 0, 5));

                    logger.generalLogWriting("Writing Dfu Command on the queue, with handle: " + this.dfuCharacteristicHandle);
                    attrWriteCommandQueue = CommandQueueUtil.getDfuCommand(new ConnectionProperties(this.connectionHandle, this.txCharateristicConfigHandle, this.rxCharateristicHandle, this.dfuCharacteristicHandle), new byte[] { 0x01 });

                    logger.generalLogWriting("Running Dfu Command from the queue, with handle: " + this.dfuCharacteristicHandle);
                    // The write goes straight to dfuCharacteristicHandle; if discovery did not
                    // find that handle, it is still 0 from the last reset.
                    this.bglib.SendCommand(this.serialPort, bglib.BLECommandATTClientAttributeWrite(this.connectionHandle, this.dfuCharacteristicHandle, new byte[] { 0x01 }));

                    // The wait result is not checked; the loop moves on to disconnect after at
                    // most five seconds either way.
                    DataRetrieved.WaitOne(new TimeSpan(0, 0, 5));

                    this.disconnect(this.serialPort);

                    this.onUpdateProgressBar();
                    unsubscribeBGLibEvents();

                    this.connectedDeviceESN = 0;
                }
            }

            bluetoothCommandCompleted(BluetoothCommandType.DetectDevice, null);
        }

        /// <summary>
        /// Shared first step of every command: resets all per-run state, finds and opens the dongle
        /// port, starts discovery, waits scanInterval seconds while scan replies fill the
        /// dictionaries, then ends the procedure.
        /// </summary>
        public void scanDevices(BluetoothCommandType commandType, int scanInterval)
        {
            logger.generalLogWriting("Start Scanning Nearby Bluetooth Peripherals");

            // Handlers are attached before discovery starts so scan responses are caught from the
            // first one; the flag in subscribeBGLibEvents keeps them from being attached twice.
            this.subscribeBGLibEvents();
            // init sets serialPort to null and replaces the dictionaries, handles, buffers and
            // signals, so results from an earlier run never mix with this one.
            this.init();
            this.serialPort = BGDongleUtil.getInstance(this.bglib).getBLEDonglePort();

            // No dongle port: listeners get a scan-canceled event and an error, and the method
            // returns without scanning.
            if (this.serialPort == null)
            {
                this.onScanCanceled();
                this.bluetoothCommandCompleted(commandType, "Failed to Open Bluegiga BLE Dongle COM Port, please try again");
                return;
            }

            logger.generalLogWriting("Open Bluegiga BLE Dongle COM Port: " + this.serialPort.PortName);

            try
            {
                this.serialPort.Open();
            }
            catch (Exception)
            {
                this.bluetoothCommandCompleted(commandType, "Failed to Open Bluegiga BLE Dongle COM Port, please try again");
                return;
            }

            this.discoveredDevicesDictionary.Clear();

            // Sends a disconnect for the stored connectionHandle first; init leaves that handle as
            // it was, so it refers to the previous connection, if any.
            this.bglib.SendCommand(this.serialPort, bglib.BLECommandConnectionDisconnect(this.connectionHandle));
            this.bglib.SendCommand(this.serialPort, bglib.BLECommandGAPSetScanParameters(200, 200, 1));
            this.bglib.SendCommand(this.serialPort, bglib.BLECommandGAPDiscover(1));

            // Each pass sleeps one second and then raises both progress updates, which add their
            // own 100 ms and 500 ms sleeps when they have listeners; a 10-second scan then takes
            // about 10 × 1.6 = 16 seconds.
            for (int i = 0; i < scanInterval; i++)
            {
                Thread.Sleep(1000);
                this.onUpdateProgressBar();
                this.onUpdateSaveConfigProgressBar(1);
            }

            this.stopScanning();

            // Handlers are detached after scanning; each command reattaches them before it
            // connects.
            unsubscribeBGLibEvents();
        }

        /// <summary>
        /// Does nothing when no port was found or the port is already closed.
        /// </summary>
        public void stopScanning()
        {
            if (this.serialPort != null && this.serialPort.IsOpen)
            {
                logger.generalLogWriting("Stop Scanning Nearby Bluetooth Peripherals");
                this.bglib.SendCommand(this.serialPort, bglib.BLECommandGAPEndProcedure());
            }
        }

        /// <summary>
        /// Raises the scan-canceled event even when the port is closed; when it is open, drops the
        /// current connection before closing the port.
        /// </summary>
        public void closeDongleComPort()
        {
            this.onScanCanceled();

            if (this.serialPort != null && this.serialPort.IsOpen)
            {
                this.bglib.SendCommand(this.serialPort, bglib.BLECommandConnectionDisconnect(this.connectionHandle));

                logger.generalLogWriting("Close Bluegiga BLE Dongle COM Port: " + this.serialPort.PortName);
                this.serialPort.Close();
            }
        }

        /// <summary>
        /// Drops the connection and resets the four handles and the three signals but leaves the
        /// port open, so a command can go on to the next unit on the same port.
        /// </summary>
        public void disconnect(SerialPort serialPort)
        {
            logger.generalLogWriting("Disconnecting the device...");
            this.bglib.SendCommand(serialPort, bglib.BLECommandConnectionDisconnect(this.connectionHandle));

            this.txCharateristicHandle = 0;
            this.txCharateristicConfigHandle = 0;
            this.rxCharateristicHandle = 0;
            this.dfuCharacteristicHandle = 0;

            FirmwareVersionRetrieved = new AutoResetEvent(false);
            DataRetrieved = new AutoResetEvent(false);
            NordicServiceDiscovered = new AutoResetEvent(false);
        }

        /// <summary>
        /// Same reset as disconnect(SerialPort), plus it stops scanning first and closes the port
        /// at the end.
        /// </summary>
        public void disconnect()
        {
            this.stopScanning();
            logger.generalLogWriting("Disconnecting the device...");
            this.bglib.SendCommand(this.serialPort, bglib.BLECommandConnectionDisconnect(this.connectionHandle));

            this.txCharateristicHandle = 0;
            this.txCharateristicConfigHandle = 0;
            this.rxCharateristicHandle = 0;
            this.dfuCharacteristicHandle = 0;

            FirmwareVersionRetrieved = new AutoResetEvent(false);
            DataRetrieved = new AutoResetEvent(false);
            NordicServiceDiscovered = new AutoResetEvent(false);

            this.serialPort.Close();
        }

        /*
         * Report the outcome of a command and release the dongle COM port
         */
        private void bluetoothCommandCompleted(BluetoothCommandType type, string errorMessage)
        {
            // Order matters: the error event comes before the completion event, and the port is
            // closed last, after listeners have been told.
            logger.generalLogWriting("Closing Com Port...");

            if (!String.IsNullOrEmpty(errorMessage))
            {
                this.onErrorOcurred(type, errorMessage);
            }

            // Only DetectDevice and SaveConfiguration have a completion event; other command types
            // go straight to the progress reset and port close.
            switch (type)
            {
                case BluetoothCommandType.DetectDevice:
                    this.onDeviceDetectionCompleted();
                    break;
                case BluetoothCommandType.SaveConfiguration:
                    this.onConfigurationSaved();
                    break;
            }

            this.stopProgressBar();
            this.closeDongleComPort();
        }

        /// <summary>
        /// False if any unit in the last scan had a firmware major version below 2; init sets it
        /// back to true.
        /// </summary>
        public bool getLatestReleaseBLE()
        {
            return latestReleaseBLE;
        }

        /// <summary>
        /// Tells whether the ESN's firmware major version was at least 2 in the last scan; the
        /// dictionary indexer throws KeyNotFoundException for an ESN that scan did not record.
        /// </summary>
        public bool getFimmwareList(int esn)
        {
            return fimwareListByESN[esn];
        }

        /// <summary>
        /// Sets the flag ATTClientAttributeValueEvent reads to decide whether the power on/off
        /// reply ends a configuration read.
        /// </summary>
        public void setIsESNLatestFirmware(bool isSelectedESNLatestFirmware)
        {
            this.isSelectedESNLatestFirmware = isSelectedESNLatestFirmware;
        }


        /*
         * Firmware version is latest
         */
        public Boolean latestReleaseBLE = true;

        /// <summary>
        /// init leaves this flag alone, so it keeps its last set value across scans.
        /// </summary>
        public Boolean isSelectedESNLatestFirmware = true;

        public Dictionary<int, bool> fimwareListByESN = new Dictionary<int, bool>();

        /// <summary>
        /// Scan length in seconds; onUpdateProgressBar also uses ScanIntervalInSeconds plus
        /// ProgressBarConstant as the bar total, 10 + 2 = 12 with these values.
        /// </summary>
        static public int ScanIntervalInSeconds = 10;
        static public int ScanIntervalInSecondsInitial = 10;
        static private int ProgressBarConstant = 2;

        /// <summary>
        /// Compared with ScanResponseEventArgs.packet_type: types 0 and 6 carry the ESN text, type
        /// 4 carries the firmware bytes.
        /// </summary>
        static private int PACKET_TYPE_ADVERTISEMENT = 0;
        static private int PACKET_TYPE_SCAN_RESPONSE = 4;
        static private int PACKET_TYPE_BEACONING = 6;

        /// <summary>
        /// Two-byte company ID arrays; the scan handler compares one of them with scan response
        /// bytes 2 and 3 in reversed order.
        /// </summary>
        static private Byte[] TorbevioCompanyID = { 0x02, 0xE3 };
        static private Byte[] RenleDexCompanyID = { 0x05, 0x76 };
        /// <summary>
        /// UUIDs are compared with SequenceEqual, so length and byte order must match the reply
        /// exactly.
        /// </summary>
        static private byte[] RXCharateristicUUID =
              { 0x9E, 0xCA, 0xDC, 0x24, 0x0E, 0xE5, 0xA9, 0xE0, 0x93, 0xF3, 0xA3, 0xB5, 0x02, 0x00, 0x40, 0x6E };
        static private byte[] TXCharateristicUUID =
            { 0x9E, 0xCA, 0xDC, 0x24, 0x0E, 0xE5, 0xA9, 0xE0, 0x93, 0xF3, 0xA3, 0xB5, 0x03, 0x00, 0x40, 0x6E };
        static private byte[] DfuCharacteristicUUID =
            { 0x50, 0xEA, 0xDA, 0x30, 0x88, 0x83, 0xB8, 0x9F, 0x60, 0x4F, 0x15, 0xF3, 0x03, 0x00, 0xC9, 0x8E };
        static private byte[] TXCharateristicConfigurationUUID =
            { 0x02, 0x29 };

        /// <summary>
        /// Events
        /// </summary>
        public event DeviceDetectionCompletedEvent deviceDetectionCompletedEvent;
        /// <summary>
        /// Raised through the on... helpers at the end of the class, on whichever thread calls the
        /// helper; each helper checks for listeners first.
        /// </summary>
        public event DeviceDetectedEvent deviceDetectedEvent;
        public event ScanCanceledEvent scanCanceledEvent;
        public event ProgressBarUpdatedEvent updateProgressBarEvent;

        public event ConfigurationReadEvent configurationReadEvent;
        public event ConfigurationSavedEvent configurationSavedEvent;
        public event ErrorEvent errorOccurredEvent;
        public event SaveConfigProgressBarUpdatedEvent updateSaveConfigProgressBarEvent;
        public event DeviceSuccessfullyProgrammedEvent deviceProgrammedEvent;
        public event MessageSentEvent messageSentEvent;

        /// <summary>
        /// Maps address hex text to a one-entry dictionary keyed by the ESN text matched in an
        /// advertisement, such as '0-4455'; only the first ESN seen for an address is kept.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> masterDictionary =
            new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Maps ESN to [firmware text, mode text], filled once per ESN from scan responses and read
        /// by detectDeviceInitial.
        /// </summary>
        private Dictionary<int, List<string>> esnFirmwareDictionary = new Dictionary<int, List<string>>();

        private string DEVICE_MODE_BEACONING = "BEACONING";
        private string DEVICE_MODE_CONNECTABLE = "CONNECTABLE";

        // all devices
        private List<int> deviceNames = new List<int>();

        /// <summary>
        /// Resets everything a scan or command depends on; connectionHandle,
        /// isSelectedESNLatestFirmware and the event subscriptions are left as they are.
        /// </summary>
        private void init()
        {
            this.serialPort = null;
            this.discoveredDevicesDictionary = new Dictionary<int, ScanResponseEventArgs>();
            this.esnFirmwareDictionary = new Dictionary<int, List<string>>();
            this.fimwareListByESN = new Dictionary<int, bool>();
            this.latestReleaseBLE = true;
            this.masterDictionary = new Dictionary<string, Dictionary<string, string>>();
            this.deviceNames = new List<int>();

            this.connectedDeviceESN = 0;
            this.connectedDeviceFirmwareVersion = "?";
            // Buffer sizes match their replies: 41 = 20 + 20 + 1 bytes of general configuration,
            // and 22 = 20 + 2 for motion and for accumulation.
            this.deviceGeneralConfiguration = new byte[41];
            this.motionAndChangeOfLocationParam = new byte[22];
            this.accumulationAndCountSetup = new byte[22];
            this.accelerometerSensitivity = new byte[9];
            // stateInformation gets 20 + 4 bytes from its two pieces, so its last two bytes keep
            // their zeros.
            this.stateInformation = new byte[26];
            this.vibrationSensorStatus = new byte[8];

            this.speedAndHeadingConfig = new byte[6];
            this.devSensorKeyConfig = new byte[6];
            this.powerOnOffConfig = new byte[6];
            this.esnVerificationByte = new byte[6];
            this.beaconingInterval = new byte[6];
            this.healthCheckInterval = new byte[7];
            this.bluetoothSensorStringId = new byte[17];

            this.isDeviceGeneralConfigurationRespond = false;
            this.isMotionAndChangeOfLocationParamRespond = false;
            this.isAccumulationAndCountSetup = false;
            this.isStateInformation = false;

            this.success = false;

            this.txCharateristicHandle = 0;
            this.txCharateristicConfigHandle = 0;
            this.rxCharateristicHandle = 0;
            this.dfuCharacteristicHandle = 0;

            // Fresh unsignaled events, since a Set left from an earlier run would release the next
            // WaitOne at once.
            FirmwareVersionRetrieved = new AutoResetEvent(false);
            DataRetrieved = new AutoResetEvent(false);
            NordicServiceDiscovered = new AutoResetEvent(false);
        }

        /*
        * Subscribe BGLib Events
        */
        private void subscribeBGLibEvents()
        {
            // The flag keeps each handler attached at most once; a second += would make BGLib call
            // it twice per event.
            if (!bglibEventsSubscribed)
            {
                this.bglib.BLEEventGAPScanResponse += new Bluegiga.BLE.Events.GAP.ScanResponseEventHandler(GAPScanResponseEvent);
                this.bglib.BLEEventConnectionStatus += new Bluegiga.BLE.Events.Connection.StatusEventHandler(ConnectionStatusEvent);
                this.bglib.BLEEventATTClientGroupFound += new Bluegiga.BLE.Events.ATTClient.GroupFoundEventHandler(ATTClientGroupFoundEvent);
                this.bglib.BLEEventATTClientFindInformationFound += new Bluegiga.BLE.Events.ATTClient.FindInformationFoundEventHandler(ATTClientFindInformationFoundEvent);
                this.bglib.BLEEventATTClientProcedureCompleted += new Bluegiga.BLE.Events.ATTClient.ProcedureCompletedEventHandler(ATTClientProcedureCompletedEvent);
                this.bglib.BLEEventATTClientAttributeValue += new Bluegiga.BLE.Events.ATTClient.AttributeValueEventHandler(ATTClientAttributeValueEvent);

                bglibEventsSubscribed = true;
            }
        }

        /*
         * Unsubscribe BGLib Events
         */
        private void unsubscribeBGLibEvents()
        {
            // -= with a new delegate still removes the handler, because delegates compare equal by
            // target and method.
            if (bglibEventsSubscribed)
            {
                this.bglib.BLEEventGAPScanResponse -= new Bluegiga.BLE.Events.GAP.ScanResponseEventHandler(GAPScanResponseEvent);
                this.bglib.BLEEventConnectionStatus -= new Bluegiga.BLE.Events.Connection.StatusEventHandler(ConnectionStatusEvent);
                this.bglib.BLEEventATTClientGroupFound -= new Bluegiga.BLE.Events.ATTClient.GroupFoundEventHandler(ATTClientGroupFoundEvent);
                this.bglib.BLEEventATTClientFindInformationFound -= new Bluegiga.BLE.Events.ATTClient.FindInformationFoundEventHandler(ATTClientFindInformationFoundEvent);
                this.bglib.BLEEventATTClientProcedureCompleted -= new Bluegiga.BLE.Events.ATTClient.ProcedureCompletedEventHandler(ATTClientProcedureCompletedEvent);
                this.bglib.BLEEventATTClientAttributeValue -= new Bluegiga.BLE.Events.ATTClient.AttributeValueEventHandler(ATTClientAttributeValueEvent);

                bglibEventsSubscribed = false;
            }
        }

        private static BluetoothCommand instance;

        /// <summary>
        /// Shared by the command thread and the BGLib handlers: the command waits, a handler Sets,
        /// and an AutoResetEvent releases one wait and then resets itself.
        /// </summary>
        private static AutoResetEvent DataRetrieved;
        private static AutoResetEvent FirmwareVersionRetrieved;
        private static AutoResetEvent NordicServiceDiscovered;

        private BGLib bglib = new BGLib();
        private GeneralLogWrite logger = GeneralLogWrite.getInstance();

        private SerialPort serialPort;
        /// <summary>
        /// Set by the connection status event and used by every write and disconnect until the next
        /// connection replaces it.
        /// </summary>
        private byte connectionHandle;

        /// <summary>
        /// Maps ESN to the scan response event args, whose sender address and address type the
        /// connect commands use.
        /// </summary>
        private Dictionary<int, ScanResponseEventArgs> discoveredDevicesDictionary = new Dictionary<int, ScanResponseEventArgs>();

        //// ESN of the connected device
        private UInt32 connectedDeviceESN;
        private string connectedDeviceFirmwareVersion;

        private byte[] deviceGeneralConfiguration;
        private byte[] motionAndChangeOfLocationParam;
        private byte[] accumulationAndCountSetup;
        private byte[] accelerometerSensitivity;
        private byte[] stateInformation;
        private byte[] vibrationSensorStatus;

        private byte[] speedAndHeadingConfig;
        private byte[] devSensorKeyConfig;
        private byte[] powerOnOffConfig;
        private byte[] esnVerificationByte;
        private byte[] beaconingInterval;
        private byte[] healthCheckInterval;
        private byte[] bluetoothSensorStringId;

        /// <summary>
        /// Continuation flags for multi-piece replies: a reply's first piece sets one and its last
        /// piece clears it, so the pieces between go into the same buffer.
        /// </summary>
        private bool isDeviceGeneralConfigurationRespond = false;
        private bool isMotionAndChangeOfLocationParamRespond = false;
        private bool isAccumulationAndCountSetup = false;
        private bool isStateInformation = false;

        /// <summary>
        /// Set by whichever reply ends a chain; commands read it after their wait to tell a
        /// finished exchange from a timeout.
        /// </summary>
        private bool success = false;

        /// <summary>
        /// Shared write queue: a command fills it and sends the first entry, and the reply and
        /// completion handlers send the rest one at a time.
        /// </summary>
        private Queue<AttributeWriteParam> attrWriteCommandQueue = new Queue<AttributeWriteParam>();

        /// <summary>
        /// Filled during service discovery, zero meaning not found; commands need both the TX
        /// config and RX handles above zero to use a connection.
        /// </summary>
        public ushort txCharateristicHandle = 0;
        public ushort txCharateristicConfigHandle = 0;
        public ushort rxCharateristicHandle = 0;
        public ushort dfuCharacteristicHandle = 0;

        private bool bglibEventsSubscribed = false;

        public bool bLESensorStatus = false;
        public bool beaconingStatus = false;

        /*
         * GAP Scan Response Event
         */
        private void GAPScanResponseEvent(object sender, ScanResponseEventArgs e)
        {
            // The ASCII text of the payload is searched for the ESN; the address hex text from
            // ByteArrayToHexString keys masterDictionary.
            string data = Encoding.ASCII.GetString(e.data).Trim();
            string address = this.ByteArrayToHexString(e.sender);

            // Process Advertisement & Beaconing Packets to check for ESN
            if (e.packet_type == PACKET_TYPE_ADVERTISEMENT || e.packet_type == PACKET_TYPE_BEACONING)
            {
                // Advertisement text is searched for a digit, a dash and digits; for text ending
                // in 'AB0-4455' the match is '0-4455'.
                if (data.Contains("0-"))
                {
                    Dictionary<string, string> deviceDictionary = new Dictionary<string, string>();

                    Regex reg = new Regex(@"\d\-\d+");

                    Match match = reg.Match(data);

                    if (match.Success)
                    {
                        data = match.Value;

                        deviceDictionary.Add(data, "?");

                        if (!this.masterDictionary.Keys.Contains(address)) {
                            this.masterDictionary.Add(address, deviceDictionary);
                        }
                    }
                }
            }

            // Process Scan Response Packets to check for Firmware version
            if (e.packet_type == PACKET_TYPE_SCAN_RESPONSE && e.data.Length > 10 
                && e.data[2] == RenleDexCompanyID[1] && e.data[3] == RenleDexCompanyID[0])
            {
                // Scan responses count only when longer than 10 bytes and when bytes 2 and 3 hold
                // the company ID in reversed order; they are joined to an ESN through the sender
                // address.
                Console.WriteLine("Scan Response Data: " + this.ByteArrayToHexString(e.data));

                Dictionary<string, string> deviceDictionary = new Dictionary<string, string>();
                // An address with no stored advertisement is ignored, so the advertisement must
                // arrive before its scan response.
                if (masterDictionary.TryGetValue(address, out deviceDictionary))
                {

                    // The ESN is the number after the dash: '0-4455' gives 4455.
                    int esn = Convert.ToInt32(new List<string>(deviceDictionary.Keys).First().Split('-')[1]);

                    // The first scan response for an ESN records firmware, mode and the device
                    // entry; later ones only add the device entry if it is missing.
                    if (!deviceNames.Contains(esn))
                    {
                        Dictionary<string, string> deviceDictionaryTemp = new Dictionary<string, string>();

                        if (masterDictionary.TryGetValue(address, out deviceDictionaryTemp))
                        {
                            deviceNames.Add(esn);

                            byte[] firmwareBytes = new byte[4];
                            Array.Copy(e.data, e.data.Length - 4, firmwareBytes, 0, 4);
                            GeneralLogWrite.getInstance().generalLogWriting("Firmare version" + firmwareBytes[0] + firmwareBytes[1] + firmwareBytes[2]);
                            string firmwareVersion = this.ParseFirmwareVersion(firmwareBytes);

                            Console.WriteLine("ESN: " + esn + ", Firmware: " + firmwareVersion);

                            List<string> deviceDetails = new List<string>();
                            deviceDetails.Add(firmwareVersion);

                            byte firmwareMajor = firmwareBytes[0];
                            byte latestFirmwareMajor = 2;
                            // A major version below 2 marks the whole scan as not latest, and it
                            // stays false for the rest of the scan even if later units are newer.
                            if (firmwareMajor.CompareTo(latestFirmwareMajor) < 0)
                            {
                                latestReleaseBLE = false;
                                GeneralLogWrite.getInstance().generalLogWriting("Firmare version is not latest");
                            }

                            deviceDetails.Add(isBeaconing(e)? DEVICE_MODE_BEACONING : DEVICE_MODE_CONNECTABLE);
                            // Same comparison kept per ESN: major 1 gives false, majors 2 and 3
                            // give true.
                            bool isLatestFirmware = firmwareMajor.CompareTo(latestFirmwareMajor) < 0 ? false : true;
                            fimwareListByESN.Add(esn, isLatestFirmware);
                            esnFirmwareDictionary.Add(esn, deviceDetails);

                            // deviceNames guards these Add calls, which throw on a duplicate key,
                            // since this branch runs only on an ESN's first scan response.
                            this.discoveredDevicesDictionary.Add(esn, e);
                        }
                    }
                    else
                    {
                        if (!this.discoveredDevicesDictionary.Keys.Contains(esn))
                        {
                            this.discoveredDevicesDictionary.Add(esn, e);
                        }
                    }
                }
            }
        }

        /*
        * Connection Status Event
        */
        public void ConnectionStatusEvent(object sender, StatusEventArgs e)
        {
            string output = $"ble_evt_connection_status: connection={e.connection}, flags={e.flags}, address=[ {this.ByteArrayToHexString(e.address)}], address_type={e.address_type}, conn_interval={e.conn_interval}, timeout={e.timeout}, latency={e.latency}, bonding={e.bonding}" + Environment.NewLine;
            Console.Write(output);
            logger.generalLogWriting(output);

            // Sleep for a few seconds, waiting for the connection to be fully established
            Thread.Sleep(2000);

            // Service discovery starts only when both bits of mask 0x05 are set in flags;
            // otherwise the event is only logged and the waiting command times out on
            // NordicServiceDiscovered.
            if ((e.flags & 0x05) == 0x05)
            {
                logger.generalLogWriting("Connected, Now performing service discovery...");
                // we are connected... so perform service discovery process...
                this.connectionHandle = e.connection;

                // Asks for groups across the whole handle range 0x0001 to 0xffff; each group found
                // arrives in ATTClientGroupFoundEvent.
                this.bglib.SendCommand(this.serialPort, this.bglib.BLECommandATTClientReadByGroupType(e.connection, 0x0001, 0xffff, new byte[] { 0x00, 0x28 }));
            }
        }

        /*
        * ATT Client Group Found Event
        */
        public void ATTClientGroupFoundEvent(object sender, GroupFoundEventArgs e)
        {
            // Only the group whose UUID equals this fixed 16-byte value leads on; its entries are
            // listed by a find-information request from handle 0x1b to the end of the range.
            if (e.uuid.SequenceEqual(new byte[] { 0x9E, 0xCA, 0xDC, 0x24, 0x0E, 0xE5, 0xA9, 0xE0, 0x93, 0xF3, 0xA3, 0xB5, 0x01, 0x00, 0x40, 0x6E }))
            {
                this.bglib.SendCommand(this.serialPort, this.bglib.BLECommandATTClientFindInformation(e.connection, 0x1b, 0xffff));
            }
        }

        /*
         * ATT Client Find Information Found Event
         */
        public void ATTClientFindInformationFoundEvent(object sender, FindInformationFoundEventArgs e)
        {
            // Get RX Characteristic Handle
            if (e.uuid.SequenceEqual(RXCharateristicUUID))
            {
                // Each matching reply overwrites the stored handle, so the last match on a
                // connection wins.
                this.rxCharateristicHandle = e.chrhandle;
                logger.generalLogWriting("RX Characteristic Found, with handle: " + this.rxCharateristicHandle);
            }
            // Get TX Characteristic Handle
            else if (e.uuid.SequenceEqual(TXCharateristicUUID))
            {
                this.txCharateristicHandle = e.chrhandle;
                logger.generalLogWriting("TX Characteristic Found, with handle: " + this.txCharateristicHandle);
            }
            // Get Config Characteristic Handle
            else if (e.uuid.SequenceEqual(TXCharateristicConfigurationUUID) && this.txCharateristicHandle > 0)
            {
                // The config descriptor is only taken once the TX handle is set, so a match listed
                // before TX is ignored; taking it wakes the command waiting for discovery.
                this.txCharateristicConfigHandle = e.chrhandle;
                logger.generalLogWriting("TX Characteristic Config Found, with handle: " + this.txCharateristicConfigHandle);
                NordicServiceDiscovered.Set();
            }
            // Get Dfu Characteristic Handle
            else if (e.uuid.SequenceEqual(DfuCharacteristicUUID))
            {
                // The DFU handle is not part of the wake-up condition; uploadFirmware uses
                // whatever value is stored when it writes.
                this.dfuCharacteristicHandle = e.chrhandle;
                logger.generalLogWriting("Dfu Characteristic Found, with handle: " + this.dfuCharacteristicHandle);
            }
        }

        /*
        * ATT Client Procedure Completed Event
        */
        public void ATTClientProcedureCompletedEvent(object sender, ProcedureCompletedEventArgs e)
        {
            // Completion of the write to the TX config handle sends the next queued command, which
            // starts the reply chain; completions on other handles are only logged.
            logger.generalLogWriting("Completed Event Triggered: " + e.chrhandle);

            // Write Config Characteristic Handle (Running Second)
            if (e.chrhandle == this.txCharateristicConfigHandle)
            {
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }
        }

        /*
        * ATT Client Attribute Value Event
        */
        public void ATTClientAttributeValueEvent(object sender, AttributeValueEventArgs e)
        {
            // Routes each reply by its length and byte 2 through one else-if chain, where the
            // first matching branch wins. Most branches store bytes and send the next queued
            // write, so the queue advances one reply at a time.
            logger.generalLogWriting("Length: " + e.value.Length + ", Bluetooth attribute output: " + BitConverter.ToString(e.value));

            // A continuation piece of a longer reply is routed by the part it continues, never by
            // its own byte 2.
            bool continuation = this.isDeviceGeneralConfigurationRespond || this.isStateInformation;
            // READ ESN
            if (!continuation && e.value.Length > 6 && e.value[2] == 0x01)
            {
                // The ESN is bytes 3 to 6, most significant first: 00 00 11 67 gives 4455.
                this.connectedDeviceESN = Convert.ToUInt32(e.value[3] << 24 | e.value[4] << 16 | e.value[5] << 8 | e.value[6]);
                this.success = true;

                DataRetrieved.Set();
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }
            // READ FIRMWARE VERSION
            else if (!continuation && e.value.Length > 8 && e.value[2] == 0x05)
            {
                this.connectedDeviceFirmwareVersion = e.value[3] + "." + e.value[4] + "-" + e.value[5] + "." + e.value[6] + "." + e.value[7] + "." + e.value[8];
                FirmwareVersionRetrieved.Set();
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }
            // READ DEVICE GREEAL CONFIGURATIONS
            else if (!continuation && e.value.Length >= 20 && e.value[2] == 0x43)
            {
                // The first general configuration piece sets the continuation flag; at most 41
                // bytes are copied, and a 20-byte piece fills bytes 0 to 19.
                this.isDeviceGeneralConfigurationRespond = true;
                Array.Copy(e.value, 0, this.deviceGeneralConfiguration, 0, Math.Min(e.value.Length, this.deviceGeneralConfiguration.Length));
            } else if (e.value.Length == 20 && isDeviceGeneralConfigurationRespond)
            {
                // The next piece of exactly 20 bytes lands at 20 to 39.
                e.value.CopyTo(this.deviceGeneralConfiguration, 20);
            } else if (e.value.Length == 1 && isDeviceGeneralConfigurationRespond)
            {
                // The final 1-byte piece lands at 40, clears the flag and sends the next write.
                e.value.CopyTo(this.deviceGeneralConfiguration, 40);
                this.isDeviceGeneralConfigurationRespond = false;
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }
            // READ MOTION & CHANGE OF LOCATION CONFIGURATIONS
            else if (e.value.Length == 20 && e.value[2] == 0x46)
            {
                // Motion and change of location arrives as 20 + 2 bytes in the 22-byte buffer; the
                // 2-byte piece ends it.
                this.isMotionAndChangeOfLocationParamRespond = true;
                e.value.CopyTo(this.motionAndChangeOfLocationParam, 0);
            }
            else if (e.value.Length == 2 && isMotionAndChangeOfLocationParamRespond)
            {
                e.value.CopyTo(this.motionAndChangeOfLocationParam, 20);
                this.isMotionAndChangeOfLocationParamRespond = false;
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }

            // READ ACCUMULATION & COUNT CONFIGURATIONS
            else if (e.value.Length == 20 && e.value[2] == 0x48)
            {
                // Accumulation and count follows the same 20 + 2 pattern with its own flag.
                this.isAccumulationAndCountSetup = true;
                e.value.CopyTo(this.accumulationAndCountSetup, 0);
            }
            else if (e.value.Length == 2 && isAccumulationAndCountSetup)
            {
                e.value.CopyTo(this.accumulationAndCountSetup, 20);
                this.isAccumulationAndCountSetup = false;
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }
            // READ ACCELEROMETER SENSITIVITY CONFIGURATIONS
            else if (e.value.Length == 9 && e.value[2] == 0x24)
            {
                // Single-piece replies are copied whole; each tested length equals the buffer size
                // from init, so CopyTo fits exactly.
                e.value.CopyTo(this.accelerometerSensitivity, 0);
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }
            // READ SPEED & HEADING CONFIGURATIONS
            else if (e.value.Length == 6 && e.value[2] == 0xCF)
            {
                e.value.CopyTo(this.speedAndHeadingConfig, 0);
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }

            // READ POWER ON/OFF CONFIGURATIONS
            else if (e.value.Length == 6 && e.value[2] == 0xCD)
            {
                e.value.CopyTo(this.powerOnOffConfig, 0);
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);

                // For units not on the latest firmware the read ends here: success and
                // DataRetrieved are set after the next write was already sent.
                if (!this.isSelectedESNLatestFirmware)
                {
                    this.success = true;
                    DataRetrieved.Set();
                    return;
                }
            }

            // READ BLUETOOTH SENSOR STRING ID
            else if (e.value.Length == 17 && e.value[2] == 0xCB)
            {
                e.value.CopyTo(this.bluetoothSensorStringId, 0);
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }
            // READ ESN VERIFICATION CONFIGURATIONS
            else if (e.value.Length == 6 && e.value[2] == 0xDB)
            {
                e.value.CopyTo(this.esnVerificationByte, 0);
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }

            // READ DEV SENSOR KEY CONFIGURATIONS
            else if (e.value.Length == 6 && e.value[2] == 0xD9)
            {
                e.value.CopyTo(this.devSensorKeyConfig, 0);
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }
            // READ HEALTH CHECK INTERVAL CONFIGURATIONS
            else if (e.value.Length == 7 && e.value[2] == 0xF3)
            {
                e.value.CopyTo(this.healthCheckInterval, 0);
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
            }
            // READ BEACONING INTERVAL CONFIGURATIONS
            else if (e.value.Length == 6 && e.value[2] == 0xDD)
            {
                // Last reply of a full read on latest firmware: marks success and wakes
                // getDeviceConfiguration.
                e.value.CopyTo(this.beaconingInterval, 0);
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);
                this.success = true;
                DataRetrieved.Set();
            }

            // Check After Write is Successfull
            // This is called after the following configs
            else if (e.value.Length == 5 && (e.value[2] == 0x42 || e.value[2] == 0x45 || e.value[2] == 0x47 || e.value[2] == 0x23 || e.value[2] == 0xD1 || e.value[2] == 0xCE || e.value[2] == 0xCC || e.value[2] == 0xCA || e.value[2] == 0xDA || e.value[2] == 0xDC || e.value[2] == 0xD6 || e.value[2] == 0xD8 || e.value[2] == 0xF2))
            {
                // Each 5-byte write ack advances the save progress bar and sends the next write;
                // once nothing is left, programming is complete.
                onUpdateSaveConfigProgressBar(1);
                CommandQueueUtil.runNextAttrWriteCommand(this.serialPort, this.attrWriteCommandQueue);

                if (this.attrWriteCommandQueue.Count() == 0)
                {
                    this.success = true;
                    DataRetrieved.Set();
                }
            }

            // Check After Write is Successfull
            // This is called after a custom message is sent
            else if (e.value.Length == 5 && (e.value[2] == 0x2A || e.value[2] == 0x29 || e.value[2] == 0x26 || e.value[2] == 0x27))
            {
                // Message acks end sendMessage directly, with no queue step.
                this.success = true;
                DataRetrieved.Set();
            }

            // READ STATE INFORMATION
            else if (e.value.Length == 20 && e.value[2] == 0x44)
            {
                // State information arrives as 20 bytes and then 14; only the first 4 bytes of the
                // second piece are kept, at 20 to 23.
                this.isStateInformation = true;
                e.value.CopyTo(this.stateInformation, 0);
            }
            else if (e.value.Length == 14 && isStateInformation)
            {
                Array.ConstrainedCopy(e.value, 0, this.stateInformation, 20, 4);
                this.isStateInformation = false;
                this.success = true;
                DataRetrieved.Set();
            }
            else if (e.value.Length == 8 && e.value[2] == 0x4B)
            {
                // Vibration status is a single 8-byte reply that both fills its buffer and ends
                // the exchange.
                this.success = true;
                e.value.CopyTo(this.vibrationSensorStatus, 0);
                DataRetrieved.Set();
            }
        }


        /*
         * Convert Firmware Version byte[4] to string
         */
        public string ParseFirmwareVersion(byte[] byteArr)
        {
            string format = "";
            for (int index = 0; index < byteArr.Length; index++)
            {
                if (index != byteArr.Length - 1)
                {
                    format += int.Parse(byteToHexString(byteArr[index]), System.Globalization.NumberStyles.HexNumber) + ".";
                }
                else
                {
                    format += int.Parse(byteToHexString(byteArr[index]), System.Globalization.NumberStyles.HexNumber);
                }
            }
            return format;
        }

        /*
         * Convert aByteUnit to hex
         */
        public string byteToHexString(byte byteUnit)
        {
            // Returns two lowercase hex digits followed by a space: 0xBB gives 'bb '.
            StringBuilder hex = new StringBuilder();
            hex.AppendFormat("{0:x2} ", byteUnit);
            return hex.ToString();
        }

        /*
         * Convert byte[] to hex
         */
        public String ByteArrayToHexString(byte[] ba)
        {
            // Same format per byte for an array: { 0xBB, 0x04 } gives 'bb 04 ' with a trailing
            // space, and an empty array gives ''.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2} ", b);
            return hex.ToString();
        }

        /*
         * Events
         */
        private void onDeviceDetectionCompleted()
        {
            // Each helper sleeps 100 ms before raising when it has listeners, adding that delay to
            // the calling thread.
            if (this.deviceDetectionCompletedEvent != null)
            {
                Thread.Sleep(100);

                this.deviceDetectionCompletedEvent(this);
            }
        }

        private void onDeviceDetected(ListViewItem item)
        {
            if (this.deviceDetectedEvent != null)
            {
                Thread.Sleep(100);

                this.deviceDetectedEvent(this, new DeviceDetectedEventArgs(item));
            }
        }

        private void onScanCanceled()
        {
            if (this.scanCanceledEvent != null)
            {
                Thread.Sleep(100);
                this.scanCanceledEvent(this, new ScanCanceledEventArgs(true));
            }
        }

        private void onUpdateProgressBar()
        {
            if (this.updateProgressBarEvent != null)
            {
                Thread.Sleep(100);
                // Each update is a step of 1 out of ScanIntervalInSeconds + ProgressBarConstant,
                // 12 with the defaults.
                this.updateProgressBarEvent(this, new ProgressBarUpdatedEventArgs(1, ScanIntervalInSeconds + ProgressBarConstant));
            }
        }

        private void stopProgressBar()
        {
            if (this.updateProgressBarEvent != null)
            {
                Thread.Sleep(100);
                // Sends 0 and 0 to reset the bar.
                this.updateProgressBarEvent(this, new ProgressBarUpdatedEventArgs(0, 0));
            }
        }

        private void onConfigurationRead()
        {
            if (this.configurationReadEvent != null)
            {
                Thread.Sleep(100);
                // The ESN passed is the one set from targetESN in getDeviceConfiguration before it
                // connected.
                this.configurationReadEvent(this, new ConfigurationReadEventArgs(this.deviceGeneralConfiguration, this.motionAndChangeOfLocationParam, this.accumulationAndCountSetup, this.accelerometerSensitivity, this.speedAndHeadingConfig, this.powerOnOffConfig, this.bluetoothSensorStringId, this.esnVerificationByte, this.beaconingInterval, this.healthCheckInterval, this.devSensorKeyConfig, this.connectedDeviceESN));
            }
        }

        private void onConfigurationSaved()
        {
            if (this.configurationSavedEvent != null)
            {
                Thread.Sleep(100);
                this.configurationSavedEvent(this);
            }
        }

        private void onErrorOcurred(BluetoothCommandType type, string msg)
        {
            if (this.errorOccurredEvent != null)
            {
                // Unlike the other helpers, raises with no sleep.
                this.errorOccurredEvent(this, new BluetoothCommandErrorEventArgs(type, msg));
            }
        }

        private void onUpdateSaveConfigProgressBar(int total)
        {
            if (this.updateSaveConfigProgressBarEvent != null)
            {
                // Sleeps 500 ms, five times the other helpers, then sends a step of 1 out of the
                // given total.
                Thread.Sleep(500);
                this.updateSaveConfigProgressBarEvent(this, new SaveConfigProgressBarUpdatedEventArgs(1, total));
            }
        }

        private void onDeviceProgrammedEvent(int esn)
        {
            if (this.deviceProgrammedEvent != null)
            {
                Thread.Sleep(100);
                this.deviceProgrammedEvent(this, new DeviceSuccessfullyProgrammedEventArgs(esn));
            }
        }

        private void onMessageSentEvent(BluetoothCommandType commandType)
        {
            if (this.messageSentEvent != null)
            {
                byte[] returnMsg = null;

                // Only QueryState and QueryVibrationSensitivity carry reply bytes; any other type
                // sends null.
                if (commandType == BluetoothCommandType.QueryState)
                {
                    Console.WriteLine("State Information: " + this.ByteArrayToHexString(this.stateInformation));
                    returnMsg = this.stateInformation;
                }
                else if (commandType == BluetoothCommandType.QueryVibrationSensitivity)
                {
                    returnMsg = this.vibrationSensorStatus;
                }
                this.messageSentEvent(this, new MessageSentEventArgs(commandType, returnMsg));
            }
        }
    }
}
