/*
 * Handler for BootEventArgs; the DFU events namespace also declares a BootEventHandler.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.System
{
	public delegate void BootEventHandler(object sender, BootEventArgs e);
}
