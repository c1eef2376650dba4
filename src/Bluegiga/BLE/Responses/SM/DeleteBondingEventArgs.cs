/*
 * Handler signature taking the raising object and a DeleteBondingEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.SM
{
	public delegate void DeleteBondingEventHandler(object sender, DeleteBondingEventArgs e);
}
