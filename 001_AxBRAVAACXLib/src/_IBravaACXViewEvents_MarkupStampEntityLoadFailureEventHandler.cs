/*
 * Handler signature for `MarkupStampEntityLoadFailure`, receiving the sender and the filename
 * object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupStampEntityLoadFailureEventHandler(object sender, _IBravaACXViewEvents_MarkupStampEntityLoadFailureEvent e);
}
