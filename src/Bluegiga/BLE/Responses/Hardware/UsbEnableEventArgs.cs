/*
 * Handler signature taking the raising object and a UsbEnableEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Hardware
{
	public delegate void UsbEnableEventHandler(object sender, UsbEnableEventArgs e);
}
