/*
 * Handler signature taking the raising object and an IOPortIrqEnableEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void IOPortIrqEnableEventHandler(object sender, IOPortIrqEnableEventArgs e);
}
