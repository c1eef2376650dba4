/*
 * Handler signature taking the raising object and a SetModeEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void SetModeEventHandler(object sender, SetModeEventArgs e);
}
