/*
 * Handler signature taking the raising object and an I2CWriteEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void I2CWriteEventHandler(object sender, I2CWriteEventArgs e);
}
