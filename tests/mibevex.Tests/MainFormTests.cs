using System;
using System.IO;
using mibevex;
using Xunit;

// The main window's own jobs: the start (M1), the weight (M2) and the flange rate (M3).
public class MainFormTests
{
    [Fact]
    public void StartSeedsSettingsFromSteelcalAndShowsTheTitle()
    {
        string cwd = Directory.GetCurrentDirectory(), dir = Path.Combine(Path.GetTempPath(), "mibevex-start-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.Copy(Path.Combine(cwd, "..", "..", "..", "..", "..", "002_mibevex", "run", "steelcal.xml"), Path.Combine(dir, "steelcal.xml"));
        Directory.SetCurrentDirectory(dir);
        try
        {
            using (var main = new mainForm())
            {
                Assert.Equal(" v6.083.2017版[易构套件]", main.Text);
                Assert.Equal("127.0.0.1", commfuncModule.readXml(commfuncModule.configFileName, "serverip"));
            }
        }
        finally { Directory.SetCurrentDirectory(cwd); }
    }

    [Fact]
    public void WeightAndFlangeRate()
    {
        using (var main = new mainForm())
        {
            main.lTextBox.Text = "200"; main.wTextBox.Text = "100"; main.hTextBox.Text = "50"; main.pTextBox.Text = "7.85";
            FormJobs.Call(main, "Button1_Click_1");
            Assert.Equal(7.85, double.Parse(main.weightTextBox.Text), 6);
            main.outDTextBox.Text = "100"; main.INDTextBox.Text = "50";
            FormJobs.Call(main, "Button2_Click");
            Assert.Equal("0.486", main.rateTextBox.Text);
        }
    }
}
