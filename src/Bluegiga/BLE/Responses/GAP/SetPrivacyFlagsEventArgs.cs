/*
 * Handler signature taking the raising object and a SetPrivacyFlagsEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void SetPrivacyFlagsEventHandler(object sender, SetPrivacyFlagsEventArgs e);
}
