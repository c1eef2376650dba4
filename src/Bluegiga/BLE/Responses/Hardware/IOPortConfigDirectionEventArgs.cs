/*
 * Handler signature taking the raising object and an IOPortConfigDirectionEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void IOPortConfigDirectionEventHandler(object sender, IOPortConfigDirectionEventArgs e);
}
