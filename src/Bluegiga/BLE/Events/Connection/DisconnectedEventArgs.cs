/*
 * Handler signature taking the raising object and a DisconnectedEventArgs argument.
 */
namespace Bluegiga.BLE.Events.Connection
{
  public delegate void DisconnectedEventHandler(object sender, DisconnectedEventArgs e);
}
