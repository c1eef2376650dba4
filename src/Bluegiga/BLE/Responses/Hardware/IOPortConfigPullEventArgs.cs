/*
 * Handler signature taking the raising object and an IOPortConfigPullEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void IOPortConfigPullEventHandler(object sender, IOPortConfigPullEventArgs e);
}
