namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// Carries the command that was sent and the device's reply, null for commands without one.
    /// </summary>
    public class MessageSentEventArgs : global::System.EventArgs
    {
        public global::Bluetooth.BluetoothCommandType type;
        public byte[] returnMsg;

        public MessageSentEventArgs(global::Bluetooth.BluetoothCommandType type, byte[] returnMsg)
        {
            this.type = type;
            this.returnMsg = returnMsg;
        }
    }
}
