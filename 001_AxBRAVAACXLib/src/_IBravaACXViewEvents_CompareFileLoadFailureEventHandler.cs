/*
 * Handler signature for `CompareFileLoadFailure`, receiving the sender and the filename object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_CompareFileLoadFailureEventHandler(object sender, _IBravaACXViewEvents_CompareFileLoadFailureEvent e);
}
