namespace AxBRAVAACXLib
{
    
    
    /// <summary>
    ///Represents the method that will handle the SaveViewAsSuccessEventHandler event.
    ///</summary>
    public delegate void _IBravaACXViewEvents_SaveViewAsSuccessEventHandler(object sender, _IBravaACXViewEvents_SaveViewAsSuccessEvent e);
}
