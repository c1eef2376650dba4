/*
 * Checks the bytes of the configuration frames and profiles with no window open: the 16-bit frame
 * CRC, the 24-bit profile CRC, and the frame each configuration class builds from its parameter
 * object. Each frame test follows the same order of calls. A parameter object gets its defaults
 * from initParameters, a configuration object copies them in through its update method, and Get
 * returns the bytes under test. Build maps each block name of the theory to one such pair, and
 * Slice cuts the checked bytes out of a frame.
 */
using System;
using System.Text;
using QUATAZA;
using Xunit;

namespace QUATAZA.Tests
{
    public class ConfigPacketTests
    {
        [Fact]
        public void Crc16IsX25OverTheGivenLengthAndZeroForNoBytes()
        {
            // 0x906E is the standard X.25 check value for the nine ASCII digits, so the routine
            // must use that CRC over exactly the length it is given.
            Assert.Equal(0x906E, CRCFunctions.crc16_lsb(Encoding.ASCII.GetBytes("123456789"), 9));
            // A zero length must give 0 even though the array holds bytes, so the routine reads
            // nothing past the length.
            Assert.Equal(0, CRCFunctions.crc16_lsb(new byte[] { 0xAA, 0x05 }, 0));
            // GetChecksum with offset 0 and count 3 must agree with crc16_lsb over the same three
            // bytes.
            Assert.Equal(CRCFunctions.crc16_lsb(new byte[] { 0xAA, 0x05, 0x44 }, 3), Program.GetChecksum(new byte[] { 0xAA, 0x05, 0x44 }, 0, 3));
        }

        [Fact]
        public void Check16CrcTakesTheLengthFromByteOneAndTheCrcLowByteFirst()
        {
            // The length byte 0x05 counts the whole frame, so the CRC covers the first three bytes
            // and is read from indices 3 and 4, low byte 0xF9 first; the two trailing zeros lie
            // past the length and are ignored.
            Assert.True(CRCFunctions.Check16CRC(new byte[] { 0xAA, 0x05, 0x44, 0xF9, 0xC0, 0x00, 0x00 }));
            // The same two CRC bytes in high-first order must fail.
            Assert.False(CRCFunctions.Check16CRC(new byte[] { 0xAA, 0x05, 0x44, 0xC0, 0xF9 }));
            // Changing the command byte from 0x44 to 0x45 must break the match, so the command
            // byte is covered by the CRC.
            Assert.False(CRCFunctions.Check16CRC(new byte[] { 0xAA, 0x05, 0x45, 0xF9, 0xC0 }));
        }

        [Fact]
        public void Crc24IgnoresTheTopBitsOfByteZeroAndIsCheckedLowByteFirst()
        {
            // The test builds a 128-byte profile as the saved files hold it: 0xAC in byte 0, a
            // CRC24 over bytes 0-124, and that CRC in bytes 125-127, low byte first.
            byte[] profile = new byte[128];
            for (int i = 0; i < profile.Length; i++) profile[i] = (byte)(i * 7);
            profile[0] = 0xAC;
            uint crc = CRCFunctions.CalcCRC24(profile, 125);
            profile[125] = (byte)crc;
            profile[126] = (byte)(crc >> 8);
            profile[127] = (byte)(crc >> 16);
            Assert.True(CRCFunctions.Check24CRC(profile, 128));
            // 0x2C differs from 0xAC only in bit 7, and the check must still pass, so the CRC is
            // taken without the top bits of byte 0.
            profile[0] = 0x2C;
            Assert.True(CRCFunctions.Check24CRC(profile, 128));
            // Flipping one bit inside the covered range must make the check fail.
            profile[60] ^= 1;
            Assert.False(CRCFunctions.Check24CRC(profile, 128));
            Assert.Equal(0u, CRCFunctions.CalcCRC24(profile, 0));
        }

        /// <summary>
        /// These are the length and command byte each default frame must have; motion and motionC
        /// come from different classes but share 22 bytes and command 0x45.
        /// </summary>
        [Theory]
        [InlineData("op", 41, 0x42)]
        [InlineData("motion", 22, 0x45)]
        [InlineData("motionC", 22, 0x45)]
        [InlineData("accum", 22, 0x47)]
        [InlineData("accel", 9, 0x23)]
        [InlineData("health", 7, 0xF2)]
        [InlineData("beaconing", 6, 0xDC)]
        [InlineData("stringId", 17, 0xCA)]
        public void EachBlockIsAFrameWithPreambleLengthCommandAndCrcLowByteFirst(string block, int length, int command)
        {
            byte[] frame = Build(block);
            Assert.Equal(length, frame.Length);
            Assert.Equal(new byte[] { 0xAA, (byte)length, (byte)command }, new[] { frame[0], frame[1], frame[2] });
            // The CRC covers every byte before its own two, the preamble and length byte included.
            ushort crc = CRCFunctions.crc16_lsb(frame, (ushort)(length - 2));
            Assert.Equal((byte)crc, frame[length - 2]);
            Assert.Equal((byte)(crc >> 8), frame[length - 1]);
        }

