/*
 * Handler signature taking the raising object and a SetTxpowerEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void SetTxpowerEventHandler(object sender, SetTxpowerEventArgs e);
}
