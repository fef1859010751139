/*
 * Handler signature for `MarkupPropertyRequested`; `ctrlHandle` and `property` are copied back to
 * the caller.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupPropertyRequestedEventHandler(object sender, _IBravaACXViewEvents_MarkupPropertyRequestedEvent e);
}
