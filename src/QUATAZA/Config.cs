/*
 * Builds fixed-layout command frames from parameter objects and checks CRCs on received frames.
 * Each configuration class keeps one byte array and refills it in its update method while holding
 * a lock on that array. Most frames start with preamble, length and command bytes, put 16-bit
 * fields high byte first, and end with a 16-bit CRC stored low byte first. The CRC covers
 * LengthOfCommand minus 2 bytes, so that length byte decides where checksumming stops. Get returns
 * only zeros until the matching update method has run.
 */
using System;

namespace QUATAZA
{
    /// <summary>
    /// Holds the 41-byte operational frame; it is the only class here whose Get hands out a copy
    /// rather than the stored array.
    /// </summary>
    public class cOperationalConfiguration : ICloneable
    {
        /// <summary>
        /// Layout: bytes 0-2 header, 3-10 single-byte settings, 11-38 fourteen 16-bit values high
        /// byte first, 39-40 CRC low byte first.
        /// </summary>
        byte[] geminiOperationalConfiguration = new byte[41];

        public void updateOperationalConfigParameters(cGeminiConfigParameters Parameters)
        {
            // The array itself is the lock object, and Get locks the same array, so a read waits
            // for a rewrite in progress to finish.
            lock (geminiOperationalConfiguration)
            {
                geminiOperationalConfiguration[0] = Parameters.Preamble;
                geminiOperationalConfiguration[1] = Parameters.LengthOfCommand;
                geminiOperationalConfiguration[2] = Parameters.Command;
                geminiOperationalConfiguration[3] = Parameters.Channel_Interval;
                geminiOperationalConfiguration[4] = Parameters.NumTries;
                geminiOperationalConfiguration[5] = Parameters.MinInterval;
                geminiOperationalConfiguration[6] = Parameters.MaxInterval;
                geminiOperationalConfiguration[7] = Parameters.Dither;
                geminiOperationalConfiguration[8] = Parameters.Hysteresis;
                geminiOperationalConfiguration[9] = Parameters.Input1Setup;
                geminiOperationalConfiguration[10] = Parameters.Input2Setup;
                // Each 16-bit value is split high byte first; for example 0x0258 (600) becomes
                // 0x02 at byte 11 and 0x58 at byte 12.
                geminiOperationalConfiguration[11] = Convert.ToByte((Parameters.ContactNotNormalInterval >> 8) & 0xFF);
                geminiOperationalConfiguration[12] = Convert.ToByte(Parameters.ContactNotNormalInterval & 0xFF);
                geminiOperationalConfiguration[13] = Convert.ToByte((Parameters.DelayToStart >> 8) & 0xFF);
                geminiOperationalConfiguration[14] = Convert.ToByte(Parameters.DelayToStart & 0xFF);
                geminiOperationalConfiguration[15] = Convert.ToByte((Parameters.Interval1 >> 8) & 0xFF);
                geminiOperationalConfiguration[16] = Convert.ToByte(Parameters.Interval1 & 0xFF);
                geminiOperationalConfiguration[17] = Convert.ToByte((Parameters.Interval2 >> 8) & 0xFF);
                geminiOperationalConfiguration[18] = Convert.ToByte(Parameters.Interval2 & 0xFF);
                geminiOperationalConfiguration[19] = Convert.ToByte((Parameters.Interval3 >> 8) & 0xFF);
                geminiOperationalConfiguration[20] = Convert.ToByte(Parameters.Interval3 & 0xFF);
                geminiOperationalConfiguration[21] = Convert.ToByte((Parameters.Interval4 >> 8) & 0xFF);
                geminiOperationalConfiguration[22] = Convert.ToByte(Parameters.Interval4 & 0xFF);
                geminiOperationalConfiguration[23] = Convert.ToByte((Parameters.Interval5 >> 8) & 0xFF);
                geminiOperationalConfiguration[24] = Convert.ToByte(Parameters.Interval5 & 0xFF);
                geminiOperationalConfiguration[25] = Convert.ToByte((Parameters.Interval6 >> 8) & 0xFF);
                geminiOperationalConfiguration[26] = Convert.ToByte(Parameters.Interval6 & 0xFF);
                geminiOperationalConfiguration[27] = Convert.ToByte((Parameters.Interval7 >> 8) & 0xFF);
                geminiOperationalConfiguration[28] = Convert.ToByte(Parameters.Interval7 & 0xFF);
                geminiOperationalConfiguration[29] = Convert.ToByte((Parameters.Interval8 >> 8) & 0xFF);
                geminiOperationalConfiguration[30] = Convert.ToByte(Parameters.Interval8 & 0xFF);
                geminiOperationalConfiguration[31] = Convert.ToByte((Parameters.Interval9 >> 8) & 0xFF);
                geminiOperationalConfiguration[32] = Convert.ToByte(Parameters.Interval9 & 0xFF);
                geminiOperationalConfiguration[33] = Convert.ToByte((Parameters.Interval10 >> 8) & 0xFF);
                geminiOperationalConfiguration[34] = Convert.ToByte(Parameters.Interval10 & 0xFF);
                geminiOperationalConfiguration[35] = Convert.ToByte((Parameters.Interval11 >> 8) & 0xFF);
                geminiOperationalConfiguration[36] = Convert.ToByte(Parameters.Interval11 & 0xFF);
                geminiOperationalConfiguration[37] = Convert.ToByte((Parameters.Interval12 >> 8) & 0xFF);
                geminiOperationalConfiguration[38] = Convert.ToByte(Parameters.Interval12 & 0xFF);
                // With LengthOfCommand 41, the CRC covers bytes 0 to 38. If LengthOfCommand is
                // below 2, the int subtraction goes negative and Convert.ToUInt16 throws
                // OverflowException. If it is exactly 2, crc16_lsb returns 0.
                UInt16 crc = CRCFunctions.crc16_lsb(geminiOperationalConfiguration, Convert.ToUInt16(Parameters.LengthOfCommand - 2));
                // The CRC is stored low byte first, unlike the data fields, and Check16CRC reads
                // it back in that order.
                geminiOperationalConfiguration[39] = Convert.ToByte(crc & 0xFF);
                geminiOperationalConfiguration[40] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Returns a copy taken under the update's lock, so a caller never sees a half-built frame.
        /// </summary>
        public byte[] Get()
        {
            lock (geminiOperationalConfiguration)
            {
                return (byte[])geminiOperationalConfiguration.Clone();
            }
        }
        /// <summary>
        /// MemberwiseClone copies the field reference, so the clone and the original share, lock
        /// and rewrite one array.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Holds the 22-byte motion/COL frame built from cMotionCOLParameters.
    /// </summary>
    public class cMotionCOLConfiguration : ICloneable
    {
        /// <summary>
        /// Layout: bytes 0-2 header, 3-12 five 16-bit intervals high byte first, 13-16 single
        /// bytes, 17-18 COLSquareSize high byte first, 19 a single byte, 20-21 CRC low byte first.
        /// </summary>
        byte[] motionCOLConfiguration = new byte[22];
        public void updateMotionCOLConfigParameters(cMotionCOLParameters Parameters)
        {
            lock (motionCOLConfiguration)
            {
                motionCOLConfiguration[0] = Parameters.Preamble;
                motionCOLConfiguration[1] = Parameters.LengthOfCommand;
                motionCOLConfiguration[2] = Parameters.Command;

                motionCOLConfiguration[3] = Convert.ToByte((Parameters.InMotionInterval >> 8) & 0xFF);
                motionCOLConfiguration[4] = Convert.ToByte(Parameters.InMotionInterval & 0xFF);
                motionCOLConfiguration[5] = Convert.ToByte((Parameters.StatisticsInterval >> 8) & 0xFF);
                motionCOLConfiguration[6] = Convert.ToByte(Parameters.StatisticsInterval & 0xFF);
                motionCOLConfiguration[7] = Convert.ToByte((Parameters.ReplaceBatteryInterval >> 8) & 0xFF);
                motionCOLConfiguration[8] = Convert.ToByte(Parameters.ReplaceBatteryInterval & 0xFF);
                motionCOLConfiguration[9] = Convert.ToByte((Parameters.InCOLSOLVInterval >> 8) & 0xFF);
                motionCOLConfiguration[10] = Convert.ToByte(Parameters.InCOLSOLVInterval & 0xFF);
                motionCOLConfiguration[11] = Convert.ToByte((Parameters.InCOLSOVInterval >> 8) & 0xFF);
                motionCOLConfiguration[12] = Convert.ToByte(Parameters.InCOLSOVInterval & 0xFF);
                motionCOLConfiguration[13] = Parameters.MotionBitFlags;
                motionCOLConfiguration[14] = Parameters.Attack;
                motionCOLConfiguration[15] = Parameters.Decay;
                motionCOLConfiguration[16] = Parameters.MotionSquareSize;
                motionCOLConfiguration[17] = Convert.ToByte((Parameters.COLSquareSize >> 8) & 0xFF);
                motionCOLConfiguration[18] = Convert.ToByte(Parameters.COLSquareSize & 0xFF);
                motionCOLConfiguration[19] = Parameters.TXTimesHighPriority;
                // LengthOfCommand 22 makes the CRC cover bytes 0 to 19, ending just before the CRC
                // slot.
                UInt16 crc = CRCFunctions.crc16_lsb(motionCOLConfiguration, Convert.ToUInt16(Parameters.LengthOfCommand - 2));
                motionCOLConfiguration[20] = Convert.ToByte(crc & 0xFF);
                motionCOLConfiguration[21] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        /// <summary>
        /// Returns the stored array itself, not a copy, so the caller's reference reflects any
        /// later update. The lock covers only fetching the reference.
        /// </summary>
        public byte[] Get()
        {
            lock (motionCOLConfiguration)
            {
                return motionCOLConfiguration;
            }
        }
        /// <summary>
        /// The clone shares the frame array with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Holds a 7-byte frame: three header bytes, one 16-bit value high byte first at 3-4, then the
    /// CRC at 5-6.
    /// </summary>
    public class s1sHealthCheckIntervalConfig : ICloneable
    {
        byte[] healthCheckIntervalConfig = new byte[7];
        public void updateHealthCheckIntervalConfigParams(healthCheckInterval Parameters)
        {
            lock (healthCheckIntervalConfig)
            {
                healthCheckIntervalConfig[0] = Parameters.Preamble;
                healthCheckIntervalConfig[1] = Parameters.LengthOfCommand;
                healthCheckIntervalConfig[2] = Parameters.Command;
                healthCheckIntervalConfig[3] = Convert.ToByte((Parameters.healthCheckIntervalhex >> 8) & 0xFF);
                healthCheckIntervalConfig[4] = Convert.ToByte(Parameters.healthCheckIntervalhex & 0xFF);
                // LengthOfCommand 7 gives a CRC over bytes 0 to 4.
                UInt16 crc = CRCFunctions.crc16_lsb(healthCheckIntervalConfig, Convert.ToUInt16(Parameters.LengthOfCommand - 2));
                healthCheckIntervalConfig[5] = Convert.ToByte(crc & 0xFF);
                healthCheckIntervalConfig[6] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }

        /// <summary>
        /// Returns the stored array itself, so later updates show through.
        /// </summary>
        public byte[] Get()
        {
            lock (healthCheckIntervalConfig)
            {
                return healthCheckIntervalConfig;
            }
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Holds a 6-byte frame with a single-byte value at position 3 and the CRC at 4-5.
    /// </summary>
    public class s1sBeaconingIntervalConfig : ICloneable
    {
        byte[] beaconingIntervalConfig = new byte[6];
        public void updateBeaconingIntervalConfigParams(beaconingInterval Parameters)
        {
            lock (beaconingIntervalConfig)
            {
                beaconingIntervalConfig[0] = Parameters.Preamble;
                beaconingIntervalConfig[1] = Parameters.LengthOfCommand;
                beaconingIntervalConfig[2] = Parameters.Command;
                // No masking is done here. If beaconingIntervalhex is a type wider than a byte and
                // outside 0 to 255, Convert.ToByte throws OverflowException instead of truncating.
                beaconingIntervalConfig[3] = Convert.ToByte((Parameters.beaconingIntervalhex));
                // LengthOfCommand 6 gives a CRC over bytes 0 to 3.
                UInt16 crc = CRCFunctions.crc16_lsb(beaconingIntervalConfig, Convert.ToUInt16(Parameters.LengthOfCommand - 2));
                beaconingIntervalConfig[4] = Convert.ToByte(crc & 0xFF);
                beaconingIntervalConfig[5] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy.
        /// </summary>
        public byte[] Get()
        {
            lock (beaconingIntervalConfig)
            {
                return beaconingIntervalConfig;
            }
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Uses the same 22-byte layout as cMotionCOLConfiguration, but takes byte 13 from
    /// MotionBitFlagsC and its values from cS1CMotionCOLParameters.
    /// </summary>
    public class cS1CMotionCOLConfiguration : ICloneable
    {
        byte[] s1CmotionCOLConfiguration = new byte[22];
        public void updateS1CMotionCOLConfigParameters(cS1CMotionCOLParameters Parameters)
        {
            lock (s1CmotionCOLConfiguration)
            {
                s1CmotionCOLConfiguration[0] = Parameters.Preamble;
                s1CmotionCOLConfiguration[1] = Parameters.LengthOfCommand;
                s1CmotionCOLConfiguration[2] = Parameters.Command;

                s1CmotionCOLConfiguration[3] = Convert.ToByte((Parameters.InMotionInterval >> 8) & 0xFF);
                s1CmotionCOLConfiguration[4] = Convert.ToByte(Parameters.InMotionInterval & 0xFF);
                s1CmotionCOLConfiguration[5] = Convert.ToByte((Parameters.StatisticsInterval >> 8) & 0xFF);
                s1CmotionCOLConfiguration[6] = Convert.ToByte(Parameters.StatisticsInterval & 0xFF);
                s1CmotionCOLConfiguration[7] = Convert.ToByte((Parameters.ReplaceBatteryInterval >> 8) & 0xFF);
                s1CmotionCOLConfiguration[8] = Convert.ToByte(Parameters.ReplaceBatteryInterval & 0xFF);
                s1CmotionCOLConfiguration[9] = Convert.ToByte((Parameters.InCOLSOLVInterval >> 8) & 0xFF);
                s1CmotionCOLConfiguration[10] = Convert.ToByte(Parameters.InCOLSOLVInterval & 0xFF);
                s1CmotionCOLConfiguration[11] = Convert.ToByte((Parameters.InCOLSOVInterval >> 8) & 0xFF);
                s1CmotionCOLConfiguration[12] = Convert.ToByte(Parameters.InCOLSOVInterval & 0xFF);
                s1CmotionCOLConfiguration[13] = Parameters.MotionBitFlagsC;
                s1CmotionCOLConfiguration[14] = Parameters.Attack;
                s1CmotionCOLConfiguration[15] = Parameters.Decay;
                s1CmotionCOLConfiguration[16] = Parameters.MotionSquareSize;
                s1CmotionCOLConfiguration[17] = Convert.ToByte((Parameters.COLSquareSize >> 8) & 0xFF);
                s1CmotionCOLConfiguration[18] = Convert.ToByte(Parameters.COLSquareSize & 0xFF);
                s1CmotionCOLConfiguration[19] = Parameters.TXTimesHighPriority;
                // LengthOfCommand 22 gives a CRC over bytes 0 to 19.
                UInt16 crc = CRCFunctions.crc16_lsb(s1CmotionCOLConfiguration, Convert.ToUInt16(Parameters.LengthOfCommand - 2));
                s1CmotionCOLConfiguration[20] = Convert.ToByte(crc & 0xFF);
                s1CmotionCOLConfiguration[21] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy.
        /// </summary>
        public byte[] Get()
        {
            lock (s1CmotionCOLConfiguration)
            {
                return s1CmotionCOLConfiguration;
            }
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    /// <summary>
    /// Holds a 17-byte frame made of header bytes, a flag, a length-prefixed string ID and a
    /// checksum from Program.GetChecksum instead of crc16_lsb.
    /// </summary>
    public class BLEStringIDConfiguration : ICloneable
    {
        /// <summary>
        /// Layout: bytes 0-2 header, 3 flag, 4 string length, 5 onward string bytes, 15-16
        /// checksum.
        /// </summary>
        byte[] BLESensorStringID = new byte[17];
        public void updateBLESensorStringIdConfigParameters(cGallaZoSolarBLEStringIdParameter Parameters)
        {
            lock (BLESensorStringID)
            {
                BLESensorStringID[0] = Parameters.Preamble;
                BLESensorStringID[1] = Parameters.LengthOfCommand;
                BLESensorStringID[2] = Parameters.Command;
                BLESensorStringID[3] = Parameters.DefaultStringIDEnabled;

                // The cast keeps only the low 8 bits of the length, so a length of 300 would be
                // recorded as 44.
                byte actualstringLength = (byte)Parameters.StringId.Length;
                BLESensorStringID[4] = actualstringLength;
                // BlockCopy counts bytes. Only up to 10 bytes fit before the checksum at 15. Bytes
                // 15 and 16 would overwrite an 11th or 12th byte, and more than 12 makes BlockCopy
                // throw ArgumentException. Bytes after a shorter string are not cleared and keep
                // earlier contents.
                Buffer.BlockCopy(Parameters.StringId, 0, BLESensorStringID, 5, Convert.ToUInt16(actualstringLength));

                // The checksummed range follows LengthOfCommand. Only the low 16 bits of the int
                // result are stored.
                int crc = Program.GetChecksum(BLESensorStringID, 0, Convert.ToUInt16(Parameters.LengthOfCommand - 2));
                // The checksum is placed at the last two array bytes (15 and 16) whatever
                // LengthOfCommand says, so the two line up only when LengthOfCommand is 17.
                BLESensorStringID[BLESensorStringID.Length - 2] = Convert.ToByte(crc & 0xFF);
                BLESensorStringID[BLESensorStringID.Length-1] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        public byte[] Get()
        {
            lock (BLESensorStringID)
            {
                // Returns the stored array itself, not a copy.
                return BLESensorStringID;
            }
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    /// <summary>
    /// Holds 14 bytes with no header or checksum; its update only sets every byte to zero.
    /// </summary>
    public class ReservedBlock: ICloneable
    {
        byte[] reservedBlock = new byte[14];
        /// <summary>
        /// A new array already starts zeroed, so this call only changes anything after bytes were
        /// written through the reference Get returned.
        /// </summary>
        public void updateReservedBlockParameters()
        {
            lock (reservedBlock)
            {
                for (int t=0;t< reservedBlock.Length;t++)
                {
                    reservedBlock[t] = 0x00;
                }
            }
        }
        public byte[] Get()
        {
            lock (reservedBlock)
            {
                // Returns the stored array itself, so writes by a caller land in this block.
                return reservedBlock;
            }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }


    /// <summary>
    /// Holds a 9-byte frame: header, four single-byte parameter values at 3-6, and the CRC at 7-8.
    /// </summary>
    public class cGallaZoCAccelerometerConfiguration : ICloneable
    {
        byte[] gallaZoCAccelerometerConfiguration = new byte[9];
        public void updateGallaZoCAccelerationParameters(cGallaZoCAccelerometerParameters Parameters)
        {
            lock (gallaZoCAccelerometerConfiguration)
            {
                gallaZoCAccelerometerConfiguration[0] = Parameters.Preamble;
                gallaZoCAccelerometerConfiguration[1] = Parameters.LengthOfCommand;
                gallaZoCAccelerometerConfiguration[2] = Parameters.Command;

                gallaZoCAccelerometerConfiguration[3] = Parameters.OneAxisInt;
                gallaZoCAccelerometerConfiguration[4] = Parameters.OneAxisDec;
                gallaZoCAccelerometerConfiguration[5] = Parameters.TwoAxesInt;
                gallaZoCAccelerometerConfiguration[6] = Parameters.TwoAxesDec;
                // LengthOfCommand 9 gives a CRC over bytes 0 to 6.
                UInt16 crc = CRCFunctions.crc16_lsb(gallaZoCAccelerometerConfiguration, Convert.ToUInt16(Parameters.LengthOfCommand - 2));
                gallaZoCAccelerometerConfiguration[7] = Convert.ToByte(crc & 0xFF);
                gallaZoCAccelerometerConfiguration[8] = Convert.ToByte((crc >> 8) & 0xFF);
            }
        }
        public byte[] Get()
        {
            lock (gallaZoCAccelerometerConfiguration)
            {
                // Returns the stored array itself, not a copy.
                return gallaZoCAccelerometerConfiguration;
            }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    /// <summary>
    /// Groups one instance of each parameter type with a set of list view rows.
    /// </summary>
    public class myProgrammingInfo : ICloneable
    {
        /// <summary>
        /// The shallow clone copies references only, so a clone and its source share unitRows and
        /// every parameter object.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        /// <summary>
        /// Starts as an empty array, never null, so callers can enumerate it before any rows are
        /// assigned.
        /// </summary>
        public System.Windows.Forms.ListViewItem[] unitRows = new System.Windows.Forms.ListViewItem[0];
        public cGeminiConfigParameters OpParameters = new cGeminiConfigParameters();
        public cMotionCOLParameters MotionParameters = new cMotionCOLParameters();
        public beaconingInterval BeaconingIntervalParameters = new beaconingInterval();
        public healthCheckInterval HealthCheckIntervalParameters = new healthCheckInterval();
        public cS1CMotionCOLParameters s1CMotionParameters = new cS1CMotionCOLParameters();
        public cAccumCountParameters AccumParameters = new cAccumCountParameters();
        public cGallaZoCAccelerometerParameters AccelerometerParameters = new cGallaZoCAccelerometerParameters();
        public cGallaZoCUserConfiguratioparameters userConfigurationParameters = new cGallaZoCUserConfiguratioparameters();
        public cGallaZoCInputTriggerparameters inputTriggerParameters = new cGallaZoCInputTriggerparameters();
        public cGallaZoSolarSpeedAndHeadingParameter SpeedAndHeadingParameter = new cGallaZoSolarSpeedAndHeadingParameter();
        public cGallaZoSolarSensorKeyParameter gallazoSensorKeyParameter = new cGallaZoSolarSensorKeyParameter();
        public cGallaZoSolarPowerOnOffParameter PowerOnOffParameter = new cGallaZoSolarPowerOnOffParameter();
        public cGallaZoSolarESNVerificationParameter esnVerificationStatusParamenter = new cGallaZoSolarESNVerificationParameter();
        public cGallaZoSolarBLEStringIdParameter bluetoothSensorStringIDParameter = new cGallaZoSolarBLEStringIdParameter();
    }
    /// <summary>
    /// Computes the 16-bit and 24-bit CRCs that the frame builders append, and checks them on
    /// received buffers.
    /// </summary>
    public static class CRCFunctions
    {
        /// <summary>
        /// Reflected CRC-16: starts at 0xFFFF, shifts right and XORs in the constant when the low
        /// bit falls out set, then inverts the result. Only the first length bytes of pData are
        /// read.
        /// </summary>
        public static UInt16 crc16_lsb(byte[] pData, UInt16 length)
        {
            byte i;
            UInt16 j;
            UInt16 crc = 0xFFFF;
            if (length == 0x00)
            {
                // Returning 0 for no bytes matches what the loop would produce, since inverting
                // 0xFFFF gives 0.
                return 0;
            }
            for (i = 0; i < length; i++)
            {
                // j holds the data byte first and is then reused as the bit counter below, so its
                // earlier value does not matter after the XOR.
                j = Convert.ToUInt16((0x00FF & pData[i]));
                crc = Convert.ToUInt16(crc ^ j);
                // Eight passes, one per bit of the byte just mixed in, least significant bit
                // first.
                for (j = 8; j > 0; j--)
                {
                    if ((crc & 0x0001) != 0x0000)
                    {
                        crc = Convert.ToUInt16((crc >> 1) ^ 0x8408);
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            // Final inversion. Convert.ToUInt16 accepts the result because the mask keeps it
            // within 0 to 0xFFFF.
            crc = Convert.ToUInt16(~crc & 0xFFFF);
            return crc;
        }
        /// <summary>
        /// 24-bit CRC processed most significant bit first. Each byte is XORed into bits 16-23 of a
        /// register that starts at 0xFFFFFF, and the result is inverted and masked to 24 bits.
        /// </summary>
        public static UInt32 CalcCRC24(byte[] pData, UInt16 length)
        {
            UInt32 lCRC = 0x00FFFFFF;
            int bit;
            if (length == 0)
                return 0;
            for (int i = 0; i < length; i++)
            {
                UInt32 data = pData[i];
                if (i == 0)
                    data = data & 0x3F;
                lCRC ^= ((UInt32)data << 16);
                for (bit = 0; bit < 8; bit++)
                {
                    lCRC <<= 1;
                    // After the shift, bit 24 holds what was bit 23, which decides whether to XOR
                    // in the constant. Higher bits pile up and are dropped by the final mask.
                    if ((lCRC & 0x01000000) > 0)
                        lCRC ^= 0x06D142D7;
                }
            }
            lCRC = ~lCRC & 0xFFFFFF;
            return (lCRC);
        }
        /// <summary>
        /// Validates a frame by its own length byte. With buffer[1] of 7, it computes the CRC over
        /// bytes 0 to 4 and compares it with byte 5 (low) and byte 6 (high). A length byte below 2
        /// makes Convert.ToUInt16 throw, and a buffer shorter than its length byte throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static bool Check16CRC(byte[] buffer)
        {
            // Currently, we will get almost all complete frames, so we can simply test them using a CRC
            UInt16 len = buffer[1];
            UInt16 RX_crc;
            // Calculate CRC for the received data
            RX_crc = crc16_lsb(buffer, Convert.ToUInt16(len - 2));
            // Reassembles the stored CRC from its low-byte-first order so it can be compared with
            // the computed value.
            UInt16 storedCrc = Convert.ToUInt16(buffer[buffer[1] - 1] << 8);
            storedCrc += buffer[buffer[1] - 2];
            if (RX_crc == storedCrc)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Unlike Check16CRC, the frame length comes from the caller. The last three bytes hold the
        /// CRC low byte first; for length 10 that is bytes 7, 8 and 9, checked against a CRC over
        /// bytes 0 to 6.
        /// </summary>
        public static bool Check24CRC(byte[] buffer, int length)
        {
            // Currently, we will get almost all complete frames, so we can simply test them using a CRC
            UInt32 RX_crc = CalcCRC24(buffer, Convert.ToUInt16(length - 3));
            // The byte at length-1 supplies bits 16-23, the middle byte bits 8-15, and the byte at
            // length-3 bits 0-7.
            UInt32 given_crc = ((uint)(buffer[length - 1] << 16));
            given_crc += ((uint)buffer[length - 2]) << 8;
            given_crc += buffer[length - 3];
            if (RX_crc == given_crc)
            {
                return true;
            }
            return false;
        }
    }

}
