/*
 * Handler signature for `RequestExportCSFFilename`, receiving the sender and the `burningMarkup`
 * flag value.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_RequestExportCSFFilenameEventHandler(object sender, _IBravaACXViewEvents_RequestExportCSFFilenameEvent e);
}
