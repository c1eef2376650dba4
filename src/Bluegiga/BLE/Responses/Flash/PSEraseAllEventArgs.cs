/*
 * Handler signature taking the raising object and a PSEraseAllEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Flash
{
	public delegate void PSEraseAllEventHandler(object sender, PSEraseAllEventArgs e);
}
