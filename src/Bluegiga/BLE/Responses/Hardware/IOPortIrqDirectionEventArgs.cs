/*
 * Handler signature taking the raising object and an IOPortIrqDirectionEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void IOPortIrqDirectionEventHandler(object sender, IOPortIrqDirectionEventArgs e);
}
