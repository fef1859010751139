/*
 * Handler signature for `PrintJobComplete`, receiving the sender and the job name.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_PrintJobCompleteEventHandler(object sender, _IBravaACXViewEvents_PrintJobCompleteEvent e);
}
