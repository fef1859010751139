/*
 * Handler signature for `BeforeCopy`; `e.@continue` is copied back to the COM caller.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_BeforeCopyEventHandler(object sender, _IBravaACXViewEvents_BeforeCopyEvent e);
}
