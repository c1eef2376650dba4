/*
 * Handler signature taking the raising object and a WriteDataEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Flash
{
	public delegate void WriteDataEventHandler(object sender, WriteDataEventArgs e);
}
