/*
 * Handler signature taking the raising object and an ErrorDialogEventArgs argument.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void ErrorDialogEvent(object sender, ErrorDialogEventArgs e);
}
