/*
 * Handler signature for `NotifyButtonPressed`, receiving the sender and the button id.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_NotifyButtonPressedEventHandler(object sender, _IBravaACXViewEvents_NotifyButtonPressedEvent e);
}
