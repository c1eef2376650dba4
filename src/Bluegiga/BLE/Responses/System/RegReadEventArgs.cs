/*
 * Handler signature taking the raising object and a RegReadEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void RegReadEventHandler(object sender, RegReadEventArgs e);
}
