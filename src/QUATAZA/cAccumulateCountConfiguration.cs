using System;

namespace QUATAZA
{
	/// <summary>
	/// Packs cAccumCountParameters into a fixed 22-byte packet. Data fields are high byte first;
	/// the CRC is low byte first.
	/// </summary>
	public class cAccumulateCountConfiguration : ICloneable
	{
		public void updateAccumCountConfigParameters(cAccumCountParameters Parameters)
		{
			// Locks on the buffer itself; Get hands out a copy taken under the same lock.
			lock (accumulateCountConfiguration)
			{
				accumulateCountConfiguration[0] = Parameters.Preamble;
				accumulateCountConfiguration[1] = Parameters.LengthOfCommand;
				accumulateCountConfiguration[2] = Parameters.Command;
				// High byte first: 1440 gives 0x05, 0xA0, and 65535 gives 0xFF, 0xFF.
				accumulateCountConfiguration[3] = Convert.ToByte(Parameters.Contact1AccumModulo >> 8 & 255);
				accumulateCountConfiguration[4] = Convert.ToByte(Parameters.Contact1AccumModulo & 255);
				accumulateCountConfiguration[5] = Convert.ToByte(Parameters.Contact2AccumModulo >> 8 & 255);
				accumulateCountConfiguration[6] = Convert.ToByte(Parameters.Contact2AccumModulo & 255);
				accumulateCountConfiguration[7] = Convert.ToByte(Parameters.VibrationAccumModulo >> 8 & 255);
				accumulateCountConfiguration[8] = Convert.ToByte(Parameters.VibrationAccumModulo & 255);
				accumulateCountConfiguration[9] = Parameters.Contact1CountModulo;
				accumulateCountConfiguration[10] = Parameters.Contact2CountModulo;
				accumulateCountConfiguration[11] = Convert.ToByte(Parameters.AccumTXRate >> 8 & 255);
				accumulateCountConfiguration[12] = Convert.ToByte(Parameters.AccumTXRate & 255);
				accumulateCountConfiguration[13] = Parameters.MessageTypeToD01;
				accumulateCountConfiguration[14] = Parameters.MessageTypeToD23;
				accumulateCountConfiguration[15] = Parameters.MessageTypeToD45;
				accumulateCountConfiguration[16] = Parameters.MessageTypeToD67;
				accumulateCountConfiguration[17] = Parameters.MessageTypeToD89;
				accumulateCountConfiguration[18] = Parameters.MessageTypeToD1011;
				accumulateCountConfiguration[19] = Parameters.VibInputSetup;
				// CRC covers the first LengthOfCommand - 2 bytes (20 when the length is 22). It is
				// stored at the fixed positions [20] and [21], so only a length of 22 matches this
				// layout. A length below 2 makes Convert.ToUInt16 throw.
				int crc = CRCFunctions.crc16_lsb(accumulateCountConfiguration, Convert.ToUInt16(Parameters.LengthOfCommand - 2));
				accumulateCountConfiguration[20] = Convert.ToByte(crc & 255);
				accumulateCountConfiguration[21] = Convert.ToByte(crc >> 8 & 255);
			}
		}

		public byte[] Get()
		{
			lock (accumulateCountConfiguration)
			{
				// Returns a copy, so a caller never sees a packet that an update is rewriting.
				return (byte[])accumulateCountConfiguration.Clone();
			}
		}

		/// <summary>
		/// The clone gets its own copy of the 22 bytes, so an update of one leaves the other's packet.
		/// </summary>
		public object Clone()
		{
			cAccumulateCountConfiguration clone = (cAccumulateCountConfiguration)MemberwiseClone();
			clone.accumulateCountConfiguration = Get();
			return clone;
		}

		private byte[] accumulateCountConfiguration = new byte[22];

		public cAccumulateCountConfiguration()
		{
		}
	}
}
