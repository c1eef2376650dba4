/*
 * Handler signature taking the raising object and an SPIConfigEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void SPIConfigEventHandler(object sender, SPIConfigEventArgs e);
}
