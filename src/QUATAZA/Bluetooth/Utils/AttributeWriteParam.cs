/*
 * Holds one attribute write as three values: the connection byte, a 16-bit attribute handle and
 * the payload. Getters read them back and setters replace them.
 */
namespace QUATAZA.Bluetooth.Utils
{
    /// <summary>
    /// Data Structure that holds the data for the attribute write command
    /// </summary>
    class AttributeWriteParam
    {
        private byte connection;
        private ushort atthandle;
        /// <summary>
        /// The payload may be longer than one write carries; runNextAttrWriteCommand sends it in
        /// chunks of at most 20 bytes.
        /// </summary>
        private byte[] data;

        public AttributeWriteParam(byte connection, ushort atthandle, byte[] data)
        {
            this.connection = connection;
            this.atthandle = atthandle;
            // The array is kept by reference, so later changes to the caller's array show up here.
            this.data = data;
        }

        public byte getConnection()
        {
            return connection;
        }

        public ushort getAtthandle()
        {
            return atthandle;
        }

        public byte[] getData()
        {
            return data;
        }

        public void setConnection(byte connection)
        {
            this.connection = connection;
        }

        public void setAtthandle(ushort atthandle)
        {
            this.atthandle = atthandle;
        }

        public void setData(byte[] data)
        {
            this.data = data;
        }

    }
}
