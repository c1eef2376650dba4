/*
 * Handler signature taking the raising object and a SendEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Attributes
{
	public delegate void SendEventHandler(object sender, SendEventArgs e);
}
