namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// Nothing raises this event yet, so it carries no data.
    /// </summary>
    public class ErrorDialogEventArgs : global::System.EventArgs
    {
    }
}
