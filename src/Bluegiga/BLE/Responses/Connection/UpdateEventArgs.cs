/*
 * Handler signature taking the raising object and an UpdateEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Connection
{
	public delegate void UpdateEventHandler(object sender, UpdateEventArgs e);
}
