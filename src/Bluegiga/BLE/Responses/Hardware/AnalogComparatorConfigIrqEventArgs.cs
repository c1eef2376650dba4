/*
 * Handler signature taking the raising object and an AnalogComparatorConfigIrqEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void AnalogComparatorConfigIrqEventHandler(object sender, AnalogComparatorConfigIrqEventArgs e);
}
