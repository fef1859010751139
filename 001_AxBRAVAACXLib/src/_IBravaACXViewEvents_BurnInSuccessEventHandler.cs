/*
 * Handler signature for `BurnInSuccess`, taking the sender plus filename and options.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_BurnInSuccessEventHandler(object sender, _IBravaACXViewEvents_BurnInSuccessEvent e);
}
