/*
 * Handler signature taking the raising object and an AttributeValueEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.ATTClient
{
	public delegate void AttributeValueEventHandler(object sender, AttributeValueEventArgs e);
}
