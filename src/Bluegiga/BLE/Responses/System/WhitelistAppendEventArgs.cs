/*
 * Handler signature taking the raising object and a WhitelistAppendEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void WhitelistAppendEventHandler(object sender, WhitelistAppendEventArgs e);
}
