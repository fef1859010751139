/*
 * Handler signature for `MarkupEntityModified`, receiving the sender and the markup id.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupEntityModifiedEventHandler(object sender, _IBravaACXViewEvents_MarkupEntityModifiedEvent e);
}
