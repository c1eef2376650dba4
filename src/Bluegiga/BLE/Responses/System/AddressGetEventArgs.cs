/*
 * Handler signature taking the raising object and an AddressGetEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void AddressGetEventHandler(object sender, AddressGetEventArgs e);
}
