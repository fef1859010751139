namespace AxBRAVAACXLib
{
    
    
    /// <summary>
    ///Represents the method that will handle the RequestInfoMessageDisplayEventHandler event.
    ///</summary>
    public delegate void _IBravaACXViewEvents_RequestInfoMessageDisplayEventHandler(object sender, _IBravaACXViewEvents_RequestInfoMessageDisplayEvent e);
}
