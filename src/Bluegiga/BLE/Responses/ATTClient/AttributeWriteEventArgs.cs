/*
 * Handler signature taking the raising object and an AttributeWriteEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void AttributeWriteEventHandler(object sender, AttributeWriteEventArgs e);
}
