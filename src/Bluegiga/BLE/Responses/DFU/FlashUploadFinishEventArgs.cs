/*
 * Handler signature taking the raising object and a FlashUploadFinishEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.DFU
{
	public delegate void FlashUploadFinishEventHandler(object sender, FlashUploadFinishEventArgs e);
}
