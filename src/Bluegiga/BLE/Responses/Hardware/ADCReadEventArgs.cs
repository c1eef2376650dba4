/*
 * Handler signature taking the raising object and an ADCReadEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void ADCReadEventHandler(object sender, ADCReadEventArgs e);
}
