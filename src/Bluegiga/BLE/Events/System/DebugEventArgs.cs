/*
 * Handler for DebugEventArgs; the Test responses namespace also declares a DebugEventHandler.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.System
{
	public delegate void DebugEventHandler(object sender, DebugEventArgs e);
}
