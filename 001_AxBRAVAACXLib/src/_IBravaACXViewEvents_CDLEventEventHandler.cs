/*
 * Handler signature for `CDLEvent`, receiving the sender and the event id.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_CDLEventEventHandler(object sender, _IBravaACXViewEvents_CDLEventEvent e);
}
