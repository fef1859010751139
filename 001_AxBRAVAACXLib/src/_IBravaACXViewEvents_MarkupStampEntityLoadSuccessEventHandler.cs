/*
 * Handler signature for `MarkupStampEntityLoadSuccess`, receiving the sender and the filename
 * object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupStampEntityLoadSuccessEventHandler(object sender, _IBravaACXViewEvents_MarkupStampEntityLoadSuccessEvent e);
}
