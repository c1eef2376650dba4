/*
 * Handler signature taking the raising object and a UserWriteResponseEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Attributes
{
	public delegate void UserWriteResponseEventHandler(object sender, UserWriteResponseEventArgs e);
}
