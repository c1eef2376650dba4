/*
 * Handler signature taking the raising object and an AnalogComparatorReadEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void AnalogComparatorReadEventHandler(object sender, AnalogComparatorReadEventArgs e);
}