        [Fact]
        public void WordsArePutHighByteFirstInFieldOrder()
        {
            // Interval1 0x012C must appear as 0x01 0x2C at bytes 15-16 and Interval12 as 0x05 0xA0
            // at 37-38, so both the byte order and each field's fixed place are checked.
            cGeminiConfigParameters op = new cGeminiConfigParameters();
            op.initParameters();
            op.Interval1 = 0x012C;
            op.Interval12 = 0x05A0;
            cOperationalConfiguration opFrame = new cOperationalConfiguration();
            opFrame.updateOperationalConfigParameters(op);
            Assert.Equal(new byte[] { 0x01, 0x2C }, Slice(opFrame.Get(), 15, 2));
            Assert.Equal(new byte[] { 0x05, 0xA0 }, Slice(opFrame.Get(), 37, 2));

            cMotionCOLParameters motion = new cMotionCOLParameters();
            motion.initParameters();
            motion.InMotionInterval = 0x0102;
            motion.COLSquareSize = 0x0304;
            cMotionCOLConfiguration motionFrame = new cMotionCOLConfiguration();
            motionFrame.updateMotionCOLConfigParameters(motion);
            // Bytes 3-4 take InMotionInterval high byte first; the next two words, 0xA8C0 and
            // 0x05A0, are what initParameters left, so these defaults are pinned too.
            Assert.Equal(new byte[] { 0x01, 0x02, 0xA8, 0xC0, 0x05, 0xA0 }, Slice(motionFrame.Get(), 3, 6));
            // COLSquareSize 0x0304 sits between two single bytes, 200 before it and 1 after it, so
            // a word placed one byte off would show here.
            Assert.Equal(new byte[] { 200, 0x03, 0x04, 1 }, Slice(motionFrame.Get(), 16, 4));

            cGallaZoSolarBLEStringIdParameter stringId = new cGallaZoSolarBLEStringIdParameter();
            stringId.initParameters();
            stringId.StringId = Encoding.ASCII.GetBytes("UNIT-42");
            BLEStringIDConfiguration stringFrame = new BLEStringIDConfiguration();
            stringFrame.updateBLESensorStringIdConfigParameters(stringId);
            // Byte 4 holds 7, the length of the seven-character id UNIT-42, and the id's
            // characters follow from byte 5.
            Assert.Equal(new byte[] { 1, 7, (byte)'U', (byte)'N' }, Slice(stringFrame.Get(), 3, 4));
        }

        [Fact]
        public void ACloneKeepsItsOwnAccumulateCountFrame()
        {
            cAccumCountParameters accum = new cAccumCountParameters();
            accum.initParameters();
            cAccumulateCountConfiguration frame = new cAccumulateCountConfiguration();
            frame.updateAccumCountConfigParameters(accum);
            // Clone must give the copy its own bytes: after the clone is updated with AccumTXRate
            // 0x05A0, the original still holds the default 0xFFFF at bytes 11-12.
            cAccumulateCountConfiguration clone = (cAccumulateCountConfiguration)frame.Clone();
            accum.AccumTXRate = 0x05A0;
            clone.updateAccumCountConfigParameters(accum);
            Assert.Equal(new byte[] { 0x05, 0xA0 }, Slice(clone.Get(), 11, 2));
            Assert.Equal(new byte[] { 0xFF, 0xFF }, Slice(frame.Get(), 11, 2));
        }

        /// <summary>
        /// Array.Copy throws an ArgumentException when start plus count runs past the end of data.
        /// </summary>
        private static byte[] Slice(byte[] data, int start, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(data, start, part, 0, count);
            return part;
        }

        private static byte[] Build(string block)
        {
            // Any name not listed falls to default and builds the string-id frame, so the theory's
            // stringId case goes through that branch.
            switch (block)
            {
                case "op":
                    cGeminiConfigParameters op = new cGeminiConfigParameters(); op.initParameters();
                    cOperationalConfiguration opFrame = new cOperationalConfiguration(); opFrame.updateOperationalConfigParameters(op);
                    return opFrame.Get();
                case "motion":
                    cMotionCOLParameters motion = new cMotionCOLParameters(); motion.initParameters();
                    cMotionCOLConfiguration motionFrame = new cMotionCOLConfiguration(); motionFrame.updateMotionCOLConfigParameters(motion);
                    return motionFrame.Get();
                case "motionC":
                    cS1CMotionCOLParameters motionC = new cS1CMotionCOLParameters(); motionC.initParameters();
                    cS1CMotionCOLConfiguration motionCFrame = new cS1CMotionCOLConfiguration(); motionCFrame.updateS1CMotionCOLConfigParameters(motionC);
                    return motionCFrame.Get();
                case "accum":
                    cAccumCountParameters accum = new cAccumCountParameters(); accum.initParameters();
                    cAccumulateCountConfiguration accumFrame = new cAccumulateCountConfiguration(); accumFrame.updateAccumCountConfigParameters(accum);
                    return accumFrame.Get();
                case "accel":
                    cGallaZoCAccelerometerParameters accel = new cGallaZoCAccelerometerParameters(); accel.initParameters();
                    cGallaZoCAccelerometerConfiguration accelFrame = new cGallaZoCAccelerometerConfiguration(); accelFrame.updateGallaZoCAccelerationParameters(accel);
                    return accelFrame.Get();
                case "health":
                    healthCheckInterval health = new healthCheckInterval(); health.initParameters();
                    s1sHealthCheckIntervalConfig healthFrame = new s1sHealthCheckIntervalConfig(); healthFrame.updateHealthCheckIntervalConfigParams(health);
                    return healthFrame.Get();
                case "beaconing":
                    beaconingInterval beaconing = new beaconingInterval(); beaconing.initParameters();
                    s1sBeaconingIntervalConfig beaconingFrame = new s1sBeaconingIntervalConfig(); beaconingFrame.updateBeaconingIntervalConfigParams(beaconing);
                    return beaconingFrame.Get();
                default:
                    cGallaZoSolarBLEStringIdParameter stringId = new cGallaZoSolarBLEStringIdParameter(); stringId.initParameters();
                    BLEStringIDConfiguration stringFrame = new BLEStringIDConfiguration(); stringFrame.updateBLESensorStringIdConfigParameters(stringId);
                    return stringFrame.Get();
            }
        }
    }
}
