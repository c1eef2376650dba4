/*
 * Handler signature taking the raising object and a StatusTextUpdateEventArgs argument.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void StatusTextUpdateEvent(object sender, StatusTextUpdateEventArgs e);
}
