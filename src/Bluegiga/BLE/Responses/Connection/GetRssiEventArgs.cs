/*
 * Handler signature taking the raising object and a GetRssiEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Connection
{
	public delegate void GetRssiEventHandler(object sender, GetRssiEventArgs e);
}
