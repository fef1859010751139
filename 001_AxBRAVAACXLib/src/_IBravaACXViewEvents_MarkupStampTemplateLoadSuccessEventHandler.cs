/*
 * Handler signature for `MarkupStampTemplateLoadSuccess`, receiving the sender and the filename
 * object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupStampTemplateLoadSuccessEventHandler(object sender, _IBravaACXViewEvents_MarkupStampTemplateLoadSuccessEvent e);
}
