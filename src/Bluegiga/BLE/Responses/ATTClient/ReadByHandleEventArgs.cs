/*
 * Handler signature taking the raising object and a ReadByHandleEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void ReadByHandleEventHandler(object sender, ReadByHandleEventArgs e);
}
