/*
 * Handler signature for `MetadataEntityHovered`; `e.displayInfo` is copied back to the caller.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MetadataEntityHoveredEventHandler(object sender, _IBravaACXViewEvents_MetadataEntityHoveredEvent e);
}
