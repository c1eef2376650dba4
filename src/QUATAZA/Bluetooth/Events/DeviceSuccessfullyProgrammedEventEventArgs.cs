namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// Carries the ESN of the device that was programmed.
    /// </summary>
    public class DeviceSuccessfullyProgrammedEventEventArgs : global::System.EventArgs
    {
        public int esn;

        public DeviceSuccessfullyProgrammedEventEventArgs(int esn)
        {
            this.esn = esn;
        }
    }
}
