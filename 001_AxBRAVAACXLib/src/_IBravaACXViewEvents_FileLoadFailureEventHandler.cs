/*
 * Handler signature for `FileLoadFailure`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_FileLoadFailureEventHandler(object sender, _IBravaACXViewEvents_FileLoadFailureEvent e);
}
