/*
 * Handler for BootEventArgs; the System events namespace also declares a BootEventHandler.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.DFU
{
	public delegate void BootEventHandler(object sender, BootEventArgs e);
}
