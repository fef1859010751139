/*
 * Handler signature for `BDTXMouseDown`; `x`, `y` and the button id are read back from `e`.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_BDTXMouseDownEventHandler(object sender, _IBravaACXViewEvents_BDTXMouseDownEvent e);
}
