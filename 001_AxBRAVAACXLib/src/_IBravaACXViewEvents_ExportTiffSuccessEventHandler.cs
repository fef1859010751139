/*
 * Handler signature for `ExportTiffSuccess`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_ExportTiffSuccessEventHandler(object sender, _IBravaACXViewEvents_ExportTiffSuccessEvent e);
}
