/*
 * Handler signature taking the raising object and an SMPDataEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.SM
{
	public delegate void SMPDataEventHandler(object sender, SMPDataEventArgs e);
}
