/*
 * Handler signature taking the raising object and a ReadMemoryEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void ReadMemoryEventHandler(object sender, ReadMemoryEventArgs e);
}
