namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// Carries the ESN of the device that was programmed.
    /// </summary>
    public class DeviceSuccessfullyProgrammedEventArgs : global::System.EventArgs
    {
        public int esn;

        public DeviceSuccessfullyProgrammedEventArgs(int esn)
        {
            this.esn = esn;
        }
    }
}
