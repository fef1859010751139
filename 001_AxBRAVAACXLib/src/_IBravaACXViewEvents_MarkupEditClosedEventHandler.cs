/*
 * Handler signature for `MarkupEditClosed`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupEditClosedEventHandler(object sender, _IBravaACXViewEvents_MarkupEditClosedEvent e);
}
