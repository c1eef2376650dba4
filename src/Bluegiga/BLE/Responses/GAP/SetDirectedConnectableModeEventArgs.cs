/*
 * Handler signature taking the raising object and a SetDirectedConnectableModeEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void SetDirectedConnectableModeEventHandler(object sender, SetDirectedConnectableModeEventArgs e);
}
