/*
 * Handler signature for `MarkupEditSaved`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupEditSavedEventHandler(object sender, _IBravaACXViewEvents_MarkupEditSavedEvent e);
}
