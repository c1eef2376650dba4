/*
 * Bundles the byte arrays for each configuration block and a release flag, all set once in the
 * constructor because there are no setters. Each getter returns the stored array itself, so
 * changing its contents changes what later callers see. getProgramConfigurationCommands queues
 * these arrays as writes, and which optional arrays it sends depends on the power on/off bytes.
 */
namespace QUATAZA.Bluetooth.Utils
{
    /// <summary>
    /// Data structure to hold the various
    /// configuration bytes
    /// </summary>
    class ConfigurationBytes
    {

        private byte[] deviceGeneralConfiguration;
        private byte[] motionAndChangeOfLocationParam;
        private byte[] accumulationAndCountSetup;
        private byte[] accelerometerSensitivity;
        private byte[] speedAndHeadingConfig;
        /// <summary>
        /// Filled from the constructor's last array parameter, sensorKeyConfig, not from the
        /// position this field holds in the declaration list.
        /// </summary>
        private byte[] developmentSensorKey;
        /// <summary>
        /// getProgramConfigurationCommands reads index 3 of this array, so the array must hold at
        /// least four bytes.
        /// </summary>
        private byte[] powerOnOffConfig;
        //17min BLE Config
        private byte[] blesensorstringid;
        /// <summary>
        /// Queued by getProgramConfigurationCommands only when bit 5 of power on/off byte 3 is set.
        /// </summary>
        private byte[] esnVerification;
        /// <summary>
        /// Queued only when bits 5 and 1 of power on/off byte 3 are both set. For example, 0x22
        /// sets both bits, while 0x20 sets only bit 5.
        /// </summary>
        private byte[] beaconingInterval;
        /// <summary>
        /// Always queued, just before the final program frame, whatever the power on/off bits are.
        /// </summary>
        private byte[] healthCheckInterval;
        private bool latestReleaseBLE;

        /// <summary>
        /// The parameter order differs from the field order: sensorKeyConfig comes eleventh, after
        /// healthCheckInterval. Positional callers must follow this order or name their arguments.
        /// </summary>
        public ConfigurationBytes(byte[] deviceGeneralConfiguration,
                                    byte[] motionAndChangeOfLocationParam,
                                    byte[] accumulationAndCountSetup,
                                    byte[] accelerometerSensitivity,
                                    byte[] speedAndHeadingConfig,
                                    byte[] powerOnOffConfig,
                                    byte[] blesensorstringid,
                                    byte[] esnVerification,
                                    byte[] beaconingInterval,
                                    byte[] healthCheckInterval,
                                    byte[] sensorKeyConfig,
                                    bool latestReleaseBLE)
        {
            this.deviceGeneralConfiguration = deviceGeneralConfiguration;
            this.motionAndChangeOfLocationParam = motionAndChangeOfLocationParam;
            this.accumulationAndCountSetup = accumulationAndCountSetup;
            this.accelerometerSensitivity = accelerometerSensitivity;
            this.speedAndHeadingConfig = speedAndHeadingConfig;
            this.developmentSensorKey = sensorKeyConfig;
            this.powerOnOffConfig = powerOnOffConfig;
            this.blesensorstringid = blesensorstringid;
            this.esnVerification = esnVerification;
            this.beaconingInterval = beaconingInterval;
            this.healthCheckInterval = healthCheckInterval;
            this.latestReleaseBLE = latestReleaseBLE;
        }

        /// <summary>
        /// Returns the latestReleaseBLE flag as true or false. It is not a version number.
        /// </summary>
        public bool getFirmwareVersion()
        {
            return latestReleaseBLE;
        }

        public byte[] getDeviceGeneralConfiguration()
        {
            return deviceGeneralConfiguration;
        }

        public byte[] getMotionAndChangeOfLocationParam()
        {
            return motionAndChangeOfLocationParam;
        }

        public byte[] getAccumulationAndCountSetup()
        {
            return accumulationAndCountSetup;
        }

        public byte[] getAccelerometerSensitivity()
        {
            return accelerometerSensitivity;
        }

        public byte[] getSpeedAndHeadingConfig()
        {
            return speedAndHeadingConfig;
        }

        /// <summary>
        /// getProgramConfigurationCommands turns byte 3 of this array into a BitArray. Bit 5 adds
        /// the string ID, ESN verification and key writes, and bits 5 and 1 together also add the
        /// beaconing write.
        /// </summary>
        public byte[] getPowerOnOffConfig()
        {
            return powerOnOffConfig;
        }

        public byte[] getBLESensorStringID()
        {
            return blesensorstringid;
        }

        public byte[] getESNVerification()
        {
            return esnVerification;
        }

        public byte[] getBeaconingInterval()
        {
            return this.beaconingInterval;
        }

        public byte[] getHealthCheckInterval()
        {
            return this.healthCheckInterval;
        }

        /// <summary>
        /// Returns the array passed in as sensorKeyConfig.
        /// </summary>
        public byte[] getDevelpmentSensorKey()
        {
            return developmentSensorKey;
        }
    }
}
