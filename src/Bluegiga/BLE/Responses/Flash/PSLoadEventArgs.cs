/*
 * Handler signature taking the raising object and a PSLoadEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Flash
{
	public delegate void PSLoadEventHandler(object sender, PSLoadEventArgs e);
}
