/*
 * Handler signature taking the raising object and an IOPortConfigIrqEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void IOPortConfigIrqEventHandler(object sender, IOPortConfigIrqEventArgs e);
}
