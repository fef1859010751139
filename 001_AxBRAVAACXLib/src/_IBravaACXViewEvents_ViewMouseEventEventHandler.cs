namespace AxBRAVAACXLib
{
    
    
    /// <summary>
    ///Represents the method that will handle the ViewMouseEventEventHandler event.
    ///</summary>
    public delegate void _IBravaACXViewEvents_ViewMouseEventEventHandler(object sender, _IBravaACXViewEvents_ViewMouseEventEvent e);
}
