/*
 * Handler signature taking the raising object and an IOPortConfigFunctionEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void IOPortConfigFunctionEventHandler(object sender, IOPortConfigFunctionEventArgs e);
}
