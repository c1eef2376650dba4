/*
 * Handler signature taking the raising object and a SetAdvDataEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void SetAdvDataEventHandler(object sender, SetAdvDataEventArgs e);
}
