/*
 * Handler signature for `ControlInitialized`, receiving the sender and the event id.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_ControlInitializedEventHandler(object sender, _IBravaACXViewEvents_ControlInitializedEvent e);
}
