/*
 * Handler signature taking the raising object and a SetAdvParametersEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void SetAdvParametersEventHandler(object sender, SetAdvParametersEventArgs e);
}
