/*
 * Empty event data, so raising the event is the whole signal.
 */
namespace QUATAZA.Bluetooth.EventArgs
{
    public class ErrorDialogEventArgs : global::System.EventArgs
    {
    }
}
