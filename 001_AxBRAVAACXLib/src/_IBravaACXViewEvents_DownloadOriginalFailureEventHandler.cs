/*
 * Handler signature for `DownloadOriginalFailure`, receiving the sender and the filename object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_DownloadOriginalFailureEventHandler(object sender, _IBravaACXViewEvents_DownloadOriginalFailureEvent e);
}
