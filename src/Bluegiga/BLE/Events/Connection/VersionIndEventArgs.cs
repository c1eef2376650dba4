/*
 * Handler signature taking the raising object and a VersionIndEventArgs argument.
 */
namespace Bluegiga.BLE.Events.Connection
{
  public delegate void VersionIndEventHandler(object sender, VersionIndEventArgs e);
}
