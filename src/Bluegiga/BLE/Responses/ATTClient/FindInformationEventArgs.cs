/*
 * Handler signature taking the raising object and a FindInformationEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void FindInformationEventHandler(object sender, FindInformationEventArgs e);
}
