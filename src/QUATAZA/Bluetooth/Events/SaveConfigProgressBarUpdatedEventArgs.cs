namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// A step of the save-configuration progress bar, with the same data as the general one.
    /// </summary>
    public class SaveConfigProgressBarUpdatedEventArgs : ProgressBarUpdatedEventArgs
    {
        public SaveConfigProgressBarUpdatedEventArgs(int increment, int total) : base(increment, total)
        {
        }
    }
}
