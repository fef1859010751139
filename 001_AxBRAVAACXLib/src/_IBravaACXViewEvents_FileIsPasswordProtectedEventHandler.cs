/*
 * Handler signature for `FileIsPasswordProtected`; `e.promptForPassword` is copied back to the COM
 * caller.
 */
using System.Runtime.InteropServices;

namespace AxBRAVAACXLib
{
	[ComVisible(false)]
	public delegate void _IBravaACXViewEvents_FileIsPasswordProtectedEventHandler(object sender, _IBravaACXViewEvents_FileIsPasswordProtectedEvent e);
}
