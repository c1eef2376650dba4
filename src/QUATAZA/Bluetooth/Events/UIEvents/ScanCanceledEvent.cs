/*
 * Handler signature taking the raising object and a ScanCanceledEventArgs argument.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void ScanCanceledEvent(object sender, ScanCanceledEventArgs e);
}
