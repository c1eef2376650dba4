/*
 * Handler signature taking the raising object and a RegWriteEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void RegWriteEventHandler(object sender, RegWriteEventArgs e);
}
