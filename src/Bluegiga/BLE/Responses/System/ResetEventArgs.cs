/*
 * Handler for ResetEventArgs; the DFU responses namespace also declares a ResetEventHandler.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void ResetEventHandler(object sender, ResetEventArgs e);
}
