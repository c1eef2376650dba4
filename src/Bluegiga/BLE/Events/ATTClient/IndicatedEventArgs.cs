/*
 * Handler signature taking the raising object and an IndicatedEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.ATTClient
{
	public delegate void IndicatedEventHandler(object sender, IndicatedEventArgs e);
}
