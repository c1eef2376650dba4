/*
 * Handler signature taking the raising object and an IOPortReadEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void IOPortReadEventHandler(object sender, IOPortReadEventArgs e);
}
