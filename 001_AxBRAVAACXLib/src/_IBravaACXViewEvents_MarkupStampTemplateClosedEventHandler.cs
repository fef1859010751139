/*
 * Handler signature for `MarkupStampTemplateClosed`, receiving the sender and the filename object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupStampTemplateClosedEventHandler(object sender, _IBravaACXViewEvents_MarkupStampTemplateClosedEvent e);
}
