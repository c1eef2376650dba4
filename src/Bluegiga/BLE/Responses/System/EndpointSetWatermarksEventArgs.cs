/*
 * Handler signature taking the raising object and an EndpointSetWatermarksEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void EndpointSetWatermarksEventHandler(object sender, EndpointSetWatermarksEventArgs e);
}
