/*
 * Handler signature taking the raising object and a PSSaveEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Flash
{
	public delegate void PSSaveEventHandler(object sender, PSSaveEventArgs e);
}
