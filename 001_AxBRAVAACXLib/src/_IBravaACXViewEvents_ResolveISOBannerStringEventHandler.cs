namespace AxBRAVAACXLib
{
    
    
    /// <summary>
    ///Represents the method that will handle the ResolveISOBannerStringEventHandler event.
    ///</summary>
    public delegate void _IBravaACXViewEvents_ResolveISOBannerStringEventHandler(object sender, _IBravaACXViewEvents_ResolveISOBannerStringEvent e);
}
