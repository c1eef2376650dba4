// Stands in for Bluegiga's BGLib C# library (not served by any registry): the EventArgs classes
// the delegates in src/Bluegiga name. Nothing subscribes a response, so they carry no fields.

namespace Bluegiga.BLE.Responses.ATTClient
{
    /// <summary>
    /// Every response args class in this stub is empty, and Parse here never raises a response. In
    /// BGLib most response args carry the response's fields, such as a result code, and are handed
    /// to the BLEResponse events.
    /// </summary>
    public class AttributeWriteEventArgs : global::System.EventArgs { }
    public class ExecuteWriteEventArgs : global::System.EventArgs { }
    public class FindByTypeValueEventArgs : global::System.EventArgs { }
    public class FindInformationEventArgs : global::System.EventArgs { }
    public class IndicateConfirmEventArgs : global::System.EventArgs { }
    public class PrepareWriteEventArgs : global::System.EventArgs { }
    public class ReadByGroupTypeEventArgs : global::System.EventArgs { }
    public class ReadByHandleEventArgs : global::System.EventArgs { }
    public class ReadByTypeEventArgs : global::System.EventArgs { }
    public class ReadLongEventArgs : global::System.EventArgs { }
    public class ReadMultipleEventArgs : global::System.EventArgs { }
    public class WriteCommandEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Responses.Attributes
{
    public class ReadEventArgs : global::System.EventArgs { }
    public class ReadTypeEventArgs : global::System.EventArgs { }
    public class SendEventArgs : global::System.EventArgs { }
    public class UserReadResponseEventArgs : global::System.EventArgs { }
    public class UserWriteResponseEventArgs : global::System.EventArgs { }
    public class WriteEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Responses.Connection
{
    public class ChannelMapGetEventArgs : global::System.EventArgs { }
    public class ChannelMapSetEventArgs : global::System.EventArgs { }
    public class DisconnectEventArgs : global::System.EventArgs { }
    public class FeaturesGetEventArgs : global::System.EventArgs { }
    public class GetRssiEventArgs : global::System.EventArgs { }
    public class GetStatusEventArgs : global::System.EventArgs { }
    public class RawTXEventArgs : global::System.EventArgs { }
    public class UpdateEventArgs : global::System.EventArgs { }
    public class VersionUpdateEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Responses.DFU
{
    public class FlashSetAddressEventArgs : global::System.EventArgs { }
    public class FlashUploadEventArgs : global::System.EventArgs { }
    public class FlashUploadFinishEventArgs : global::System.EventArgs { }
    public class ResetEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Responses.Flash
{
    public class ErasePageEventArgs : global::System.EventArgs { }
    public class PSDefragEventArgs : global::System.EventArgs { }
    public class PSDumpEventArgs : global::System.EventArgs { }
    public class PSEraseAllEventArgs : global::System.EventArgs { }
    public class PSEraseEventArgs : global::System.EventArgs { }
    public class PSLoadEventArgs : global::System.EventArgs { }
    public class PSSaveEventArgs : global::System.EventArgs { }
    public class ReadDataEventArgs : global::System.EventArgs { }
    public class WriteDataEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Responses.GAP
{
    public class ConnectDirectEventArgs : global::System.EventArgs { }
    public class ConnectSelectiveEventArgs : global::System.EventArgs { }
    public class DiscoverEventArgs : global::System.EventArgs { }
    public class EndProcedureEventArgs : global::System.EventArgs { }
    public class SetAdvDataEventArgs : global::System.EventArgs { }
    public class SetAdvParametersEventArgs : global::System.EventArgs { }
    public class SetDirectedConnectableModeEventArgs : global::System.EventArgs { }
    public class SetFilteringEventArgs : global::System.EventArgs { }
    public class SetModeEventArgs : global::System.EventArgs { }
    public class SetPrivacyFlagsEventArgs : global::System.EventArgs { }
    public class SetScanParametersEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Responses.Hardware
{
    public class ADCReadEventArgs : global::System.EventArgs { }
    public class AnalogComparatorConfigIrqEventArgs : global::System.EventArgs { }
    public class AnalogComparatorEnableEventArgs : global::System.EventArgs { }
    public class AnalogComparatorReadEventArgs : global::System.EventArgs { }
    public class I2CReadEventArgs : global::System.EventArgs { }
    public class I2CWriteEventArgs : global::System.EventArgs { }
    public class IOPortConfigDirectionEventArgs : global::System.EventArgs { }
    public class IOPortConfigFunctionEventArgs : global::System.EventArgs { }
    public class IOPortConfigIrqEventArgs : global::System.EventArgs { }
    public class IOPortConfigPullEventArgs : global::System.EventArgs { }
    public class IOPortIrqDirectionEventArgs : global::System.EventArgs { }
    public class IOPortIrqEnableEventArgs : global::System.EventArgs { }
    public class IOPortReadEventArgs : global::System.EventArgs { }
    public class IOPortWriteEventArgs : global::System.EventArgs { }
    public class SPIConfigEventArgs : global::System.EventArgs { }
    public class SPITransferEventArgs : global::System.EventArgs { }
    public class SetRxgainEventArgs : global::System.EventArgs { }
    public class SetSoftTimerEventArgs : global::System.EventArgs { }
    public class SetTxpowerEventArgs : global::System.EventArgs { }
    public class TimerComparatorEventArgs : global::System.EventArgs { }
    public class UsbEnableEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Responses.SM
{
    public class DeleteBondingEventArgs : global::System.EventArgs { }
    public class EncryptStartEventArgs : global::System.EventArgs { }
    public class GetBondsEventArgs : global::System.EventArgs { }
    public class PasskeyEntryEventArgs : global::System.EventArgs { }
    public class SetBondableModeEventArgs : global::System.EventArgs { }
    public class SetOobDataEventArgs : global::System.EventArgs { }
    public class SetParametersEventArgs : global::System.EventArgs { }
    public class WhitelistBondsEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Responses.System
{
    public class AddressGetEventArgs : global::System.EventArgs { }
    public class AesDecryptEventArgs : global::System.EventArgs { }
    public class AesEncryptEventArgs : global::System.EventArgs { }
    public class AesSetkeyEventArgs : global::System.EventArgs { }
    public class EndpointRXEventArgs : global::System.EventArgs { }
    public class EndpointSetWatermarksEventArgs : global::System.EventArgs { }
    public class EndpointTXEventArgs : global::System.EventArgs { }
    public class GetConnectionsEventArgs : global::System.EventArgs { }
    public class GetCountersEventArgs : global::System.EventArgs { }
    public class GetInfoEventArgs : global::System.EventArgs { }
    public class HelloEventArgs : global::System.EventArgs { }
    public class ReadMemoryEventArgs : global::System.EventArgs { }
    public class RegReadEventArgs : global::System.EventArgs { }
    public class RegWriteEventArgs : global::System.EventArgs { }
    public class ResetEventArgs : global::System.EventArgs { }
    public class WhitelistAppendEventArgs : global::System.EventArgs { }
    public class WhitelistClearEventArgs : global::System.EventArgs { }
    public class WhitelistRemoveEventArgs : global::System.EventArgs { }
}

namespace Bluegiga.BLE.Responses.Test
{
    public class ChannelModeEventArgs : global::System.EventArgs { }
    public class DebugEventArgs : global::System.EventArgs { }
    public class GetChannelMapEventArgs : global::System.EventArgs { }
    public class PHYEndEventArgs : global::System.EventArgs { }
    public class PHYRXEventArgs : global::System.EventArgs { }
    public class PHYResetEventArgs : global::System.EventArgs { }
    public class PHYTXEventArgs : global::System.EventArgs { }
}
