/*
 * Handler signature for `CompareFileLoadSuccess`, receiving the sender and the filename object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_CompareFileLoadSuccessEventHandler(object sender, _IBravaACXViewEvents_CompareFileLoadSuccessEvent e);
}
