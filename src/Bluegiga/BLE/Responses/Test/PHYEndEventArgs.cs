/*
 * Handler signature taking the raising object and a PHYEndEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Test
{
	public delegate void PHYEndEventHandler(object sender, PHYEndEventArgs e);
}
