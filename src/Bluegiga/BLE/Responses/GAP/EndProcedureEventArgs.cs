/*
 * Handler signature taking the raising object and an EndProcedureEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Responses.GAP
{
	public delegate void EndProcedureEventHandler(object sender, EndProcedureEventArgs e);
}
