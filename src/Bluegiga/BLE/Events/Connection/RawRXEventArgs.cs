/*
 * Handler signature taking the raising object and a RawRXEventArgs argument.
 */
namespace Bluegiga.BLE.Events.Connection
{
  public delegate void RawRXEventHandler(object sender, RawRXEventArgs e);
}
