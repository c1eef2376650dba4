// Stands in for Bluegiga's BGLib C# library (not served by any registry): the EventArgs classes
// the delegates in src/Bluegiga name. The six events the program subscribes carry the fields it reads.

namespace Bluegiga.BLE.Events.ATTClient
{
    /// <summary>
    /// BGLib's version of this class also carries connection, atthandle and type; this stub keeps
    /// only value.
    /// </summary>
    public class AttributeValueEventArgs : global::System.EventArgs
    {
        public readonly byte[] value;

        public AttributeValueEventArgs(byte[] value)
        {
            this.value = value;
        }
    }

    public class FindInformationFoundEventArgs : global::System.EventArgs
    {
        public readonly ushort chrhandle;
        public readonly byte[] uuid;

        public FindInformationFoundEventArgs(ushort chrhandle, byte[] uuid)
        {
            this.chrhandle = chrhandle;
            this.uuid = uuid;
        }
    }

    /// <summary>
    /// BGLib's version also carries the group's start and end handles, which this stub leaves out.
    /// </summary>
    public class GroupFoundEventArgs : global::System.EventArgs
    {
        public readonly byte connection;
        public readonly byte[] uuid;

        public GroupFoundEventArgs(byte connection, byte[] uuid)
        {
            this.connection = connection;
            this.uuid = uuid;
        }
    }

    public class ProcedureCompletedEventArgs : global::System.EventArgs
    {
        public readonly ushort chrhandle;

        public ProcedureCompletedEventArgs(ushort chrhandle)
        {
            this.chrhandle = chrhandle;
        }
    }

    /// <summary>
    /// These classes and the other empty ones in this file carry none of the BGAPI fields that
    /// BGLib's versions expose. Nothing in this stub raises them.
    /// </summary>
    public class AttributeFoundEventArgs : global::System.EventArgs { }
    public class IndicatedEventArgs : global::System.EventArgs { }
    public class ReadMultipleResponseEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Events.Attributes
{
    public class StatusEventArgs : global::System.EventArgs { }
    public class UserReadRequestEventArgs : global::System.EventArgs { }
    public class ValueEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Events.Connection
{
    public class StatusEventArgs : global::System.EventArgs
    {
        public readonly byte connection;
        public readonly byte flags;
        public readonly byte[] address;
        public readonly byte address_type;
        public readonly ushort conn_interval;
        public readonly ushort timeout;
        public readonly ushort latency;
        public readonly byte bonding;

        public StatusEventArgs(byte connection, byte flags, byte[] address, byte address_type, ushort conn_interval, ushort timeout, ushort latency, byte bonding)
        {
            this.connection = connection;
            this.flags = flags;
            this.address = address;
            this.address_type = address_type;
            this.conn_interval = conn_interval;
            this.timeout = timeout;
            this.latency = latency;
            this.bonding = bonding;
        }
    }

    public class DisconnectedEventArgs : global::System.EventArgs { }
    public class FeatureIndEventArgs : global::System.EventArgs { }
    public class RawRXEventArgs : global::System.EventArgs { }
    public class VersionIndEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Events.DFU
{
    public class BootEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Events.Flash
{
    public class PSKeyEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Events.GAP
{
    public class ScanResponseEventArgs : global::System.EventArgs
    {
        public readonly byte packet_type;
        public readonly byte[] sender;
        public readonly byte address_type;
        public readonly byte[] data;

        public ScanResponseEventArgs(byte packet_type, byte[] sender, byte address_type, byte[] data)
        {
            this.packet_type = packet_type;
            this.sender = sender;
            this.address_type = address_type;
            this.data = data;
        }
    }

    public class ModeChangedEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Events.Hardware
{
    public class ADCResultEventArgs : global::System.EventArgs { }
    public class AnalogComparatorStatusEventArgs : global::System.EventArgs { }
    public class IOPortStatusEventArgs : global::System.EventArgs { }
    public class SoftTimerEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Events.SM
{
    public class BondStatusEventArgs : global::System.EventArgs { }
    public class BondingFailEventArgs : global::System.EventArgs { }
    public class PasskeyDisplayEventArgs : global::System.EventArgs { }
    public class PasskeyRequestEventArgs : global::System.EventArgs { }
    public class SMPDataEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Events.System
{
    public class BootEventArgs : global::System.EventArgs { }
    public class DebugEventArgs : global::System.EventArgs { }
    public class EndpointWatermarkRXEventArgs : global::System.EventArgs { }
    public class EndpointWatermarkTXEventArgs : global::System.EventArgs { }
    public class NoLicenseKeyEventArgs : global::System.EventArgs { }
    public class ProtocolErrorEventArgs : global::System.EventArgs { }
    public class ScriptFailureEventArgs : global::System.EventArgs { }
}
