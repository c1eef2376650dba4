/*
 * Handler signature taking the raising object and an IndicateConfirmEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void IndicateConfirmEventHandler(object sender, IndicateConfirmEventArgs e);
}
