/*
 * Handler signature taking the raising object and a SetParametersEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.SM
{
	public delegate void SetParametersEventHandler(object sender, SetParametersEventArgs e);
}
