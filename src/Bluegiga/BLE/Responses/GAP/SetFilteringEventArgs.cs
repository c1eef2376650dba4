/*
 * Handler signature taking the raising object and a SetFilteringEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void SetFilteringEventHandler(object sender, SetFilteringEventArgs e);
}
