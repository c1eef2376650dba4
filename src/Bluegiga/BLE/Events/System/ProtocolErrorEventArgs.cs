/*
 * Handler signature taking the raising object and a ProtocolErrorEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.System
{
	public delegate void ProtocolErrorEventHandler(object sender, ProtocolErrorEventArgs e);
}
