/*
 * Handler signature taking the raising object and a PSDefragEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Flash
{
	public delegate void PSDefragEventHandler(object sender, PSDefragEventArgs e);
}
