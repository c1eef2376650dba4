/*
 * Handler signature taking the raising object and a DiscoverEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void DiscoverEventHandler(object sender, DiscoverEventArgs e);
}
