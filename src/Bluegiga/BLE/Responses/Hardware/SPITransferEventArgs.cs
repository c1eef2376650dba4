/*
 * Handler signature taking the raising object and an SPITransferEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void SPITransferEventHandler(object sender, SPITransferEventArgs e);
}
