using System;
using System.IO.Ports;

namespace QUATAZA.Serial
{
    public static class SerialUtil
    {
        /// <summary>
        /// Sends one frame on the port (9600 baud, 8N1) and reads the reply frame: byte 0 is 0xAA,
        /// byte 1 the total length. A reply counts only if its CRC passes and byte 2 echoes the
        /// command; otherwise the frame is sent again, up to attempts times, each read waiting up
        /// to timeoutMs per byte. Returns a new 50-byte buffer holding the reply, all zeros when
        /// every attempt failed. The last argument is passed false by every caller and is not
        /// used.
        /// </summary>
        public static byte[] runSerialCommand(byte[] frame, string portName, int attempts, int timeoutMs, string description, bool unused)
        {
            GeneralLogWrite logWrite = GeneralLogWrite.getInstance();
            for (int attempt = 1; attempt <= attempts; attempt++)
            {
                byte[] reply = new byte[50];
                try
                {
                    using (SerialPort port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One))
                    {
                        port.DtrEnable = true;
                        port.ReadTimeout = timeoutMs;
                        port.Open();
                        port.Write(frame, 0, frame[1]);
                        int count = 0;
                        // Any first byte other than 0xAA starts over, so the reader resyncs on the
                        // next start byte; a length byte above 50 ends the frame at once.
                        while (count < 2 || (reply[1] <= 50 && count < reply[1]))
                        {
                            port.Read(reply, count++, 1);
                            if (reply[0] != 0xAA)
                            {
                                count = 0;
                            }
                        }
                    }
                    if (reply[1] >= 5 && reply[1] <= 50 && reply[2] == frame[2] && CRCFunctions.Check16CRC(reply))
                    {
                        logWrite.generalLogWriting(description + " succeeded on " + portName);
                        return reply;
                    }
                    logWrite.generalLogWriting(description + " got a bad reply on " + portName + ", attempt " + attempt);
                }
                catch (Exception ex)
                {
                    logWrite.generalLogWriting(description + " failed on " + portName + ", attempt " + attempt + ": " + ex.Message);
                }
            }
            return new byte[50];
        }
    }
}
