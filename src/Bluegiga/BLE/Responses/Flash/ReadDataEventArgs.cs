/*
 * Handler signature taking the raising object and a ReadDataEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Flash
{
	public delegate void ReadDataEventHandler(object sender, ReadDataEventArgs e);
}
