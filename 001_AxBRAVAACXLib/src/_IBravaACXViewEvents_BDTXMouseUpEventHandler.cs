/*
 * Handler signature for `BDTXMouseUp`; the coordinates and button id are read back from `e`.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_BDTXMouseUpEventHandler(object sender, _IBravaACXViewEvents_BDTXMouseUpEvent e);
}
