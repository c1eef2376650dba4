/*
 * Handler signature taking the raising object and an I2CReadEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void I2CReadEventHandler(object sender, I2CReadEventArgs e);
}
