/*
 * Handler signature taking the raising object and a ScriptFailureEventArgs argument.
 */
using System.IO.Ports;

namespace Bluegiga.BLE.Events.System
{
	public delegate void ScriptFailureEventHandler(object sender, ScriptFailureEventArgs e);
}
