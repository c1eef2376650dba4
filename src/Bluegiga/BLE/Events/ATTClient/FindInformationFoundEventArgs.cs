/*
 * Handler signature taking the raising object and a FindInformationFoundEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.ATTClient
{
	public delegate void FindInformationFoundEventHandler(object sender, FindInformationFoundEventArgs e);
}
