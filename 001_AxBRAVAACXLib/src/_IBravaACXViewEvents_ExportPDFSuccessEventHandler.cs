/*
 * Handler signature for `ExportPDFSuccess`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_ExportPDFSuccessEventHandler(object sender, _IBravaACXViewEvents_ExportPDFSuccessEvent e);
}
