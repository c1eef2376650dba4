/*
 * Lists nine kinds of Bluetooth command, with implicit values 0 through 8; inserting a member
 * shifts every later value.
 */
using Bluegiga.BLE.Events.ATTClient;
using Bluegiga.BLE.Responses.System;

namespace Bluetooth
{
    public enum BluetoothCommandType
    {
        DetectDevice,
        ReadConfiguration,
        SaveConfiguration,
        SendStandardMsg,
        SendDiagnosticMsg,
        SendTruncatedMsg,
        SendRawMsg,
        QueryState,
        QueryVibrationSensitivity
    };
}
