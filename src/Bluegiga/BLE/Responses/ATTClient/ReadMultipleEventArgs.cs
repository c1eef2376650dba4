/*
 * Handler signature taking the raising object and a ReadMultipleEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void ReadMultipleEventHandler(object sender, ReadMultipleEventArgs e);
}
