/*
 * Handler signature taking the raising object and a FlashSetAddressEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.DFU
{
	public delegate void FlashSetAddressEventHandler(object sender, FlashSetAddressEventArgs e);
}
