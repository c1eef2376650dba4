/*
 * Handler signature taking the raising object and a ScanResponseEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.GAP
{
	public delegate void ScanResponseEventHandler(object sender, ScanResponseEventArgs e);
}
