/*
 * Handler signature for `PublishFailure`, taking the sender plus filename and options.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_PublishFailureEventHandler(object sender, _IBravaACXViewEvents_PublishFailureEvent e);
}
