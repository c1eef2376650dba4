/*
 * Handler type named ErrorEvent whose data argument is BluetoothCommandErrorEventArgs.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void ErrorEvent(object sender, BluetoothCommandErrorEventArgs e);
}
