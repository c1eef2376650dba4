/*
 * Handler signature taking the raising object and a ProcedureCompletedEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.ATTClient
{
	public delegate void ProcedureCompletedEventHandler(object sender, ProcedureCompletedEventArgs e);
}
