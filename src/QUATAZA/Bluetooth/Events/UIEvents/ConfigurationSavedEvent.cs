/*
 * Handler signature that receives only the raising object, with no event data.
 */
namespace QUATAZA.Bluetooth.Events.UIEvents
{
    public delegate void ConfigurationSavedEvent(object sender);
}
