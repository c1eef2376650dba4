/*
 * Handler signature taking the raising object and a WhitelistBondsEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.SM
{
	public delegate void WhitelistBondsEventHandler(object sender, WhitelistBondsEventArgs e);
}
