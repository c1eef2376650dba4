/*
 * Handler signature taking the raising object and a NoLicenseKeyEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.System
{
	public delegate void NoLicenseKeyEventHandler(object sender, NoLicenseKeyEventArgs e);
}
