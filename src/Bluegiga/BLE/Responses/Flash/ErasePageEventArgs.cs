/*
 * Handler signature taking the raising object and an ErasePageEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Flash
{
	public delegate void ErasePageEventHandler(object sender, ErasePageEventArgs e);
}
