/*
 * Handler signature taking the raising object and a ModeChangedEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.GAP
{
	public delegate void ModeChangedEventHandler(object sender, ModeChangedEventArgs e);
}
