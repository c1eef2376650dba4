/*
 * Handler signature taking the raising object and a PasskeyDisplayEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.SM
{
	public delegate void PasskeyDisplayEventHandler(object sender, PasskeyDisplayEventArgs e);
}
