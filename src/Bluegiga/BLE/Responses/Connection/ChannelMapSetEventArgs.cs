/*
 * Handler signature taking the raising object and a ChannelMapSetEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Connection
{
	public delegate void ChannelMapSetEventHandler(object sender, ChannelMapSetEventArgs e);
}
