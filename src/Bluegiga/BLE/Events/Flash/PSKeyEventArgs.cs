/*
 * Handler signature taking the raising object and a PSKeyEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.Flash
{
	public delegate void PSKeyEventHandler(object sender, PSKeyEventArgs e);
}
