/*
 * Handler signature taking the raising object and a WhitelistRemoveEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void WhitelistRemoveEventHandler(object sender, WhitelistRemoveEventArgs e);
}
