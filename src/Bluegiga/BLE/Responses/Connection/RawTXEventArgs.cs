/*
 * Handler signature taking the raising object and a RawTXEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Connection
{
	public delegate void RawTXEventHandler(object sender, RawTXEventArgs e);
}
