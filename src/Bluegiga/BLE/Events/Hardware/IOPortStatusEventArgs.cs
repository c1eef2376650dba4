/*
 * Handler signature taking the raising object and an IOPortStatusEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.Hardware
{
	public delegate void IOPortStatusEventHandler(object sender, IOPortStatusEventArgs e);
}
