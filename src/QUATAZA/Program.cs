using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace QUATAZA
{
    // This static class stores the error log.
    // Input COM Port to be monitored.
    // Count gives the number of Gemini Units that are being programmed.

    public static class sCOMSError
    {
        /// <summary>
        /// The four arrays are parallel. setArraySize and Clear resize or wipe them together under
        /// locker.
        /// </summary>
        public static string[] sErrorCOMsArray; // Array storing the Errors for the specific COMs
        public static string[] sErrorArray; // Array storing the Errors from the monitoring COMs
        public static string[] copyErrorCOMsArray; // Contains a backup of the sErrorCOMsArray
        public static string[] copyErrorArray; // Contains a backup of the sErrorArray
        public static Boolean sCRCErrorFlag; // Used to check if the input COM has a CRC error

        static object locker = new object(); // Locks the process until another process has finished execution

        /// <summary>
        /// Used to instantiate arrays for the class
        /// </summary>
        public static void InstantiateArrays()
        {
            lock (locker)
            {
                copyErrorArray = new String[1];
                sErrorArray = new String[1];
                copyErrorCOMsArray = new String[1];
                sErrorCOMsArray = new String[1];
            }
        }
        /// <summary>
        /// Used to set the size of an array
        /// </summary>
        /// <param name="Count">Gives the number of device to size the array by factors of 10</param>
        public static void setArraySize(Int32 Count)
        {
            lock (locker)
            {
                if (copyErrorArray.Length <= (Count) * 10)
                {
                    Array.Resize(ref copyErrorArray, Count * 10);
                    Array.Resize(ref copyErrorCOMsArray, Count * 10);
                    Array.Resize(ref sErrorArray, Count * 10);
                    Array.Resize(ref sErrorCOMsArray, Count * 10);
                }

            }

        }
        /// <summary>
        /// Clears the arrays of any data
        /// </summary>
        public static void Clear()
        {
            lock (locker)
            {
                Array.Clear(copyErrorArray, 0, copyErrorArray.Length);
                Array.Clear(copyErrorCOMsArray, 0, copyErrorCOMsArray.Length);
                Array.Clear(sErrorArray, 0, sErrorArray.Length);
                Array.Clear(sErrorCOMsArray, 0, sErrorCOMsArray.Length);
                sCRCErrorFlag = false;
            }
        }

    }

    /// <summary>
    /// Enforces a single running copy through a named mutex and then runs the main form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Boolean createdNew;
            // The named mutex is shared by every process in the session. When createdNew is false,
            // another copy already owns it.
            using (Mutex mutex = new Mutex(true, "QUATAZA", out createdNew))
            {
                if (!createdNew)
                {
                    // Another instance is already running
                    MessageBox.Show("Another instance is already running!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // No message loop is running yet, so the return below is what actually ends
                    // the process.
                    Application.Exit();
                    return;
                }
                // No other instances are running



                if (args.Length > 0)
                {
                    try
                    {
                        Application.EnableVisualStyles();//gemini style controls for the software.
                        Application.SetCompatibleTextRenderingDefault(false);
                        geminiConfigToolForm geminiConfigToolFormObj = new geminiConfigToolForm();
                        geminiConfigToolFormObj.fileName = Convert.ToString(args[0]);
                        // Keeps the mutex reachable until Run returns, so it cannot be collected
                        // and released while the form is open.
                        GC.KeepAlive(mutex);
                        Application.Run(geminiConfigToolFormObj);
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show("Program Execution Failed. Contact Fabrikam!" + Environment.NewLine +
                                        "Message:" + Environment.NewLine +
                                        ex.Message + Environment.NewLine +
                                        "HelpLink:" + Environment.NewLine +
                                        ex.HelpLink + Environment.NewLine +
                                        "InnerException:" + Environment.NewLine +
                                        ex.InnerException + Environment.NewLine +
                                        "Source:" + Environment.NewLine +
                                        ex.Source + Environment.NewLine +
                                        "StackTrace:" + Environment.NewLine +
                                        ex.StackTrace + Environment.NewLine +
                                        "TargetSite:" + Environment.NewLine +
                                        ex.TargetSite + Environment.NewLine +
                                        ex.Data, "Error"
                                        , MessageBoxButtons.OK, MessageBoxIcon.Error); //If Exception Occured Exit
                    }
                }
                else
                {
                    try
                    {
                        Application.EnableVisualStyles();//gemini style controls for the software.
                        Application.SetCompatibleTextRenderingDefault(false);
                        geminiConfigToolForm geminiConfigToolFormObj = new geminiConfigToolForm();
                        GC.KeepAlive(mutex);
                        Application.Run(geminiConfigToolFormObj);
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show("Program Execution Failed. Contact Contoso!" + Environment.NewLine +
                                        ex.Message + Environment.NewLine +
                                        ex.HelpLink + Environment.NewLine +
                                        ex.InnerException + Environment.NewLine +
                                        ex.Source + Environment.NewLine +
                                        ex.StackTrace + Environment.NewLine +
                                        ex.TargetSite + Environment.NewLine +
                                        ex.Data, "Error"
                                        , MessageBoxButtons.OK, MessageBoxIcon.Error); //If Exception Occured Exit
                    }
                }

            }
        }



        /// <summary>
        /// CRC-16 using the reflected polynomial 0x8408 with initial value 0xFFFF, processed LSB
        /// first, and the result inverted at the end. A length of 0 returns 0 before the arguments
        /// are checked.
        /// </summary>
        public static ushort GetChecksum(byte[] data, int startIndex, int length)
        {

            byte i;//Will store the shifted most significant bit of an 8-bit value
            ushort crc, wData;
            crc = 0xFFFF;

            if (length == 0)
            {
                return (0);
            }


            // A null buffer, or a range running past the end of the array, throws a plain
            // Exception. Negative arguments are not rejected here.
            if ((data == null) || (startIndex + length > data.Length))
            {
                throw new Exception("Invalid parameter for crc calculation");
            }

            for (int j = 0; j < length; j++)
            {
                wData = data[startIndex++];
                crc = (ushort)((crc) ^ wData);

                for (i = 8; i > 0; i--)
                {
                    if ((crc & 0x0001) != 0)
                        crc = (ushort)((crc >> 1) ^ 0x8408);
                    else
                        crc = (ushort)(crc >> 1);
                }
            }
            // The final inversion means a buffer of all-zero data still gives a nonzero checksum.
            crc = (ushort)~crc;
            return crc;
        }
    }
}
