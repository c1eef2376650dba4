/*
 * Handler signature taking the raising object and a UserReadResponseEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Attributes
{
	public delegate void UserReadResponseEventHandler(object sender, UserReadResponseEventArgs e);
}
