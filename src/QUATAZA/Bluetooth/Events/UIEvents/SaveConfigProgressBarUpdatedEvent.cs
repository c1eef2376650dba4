/*
 * Handler signature taking the raising object and SaveConfigProgressBarUpdatedEventArgs.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void SaveConfigProgressBarUpdatedEvent(object sender, SaveConfigProgressBarUpdatedEventArgs e);
}
