/*
 * Handler signature taking the raising object and a WhitelistClearEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void WhitelistClearEventHandler(object sender, WhitelistClearEventArgs e);
}
