/*
 * Handler signature for `ExportDWFFailure`, receiving the sender and the filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_ExportDWFFailureEventHandler(object sender, _IBravaACXViewEvents_ExportDWFFailureEvent e);
}
