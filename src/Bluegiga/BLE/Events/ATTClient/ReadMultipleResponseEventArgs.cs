/*
 * Handler signature taking the raising object and a ReadMultipleResponseEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.ATTClient
{
	public delegate void ReadMultipleResponseEventHandler(object sender, ReadMultipleResponseEventArgs e);
}
