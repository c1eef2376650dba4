/*
 * Handler signature taking the raising object and a ReadEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Attributes
{
	public delegate void ReadEventHandler(object sender, ReadEventArgs e);
}
