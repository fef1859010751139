namespace AxBRAVAACXLib
{
    
    
    /// <summary>
    ///Represents the method that will handle the RequestSaveViewAsEventHandler event.
    ///</summary>
    public delegate void _IBravaACXViewEvents_RequestSaveViewAsEventHandler(object sender, _IBravaACXViewEvents_RequestSaveViewAsEvent e);
}
