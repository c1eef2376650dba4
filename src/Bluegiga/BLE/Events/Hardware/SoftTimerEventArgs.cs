/*
 * Handler signature taking the raising object and a SoftTimerEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.Hardware
{
	public delegate void SoftTimerEventHandler(object sender, SoftTimerEventArgs e);
}
