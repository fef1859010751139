/*
 * Handler signature for `InternalBookmarkSelected`, receiving the sender, page number and
 * metadata.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_InternalBookmarkSelectedEventHandler(object sender, _IBravaACXViewEvents_InternalBookmarkSelectedEvent e);
}
