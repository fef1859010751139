/*
 * Handler signature for `BurnInFailure`, taking the sender plus filename and options.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_BurnInFailureEventHandler(object sender, _IBravaACXViewEvents_BurnInFailureEvent e);
}
