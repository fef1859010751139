/*
 * Handler signature for `RasterMarkupLoadFailure`, receiving the sender and the filename object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_RasterMarkupLoadFailureEventHandler(object sender, _IBravaACXViewEvents_RasterMarkupLoadFailureEvent e);
}
