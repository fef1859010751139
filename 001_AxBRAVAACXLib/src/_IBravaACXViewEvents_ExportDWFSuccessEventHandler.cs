/*
 * Handler signature for `ExportDWFSuccess`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_ExportDWFSuccessEventHandler(object sender, _IBravaACXViewEvents_ExportDWFSuccessEvent e);
}
