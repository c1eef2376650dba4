using Bluegiga;
using Bluegiga.BLE.Responses.ATTClient;
using QUATAZA;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System;
using Bluegiga.BLE.Responses.System;
using System.Threading;

namespace QUATAZA.Bluetooth.Utils
{
    /// <summary>
    /// Builds the write sequence for each device operation. Each builder returns a new queue, and
    /// nothing is sent until runNextAttrWriteCommand is called, once per queued write.
    /// </summary>
    class CommandQueueUtil
    {
        /// <summary>
        /// Constructs and returns a commandQueue which contains the series of
        /// Commands that are to be executed to perform a ESN Query on the device
        /// </summary>
        /// <returns></returns>
        public static Queue<AttributeWriteParam> getQueryESNCommands(ConnectionProperties connection)
        {
            Queue<AttributeWriteParam> commandQueue = new Queue<AttributeWriteParam>();

            // Written to a client configuration descriptor, 01 00 is the little-endian value
            // 0x0001 that turns on notifications. It always goes before the Rx writes.
            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getTxConfigHandle(),
                new byte[] { 0x01, 0x00 }));

            // The fixed Rx frames are five bytes each, so each goes out as a single piece.
            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                new byte[] { 0xaa, 0x05, 0x01, 0x50, 0xd5 }));

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                new byte[] { 0xaa, 0x05, 0x05, 0x74, 0x93 }));

            return commandQueue;
        }

        /// <summary>
        /// Constructs and returns a commandQueue which contains the series of
        /// Commands that are to be executed to perform a configuration change on the device
        /// </summary>
        /// <returns></returns>
        public static Queue<AttributeWriteParam> getConfigurationCommands(ConnectionProperties connection, bool latestReleaseBLE)
        {
            Queue<AttributeWriteParam> commandQueue = new Queue<AttributeWriteParam>();

            // This is the same first write as in getQueryESNCommands.
            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getTxConfigHandle(),
                new byte[] { 0x01, 0x00 }));       

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                new byte[] { 0xaa, 0x05, 0x43, 0x46, 0xb4 }));

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                new byte[] { 0xaa, 0x05, 0x46, 0xeb, 0xe3 }));  

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                new byte[] { 0xaa, 0x05, 0x48, 0x95, 0x0a }));

            // Power off Accelerometer
            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                new byte[] { 0xaa, 0x05, 0x24, 0xff, 0xa3 }));

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                new byte[] { 0xaa, 0x05, 0xcf, 0x22, 0xfa })); 

            // Bytes 3 and 4 start at zero and are filled below from what Program.GetChecksum
            // returns when given readPowerOnOffCommand, 0 and 3.
            byte[] readPowerOnOffCommand = new byte[] { 0xaa, 0x05, 0xcd, 0x00 , 0x00 };
            int checksum = Program.GetChecksum(readPowerOnOffCommand, 0, 3);
            // Low byte first. A checksum of 0x1A2B stores 0x2B at index 3 and 0x1A at index 4, and
            // any bits above 16 are dropped.
            readPowerOnOffCommand[3] = Convert.ToByte(checksum & 0xff);
            readPowerOnOffCommand[4] = Convert.ToByte((checksum >> 8) & 0xff);

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                readPowerOnOffCommand));

            // These five writes are added only when latestReleaseBLE is true, and always after the
            // power on/off frame.
            if (latestReleaseBLE)
            {
                byte[] readSensorStringIdCommand = new byte[] { 0xaa, 0x05, 0xcb, 0x06 , 0xbc }; // aa 05 cb 06 bc ex esn 18112500000166 >aa05cb06bc 0f
                commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(), connection.getRxHandle(), readSensorStringIdCommand));

                byte[] readEsnVerificationCommand = new byte[] { 0xaa, 0x05, 0xdb, 0x87, 0xac }; // aa 05  db 87 ac  ex esn 18112500000166 > aa05db87ac 0f
                commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(), connection.getRxHandle(), readEsnVerificationCommand));

                byte[] readSensorKeyCommand = new byte[] { 0xaa, 0x05, 0xd9, 0x95, 0x8f }; // aa 05 d9 95 8f ex esn 18112500000166 0f
                commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(), connection.getRxHandle(), readSensorKeyCommand));

                byte[] readBeaconingIntervalCommand = new byte[] { 0xaa, 0x05, 0xdd, 0xb1, 0xc9 }; // aa 05 dd b1 c9 ex esn 18112500000166 > aa05ddb1c9 0f
                commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(), connection.getRxHandle(), readBeaconingIntervalCommand));

                byte[] readHealthCheckIntervalCommand = new byte[] { 0xaa, 0x05, 0xf3, 0xcd, 0x01 };
                commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(), connection.getRxHandle(), readHealthCheckIntervalCommand));                
            }

            return commandQueue;
        }

        /// <summary>
        /// Constructs and returns a commandQueue which contains the series of
        /// Commands that are to be executed to send a DFU command on the device
        /// </summary>
        /// <returns></returns>
        public static Queue<AttributeWriteParam> getDfuCommand(ConnectionProperties connection, byte[] dfuBytes)
        {
            Queue<AttributeWriteParam> commandQueue = new Queue<AttributeWriteParam>();

            // This is a single one-byte write to the DFU handle, with no Tx config write before it
            // as the other builders have.
            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getDfuHandle(),
                new byte[] { 0x01 }));

            return commandQueue;

        }

        /// <summary>
        /// Constructs and returns a commandQueue which contains the series of
        /// Commands that are to be executed to around a Program command on the device
        /// </summary>
        /// <returns></returns>
        public static Queue<AttributeWriteParam> getProgramConfigurationCommands(ConnectionProperties connection, ConfigurationBytes configuration)
        {
            Queue<AttributeWriteParam> commandQueue = new Queue<AttributeWriteParam>();

            
            // Queue order is the Tx config write, six sections, the optional sensor and beacon
            // sections, the health check, and then the program frame last.
            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getTxConfigHandle(),
                new byte[] { 0x01, 0x00 }));

            // Each section is sent as given and must not be null, because runNextAttrWriteCommand
            // reads its Length. A section longer than 20 bytes goes out as several writes.
            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getDeviceGeneralConfiguration()));

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getMotionAndChangeOfLocationParam()));

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getAccumulationAndCountSetup()));

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getAccelerometerSensitivity()));

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getSpeedAndHeadingConfig()));

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getPowerOnOffConfig()));

            // BitArray numbers bits from the least significant, so Get(5) tests mask 0x20 and
            // Get(1) tests mask 0x02 of byte 3. The power on/off array needs at least four bytes.
            BitArray powerOnOffArray = new BitArray(new byte[] { configuration.getPowerOnOffConfig()[3]});

            // When bit 5 is set, the sensor ID, ESN verification and sensor key sections are
            // added. For example, a flag byte of 0x20 adds all three.
            if (powerOnOffArray.Get(5))
            {
                commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getBLESensorStringID()));

                commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getESNVerification()));

                commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getDevelpmentSensorKey()));
            }

            // The beaconing interval needs both bits. A flag byte of 0x22 adds it, but 0x20 or
            // 0x02 alone does not.
            if (powerOnOffArray.Get(5) && powerOnOffArray.Get(1))
            {
                commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getBeaconingInterval()));
            }

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                configuration.getHealthCheckInterval()));

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                new byte[] { 0xaa, 0x05, 0xd1, 0xdd, 0x03 })); // send program command

            return commandQueue;
        }

        /// <summary>
        /// Constructs and returns a commandQueue which contains the series of
        /// Commands that are to be executed to send a Latest Message command on the device
        /// </summary>
        /// <returns></returns>
        public static Queue<AttributeWriteParam> getSendMessageCommands(ConnectionProperties connection, byte[] message)
        {
            Queue<AttributeWriteParam> commandQueue = new Queue<AttributeWriteParam>();

            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getTxConfigHandle(),
                new byte[] { 0x01, 0x00 }));

            // The message is queued as one write, and runNextAttrWriteCommand splits it into
            // 20-byte pieces if it is longer.
            commandQueue.Enqueue(new AttributeWriteParam(connection.getConnectionHandle(),
                connection.getRxHandle(),
                message));

            return commandQueue;
        }

        public CommandQueueUtil() { }

        /// <summary>
        /// Helper Method that takes in a Queue of AttributeWriteCommand which contains the
        /// information needed to execute the AttributeWrite Command individually. Then, a 
        /// tranfer method should be used so that: 
        /// a) Fragments the data into the proper allowable size (max 20 bytes)
        /// b) sends the attribute write command to device via serialport.
        /// </summary>
        /// <param name="serialPort"> The serialPort where data is sent </param>
        /// <param name="attrWriteCommandQueue"> The commands that are to be executed </param>
        public static void runNextAttrWriteCommand(SerialPort serialPort, Queue<AttributeWriteParam> attrWriteCommandQueue)
        {
            BGLib bgLib = new BGLib();

            // Sends at most one queued command per call. With an empty queue, a null port or a
            // closed port, it returns and leaves the queue unchanged.
            if ((attrWriteCommandQueue.Count() != 0) && (serialPort != null) && (serialPort.IsOpen == true))
            {
                // The command is removed before sending, so if a send fails it is not left in the
                // queue.
                AttributeWriteParam attrWriteParam = attrWriteCommandQueue.Dequeue();
                byte[] transferedData;
                int dataLength = attrWriteParam.getData().Length;
                // The number of pieces is ceil(length / 20). For example, 45 bytes go out as 20,
                // 20 and 5, 40 bytes as 20 and 20, and empty data sends nothing.
                for (int i = 0; i < Math.Ceiling((float)attrWriteParam.getData().Length / 20); i++)
                {
                    if (dataLength > 20)
                    {
                        transferedData = new byte[20];
                        // i * 20 is the offset of the current piece, and dataLength counts the
                        // bytes not yet sent.
                        Array.Copy(attrWriteParam.getData(), i * 20, transferedData, 0, 20);

                        dataLength = dataLength - 20;
                    }
                    else
                    {
                        transferedData = new byte[dataLength];
                        Array.Copy(attrWriteParam.getData(), i * 20, transferedData, 0, dataLength);
                    }
                    // Each piece blocks the calling thread for 1.5 s in total, so a 45-byte
                    // command takes about 4.5 s.
                    Thread.Sleep(500);
                    
                    GeneralLogWrite.getInstance().generalLogWriting("Send Command: " + BitConverter.ToString(transferedData));
                    // Every piece is a separate attribute write to the same handle, and no
                    // response is awaited between pieces here.
                    bgLib.SendCommand(serialPort,
                                            bgLib.BLECommandATTClientAttributeWrite(attrWriteParam.getConnection(),
                                                attrWriteParam.getAtthandle(),
                                                transferedData));
                    Thread.Sleep(1000);
                }
            }
        }
    }
}
