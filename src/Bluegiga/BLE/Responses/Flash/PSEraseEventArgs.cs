/*
 * Handler signature taking the raising object and a PSEraseEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Flash
{
	public delegate void PSEraseEventHandler(object sender, PSEraseEventArgs e);
}
