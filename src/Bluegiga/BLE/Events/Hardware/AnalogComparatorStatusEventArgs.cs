/*
 * Handler signature taking the raising object and an AnalogComparatorStatusEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.Hardware
{
	public delegate void AnalogComparatorStatusEventHandler(object sender, AnalogComparatorStatusEventArgs e);
}
