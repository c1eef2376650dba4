/*
 * Handler signature taking the raising object and a PasskeyRequestEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.SM
{
	public delegate void PasskeyRequestEventHandler(object sender, PasskeyRequestEventArgs e);
}
