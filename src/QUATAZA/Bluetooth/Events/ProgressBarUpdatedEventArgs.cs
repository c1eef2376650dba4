namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// A step of the general progress bar; zero step and total stop the bar.
    /// </summary>
    public class ProgressBarUpdatedEventArgs : global::System.EventArgs
    {
        public int increment;
        public int total;

        public ProgressBarUpdatedEventArgs(int increment, int total)
        {
            this.increment = increment;
            this.total = total;
        }
    }
}
