/*
 * Handler signature for `RedactionReasonRequested`; `displayDlg` and `reason` are copied back to
 * the caller.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_RedactionReasonRequestedEventHandler(object sender, _IBravaACXViewEvents_RedactionReasonRequestedEvent e);
}
