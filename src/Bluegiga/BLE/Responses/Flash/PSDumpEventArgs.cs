/*
 * Handler signature taking the raising object and a PSDumpEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Flash
{
	public delegate void PSDumpEventHandler(object sender, PSDumpEventArgs e);
}
