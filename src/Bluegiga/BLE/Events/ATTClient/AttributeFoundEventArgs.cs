/*
 * Handler signature taking the raising object and an AttributeFoundEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.ATTClient
{
	public delegate void AttributeFoundEventHandler(object sender, AttributeFoundEventArgs e);
}
