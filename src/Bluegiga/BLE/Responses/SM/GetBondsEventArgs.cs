/*
 * Handler signature taking the raising object and a GetBondsEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.SM
{
	public delegate void GetBondsEventHandler(object sender, GetBondsEventArgs e);
}
