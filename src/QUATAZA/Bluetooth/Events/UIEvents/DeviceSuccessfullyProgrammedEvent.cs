/*
 * Handler signature taking the raising object and DeviceSuccessfullyProgrammedEventArgs.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void DeviceSuccessfullyProgrammedEvent(object sender, DeviceSuccessfullyProgrammedEventArgs e);
}
