/*
 * Carries no data; subscribers only learn that the event fired.
 */
namespace QUATAZA.Bluetooth.EventArgs
{
    public class StatusTextUpdateEventArgs : global::System.EventArgs
    {
    }
}
