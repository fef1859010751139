/*
 * Handler signature for `BDTXMouseMove`; `x` and `y` are read back from `e`.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_BDTXMouseMoveEventHandler(object sender, _IBravaACXViewEvents_BDTXMouseMoveEvent e);
}
