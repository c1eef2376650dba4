namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// Nothing raises this event yet, so it carries no data.
    /// </summary>
    public class StatusTextUpdateEventArgs : global::System.EventArgs
    {
    }
}
