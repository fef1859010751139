using System.Windows.Forms;
using AxBRAVAACXLib;
using Xunit;

public class AxBravaACXViewTests
{
    [Fact]
    public void ViewerEventsReachSubscribersAndTheirAnswersGoBack()
    {
        var view = new AxBravaACXView();
        string loaded = null;
        view.FileLoaded += (s, e) => loaded = e.filename;
        view.LinkLaunchRequested += (s, e) => { e.ctrlHandle = e.linkType + 1; e.target = e.iD + "@" + e.metadata; };
        view.BDTXMouseUp += (s, e) => { e.x = 3; e.y = 4; e.mouseButtonID = 2; };
        var viewer = new AxBravaACXViewEventMulticaster(view);

        viewer.FileLoaded("a.dwg");
        int handle = 0; string target = null;
        viewer.LinkLaunchRequested(7, "L1", "m", ref handle, ref target);
        viewer.BDTXMouseUp(out int x, out int y, out int button);

        Assert.Equal("a.dwg", loaded);
        Assert.Equal((8, "L1@m"), (handle, target));
        Assert.Equal((3, 4, 2), (x, y, button));
    }

    [Fact]
    public void WrapperRefusesWhileNoViewerIsAttached()
    {
        var view = new AxBravaACXView();
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => view.FitAll());
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => view.UserName);
    }
}
