/*
 * Handler for ResetEventArgs; the System responses namespace also declares a ResetEventHandler.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.DFU
{
	public delegate void ResetEventHandler(object sender, ResetEventArgs e);
}
