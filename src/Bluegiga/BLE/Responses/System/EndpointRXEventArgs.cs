/*
 * Handler signature taking the raising object and an EndpointRXEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void EndpointRXEventHandler(object sender, EndpointRXEventArgs e);
}
