/*
 * Handler signature for `LinkLaunchRequested`; `ctrlHandle` and `target` return to the caller.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_LinkLaunchRequestedEventHandler(object sender, _IBravaACXViewEvents_LinkLaunchRequestedEvent e);
}
