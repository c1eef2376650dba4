/*
 * Handler signature taking the raising object and a GetChannelMapEventArgs argument.
 */
namespace Bluegiga.BLE.Responses.Test
{
	public delegate void GetChannelMapEventHandler(object sender, GetChannelMapEventArgs e);
}
