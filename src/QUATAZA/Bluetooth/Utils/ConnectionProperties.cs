/*
 * Holds the connection byte and three 16-bit attribute handles for one link. Every value is fixed
 * at construction and read back through getters, and CommandQueueUtil uses them to address each
 * queued write.
 */
using Bluegiga;
using Bluegiga.BLE.Responses.ATTClient;
using Bluegiga.BLE.Responses.GAP;

namespace QUATAZA.Bluetooth.Utils
{
    /// <summary>
    /// Data Structure to store the relevant connection handles for 
    /// the Bluegiga Dongle and the Bluetooth Device Target
    /// </summary>
    class ConnectionProperties
    {
        private byte connectionHandle;
        /// <summary>
        /// Every queue in CommandQueueUtil except getDfuCommand's first writes 01 00 to this
        /// handle.
        /// </summary>
        private ushort txConfigHandle;
        /// <summary>
        /// The handle that receives the command frames queued after that first write.
        /// </summary>
        private ushort rxHandle;
        /// <summary>
        /// Used only by getDfuCommand, which writes the single byte 01 to it.
        /// </summary>
        private ushort dfuHandle;

        public ConnectionProperties(byte connectionHandle, ushort txConfigHandle, ushort rxHandle, ushort dfuHandle)
        {
            this.connectionHandle = connectionHandle;
            this.txConfigHandle = txConfigHandle;
            this.rxHandle = rxHandle;
            this.dfuHandle = dfuHandle;
        }

        public byte getConnectionHandle()
        {
            return connectionHandle;
        }

        public ushort getTxConfigHandle()
        {
            return txConfigHandle;
        }

        public ushort getRxHandle()
        {
            return rxHandle;
        }

        public ushort getDfuHandle()
        {
            return dfuHandle;
        }
    }
}
