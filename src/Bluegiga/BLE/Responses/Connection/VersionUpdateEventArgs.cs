/*
 * Handler signature taking the raising object and a VersionUpdateEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Connection
{
	public delegate void VersionUpdateEventHandler(object sender, VersionUpdateEventArgs e);
}
