/*
 * Handler signature for `ExportTiffFailure`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_ExportTiffFailureEventHandler(object sender, _IBravaACXViewEvents_ExportTiffFailureEvent e);
}
