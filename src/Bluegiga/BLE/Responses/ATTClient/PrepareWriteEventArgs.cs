/*
 * Handler signature taking the raising object and a PrepareWriteEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void PrepareWriteEventHandler(object sender, PrepareWriteEventArgs e);
}
