/*
 * Handler signature taking the raising object and a ChannelModeEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Test
{
	public delegate void ChannelModeEventHandler(object sender, ChannelModeEventArgs e);
}
