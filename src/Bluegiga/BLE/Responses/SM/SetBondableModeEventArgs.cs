/*
 * Handler signature taking the raising object and a SetBondableModeEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.SM
{
	public delegate void SetBondableModeEventHandler(object sender, SetBondableModeEventArgs e);
}
