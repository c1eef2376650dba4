/*
 * Handler signature taking the raising object and a GetConnectionsEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void GetConnectionsEventHandler(object sender, GetConnectionsEventArgs e);
}
