/*
 * Defines one settings class per device command, each holding that command's preamble, length,
 * command code and payload fields as public fields. Every class follows the same pattern. The
 * empty constructor leaves all fields at zero, or null for the StringId array, until
 * initParameters writes the fixed defaults. Clone returns a shallow MemberwiseClone copy.
 * initParameters locks on a static object shared by every instance of that class, so two instances
 * never initialize at the same moment, but reading the fields or calling Clone takes no lock.
 * cAccumulateCountConfiguration packs cAccumCountParameters into a byte packet, in field order.
 */
using System;

namespace QUATAZA
{
	/// <summary>
	/// Settings for command 66, with a LengthOfCommand of 41. Byte fields come first, then fifteen
	/// ushort fields. Only Interval1 gets a non-zero default.
	/// </summary>
	public class cGeminiConfigParameters : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public byte Channel_Interval;
		public byte NumTries;
		public byte MinInterval;
		public byte MaxInterval;
		public byte Dither;
		public byte Hysteresis;
		public byte Input1Setup;
		public byte Input2Setup;
		public ushort ContactNotNormalInterval;
		public ushort DelayToStart;
		public ushort Interval1;
		public ushort Interval2;
		public ushort Interval3;
		public ushort Interval4;
		public ushort Interval5;
		public ushort Interval6;
		public ushort Interval7;
		public ushort Interval8;
		public ushort Interval9;
		public ushort Interval10;
		public ushort Interval11;
		public ushort Interval12;

