/*
 * Handler signature taking the raising object and a ProgressBarUpdatedEventArgs argument.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void ProgressBarUpdatedEvent(object sender, ProgressBarUpdatedEventArgs e);
}
