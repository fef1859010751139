/*
 * Handler signature for `RasterMarkupLoadSuccess`, receiving the sender and the filename object.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_RasterMarkupLoadSuccessEventHandler(object sender, _IBravaACXViewEvents_RasterMarkupLoadSuccessEvent e);
}
