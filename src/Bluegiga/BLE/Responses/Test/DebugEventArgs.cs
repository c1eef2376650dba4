/*
 * Handler for DebugEventArgs; the System events namespace also declares a DebugEventHandler.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Test
{
	public delegate void DebugEventHandler(object sender, DebugEventArgs e);
}
