/*
 * Handler signature taking the raising object and a ReadByGroupTypeEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void ReadByGroupTypeEventHandler(object sender, ReadByGroupTypeEventArgs e);
}
