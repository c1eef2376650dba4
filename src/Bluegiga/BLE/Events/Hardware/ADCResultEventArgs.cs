/*
 * Handler signature taking the raising object and an ADCResultEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.Hardware
{
	public delegate void ADCResultEventHandler(object sender, ADCResultEventArgs e);
}
