/*
 * Handler signature taking the raising object and a FeaturesGetEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.Connection
{
	public delegate void FeaturesGetEventHandler(object sender, FeaturesGetEventArgs e);
}
