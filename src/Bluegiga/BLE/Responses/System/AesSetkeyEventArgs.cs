/*
 * Handler signature taking the raising object and an AesSetkeyEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.System
{
	public delegate void AesSetkeyEventHandler(object sender, AesSetkeyEventArgs e);
}
