/*
 * Handler signature taking the raising object and an IOPortWriteEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void IOPortWriteEventHandler(object sender, IOPortWriteEventArgs e);
}
