/*
 * Hands the device's configuration replies and the connected unit's ESN to event subscribers. The
 * constructor stores each array reference in a public field, so any later write to those arrays
 * shows through the fields.
 */
namespace QUATAZA.Bluetooth.EventArgs
{
    /// <summary>
    /// Carries the replies read from the device, each a whole reply frame. The arrays are the
    /// reader's own buffers, not copies.
    /// </summary>
    public class ConfigurationReadEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// Nothing is checked, so any field may be null or shorter than a full frame if the caller
        /// passed one that is.
        /// </summary>
        public byte[] deviceGeneralConfiguration;
        public byte[] motionAndChangeOfLocationParam;
        public byte[] accumulationAndCountSetup;
        public byte[] accelerometerSensitivity;
        public byte[] speedAndHeadingConfig;
        public byte[] powerOnOffConfig;
        public byte[] bluetoothSensorStringId;
        public byte[] esnVerificationStatus;
        public byte[] beaconingIntervalStatus;
        public byte[] healthCheckIntervalStatus;
        public byte[] developmentSensorKey;
        /// <summary>
        /// Unsigned here, unlike the int ESN of DeviceSuccessfullyProgrammedEventArgs, so moving an
        /// ESN between the two needs a conversion.
        /// </summary>
        public uint connectedDeviceESN;

        /// <summary>
        /// All eleven arrays share one type, so swapped positional arguments still compile; callers
        /// must keep this order, which matches the field order.
        /// </summary>
        public ConfigurationReadEventArgs(byte[] deviceGeneralConfiguration, byte[] motionAndChangeOfLocationParam, byte[] accumulationAndCountSetup, byte[] accelerometerSensitivity, byte[] speedAndHeadingConfig, byte[] powerOnOffConfig, byte[] bluetoothSensorStringId, byte[] esnVerificationStatus, byte[] beaconingIntervalStatus, byte[] healthCheckIntervalStatus, byte[] developmentSensorKey, uint connectedDeviceESN)
        {
            this.deviceGeneralConfiguration = deviceGeneralConfiguration;
            this.motionAndChangeOfLocationParam = motionAndChangeOfLocationParam;
            this.accumulationAndCountSetup = accumulationAndCountSetup;
            this.accelerometerSensitivity = accelerometerSensitivity;
            this.speedAndHeadingConfig = speedAndHeadingConfig;
            this.powerOnOffConfig = powerOnOffConfig;
            this.bluetoothSensorStringId = bluetoothSensorStringId;
            this.esnVerificationStatus = esnVerificationStatus;
            this.beaconingIntervalStatus = beaconingIntervalStatus;
            this.healthCheckIntervalStatus = healthCheckIntervalStatus;
            this.developmentSensorKey = developmentSensorKey;
            this.connectedDeviceESN = connectedDeviceESN;
        }
    }
}
