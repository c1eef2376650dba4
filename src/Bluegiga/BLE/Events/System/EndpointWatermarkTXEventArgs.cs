/*
 * Handler signature taking the raising object and an EndpointWatermarkTXEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.System
{
	public delegate void EndpointWatermarkTXEventHandler(object sender, EndpointWatermarkTXEventArgs e);
}
