/*
 * Handler signature taking the raising object and an EncryptStartEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.SM
{
	public delegate void EncryptStartEventHandler(object sender, EncryptStartEventArgs e);
}
