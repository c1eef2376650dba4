/*
 * Handler signature taking the raising object and an ExecuteWriteEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void ExecuteWriteEventHandler(object sender, ExecuteWriteEventArgs e);
}
