namespace AxBRAVAACXLib
{
    
    
    /// <summary>
    ///Represents the method that will handle the SaveViewAsFailureEventHandler event.
    ///</summary>
    public delegate void _IBravaACXViewEvents_SaveViewAsFailureEventHandler(object sender, _IBravaACXViewEvents_SaveViewAsFailureEvent e);
}
