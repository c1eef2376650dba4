/*
 * Handler signature taking the raising object and a GetStatusEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Connection
{
	public delegate void GetStatusEventHandler(object sender, GetStatusEventArgs e);
}
