/*
 * Handler signature for `ExportPDFFailure`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_ExportPDFFailureEventHandler(object sender, _IBravaACXViewEvents_ExportPDFFailureEvent e);
}
