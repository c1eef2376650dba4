/*
 * Handler signature taking the raising object and an AesEncryptEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void AesEncryptEventHandler(object sender, AesEncryptEventArgs e);
}
