/*
 * Handler signature taking the raising object and a TimerComparatorEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void TimerComparatorEventHandler(object sender, TimerComparatorEventArgs e);
}
