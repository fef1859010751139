/*
 * Handler signature for `FileLoaded`, receiving the sender and the loaded filename.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_FileLoadedEventHandler(object sender, _IBravaACXViewEvents_FileLoadedEvent e);
}
