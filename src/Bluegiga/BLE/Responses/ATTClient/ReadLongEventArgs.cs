/*
 * Handler signature taking the raising object and a ReadLongEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void ReadLongEventHandler(object sender, ReadLongEventArgs e);
}
