/*
 * Decodes a state reply byte array into named fields and logs the wake time with its raw bytes to
 * the console.
 */
using System;

namespace QUATAZA
{
	public class cQueryStateResponse : ICloneable
	{
		public byte Mode;
		public ushort ExpectedWakeTime;
		public ushort Contact1AccumResidual;
		public ushort Contact2AccumResidual;
		public byte MeanSearch;
		public ushort GPSFailCntr;
		public ushort NumberOfTransmissions;
		public ushort Contact1Accum;
		public ushort Contact2Accum;
		public ushort VibAccum;
		public byte Contact1Count;
		public byte Contact2Count;
		public byte ContactStatus;

		/// <summary>
		/// Reads indexes 0 through 20, so the array needs at least 21 bytes, otherwise an
		/// IndexOutOfRangeException is thrown. Two-byte values are read high byte first. For
		/// example, bytes 1 and 44 give 1·256 + 44 = 300. This cannot exceed 65535, so
		/// Convert.ToUInt16 never overflows. The lock is static and shared by all instances.
		/// </summary>
		public void UpdateVariables(byte[] thisByteArray)
		{
			lock (locker)
			{
				Mode = thisByteArray[0];
				ExpectedWakeTime = Convert.ToUInt16(thisByteArray[1] << 8 | thisByteArray[2]);
				Contact1AccumResidual = Convert.ToUInt16(thisByteArray[3] << 8 | thisByteArray[4]);
				Contact2AccumResidual = Convert.ToUInt16(thisByteArray[5] << 8 | thisByteArray[6]);
				MeanSearch = thisByteArray[7];
				GPSFailCntr = Convert.ToUInt16(thisByteArray[8] << 8 | thisByteArray[9]);
				NumberOfTransmissions = Convert.ToUInt16(thisByteArray[10] << 8 | thisByteArray[11]);
				Contact1Accum = Convert.ToUInt16(thisByteArray[12] << 8 | thisByteArray[13]);
				Contact2Accum = Convert.ToUInt16(thisByteArray[14] << 8 | thisByteArray[15]);
				VibAccum = Convert.ToUInt16(thisByteArray[16] << 8 | thisByteArray[17]);
				Contact1Count = thisByteArray[18];
				Contact2Count = thisByteArray[19];
				ContactStatus = thisByteArray[20];
				Console.WriteLine("Expected Wake Time From Interior: " + ExpectedWakeTime + "[1]-> " + thisByteArray[1] + ", [2] -> " + thisByteArray[2]);
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cQueryStateResponse()
		{
		}

		private static object locker = new object();
	}
}
