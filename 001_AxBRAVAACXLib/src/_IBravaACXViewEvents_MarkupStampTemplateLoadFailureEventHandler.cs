/*
 * Handler signature for `MarkupStampTemplateLoadFailure`, receiving the sender and the filename
 * object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupStampTemplateLoadFailureEventHandler(object sender, _IBravaACXViewEvents_MarkupStampTemplateLoadFailureEvent e);
}
