namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// Carries the command that failed and the message to show.
    /// </summary>
    public class BluetoothCommandErrorEventArgs : global::System.EventArgs
    {
        public global::Bluetooth.BluetoothCommandType type;
        public string errorMsg;

        public BluetoothCommandErrorEventArgs(global::Bluetooth.BluetoothCommandType type, string errorMsg)
        {
            this.type = type;
            this.errorMsg = errorMsg;
        }
    }
}
