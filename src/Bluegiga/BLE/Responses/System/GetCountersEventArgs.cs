/*
 * Handler signature taking the raising object and a GetCountersEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void GetCountersEventHandler(object sender, GetCountersEventArgs e);
}
