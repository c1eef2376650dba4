/*
 * Handler signature taking the raising object and a SetScanParametersEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void SetScanParametersEventHandler(object sender, SetScanParametersEventArgs e);
}
