/*
 * Handler signature for `CompareFileClosed`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_CompareFileClosedEventHandler(object sender, _IBravaACXViewEvents_CompareFileClosedEvent e);
}
