/*
 * Handler signature taking the raising object and a ChannelMapGetEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Connection
{
	public delegate void ChannelMapGetEventHandler(object sender, ChannelMapGetEventArgs e);
}
