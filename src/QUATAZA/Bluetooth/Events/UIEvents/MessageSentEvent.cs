/*
 * Handler signature taking the raising object and a MessageSentEventArgs argument.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void MessageSentEvent(object sender, MessageSentEventArgs e);
}
