/*
 * Handler signature taking the raising object and a ValueEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.Attributes
{
	public delegate void ValueEventHandler(object sender, ValueEventArgs e);
}
