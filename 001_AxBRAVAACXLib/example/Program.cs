// Uses the viewer wrapper with no viewer attached: the control is constructed but never shown,
// the viewer's part is played by calling the event multicaster directly, and one wrapper call
// shows the refusal a caller gets while no viewer is attached.
using System;
using System.Windows.Forms;
using AxBRAVAACXLib;

static class Program
{
    [STAThread]
    static void Main()
    {
        var view = new AxBravaACXView();
        view.FileLoaded += (s, e) => Console.WriteLine("FileLoaded: " + e.filename);
        view.FileLoadFailure += (s, e) => Console.WriteLine("FileLoadFailure: " + e.filename);
        view.RequestInfoMessageDisplay += (s, e) =>
        {
            Console.WriteLine($"RequestInfoMessageDisplay: {e.messageID} \"{e.messageText}\", display={e.display}; answering 0");
            e.display = 0;
        };
        view.ResolveISOBannerString += (s, e) =>
        {
            Console.WriteLine($"ResolveISOBannerString: token={e.token}, parameter={e.parameter}");
            e.result = e.token == "DATE" ? new DateTime(2024, 1, 2).ToString(e.parameter) : "";
        };

        // What the viewer would call through its event connection.
        var viewer = new AxBravaACXViewEventMulticaster(view);
        viewer.FileLoaded(@"C:\drawings\plate-01.dwg");
        viewer.FileLoadFailure(@"C:\drawings\missing.dwg");
        int display = 1;
        viewer.RequestInfoMessageDisplay(17, "Markup file saved", ref display);
        Console.WriteLine("viewer got display=" + display);
        string banner = null;
        viewer.ResolveISOBannerString("DATE", "yyyy-MM-dd", ref banner);
        Console.WriteLine("viewer got banner=" + banner);

        try
        {
            view.FitAll();
        }
        catch (AxHost.InvalidActiveXStateException ex)
        {
            Console.WriteLine("FitAll without a viewer: " + ex.GetType().Name);
        }
    }
}
