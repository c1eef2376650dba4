/*
 * Handler signature taking the raising object and a ReadByTypeEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void ReadByTypeEventHandler(object sender, ReadByTypeEventArgs e);
}
