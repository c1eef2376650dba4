/*
 * Handler signature taking the raising object and a ConnectDirectEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void ConnectDirectEventHandler(object sender, ConnectDirectEventArgs e);
}
