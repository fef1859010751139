/*
 * Handler signature for `MarkupReviewClosed`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupReviewClosedEventHandler(object sender, _IBravaACXViewEvents_MarkupReviewClosedEvent e);
}
