/*
 * Handler signature taking the raising object and a GetInfoEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void GetInfoEventHandler(object sender, GetInfoEventArgs e);
}
