/*
 * Handler signature for StatusEventArgs; the Attributes events namespace declares another
 * StatusEventHandler.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.Connection
{
  public delegate void StatusEventHandler(object sender, StatusEventArgs e);
}
