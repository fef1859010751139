/*
 * Handler signature for `MarkupStampTemplateSaved`, receiving the sender and the filename object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupStampTemplateSavedEventHandler(object sender, _IBravaACXViewEvents_MarkupStampTemplateSavedEvent e);
}
