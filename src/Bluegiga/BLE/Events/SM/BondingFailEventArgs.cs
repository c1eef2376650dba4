/*
 * Handler signature taking the raising object and a BondingFailEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.SM
{
	public delegate void BondingFailEventHandler(object sender, BondingFailEventArgs e);
}
