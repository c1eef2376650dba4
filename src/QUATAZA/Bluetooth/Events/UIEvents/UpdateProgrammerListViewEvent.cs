/*
 * Handler signature taking the raising object and UpdateProgrammerListViewEventArgs.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void UpdateProgrammerListViewEvent(object sender, UpdateProgrammerListViewEventArgs e);
}
