/*
 * Handler signature taking the raising object and an EndpointWatermarkRXEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.System
{
	public delegate void EndpointWatermarkRXEventHandler(object sender, EndpointWatermarkRXEventArgs e);
}
