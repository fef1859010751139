/*
 * Handler signature for `BeforePaste`; `e.@continue` is copied back to the COM caller.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_BeforePasteEventHandler(object sender, _IBravaACXViewEvents_BeforePasteEvent e);
}
