/*
 * Handler signature taking the raising object and a WriteCommandEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void WriteCommandEventHandler(object sender, WriteCommandEventArgs e);
}
