/*
 * Handler signature taking the raising object and a SetOobDataEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.SM
{
	public delegate void SetOobDataEventHandler(object sender, SetOobDataEventArgs e);
}
