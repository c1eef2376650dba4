/*
 * Handler signature taking the raising object and a SetSoftTimerEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void SetSoftTimerEventHandler(object sender, SetSoftTimerEventArgs e);
}
