/*
 * Handler signature taking the raising object and a UserReadRequestEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.Attributes
{
	public delegate void UserReadRequestEventHandler(object sender, UserReadRequestEventArgs e);
}
