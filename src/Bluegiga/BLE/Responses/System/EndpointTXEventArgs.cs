/*
 * Handler signature taking the raising object and an EndpointTXEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void EndpointTXEventHandler(object sender, EndpointTXEventArgs e);
}
