/*
 * Handler signature taking the raising object and a BondStatusEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.SM
{
	public delegate void BondStatusEventHandler(object sender, BondStatusEventArgs e);
}
