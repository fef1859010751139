/*
 * Handler signature for `DownloadOriginalSuccess`, receiving the sender and the filename object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_DownloadOriginalSuccessEventHandler(object sender, _IBravaACXViewEvents_DownloadOriginalSuccessEvent e);
}
