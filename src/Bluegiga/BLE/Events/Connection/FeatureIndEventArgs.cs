/*
 * Handler signature taking the raising object and a FeatureIndEventArgs argument.
 */
namespace Bluegiga.BLE.Events.Connection
{
  public delegate void FeatureIndEventHandler(object sender, FeatureIndEventArgs e);
}
