/*
 * Handler signature for `MarkupEditLoaded`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupEditLoadedEventHandler(object sender, _IBravaACXViewEvents_MarkupEditLoadedEvent e);
}
