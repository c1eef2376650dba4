/*
 * Handler signature taking the raising object and a PasskeyEntryEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.SM
{
	public delegate void PasskeyEntryEventHandler(object sender, PasskeyEntryEventArgs e);
}
