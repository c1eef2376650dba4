using Bluegiga;
using System;
using System.Linq;
using System.Management;
using System.IO.Ports;
using System.Threading;

namespace QUATAZA.Bluetooth.Utils
{
    /// <summary>
    /// Finds the dongle's serial port and feeds its received bytes to one BGLib parser, shared
    /// process-wide through getInstance.
    /// </summary>
    class BGDongleUtil
    {
        // BLE Dongle Constant(s)
        private static string BluegigaBLEDescription = "Bluegiga Bluetooth Low Energy";

        // Bluegiga BLE Variable(s)
        private BGLib bglib;

        // Singleton Instance Variable(s)
        private static BGDongleUtil instance = null;

        // The port the Mono poll thread reads (the newest one handed out)
        private SerialPort polledPort;

        // Class Constructor
        private BGDongleUtil(BGLib bglib) {
            this.bglib = bglib;
        }

        /// <summary>
        /// Singleton interface for getting the BGDongleUtil instance
        /// </summary>
        /// <param name="bglib"></param>
        /// <returns></returns>
        public static BGDongleUtil getInstance(BGLib bglib)
        {
            // Only the first call's bglib is kept. Later calls return that same instance and
            // ignore their argument.
            if(instance == null)
            {
                instance = new BGDongleUtil(bglib);
            }

            return instance;
        }

        /// <summary>
        /// Looks through the Win32 API for the appropriate
        /// SerialPort object for the Bluegiga BLE Dongle and
        /// returns a the SerialPort object to the caller.
        /// Returns null if it cannot be found.
        /// </summary>
        /// <returns></returns>
        public SerialPort getBLEDonglePort()
        {
            SerialPort serialPort = null;
            GeneralLogWrite.getInstance().generalLogWriting("Search for Bluegiga BLE Dongle");
            
            // retrieve a list of the serialports using WMI
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_SerialPort"))
            using (ManagementObjectCollection ports = searcher.Get())
            {
                // Takes the first port whose WMI Description equals BluegigaBLEDescription exactly,
                // using a case-sensitive match.
                foreach (ManagementObject sObject in ports)
                {
                    // if the Bluegiga BLE Dongle exists, create a SerialPort object and return it
                    if (sObject["Description"].ToString().Equals(BluegigaBLEDescription))
                    {
                        GeneralLogWrite.getInstance().generalLogWriting("Bluegiga BLE Dongle Detected");

                        // The port is configured but not opened here, so the caller must call Open
                        // before any command is sent.
                        serialPort = new SerialPort();
                        serialPort.BaudRate = 115200;
                        serialPort.DataBits = 8;
                        serialPort.StopBits = StopBits.One;
                        serialPort.Parity = Parity.None;
                        // Received bytes always go to the bglib stored at construction, so that one
                        // parser sees every response from this port.
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
                        // Mono never raises DataReceived, so there a thread hands the received bytes to
                        // the same handler.
                        if (Type.GetType("Mono.Runtime") != null)
                        {
                            polledPort = serialPort;
                            new Thread(() => pollPort(serialPort)) { IsBackground = true }.Start();
                        }
                        // For Win32_SerialPort, DeviceID holds the COM port name, such as COM3.
                        serialPort.PortName = sObject["DeviceID"].ToString();
                    
                        return serialPort;
                    }
                }
            }

            GeneralLogWrite.getInstance().generalLogWriting("Unalbe to Detect Bluegiga BLE Dongle");

            // Null means no matching port was found, so callers must check before using the
            // result.
            return serialPort;
        }

        /// <summary>
        /// Feeds the handler while the port has bytes waiting, until the port has been opened and
        /// closed again or a newer port has been handed out.
        /// </summary>
        private void pollPort(SerialPort serialPort)
        {
            bool opened = false;
            while (polledPort == serialPort && (!opened || serialPort.IsOpen))
            {
                opened = opened || serialPort.IsOpen;
                try
                {
                    if (serialPort.IsOpen && serialPort.BytesToRead > 0)
                    {
                        DataReceivedHandler(serialPort, null);
                        continue;
                    }
                }
                catch (InvalidOperationException)
                {
                    // closed meanwhile
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Data recieved event handler for the serialPort.
        /// Passes each received byte to the BGLib parser.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a worker thread, so BGLib events fired from Parse
            // run on that thread, not the UI thread.
            SerialPort serialPort = (SerialPort)sender;
            try
            {
                // Read data from the serial port and add each one to be parsed by the BGLIB
                byte[] buffer = new byte[serialPort.BytesToRead];
                // BytesToRead may be zero, and then nothing is parsed.
                serialPort.Read(buffer, 0, buffer.Length);
                for (int i = 0; i < buffer.Length; i++)
                {
                    // Parse takes one byte at a time and keeps partial packets between calls, so a
                    // packet split across two events is still assembled.
                    bglib.Parse(buffer[i]);	// new data arrived on port, lets parse it in chunks of 1 bytes
                }
            }
            catch (InvalidOperationException)
            {
                // It looks like this is a common issue among multithreading.
                // I would want to prevent the data recieved handler to even
                // execute if the port is closed, but the API will still trigger
                // the data recieved even after the port is closed, therefore, we
                // will simply write to the logs for future debugging purposes and
                // continue with the execution of the port
                GeneralLogWrite.getInstance().generalLogWriting("The specified port " + serialPort.PortName + " is not open");
            }
        }
    }
}
