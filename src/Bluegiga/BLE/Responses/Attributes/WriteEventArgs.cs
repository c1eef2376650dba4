/*
 * Handler signature taking the raising object and a WriteEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Attributes
{
	public delegate void WriteEventHandler(object sender, WriteEventArgs e);
}
