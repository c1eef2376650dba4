/*
 * Handler signature taking the raising object and a ConnectSelectiveEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void ConnectSelectiveEventHandler(object sender, ConnectSelectiveEventArgs e);
}
