/*
 * Handler signature for `MetadataEntitySelected`; `e.displayInfo` is copied back to the COM
 * caller.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_MetadataEntitySelectedEventHandler(object sender, _IBravaACXViewEvents_MetadataEntitySelectedEvent e);
}
