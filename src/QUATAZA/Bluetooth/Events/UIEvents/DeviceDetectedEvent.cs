/*
 * Handler signature taking the raising object and a DeviceDetectedEventArgs argument.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void DeviceDetectedEvent(object sender, DeviceDetectedEventArgs e);
}
