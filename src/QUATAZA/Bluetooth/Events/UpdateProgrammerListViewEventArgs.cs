/*
 * No payload; the event alone asks for the list refresh.
 */
namespace QUATAZA.Bluetooth.EventArgs
{
    public class UpdateProgrammerListViewEventArgs : global::System.EventArgs
    {
    }
}
