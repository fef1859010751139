/*
 * Handler signature for `MarkupReviewLoaded`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupReviewLoadedEventHandler(object sender, _IBravaACXViewEvents_MarkupReviewLoadedEvent e);
}
