/*
 * Handler signature for `DisplayHelp`, receiving the sender and the context id.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_DisplayHelpEventHandler(object sender, _IBravaACXViewEvents_DisplayHelpEvent e);
}
