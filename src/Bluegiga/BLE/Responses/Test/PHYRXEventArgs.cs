/*
 * Handler signature taking the raising object and a PHYRXEventArgs argument.
 */
namespace Bluegiga.BLE.Responses.Test
{
	public delegate void PHYRXEventHandler(object sender, PHYRXEventArgs e);
}
