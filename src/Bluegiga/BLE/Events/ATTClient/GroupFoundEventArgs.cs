/*
 * Handler signature taking the raising object and a GroupFoundEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.ATTClient
{
	public delegate void GroupFoundEventHandler(object sender, GroupFoundEventArgs e);
}
