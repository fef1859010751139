/*
 * Handler signature for `PublishSuccess`, taking the sender plus filename and options.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_PublishSuccessEventHandler(object sender, _IBravaACXViewEvents_PublishSuccessEvent e);
}
