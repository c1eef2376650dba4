/*
 * Handler signature taking the raising object and a HelloEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void HelloEventHandler(object sender, HelloEventArgs e);
}
