namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// Tells the UI whether the scan was canceled.
    /// </summary>
    public class ScanCanceledEventArgs : global::System.EventArgs
    {
        public bool isCanceled;

        public ScanCanceledEventArgs(bool isCanceled)
        {
            this.isCanceled = isCanceled;
        }
    }
}
