/*
 * Handler signature taking the raising object and an AnalogComparatorEnableEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void AnalogComparatorEnableEventHandler(object sender, AnalogComparatorEnableEventArgs e);
}
