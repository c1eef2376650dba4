/*
 * Handler signature taking the raising object and a PHYTXEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Test
{
	public delegate void PHYTXEventHandler(object sender, PHYTXEventArgs e);
}
