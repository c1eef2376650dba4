/*
 * Handler signature for StatusEventArgs; the Connection events namespace declares another
 * StatusEventHandler.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.Attributes
{
	public delegate void StatusEventHandler(object sender, StatusEventArgs e);
}
