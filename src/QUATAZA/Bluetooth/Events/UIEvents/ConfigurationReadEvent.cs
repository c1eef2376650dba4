/*
 * Handler signature taking the raising object and a ConfigurationReadEventArgs argument.
 */
using QUATAZA.Bluetooth.EventArgs;

namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void ConfigurationReadEvent(object sender, ConfigurationReadEventArgs e);
}
