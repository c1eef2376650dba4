/*
 * Handler signature taking the raising object and a FlashUploadEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.DFU
{
	public delegate void FlashUploadEventHandler(object sender, FlashUploadEventArgs e);
}
