/*
 * Handler signature taking the raising object and a SetRxgainEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void SetRxgainEventHandler(object sender, SetRxgainEventArgs e);
}
