/*
 * Handler signature for `MarkupEntityMouseEvent`, receiving the sender, id, coordinates and
 * metadata.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MarkupEntityMouseEventEventHandler(object sender, _IBravaACXViewEvents_MarkupEntityMouseEventEvent e);
}