		public void initParameters()
		{
			// The lock guards only this write sequence, and it is shared by all instances of the
			// class.
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 41;
				Command = 66;
				Channel_Interval = 1;
				NumTries = 3;
				MinInterval = 60;
				MaxInterval = 120;
				Dither = 10;
				Hysteresis = 20;
				Input1Setup = 0;
				Input2Setup = 0;
				ContactNotNormalInterval = 0;
				DelayToStart = 0;
				// Interval1 starts at 1440, and Interval2 through Interval12 start at 0.
				Interval1 = 1440;
				Interval2 = 0;
				Interval3 = 0;
				Interval4 = 0;
				Interval5 = 0;
				Interval6 = 0;
				Interval7 = 0;
				Interval8 = 0;
				Interval9 = 0;
				Interval10 = 0;
				Interval11 = 0;
				Interval12 = 0;
			}
		}

		/// <summary>
		/// MemberwiseClone copies every field, so later changes to the original leave the clone
		/// unchanged. This holds because every field here is a value type.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		public cGeminiConfigParameters()
		{
		}

		/// <summary>
		/// Static, so one lock object serves every instance of the class rather than each instance
		/// having its own.
		/// </summary>
		private static object locker = new object();
	}

	/// <summary>
	/// Settings for command 69, with a LengthOfCommand of 22. The byte and ushort fields are
	/// interleaved rather than grouped.
	/// </summary>
	public class cMotionCOLParameters : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public ushort InMotionInterval;
		public ushort StatisticsInterval;
		public ushort ReplaceBatteryInterval;
		public ushort InCOLSOLVInterval;
		public ushort InCOLSOVInterval;
		public byte MotionBitFlags;
		public byte MotionBitFlagsC;
		public byte Attack;
		public byte Decay;
		public byte MotionSquareSize;
		public ushort COLSquareSize;
		public byte TXTimesHighPriority;

		public void initParameters()
		{
			lock (locker)
			{
				// Attack and Decay both start at 5. MotionSquareSize and COLSquareSize both start
				// at 200, though one is a byte and the other a ushort.
				Preamble = 170;
				LengthOfCommand = 22;
				Command = 69;
				InMotionInterval = 0;
				StatisticsInterval = 43200;
				ReplaceBatteryInterval = 1440;
				InCOLSOLVInterval = 0;
				InCOLSOVInterval = 0;
				MotionBitFlags = 0;
				MotionBitFlagsC = 0;
				Attack = 5;
				Decay = 5;
				MotionSquareSize = 200;
				COLSquareSize = 200;
				TXTimesHighPriority = 1;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cMotionCOLParameters()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// Settings for command 242, with one ushort payload field that defaults to 43200. Despite the
	/// suffix of its name, the field is an ordinary number.
	/// </summary>
	public class healthCheckInterval : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public ushort healthCheckIntervalhex;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 7;
				Command = 242;
				healthCheckIntervalhex = 43200;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public healthCheckInterval()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// Settings for command 220, with one ushort payload field that defaults to 60.
	/// </summary>
	public class beaconingInterval : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public ushort beaconingIntervalhex;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 6;
				Command = 220;
				beaconingIntervalhex = 60;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public beaconingInterval()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// Same defaults, command 69 and length 22 as cMotionCOLParameters. The one difference is that
	/// it has no MotionBitFlags field, so code copying between the two must skip that field.
	/// </summary>
	public class cS1CMotionCOLParameters : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public ushort InMotionInterval;
		public ushort StatisticsInterval;
		public ushort ReplaceBatteryInterval;
		public ushort InCOLSOLVInterval;
		public ushort InCOLSOVInterval;
		public byte MotionBitFlagsC;
		public byte Attack;
		public byte Decay;
		public byte MotionSquareSize;
		public ushort COLSquareSize;
		public byte TXTimesHighPriority;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 22;
				Command = 69;
				InMotionInterval = 0;
				StatisticsInterval = 43200;
				ReplaceBatteryInterval = 1440;
				InCOLSOLVInterval = 0;
				InCOLSOVInterval = 0;
				MotionBitFlagsC = 0;
				Attack = 5;
				Decay = 5;
				MotionSquareSize = 200;
				COLSquareSize = 200;
				TXTimesHighPriority = 1;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cS1CMotionCOLParameters()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// Payload for command 71. cAccumulateCountConfiguration writes these fields in declaration
	/// order into a 22-byte buffer, putting each ushort high byte first. It passes LengthOfCommand
	/// − 2 = 20 as the CRC length and stores the CRC in bytes 20 and 21. LengthOfCommand must
	/// therefore match that buffer size.
	/// </summary>
	public class cAccumCountParameters : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public ushort Contact1AccumModulo;
		public ushort Contact2AccumModulo;
		public ushort VibrationAccumModulo;
		public byte Contact1CountModulo;
		public byte Contact2CountModulo;
		public ushort AccumTXRate;
		public byte MessageTypeToD01;
		public byte MessageTypeToD23;
		public byte MessageTypeToD45;
		public byte MessageTypeToD67;
		public byte MessageTypeToD89;
		public byte MessageTypeToD1011;
		public byte VibInputSetup;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 22;
				Command = 71;
				// Each modulo and AccumTXRate start at the largest value their type can hold:
				// 65535 for a ushort and 255 for a byte.
				Contact1AccumModulo = 65535;
				Contact2AccumModulo = 65535;
				VibrationAccumModulo = 65535;
				Contact1CountModulo = 255;
				Contact2CountModulo = 255;
				AccumTXRate = 65535;
				MessageTypeToD01 = 0;
				MessageTypeToD23 = 0;
				MessageTypeToD45 = 0;
				MessageTypeToD67 = 0;
				MessageTypeToD89 = 0;
				MessageTypeToD1011 = 0;
				VibInputSetup = 0;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cAccumCountParameters()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// The four GallaZo solar classes share one layout: preamble, a length of 6, a command and an
	/// Enabled byte. They differ only in Command and in the default for Enabled. SpeedAndHeading
	/// and PowerOnOff start at 0, while SensorKey and ESNVerification start at 1.
	/// </summary>
	public class cGallaZoSolarSpeedAndHeadingParameter : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public byte Enabled;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 6;
				Command = 206;
				Enabled = 0;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cGallaZoSolarSpeedAndHeadingParameter()
		{
		}

		private static object locker = new object();
	}

	public class cGallaZoSolarSensorKeyParameter : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public byte Enabled;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 6;
				Command = 216;
				Enabled = 1;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cGallaZoSolarSensorKeyParameter()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// Holds only two byte values, with no preamble, length or command fields, unlike the other
	/// classes here.
	/// </summary>
	public class gallaZoCGPSParameters : ICloneable
	{
		public byte Enable;
		public byte Disable;

		public void initParameters()
		{
			lock (locker)
			{
				Enable = 64;
				Disable = 191;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public gallaZoCGPSParameters()
		{
		}

		private static object locker = new object();
	}

	public class cGallaZoSolarPowerOnOffParameter : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public byte Enabled;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 6;
				Command = 204;
				Enabled = 0;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cGallaZoSolarPowerOnOffParameter()
		{
		}

		private static object locker = new object();
	}

	public class cGallaZoSolarESNVerificationParameter : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public byte Enabled;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 6;
				Command = 218;
				Enabled = 1;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cGallaZoSolarESNVerificationParameter()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// Command 202 carries a variable-length StringId, so LengthOfCommand is computed rather than
	/// fixed.
	/// </summary>
	public class cGallaZoSolarBLEStringIdParameter : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte DefaultStringIDEnabled;
		public byte DefaultLengthOfCommand;
		public byte stringIdLength;
		public byte Command;
		public byte[] StringId;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				DefaultLengthOfCommand = 7;
				Command = 202;
				DefaultStringIDEnabled = 1;
				// A fresh array of 10 bytes, all zero. Each call replaces the array the instance
				// held before.
				StringId = new byte[10];
				// Convert.ToByte throws if StringId is longer than 255 bytes.
				stringIdLength = Convert.ToByte(StringId.Length);
				// With the 10-byte array, 7 + 10 = 17. The cast does not check overflow, so a sum
				// above 255 would wrap around.
				LengthOfCommand = (byte)(DefaultLengthOfCommand + stringIdLength);
			}
		}

		/// <summary>
		/// The copy shares the same StringId array as the original, so writing its bytes through
		/// either object changes both.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}

		public cGallaZoSolarBLEStringIdParameter()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// Command 35, with a LengthOfCommand of 9. The four payload bytes default to 2, 8, 2 and 0.
	/// </summary>
	public class cGallaZoCAccelerometerParameters : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public byte OneAxisInt;
		public byte OneAxisDec;
		public byte TwoAxesInt;
		public byte TwoAxesDec;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 9;
				Command = 35;
				OneAxisInt = 2;
				OneAxisDec = 8;
				TwoAxesInt = 2;
				TwoAxesDec = 0;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cGallaZoCAccelerometerParameters()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// Command 77, with a LengthOfCommand of 6. NumberOfChecks starts at 1.
	/// </summary>
	public class cGallaZoCUserConfiguratioparameters : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public byte NumberOfChecks;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 6;
				Command = 77;
				NumberOfChecks = 1;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cGallaZoCUserConfiguratioparameters()
		{
		}

		private static object locker = new object();
	}

	/// <summary>
	/// Command 81, with a LengthOfCommand of 6. InputMessage starts at 1.
	/// </summary>
	public class cGallaZoCInputTriggerparameters : ICloneable
	{
		public byte Preamble;
		public byte LengthOfCommand;
		public byte Command;
		public byte InputMessage;

		public void initParameters()
		{
			lock (locker)
			{
				Preamble = 170;
				LengthOfCommand = 6;
				Command = 81;
				InputMessage = 1;
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public cGallaZoCInputTriggerparameters()
		{
		}

		private static object locker = new object();
	}
}
