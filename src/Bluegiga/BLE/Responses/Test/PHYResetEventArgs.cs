/*
 * Handler signature taking the raising object and a PHYResetEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Test
{
	public delegate void PHYResetEventHandler(object sender, PHYResetEventArgs e);
}
