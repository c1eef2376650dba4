/*
 * Handler signature taking the raising object and a DisconnectEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Connection
{
	public delegate void DisconnectEventHandler(object sender, DisconnectEventArgs e);
}
