/*
 * Handler signature taking the raising object and a FindByTypeValueEventArgs argument.
 */
namespace Bluegiga.BLE.Responses.ATTClient
{
	public delegate void FindByTypeValueEventHandler(object sender, FindByTypeValueEventArgs e);
}
