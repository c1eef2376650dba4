using System;

namespace QUATAZA
{
    /// <summary>
    /// Holds one shared settings object and turns it into fixed-size command packets, each laid out
    /// as preamble, length, command, payload, then a two-byte checksum with the low byte first.
    /// </summary>
    public static class ProgrammingData
    {
        /// <summary>
        /// Builds the 22-byte accumulator packet. Two-byte fields are written high byte first, so a
        /// modulo of 300 (0x012C) becomes 0x01 then 0x2C.
        /// </summary>
        public static void updateAccumCountConfig()
        {
            lock (accumCountConfig)
            {
                accumCountConfig[0] = lclOb.AccumParameters.Preamble;
                accumCountConfig[1] = lclOb.AccumParameters.LengthOfCommand;
                accumCountConfig[2] = lclOb.AccumParameters.Command;
                accumCountConfig[3] = Convert.ToByte((lclOb.AccumParameters.Contact1AccumModulo >> 8) & 0xFF);
                accumCountConfig[4] = Convert.ToByte((lclOb.AccumParameters.Contact1AccumModulo) & 0xFF);
                accumCountConfig[5] = Convert.ToByte((lclOb.AccumParameters.Contact2AccumModulo >> 8) & 0xFF);
                accumCountConfig[6] = Convert.ToByte((lclOb.AccumParameters.Contact2AccumModulo) & 0xFF);
                accumCountConfig[7] = Convert.ToByte((lclOb.AccumParameters.VibrationAccumModulo >> 8) & 0xFF);
                accumCountConfig[8] = Convert.ToByte((lclOb.AccumParameters.VibrationAccumModulo) & 0xFF);
                accumCountConfig[9] = lclOb.AccumParameters.Contact1CountModulo;
                accumCountConfig[10] = lclOb.AccumParameters.Contact2CountModulo;
                accumCountConfig[11] = Convert.ToByte((lclOb.AccumParameters.AccumTXRate >> 8) & 0xFF);
                accumCountConfig[12] = Convert.ToByte((lclOb.AccumParameters.AccumTXRate) & 0xFF);
                accumCountConfig[13] = lclOb.AccumParameters.MessageTypeToD01;
                accumCountConfig[14] = lclOb.AccumParameters.MessageTypeToD23;
                accumCountConfig[15] = lclOb.AccumParameters.MessageTypeToD45;
                accumCountConfig[16] = lclOb.AccumParameters.MessageTypeToD67;
                accumCountConfig[17] = lclOb.AccumParameters.MessageTypeToD89;
                accumCountConfig[18] = lclOb.AccumParameters.MessageTypeToD1011;
                accumCountConfig[19] = lclOb.AccumParameters.VibInputSetup;
                // The checksum covers LengthOfCommand - 2 bytes, so LengthOfCommand must be 22
                // here or the checksum lands on the wrong bytes. A LengthOfCommand below 2 makes
                // the conversion to UInt16 throw.
                int crc = CRCFunctions.crc16_lsb(accumCountConfig, Convert.ToUInt16(lclOb.AccumParameters.LengthOfCommand - 2));
                // The checksum is stored low byte first, the opposite order to the two-byte
                // payload fields above.
                accumCountConfig[20] = Convert.ToByte((crc) & 0x00FF);
                accumCountConfig[21] = Convert.ToByte((crc >> 8) & 0x00FF);
            }
        }
        /// <summary>
        /// Builds the 41-byte operating packet, with twelve two-byte intervals written high byte
        /// first.
        /// </summary>
        public static void updateOpCfg()
        {
            lock (gemOpCfg)
            {
                gemOpCfg[0] = lclOb.OpParameters.Preamble;
                gemOpCfg[1] = lclOb.OpParameters.LengthOfCommand;
                gemOpCfg[2] = lclOb.OpParameters.Command;
                gemOpCfg[3] = lclOb.OpParameters.Channel_Interval;
                gemOpCfg[4] = lclOb.OpParameters.NumTries;
                gemOpCfg[5] = lclOb.OpParameters.MinInterval;
                gemOpCfg[6] = lclOb.OpParameters.MaxInterval;
                gemOpCfg[7] = lclOb.OpParameters.Dither;
                gemOpCfg[8] = lclOb.OpParameters.Hysteresis;
                gemOpCfg[9] = lclOb.OpParameters.Input1Setup;
                gemOpCfg[10] = lclOb.OpParameters.Input2Setup;
                gemOpCfg[11] = Convert.ToByte((lclOb.OpParameters.ContactNotNormalInterval >> 8) & 0xFF);
                gemOpCfg[12] = Convert.ToByte((lclOb.OpParameters.ContactNotNormalInterval) & 0xFF);
                gemOpCfg[13] = Convert.ToByte((lclOb.OpParameters.DelayToStart >> 8) & 0xFF);
                gemOpCfg[14] = Convert.ToByte((lclOb.OpParameters.DelayToStart) & 0xFF);
                gemOpCfg[15] = Convert.ToByte((lclOb.OpParameters.Interval1 >> 8) & 0xFF);
                gemOpCfg[16] = Convert.ToByte((lclOb.OpParameters.Interval1) & 0xFF);
                gemOpCfg[17] = Convert.ToByte((lclOb.OpParameters.Interval2 >> 8) & 0xFF);
                gemOpCfg[18] = Convert.ToByte((lclOb.OpParameters.Interval2) & 0xFF);
                gemOpCfg[19] = Convert.ToByte((lclOb.OpParameters.Interval3 >> 8) & 0xFF);
                gemOpCfg[20] = Convert.ToByte((lclOb.OpParameters.Interval3) & 0xFF);
                gemOpCfg[21] = Convert.ToByte((lclOb.OpParameters.Interval4 >> 8) & 0xFF);
                gemOpCfg[22] = Convert.ToByte((lclOb.OpParameters.Interval4) & 0xFF);
                gemOpCfg[23] = Convert.ToByte((lclOb.OpParameters.Interval5 >> 8) & 0xFF);
                gemOpCfg[24] = Convert.ToByte((lclOb.OpParameters.Interval5) & 0xFF);
                gemOpCfg[25] = Convert.ToByte((lclOb.OpParameters.Interval6 >> 8) & 0xFF);
                gemOpCfg[26] = Convert.ToByte((lclOb.OpParameters.Interval6) & 0xFF);
                gemOpCfg[27] = Convert.ToByte((lclOb.OpParameters.Interval7 >> 8) & 0xFF);
                gemOpCfg[28] = Convert.ToByte((lclOb.OpParameters.Interval7) & 0xFF);
                gemOpCfg[29] = Convert.ToByte((lclOb.OpParameters.Interval8 >> 8) & 0xFF);
                gemOpCfg[30] = Convert.ToByte((lclOb.OpParameters.Interval8) & 0xFF);
                gemOpCfg[31] = Convert.ToByte((lclOb.OpParameters.Interval9 >> 8) & 0xFF);
                gemOpCfg[32] = Convert.ToByte((lclOb.OpParameters.Interval9) & 0xFF);
                gemOpCfg[33] = Convert.ToByte((lclOb.OpParameters.Interval10 >> 8) & 0xFF);
                gemOpCfg[34] = Convert.ToByte((lclOb.OpParameters.Interval10) & 0xFF);
                gemOpCfg[35] = Convert.ToByte((lclOb.OpParameters.Interval11 >> 8) & 0xFF);
                gemOpCfg[36] = Convert.ToByte((lclOb.OpParameters.Interval11) & 0xFF);
                gemOpCfg[37] = Convert.ToByte((lclOb.OpParameters.Interval12 >> 8) & 0xFF);
                gemOpCfg[38] = Convert.ToByte((lclOb.OpParameters.Interval12) & 0xFF);
                // LengthOfCommand must be 41 so that the checksum covers bytes 0 to 38 and sits in
                // bytes 39 and 40.
                int crc = CRCFunctions.crc16_lsb(gemOpCfg, Convert.ToUInt16(lclOb.OpParameters.LengthOfCommand - 2));
                gemOpCfg[39] = Convert.ToByte((crc) & 0xff);
                gemOpCfg[40] = Convert.ToByte((crc >> 8) & 0xff);

            }

        }
        /// <summary>
        /// Builds the 22-byte motion packet. updateMotCfgC writes the same layout, except for the
        /// flags byte.
        /// </summary>
        public static void updateMotCfg()
        {
            lock (motCfg)
            {
                motCfg[0] = lclOb.MotionParameters.Preamble;
                motCfg[1] = lclOb.MotionParameters.LengthOfCommand;
                motCfg[2] = lclOb.MotionParameters.Command;
                motCfg[3] = Convert.ToByte((lclOb.MotionParameters.InMotionInterval >> 8) & 0xFF);
                motCfg[4] = Convert.ToByte((lclOb.MotionParameters.InMotionInterval) & 0xFF);
                motCfg[5] = Convert.ToByte((lclOb.MotionParameters.StatisticsInterval >> 8) & 0xFF);
                motCfg[6] = Convert.ToByte((lclOb.MotionParameters.StatisticsInterval) & 0xFF);
                motCfg[7] = Convert.ToByte((lclOb.MotionParameters.ReplaceBatteryInterval >> 8) & 0xFF);
                motCfg[8] = Convert.ToByte((lclOb.MotionParameters.ReplaceBatteryInterval) & 0xFF);
                motCfg[9] = Convert.ToByte((lclOb.MotionParameters.InCOLSOLVInterval >> 8) & 0xFF);
                motCfg[10] = Convert.ToByte((lclOb.MotionParameters.InCOLSOLVInterval) & 0xFF);
                motCfg[11] = Convert.ToByte((lclOb.MotionParameters.InCOLSOVInterval >> 8) & 0xFF);
                motCfg[12] = Convert.ToByte((lclOb.MotionParameters.InCOLSOVInterval) & 0xFF);
                motCfg[13] = lclOb.MotionParameters.MotionBitFlags;
                motCfg[14] = lclOb.MotionParameters.Attack;
                motCfg[15] = lclOb.MotionParameters.Decay;
                motCfg[16] = lclOb.MotionParameters.MotionSquareSize;
                motCfg[17] = Convert.ToByte((lclOb.MotionParameters.COLSquareSize >> 8) & 0xFF);
                motCfg[18] = Convert.ToByte((lclOb.MotionParameters.COLSquareSize) & 0xFF);
                motCfg[19] = lclOb.MotionParameters.TXTimesHighPriority;
                int crc = CRCFunctions.crc16_lsb(motCfg, Convert.ToUInt16(lclOb.MotionParameters.LengthOfCommand - 2));
                motCfg[20] = Convert.ToByte((crc) & 0xFF);
                motCfg[21] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }

        /// <summary>
        /// This takes the motCfg lock rather than a lock on its own buffer, so it only excludes
        /// writers that also lock motCfg.
        /// </summary>
        public static void updateBeaconingInterval()
        {
            lock (motCfg)
            {
                beaconingIntCfg[0] = lclOb.BeaconingIntervalParameters.Preamble;
                beaconingIntCfg[1] = lclOb.BeaconingIntervalParameters.LengthOfCommand;
                beaconingIntCfg[2] = lclOb.BeaconingIntervalParameters.Command;
                // Convert.ToByte throws OverflowException if the interval is above 255, because
                // only one payload byte is sent.
                beaconingIntCfg[3] = Convert.ToByte((lclOb.BeaconingIntervalParameters.beaconingIntervalhex));
                int crc = CRCFunctions.crc16_lsb(beaconingIntCfg, Convert.ToUInt16(lclOb.BeaconingIntervalParameters.LengthOfCommand - 2));
                beaconingIntCfg[4] = Convert.ToByte((crc) & 0xFF);
                beaconingIntCfg[5] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }
        /// <summary>
        /// This also locks motCfg. The interval is two bytes, high byte first, and LengthOfCommand
        /// must be 7.
        /// </summary>
        public static void updateHealthCheckInterval()
        {
            lock (motCfg)
            {
                healthCheckIntCfg[0] = lclOb.HealthCheckIntervalParameters.Preamble;
                healthCheckIntCfg[1] = lclOb.HealthCheckIntervalParameters.LengthOfCommand;
                healthCheckIntCfg[2] = lclOb.HealthCheckIntervalParameters.Command;
                healthCheckIntCfg[3] = Convert.ToByte((lclOb.HealthCheckIntervalParameters.healthCheckIntervalhex >> 8) & 0xFF);
                healthCheckIntCfg[4] = Convert.ToByte((lclOb.HealthCheckIntervalParameters.healthCheckIntervalhex) & 0xFF);
                int crc = CRCFunctions.crc16_lsb(healthCheckIntCfg, Convert.ToUInt16(lclOb.HealthCheckIntervalParameters.LengthOfCommand - 2));
                healthCheckIntCfg[5] = Convert.ToByte((crc) & 0xFF);
                healthCheckIntCfg[6] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }

        /// <summary>
        /// Builds the 22-byte motion packet from s1CMotionParameters, using MotionBitFlagsC at byte
        /// 13.
        /// </summary>
        public static void updateMotCfgC()
        {
            lock (motCfgC)
            {
                motCfgC[0] = lclOb.s1CMotionParameters.Preamble;
                motCfgC[1] = lclOb.s1CMotionParameters.LengthOfCommand;
                motCfgC[2] = lclOb.s1CMotionParameters.Command;
                motCfgC[3] = Convert.ToByte((lclOb.s1CMotionParameters.InMotionInterval >> 8) & 0xFF);
                motCfgC[4] = Convert.ToByte((lclOb.s1CMotionParameters.InMotionInterval) & 0xFF);
                motCfgC[5] = Convert.ToByte((lclOb.s1CMotionParameters.StatisticsInterval >> 8) & 0xFF);
                motCfgC[6] = Convert.ToByte((lclOb.s1CMotionParameters.StatisticsInterval) & 0xFF);
                motCfgC[7] = Convert.ToByte((lclOb.s1CMotionParameters.ReplaceBatteryInterval >> 8) & 0xFF);
                motCfgC[8] = Convert.ToByte((lclOb.s1CMotionParameters.ReplaceBatteryInterval) & 0xFF);
                motCfgC[9] = Convert.ToByte((lclOb.s1CMotionParameters.InCOLSOLVInterval >> 8) & 0xFF);
                motCfgC[10] = Convert.ToByte((lclOb.s1CMotionParameters.InCOLSOLVInterval) & 0xFF);
                motCfgC[11] = Convert.ToByte((lclOb.s1CMotionParameters.InCOLSOVInterval >> 8) & 0xFF);
                motCfgC[12] = Convert.ToByte((lclOb.s1CMotionParameters.InCOLSOVInterval) & 0xFF);
                motCfgC[13] = lclOb.s1CMotionParameters.MotionBitFlagsC;
                motCfgC[14] = lclOb.s1CMotionParameters.Attack;
                motCfgC[15] = lclOb.s1CMotionParameters.Decay;
                motCfgC[16] = lclOb.s1CMotionParameters.MotionSquareSize;
                motCfgC[17] = Convert.ToByte((lclOb.s1CMotionParameters.COLSquareSize >> 8) & 0xFF);
                motCfgC[18] = Convert.ToByte((lclOb.s1CMotionParameters.COLSquareSize) & 0xFF);
                motCfgC[19] = lclOb.s1CMotionParameters.TXTimesHighPriority;
                int crc = CRCFunctions.crc16_lsb(motCfgC, Convert.ToUInt16(lclOb.s1CMotionParameters.LengthOfCommand - 2));
                motCfgC[20] = Convert.ToByte((crc) & 0xFF);
                motCfgC[21] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }
        /// <summary>
        /// Builds the 9-byte accelerometer packet. The checksum goes in bytes 7 and 8, which
        /// requires LengthOfCommand to be 9.
        /// </summary>
        public static void updateAccConfig()
        {
            lock (AccConfig)
            {
                AccConfig[0] = lclOb.AccelerometerParameters.Preamble;
                AccConfig[1] = lclOb.AccelerometerParameters.LengthOfCommand;
                AccConfig[2] = lclOb.AccelerometerParameters.Command;
                AccConfig[3] = lclOb.AccelerometerParameters.OneAxisInt;
                AccConfig[4] = lclOb.AccelerometerParameters.OneAxisDec;
                AccConfig[5] = lclOb.AccelerometerParameters.TwoAxesInt;
                AccConfig[6] = lclOb.AccelerometerParameters.TwoAxesDec;
                int crc = CRCFunctions.crc16_lsb(AccConfig, Convert.ToUInt16(lclOb.AccelerometerParameters.LengthOfCommand - 2));
                AccConfig[7] = Convert.ToByte((crc) & 0xFF);
                AccConfig[8] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }

        /// <summary>
        /// Unlike the packets above, this checksum spans the buffer length minus 2 rather than
        /// LengthOfCommand minus 2.
        /// </summary>
        public static void updateSpeedAndHeadingConfig()
        {
            lock (SpeedAndHeadingConfig)
            {
                SpeedAndHeadingConfig[0] = lclOb.SpeedAndHeadingParameter.Preamble;
                SpeedAndHeadingConfig[1] = lclOb.SpeedAndHeadingParameter.LengthOfCommand;
                SpeedAndHeadingConfig[2] = lclOb.SpeedAndHeadingParameter.Command;
                SpeedAndHeadingConfig[3] = lclOb.SpeedAndHeadingParameter.Enabled;

                int crc = Program.GetChecksum(SpeedAndHeadingConfig, 0, SpeedAndHeadingConfig.Length - 2);
                SpeedAndHeadingConfig[4] = Convert.ToByte((crc) & 0xFF);
                SpeedAndHeadingConfig[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }

        /// <summary>
        /// The 6-byte single-flag packet. Its checksum range comes from the array length, so a
        /// stale LengthOfCommand cannot move it.
        /// </summary>
        public static void updateSensorKeyConfig()
        {
            lock (sensorKeyConfig)
            {
                sensorKeyConfig[0] = lclOb.gallazoSensorKeyParameter.Preamble;
                sensorKeyConfig[1] = lclOb.gallazoSensorKeyParameter.LengthOfCommand;
                sensorKeyConfig[2] = lclOb.gallazoSensorKeyParameter.Command;
                sensorKeyConfig[3] = lclOb.gallazoSensorKeyParameter.Enabled;

                int crc = Program.GetChecksum(sensorKeyConfig, 0, sensorKeyConfig.Length - 2);
                sensorKeyConfig[4] = Convert.ToByte((crc) & 0xFF);
                sensorKeyConfig[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        public static void updateUserConfigurationPositionCheck()
        {
            lock (userConfiguration)
            {
                userConfiguration[0] = lclOb.userConfigurationParameters.Preamble;
                userConfiguration[1] = lclOb.userConfigurationParameters.LengthOfCommand;
                userConfiguration[2] = lclOb.userConfigurationParameters.Command;
                userConfiguration[3] = lclOb.userConfigurationParameters.NumberOfChecks;

                int crc = Program.GetChecksum(userConfiguration, 0, userConfiguration.Length - 2);
                userConfiguration[4] = Convert.ToByte((crc) & 0xFF);
                userConfiguration[5] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }
        public static void updateInputTriggerConfig()
        {
            lock (inputTrigger)
            {
                inputTrigger[0] = lclOb.inputTriggerParameters.Preamble;
                inputTrigger[1] = lclOb.inputTriggerParameters.LengthOfCommand;
                inputTrigger[2] = lclOb.inputTriggerParameters.Command;
                inputTrigger[3] = lclOb.inputTriggerParameters.InputMessage;

                int crc = Program.GetChecksum(inputTrigger, 0, inputTrigger.Length - 2);
                inputTrigger[4] = Convert.ToByte((crc) & 0xFF);
                inputTrigger[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Zero-fills the 14-byte reserved block. It is not given a header or a checksum.
        /// </summary>
        public static void updateReservedBlockConfig()
        {
            lock (reservedBlock)
            {

                for (int i = 0; i < reservedBlock.Length; i++)
                {

                    reservedBlock[i] = 0x00;


                }
            }
        }
        public static void updatepowerOnOffConfig()
        {
            lock (PowerOnOffConfig)
            {
                PowerOnOffConfig[0] = lclOb.PowerOnOffParameter.Preamble;
                PowerOnOffConfig[1] = lclOb.PowerOnOffParameter.LengthOfCommand;
                PowerOnOffConfig[2] = lclOb.PowerOnOffParameter.Command;
                PowerOnOffConfig[3] = lclOb.PowerOnOffParameter.Enabled;

                int crc = Program.GetChecksum(PowerOnOffConfig, 0, PowerOnOffConfig.Length - 2);
                PowerOnOffConfig[4] = Convert.ToByte((crc) & 0xFF);
                PowerOnOffConfig[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        public static void updateESNVerificationStatus()
        {
            lock (esnVerificationConfig)
            {
                esnVerificationConfig[0] = lclOb.esnVerificationStatusParamenter.Preamble;
                esnVerificationConfig[1] = lclOb.esnVerificationStatusParamenter.LengthOfCommand;
                esnVerificationConfig[2] = lclOb.esnVerificationStatusParamenter.Command;
                esnVerificationConfig[3] = lclOb.esnVerificationStatusParamenter.Enabled;

                int crc = Program.GetChecksum(esnVerificationConfig, 0, esnVerificationConfig.Length - 2);
                esnVerificationConfig[4] = Convert.ToByte((crc) & 0xFF);
                esnVerificationConfig[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Packet layout: flag at byte 3, string length at byte 4, string from byte 5, and checksum
        /// in the last two bytes of the 17-byte buffer.
        /// </summary>
        public static void updateBluetoothSensorStringId()
        {
            lock (bluetoothSensorStringIDConfig)
            {
                bluetoothSensorStringIDConfig[0] = lclOb.bluetoothSensorStringIDParameter.Preamble;
                bluetoothSensorStringIDConfig[1] = lclOb.bluetoothSensorStringIDParameter.LengthOfCommand;
                bluetoothSensorStringIDConfig[2] = lclOb.bluetoothSensorStringIDParameter.Command;
                bluetoothSensorStringIDConfig[3] = lclOb.bluetoothSensorStringIDParameter.DefaultStringIDEnabled;

                // The cast keeps only the low 8 bits of the length. BlockCopy throws if the string
                // runs past the buffer, and a string longer than 10 bytes overlaps the checksum
                // bytes.
                byte StringLength = (byte)lclOb.bluetoothSensorStringIDParameter.StringId.Length;

                bluetoothSensorStringIDConfig[4] = StringLength;
                Buffer.BlockCopy(lclOb.bluetoothSensorStringIDParameter.StringId, 0,
                    bluetoothSensorStringIDConfig, 5, Convert.ToUInt16(StringLength));
                // The checksum spans LengthOfCommand - 2 bytes but is always written at bytes 15
                // and 16. These agree only when LengthOfCommand is 17.
                int crc = Program.GetChecksum(bluetoothSensorStringIDConfig, 0, Convert.ToUInt16(lclOb.bluetoothSensorStringIDParameter.LengthOfCommand - 2));
                bluetoothSensorStringIDConfig[bluetoothSensorStringIDConfig.Length - 2] = Convert.ToByte((crc) & 0xFF);
                bluetoothSensorStringIDConfig[bluetoothSensorStringIDConfig.Length - 1] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Replaces the shared object. The lock is taken on the old instance, so a caller already
        /// locking the new one is not excluded.
        /// </summary>
        public static void Set(myProgrammingInfo info)//called only by programming application
        {
            lock (lclOb)
            {
                lclOb = info;
            }

        }
        /// <summary>
        /// Returns the live object rather than a copy. Changes made by the caller take effect in
        /// the next update call.
        /// </summary>
        public static myProgrammingInfo Get()//called only by programming application
        {
            lock (lclOb)
            {
                return lclOb;
            }
        }

        /// <summary>
        /// Every update method reads its values from this object. The byte arrays below are public
        /// and are rebuilt in place.
        /// </summary>
        private static myProgrammingInfo lclOb = new myProgrammingInfo(); //Stores the config data of a gemini device
        public static byte[] accumCountConfig = new byte[22];
        public static byte[] gemOpCfg = new byte[41];
        public static byte[] motCfg = new byte[22];
        public static byte[] beaconingIntCfg = new byte[6];
        public static byte[] healthCheckIntCfg = new byte[7];
        public static byte[] motCfgC = new byte[22];
        public static byte[] AccConfig = new byte[9];
        public static byte[] SpeedAndHeadingConfig = new byte[6];
        public static byte[] sensorKeyConfig = new byte[6];
        public static byte[] userConfiguration = new byte[6];
        public static byte[] inputTrigger = new byte[6];
        public static byte[] reservedBlock = new byte[14];
        public static byte[] PowerOnOffConfig = new byte[6];
        public static byte[] esnVerificationConfig = new byte[6];
        public static byte[] bluetoothSensorStringIDConfig = new byte[17];
    }
}
