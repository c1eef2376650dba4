/*
 * Handler signature taking the raising object and an AesDecryptEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void AesDecryptEventHandler(object sender, AesDecryptEventArgs e);
}
