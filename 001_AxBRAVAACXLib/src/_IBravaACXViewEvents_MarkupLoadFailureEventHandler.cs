/*
 * Handler signature for `MarkupLoadFailure`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupLoadFailureEventHandler(object sender, _IBravaACXViewEvents_MarkupLoadFailureEvent e);
}
