/*
 * Handler signature for `ChangemarkExecuted`, receiving the sender and the changemark id.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_ChangemarkExecutedEventHandler(object sender, _IBravaACXViewEvents_ChangemarkExecutedEvent e);
}
