/*
 * Handler signature taking the raising object and a ReadTypeEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Attributes
{
	public delegate void ReadTypeEventHandler(object sender, ReadTypeEventArgs e);
}
