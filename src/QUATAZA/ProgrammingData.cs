/*
 * Builds fixed-layout byte buffers from one shared device configuration held in programmingInfo.
 * Each update method locks its buffer, writes a preamble, a length and a command byte, and packs
 * that block's fields with 16-bit values high byte first. It then puts a 16-bit checksum, low byte
 * first, in the last two slots. Checksums come either from CRCFunctions.crc16_lsb over
 * LengthOfCommand - 2 bytes or from Program.GetChecksum, which runs a reflected CRC seeded with
 * 0xFFFF and inverts the result. Set swaps in a new configuration but rebuilds nothing, so a
 * buffer shows the new values only after its update method is called again.
 */
using System;

namespace QUATAZA
{
    public static class ProgrammingData
    {
        /// <summary>
        /// Fills accumCountConfig with three header bytes, three 16-bit modulo values at 3 to 8,
        /// two single-byte count moduli at 9 and 10, and the 16-bit transmit rate at 11 and 12. Six
        /// message-type bytes follow at 13 to 18, then the vibration input setup at 19 and the
        /// checksum at 20 and 21.
        /// </summary>
        public static void updateAccumCountConfig()
        {
            // Locking on the array itself keeps other code that locks the same array from reading
            // it half written; the lock does not cover programmingInfo, which is read here without
            // the lock that Set and Get take.
            lock (accumCountConfig)
            {
                accumCountConfig[0] = programmingInfo.AccumParameters.Preamble;
                accumCountConfig[1] = programmingInfo.AccumParameters.LengthOfCommand;
                accumCountConfig[2] = programmingInfo.AccumParameters.Command;
                // 16-bit values go high byte first: for 0x1234 the shift gives 0x12 for index 3
                // and the mask gives 0x34 for index 4. Masking with 0xFF keeps each part within 0
                // to 255, so Convert.ToByte does not throw.
                accumCountConfig[3] = Convert.ToByte((programmingInfo.AccumParameters.Contact1AccumModulo >> 8) & 0xFF);
                accumCountConfig[4] = Convert.ToByte((programmingInfo.AccumParameters.Contact1AccumModulo) & 0xFF);
                accumCountConfig[5] = Convert.ToByte((programmingInfo.AccumParameters.Contact2AccumModulo >> 8) & 0xFF);
                accumCountConfig[6] = Convert.ToByte((programmingInfo.AccumParameters.Contact2AccumModulo) & 0xFF);
                accumCountConfig[7] = Convert.ToByte((programmingInfo.AccumParameters.VibrationAccumModulo >> 8) & 0xFF);
                accumCountConfig[8] = Convert.ToByte((programmingInfo.AccumParameters.VibrationAccumModulo) & 0xFF);
                accumCountConfig[9] = programmingInfo.AccumParameters.Contact1CountModulo;
                accumCountConfig[10] = programmingInfo.AccumParameters.Contact2CountModulo;
                accumCountConfig[11] = Convert.ToByte((programmingInfo.AccumParameters.AccumTXRate >> 8) & 0xFF);
                accumCountConfig[12] = Convert.ToByte((programmingInfo.AccumParameters.AccumTXRate) & 0xFF);
                accumCountConfig[13] = programmingInfo.AccumParameters.MessageTypeToD01;
                accumCountConfig[14] = programmingInfo.AccumParameters.MessageTypeToD23;
                accumCountConfig[15] = programmingInfo.AccumParameters.MessageTypeToD45;
                accumCountConfig[16] = programmingInfo.AccumParameters.MessageTypeToD67;
                accumCountConfig[17] = programmingInfo.AccumParameters.MessageTypeToD89;
                accumCountConfig[18] = programmingInfo.AccumParameters.MessageTypeToD1011;
                accumCountConfig[19] = programmingInfo.AccumParameters.VibInputSetup;
                // The checksum covers bytes 0 through LengthOfCommand - 3, but it is written at
                // the fixed indices 20 and 21, so the two agree only when LengthOfCommand is 22. A
                // LengthOfCommand below 2 gives a negative count, and Convert.ToUInt16 throws
                // OverflowException.
                int crc = CRCFunctions.crc16_lsb(accumCountConfig, Convert.ToUInt16(programmingInfo.AccumParameters.LengthOfCommand - 2));
                // The checksum goes low byte first, the reverse of the payload fields: 0xABCD is
                // stored as 0xCD at index 20 and 0xAB at 21.
                accumCountConfig[20] = Convert.ToByte((crc) & 0x00FF);
                accumCountConfig[21] = Convert.ToByte((crc >> 8) & 0x00FF);
            }
        }
        /// <summary>
        /// Fills the 41-byte gemOpCfg with three header bytes and eight single-byte settings at 3
        /// to 10. Fourteen 16-bit values follow at 11 to 38: the contact-not-normal interval, the
        /// start delay and Interval1 to Interval12. The checksum sits at 39 and 40, so 3 + 8 + 28 +
        /// 2 = 41.
        /// </summary>
        public static void updateOpCfg()
        {
            lock (gemOpCfg)
            {
                gemOpCfg[0] = programmingInfo.OpParameters.Preamble;
                gemOpCfg[1] = programmingInfo.OpParameters.LengthOfCommand;
                gemOpCfg[2] = programmingInfo.OpParameters.Command;
                gemOpCfg[3] = programmingInfo.OpParameters.Channel_Interval;
                gemOpCfg[4] = programmingInfo.OpParameters.NumTries;
                gemOpCfg[5] = programmingInfo.OpParameters.MinInterval;
                gemOpCfg[6] = programmingInfo.OpParameters.MaxInterval;
                gemOpCfg[7] = programmingInfo.OpParameters.Dither;
                gemOpCfg[8] = programmingInfo.OpParameters.Hysteresis;
                gemOpCfg[9] = programmingInfo.OpParameters.Input1Setup;
                gemOpCfg[10] = programmingInfo.OpParameters.Input2Setup;
                gemOpCfg[11] = Convert.ToByte((programmingInfo.OpParameters.ContactNotNormalInterval >> 8) & 0xFF);
                gemOpCfg[12] = Convert.ToByte((programmingInfo.OpParameters.ContactNotNormalInterval) & 0xFF);
                gemOpCfg[13] = Convert.ToByte((programmingInfo.OpParameters.DelayToStart >> 8) & 0xFF);
                gemOpCfg[14] = Convert.ToByte((programmingInfo.OpParameters.DelayToStart) & 0xFF);
                gemOpCfg[15] = Convert.ToByte((programmingInfo.OpParameters.Interval1 >> 8) & 0xFF);
                gemOpCfg[16] = Convert.ToByte((programmingInfo.OpParameters.Interval1) & 0xFF);
                gemOpCfg[17] = Convert.ToByte((programmingInfo.OpParameters.Interval2 >> 8) & 0xFF);
                gemOpCfg[18] = Convert.ToByte((programmingInfo.OpParameters.Interval2) & 0xFF);
                gemOpCfg[19] = Convert.ToByte((programmingInfo.OpParameters.Interval3 >> 8) & 0xFF);
                gemOpCfg[20] = Convert.ToByte((programmingInfo.OpParameters.Interval3) & 0xFF);
                gemOpCfg[21] = Convert.ToByte((programmingInfo.OpParameters.Interval4 >> 8) & 0xFF);
                gemOpCfg[22] = Convert.ToByte((programmingInfo.OpParameters.Interval4) & 0xFF);
                gemOpCfg[23] = Convert.ToByte((programmingInfo.OpParameters.Interval5 >> 8) & 0xFF);
                gemOpCfg[24] = Convert.ToByte((programmingInfo.OpParameters.Interval5) & 0xFF);
                gemOpCfg[25] = Convert.ToByte((programmingInfo.OpParameters.Interval6 >> 8) & 0xFF);
                gemOpCfg[26] = Convert.ToByte((programmingInfo.OpParameters.Interval6) & 0xFF);
                gemOpCfg[27] = Convert.ToByte((programmingInfo.OpParameters.Interval7 >> 8) & 0xFF);
                gemOpCfg[28] = Convert.ToByte((programmingInfo.OpParameters.Interval7) & 0xFF);
                gemOpCfg[29] = Convert.ToByte((programmingInfo.OpParameters.Interval8 >> 8) & 0xFF);
                gemOpCfg[30] = Convert.ToByte((programmingInfo.OpParameters.Interval8) & 0xFF);
                gemOpCfg[31] = Convert.ToByte((programmingInfo.OpParameters.Interval9 >> 8) & 0xFF);
                gemOpCfg[32] = Convert.ToByte((programmingInfo.OpParameters.Interval9) & 0xFF);
                gemOpCfg[33] = Convert.ToByte((programmingInfo.OpParameters.Interval10 >> 8) & 0xFF);
                gemOpCfg[34] = Convert.ToByte((programmingInfo.OpParameters.Interval10) & 0xFF);
                gemOpCfg[35] = Convert.ToByte((programmingInfo.OpParameters.Interval11 >> 8) & 0xFF);
                gemOpCfg[36] = Convert.ToByte((programmingInfo.OpParameters.Interval11) & 0xFF);
                gemOpCfg[37] = Convert.ToByte((programmingInfo.OpParameters.Interval12 >> 8) & 0xFF);
                gemOpCfg[38] = Convert.ToByte((programmingInfo.OpParameters.Interval12) & 0xFF);
                // As in the other crc16_lsb blocks, the byte count is LengthOfCommand - 2 while
                // the checksum lands at 39 and 40, so LengthOfCommand must be 41 for the checksum
                // to cover exactly the bytes before it.
                int crc = CRCFunctions.crc16_lsb(gemOpCfg, Convert.ToUInt16(programmingInfo.OpParameters.LengthOfCommand - 2));
                gemOpCfg[39] = Convert.ToByte((crc) & 0xff);
                gemOpCfg[40] = Convert.ToByte((crc >> 8) & 0xff);

            }

        }
        /// <summary>
        /// Fills motCfg with five 16-bit intervals at 3 to 12, then the motion flags, attack, decay
        /// and motion square size as single bytes at 13 to 16. The 16-bit COL square size follows
        /// at 17 and 18, the high-priority transmit count at 19 and the checksum at 20 and 21.
        /// </summary>
        public static void updateMotCfg()
        {
            lock (motCfg)
            {
                motCfg[0] = programmingInfo.MotionParameters.Preamble;
                motCfg[1] = programmingInfo.MotionParameters.LengthOfCommand;
                motCfg[2] = programmingInfo.MotionParameters.Command;
                motCfg[3] = Convert.ToByte((programmingInfo.MotionParameters.InMotionInterval >> 8) & 0xFF);
                motCfg[4] = Convert.ToByte((programmingInfo.MotionParameters.InMotionInterval) & 0xFF);
                motCfg[5] = Convert.ToByte((programmingInfo.MotionParameters.StatisticsInterval >> 8) & 0xFF);
                motCfg[6] = Convert.ToByte((programmingInfo.MotionParameters.StatisticsInterval) & 0xFF);
                motCfg[7] = Convert.ToByte((programmingInfo.MotionParameters.ReplaceBatteryInterval >> 8) & 0xFF);
                motCfg[8] = Convert.ToByte((programmingInfo.MotionParameters.ReplaceBatteryInterval) & 0xFF);
                motCfg[9] = Convert.ToByte((programmingInfo.MotionParameters.InCOLSOLVInterval >> 8) & 0xFF);
                motCfg[10] = Convert.ToByte((programmingInfo.MotionParameters.InCOLSOLVInterval) & 0xFF);
                motCfg[11] = Convert.ToByte((programmingInfo.MotionParameters.InCOLSOVInterval >> 8) & 0xFF);
                motCfg[12] = Convert.ToByte((programmingInfo.MotionParameters.InCOLSOVInterval) & 0xFF);
                motCfg[13] = programmingInfo.MotionParameters.MotionBitFlags;
                motCfg[14] = programmingInfo.MotionParameters.Attack;
                motCfg[15] = programmingInfo.MotionParameters.Decay;
                motCfg[16] = programmingInfo.MotionParameters.MotionSquareSize;
                motCfg[17] = Convert.ToByte((programmingInfo.MotionParameters.COLSquareSize >> 8) & 0xFF);
                motCfg[18] = Convert.ToByte((programmingInfo.MotionParameters.COLSquareSize) & 0xFF);
                motCfg[19] = programmingInfo.MotionParameters.TXTimesHighPriority;
                int crc = CRCFunctions.crc16_lsb(motCfg, Convert.ToUInt16(programmingInfo.MotionParameters.LengthOfCommand - 2));
                motCfg[20] = Convert.ToByte((crc) & 0xFF);
                motCfg[21] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }

        /// <summary>
        /// Fills the six-byte beaconingIntCfg with the header, one interval byte at index 3 and the
        /// checksum at 4 and 5; LengthOfCommand must be 6 for the checksum to cover bytes 0 to 3.
        /// </summary>
        public static void updateBeaconingInterval()
        {
            lock (motCfg)
            {
                beaconingIntCfg[0] = programmingInfo.BeaconingIntervalParameters.Preamble;
                beaconingIntCfg[1] = programmingInfo.BeaconingIntervalParameters.LengthOfCommand;
                beaconingIntCfg[2] = programmingInfo.BeaconingIntervalParameters.Command;
                // Unlike the 16-bit fields elsewhere, the interval is passed whole to
                // Convert.ToByte with no shift or mask, so it fills a single byte.
                beaconingIntCfg[3] = Convert.ToByte((programmingInfo.BeaconingIntervalParameters.beaconingIntervalhex));
                int crc = CRCFunctions.crc16_lsb(beaconingIntCfg, Convert.ToUInt16(programmingInfo.BeaconingIntervalParameters.LengthOfCommand - 2));
                beaconingIntCfg[4] = Convert.ToByte((crc) & 0xFF);
                beaconingIntCfg[5] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }
        /// <summary>
        /// Fills the seven-byte healthCheckIntCfg with the header, the interval as a 16-bit value
        /// at 3 and 4 and the checksum at 5 and 6.
        /// </summary>
        public static void updateHealthCheckInterval()
        {
            lock (motCfg)
            {
                healthCheckIntCfg[0] = programmingInfo.HealthCheckIntervalParameters.Preamble;
                healthCheckIntCfg[1] = programmingInfo.HealthCheckIntervalParameters.LengthOfCommand;
                healthCheckIntCfg[2] = programmingInfo.HealthCheckIntervalParameters.Command;
                // High byte first: an interval of 300 (0x012C) is stored as 0x01 at index 3 and
                // 0x2C at index 4.
                healthCheckIntCfg[3] = Convert.ToByte((programmingInfo.HealthCheckIntervalParameters.healthCheckIntervalhex >> 8) & 0xFF);
                healthCheckIntCfg[4] = Convert.ToByte((programmingInfo.HealthCheckIntervalParameters.healthCheckIntervalhex) & 0xFF);
                int crc = CRCFunctions.crc16_lsb(healthCheckIntCfg, Convert.ToUInt16(programmingInfo.HealthCheckIntervalParameters.LengthOfCommand - 2));
                healthCheckIntCfg[5] = Convert.ToByte((crc) & 0xFF);
                healthCheckIntCfg[6] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }

        /// <summary>
        /// Builds motCfgC with the same 22-byte layout as motCfg, but reads from
        /// s1CMotionParameters and takes MotionBitFlagsC at index 13. The two methods share the
        /// layout only by repeating it, so a change to one layout does not carry over to the other.
        /// </summary>
        public static void updateMotCfgC()
        {
            lock (motCfgC)
            {
                motCfgC[0] = programmingInfo.s1CMotionParameters.Preamble;
                motCfgC[1] = programmingInfo.s1CMotionParameters.LengthOfCommand;
                motCfgC[2] = programmingInfo.s1CMotionParameters.Command;
                motCfgC[3] = Convert.ToByte((programmingInfo.s1CMotionParameters.InMotionInterval >> 8) & 0xFF);
                motCfgC[4] = Convert.ToByte((programmingInfo.s1CMotionParameters.InMotionInterval) & 0xFF);
                motCfgC[5] = Convert.ToByte((programmingInfo.s1CMotionParameters.StatisticsInterval >> 8) & 0xFF);
                motCfgC[6] = Convert.ToByte((programmingInfo.s1CMotionParameters.StatisticsInterval) & 0xFF);
                motCfgC[7] = Convert.ToByte((programmingInfo.s1CMotionParameters.ReplaceBatteryInterval >> 8) & 0xFF);
                motCfgC[8] = Convert.ToByte((programmingInfo.s1CMotionParameters.ReplaceBatteryInterval) & 0xFF);
                motCfgC[9] = Convert.ToByte((programmingInfo.s1CMotionParameters.InCOLSOLVInterval >> 8) & 0xFF);
                motCfgC[10] = Convert.ToByte((programmingInfo.s1CMotionParameters.InCOLSOLVInterval) & 0xFF);
                motCfgC[11] = Convert.ToByte((programmingInfo.s1CMotionParameters.InCOLSOVInterval >> 8) & 0xFF);
                motCfgC[12] = Convert.ToByte((programmingInfo.s1CMotionParameters.InCOLSOVInterval) & 0xFF);
                motCfgC[13] = programmingInfo.s1CMotionParameters.MotionBitFlagsC;
                motCfgC[14] = programmingInfo.s1CMotionParameters.Attack;
                motCfgC[15] = programmingInfo.s1CMotionParameters.Decay;
                motCfgC[16] = programmingInfo.s1CMotionParameters.MotionSquareSize;
                motCfgC[17] = Convert.ToByte((programmingInfo.s1CMotionParameters.COLSquareSize >> 8) & 0xFF);
                motCfgC[18] = Convert.ToByte((programmingInfo.s1CMotionParameters.COLSquareSize) & 0xFF);
                motCfgC[19] = programmingInfo.s1CMotionParameters.TXTimesHighPriority;
                int crc = CRCFunctions.crc16_lsb(motCfgC, Convert.ToUInt16(programmingInfo.s1CMotionParameters.LengthOfCommand - 2));
                motCfgC[20] = Convert.ToByte((crc) & 0xFF);
                motCfgC[21] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }
        /// <summary>
        /// Fills the nine-byte AccConfig with the header, four single-byte one-axis and two-axes
        /// values at 3 to 6 and the checksum at 7 and 8.
        /// </summary>
        public static void updateAccConfig()
        {
            lock (AccConfig)
            {
                AccConfig[0] = programmingInfo.AccelerometerParameters.Preamble;
                AccConfig[1] = programmingInfo.AccelerometerParameters.LengthOfCommand;
                AccConfig[2] = programmingInfo.AccelerometerParameters.Command;
                AccConfig[3] = programmingInfo.AccelerometerParameters.OneAxisInt;
                AccConfig[4] = programmingInfo.AccelerometerParameters.OneAxisDec;
                AccConfig[5] = programmingInfo.AccelerometerParameters.TwoAxesInt;
                AccConfig[6] = programmingInfo.AccelerometerParameters.TwoAxesDec;
                // The checksum lands at 7 and 8, so LengthOfCommand must be 9 for the crc16_lsb
                // count to match the bytes before it.
                int crc = CRCFunctions.crc16_lsb(AccConfig, Convert.ToUInt16(programmingInfo.AccelerometerParameters.LengthOfCommand - 2));
                AccConfig[7] = Convert.ToByte((crc) & 0xFF);
                AccConfig[8] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }

        /// <summary>
        /// Fills the six-byte SpeedAndHeadingConfig with the header, the enabled byte at 3 and the
        /// checksum at 4 and 5. This method takes its checksum from Program.GetChecksum over the
        /// array length minus two, as do the sensor key, user configuration, input trigger, power
        /// on/off and ESN builders. For these the covered range is bytes 0 to 3 whatever
        /// LengthOfCommand holds.
        /// </summary>
        public static void updateSpeedAndHeadingConfig()
        {
            lock (SpeedAndHeadingConfig)
            {
                SpeedAndHeadingConfig[0] = programmingInfo.SpeedAndHeadingParameter.Preamble;
                SpeedAndHeadingConfig[1] = programmingInfo.SpeedAndHeadingParameter.LengthOfCommand;
                SpeedAndHeadingConfig[2] = programmingInfo.SpeedAndHeadingParameter.Command;
                SpeedAndHeadingConfig[3] = programmingInfo.SpeedAndHeadingParameter.Enabled;

                // GetChecksum starts at 0xFFFF and XORs in each byte. For each of that byte's 8
                // bits it shifts right and XORs 0x8408 when the dropped bit was 1, and it inverts
                // the final value; with a count of 4 it reads only bytes 0 to 3.
                int crc = Program.GetChecksum(SpeedAndHeadingConfig, 0, SpeedAndHeadingConfig.Length - 2);
                // Stored low byte first, like every checksum in this class.
                SpeedAndHeadingConfig[4] = Convert.ToByte((crc) & 0xFF);
                SpeedAndHeadingConfig[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }

        /// <summary>
        /// Same six-byte shape as updateSpeedAndHeadingConfig, with the gallazoSensorKeyParameter
        /// enabled byte at index 3.
        /// </summary>
        public static void updateSensorKeyConfig()
        {
            lock (sensorKeyConfig)
            {
                sensorKeyConfig[0] = programmingInfo.gallazoSensorKeyParameter.Preamble;
                sensorKeyConfig[1] = programmingInfo.gallazoSensorKeyParameter.LengthOfCommand;
                sensorKeyConfig[2] = programmingInfo.gallazoSensorKeyParameter.Command;
                sensorKeyConfig[3] = programmingInfo.gallazoSensorKeyParameter.Enabled;

                int crc = Program.GetChecksum(sensorKeyConfig, 0, sensorKeyConfig.Length - 2);
                sensorKeyConfig[4] = Convert.ToByte((crc) & 0xFF);
                sensorKeyConfig[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Same six-byte shape, with NumberOfChecks as the single payload byte at index 3.
        /// </summary>
        public static void updateUserConfigurationPositionCheck()
        {
            lock (userConfiguration)
            {
                userConfiguration[0] = programmingInfo.userConfigurationParameters.Preamble;
                userConfiguration[1] = programmingInfo.userConfigurationParameters.LengthOfCommand;
                userConfiguration[2] = programmingInfo.userConfigurationParameters.Command;
                userConfiguration[3] = programmingInfo.userConfigurationParameters.NumberOfChecks;

                int crc = Program.GetChecksum(userConfiguration, 0, userConfiguration.Length - 2);
                userConfiguration[4] = Convert.ToByte((crc) & 0xFF);
                userConfiguration[5] = Convert.ToByte((crc >> 8) & 0xFF);

            }
        }
        /// <summary>
        /// Same six-byte shape, with InputMessage as the single payload byte at index 3.
        /// </summary>
        public static void updateInputTriggerConfig()
        {
            lock (inputTrigger)
            {
                inputTrigger[0] = programmingInfo.inputTriggerParameters.Preamble;
                inputTrigger[1] = programmingInfo.inputTriggerParameters.LengthOfCommand;
                inputTrigger[2] = programmingInfo.inputTriggerParameters.Command;
                inputTrigger[3] = programmingInfo.inputTriggerParameters.InputMessage;

                int crc = Program.GetChecksum(inputTrigger, 0, inputTrigger.Length - 2);
                inputTrigger[4] = Convert.ToByte((crc) & 0xFF);
                inputTrigger[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Zeroes all 14 bytes of reservedBlock. It reads nothing from programmingInfo and writes
        /// no header or checksum, so the block is all zeros after every call.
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
        /// <summary>
        /// Same six-byte shape, with the PowerOnOffParameter enabled byte at index 3.
        /// </summary>
        public static void updatepowerOnOffConfig()
        {
            lock (PowerOnOffConfig)
            {
                PowerOnOffConfig[0] = programmingInfo.PowerOnOffParameter.Preamble;
                PowerOnOffConfig[1] = programmingInfo.PowerOnOffParameter.LengthOfCommand;
                PowerOnOffConfig[2] = programmingInfo.PowerOnOffParameter.Command;
                PowerOnOffConfig[3] = programmingInfo.PowerOnOffParameter.Enabled;

                int crc = Program.GetChecksum(PowerOnOffConfig, 0, PowerOnOffConfig.Length - 2);
                PowerOnOffConfig[4] = Convert.ToByte((crc) & 0xFF);
                PowerOnOffConfig[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Same six-byte shape, with the esnVerificationStatusParamenter enabled byte at index 3.
        /// </summary>
        public static void updateESNVerificationStatus()
        {
            lock (esnVerificationConfig)
            {
                esnVerificationConfig[0] = programmingInfo.esnVerificationStatusParamenter.Preamble;
                esnVerificationConfig[1] = programmingInfo.esnVerificationStatusParamenter.LengthOfCommand;
                esnVerificationConfig[2] = programmingInfo.esnVerificationStatusParamenter.Command;
                esnVerificationConfig[3] = programmingInfo.esnVerificationStatusParamenter.Enabled;

                int crc = Program.GetChecksum(esnVerificationConfig, 0, esnVerificationConfig.Length - 2);
                esnVerificationConfig[4] = Convert.ToByte((crc) & 0xFF);
                esnVerificationConfig[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Builds the 17-byte bluetoothSensorStringIDConfig with the header, the default-ID flag at
        /// 3, the string length at 4 and the string bytes from index 5. The checksum goes in the
        /// last two slots, 15 and 16.
        /// </summary>
        public static void updateBluetoothSensorStringId()
        {
            lock (bluetoothSensorStringIDConfig)
            {
                bluetoothSensorStringIDConfig[0] = programmingInfo.bluetoothSensorStringIDParameter.Preamble;
                bluetoothSensorStringIDConfig[1] = programmingInfo.bluetoothSensorStringIDParameter.LengthOfCommand;
                bluetoothSensorStringIDConfig[2] = programmingInfo.bluetoothSensorStringIDParameter.Command;
                bluetoothSensorStringIDConfig[3] = programmingInfo.bluetoothSensorStringIDParameter.DefaultStringIDEnabled;

                // The cast keeps only the low 8 bits of the length, so a length of 256 would be
                // stored as 0 and no bytes would be copied.
                byte StringLength = (byte)programmingInfo.bluetoothSensorStringIDParameter.StringId.Length;

                bluetoothSensorStringIDConfig[4] = StringLength;
                // BlockCopy counts in bytes. With 5 bytes ahead of the string, the array takes up
                // to 12 string bytes before BlockCopy throws ArgumentException, and bytes past the
                // tenth reach indices 15 and 16, which the checksum then overwrites.
                Buffer.BlockCopy(programmingInfo.bluetoothSensorStringIDParameter.StringId, 0,
                    bluetoothSensorStringIDConfig, 5, Convert.ToUInt16(StringLength));
                // Unlike the six-byte builders, this count follows LengthOfCommand - 2 while the
                // checksum goes at the fixed indices 15 and 16, so the two line up only when
                // LengthOfCommand is 17. GetChecksum returns 0 for a count of 0 and throws when
                // the count runs past the array's 17 bytes.
                int crc = Program.GetChecksum(bluetoothSensorStringIDConfig, 0, Convert.ToUInt16(programmingInfo.bluetoothSensorStringIDParameter.LengthOfCommand - 2));
                bluetoothSensorStringIDConfig[bluetoothSensorStringIDConfig.Length - 2] = Convert.ToByte((crc) & 0xFF);
                bluetoothSensorStringIDConfig[bluetoothSensorStringIDConfig.Length - 1] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Replaces the shared configuration reference; the byte buffers keep their old contents
        /// until their update methods run again.
        /// </summary>
        public static void Set(myProgrammingInfo info)//called only by programming application
        {
            // The lock is taken on whatever object the field holds at that moment, so after Set a
            // later lock uses the new object. Passing null makes the next Set or Get throw
            // ArgumentNullException from the lock.
            lock (programmingInfo)
            {
                programmingInfo = info;
            }

        }
        public static myProgrammingInfo Get()//called only by programming application
        {
            lock (programmingInfo)
            {
                // Returns the shared instance itself, not a copy, because myProgrammingInfo is a
                // reference type, as lock requires; changes made through it are seen by the next
                // update call.
                return programmingInfo;
            }
        }

        /// <summary>
        /// Starts as a default instance, so Get and the update methods have an object to lock and
        /// read before any Set.
        /// </summary>
        private static myProgrammingInfo programmingInfo = new myProgrammingInfo(); //Stores the config data of a gemini device
        /// <summary>
        /// Each buffer's size equals its highest written index plus one: for accumCountConfig, 3
        /// header bytes, 17 payload bytes and 2 checksum bytes make 22.
        /// </summary>
        public static byte[] accumCountConfig = new byte[22];
        public static byte[] gemOpCfg = new byte[41];
        public static byte[] motCfg = new byte[22];
        /// <summary>
        /// Six bytes: three header bytes, one interval byte and two checksum bytes.
        /// </summary>
        public static byte[] beaconingIntCfg = new byte[6];
        public static byte[] healthCheckIntCfg = new byte[7];
        public static byte[] motCfgC = new byte[22];
        public static byte[] AccConfig = new byte[9];
        public static byte[] SpeedAndHeadingConfig = new byte[6];
        public static byte[] sensorKeyConfig = new byte[6];
        public static byte[] userConfiguration = new byte[6];
        public static byte[] inputTrigger = new byte[6];
        /// <summary>
        /// Has no header or checksum, only 14 bytes that updateReservedBlockConfig sets to zero.
        /// </summary>
        public static byte[] reservedBlock = new byte[14];
        public static byte[] PowerOnOffConfig = new byte[6];
        public static byte[] esnVerificationConfig = new byte[6];
        /// <summary>
        /// 17 bytes: 3 header bytes, 1 flag byte, 1 length byte, 10 string bytes before the
        /// checksum, and 2 checksum bytes.
        /// </summary>
        public static byte[] bluetoothSensorStringIDConfig = new byte[17];
    }
}
