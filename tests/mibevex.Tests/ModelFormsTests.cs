using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using mibevex;
using Xunit;

// 模型: 圆台 (D1), 法兰 (D2), 分断圆环 (D8), 圆弧展开 (M6), saw1 / saw2 (D6), each opened from its menu or button.
public class ModelFormsTests : IDisposable
{
    readonly string cwd = Directory.GetCurrentDirectory(), dir = Path.Combine(Path.GetTempPath(), "modelforms-" + Guid.NewGuid().ToString("N"));

    public ModelFormsTests()
    {
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
    }

    public void Dispose() => Directory.SetCurrentDirectory(cwd);

    // Types the inputs into the form opened by the menu handler and clicks 生成程序; returns the lines of tmp.nc (none
    // when no program was written).
    static string[] MakeProgram<T>(string menu, Action<T> type) where T : Form
    {
        File.Delete("tmp.nc");
        FormJobs.Job<T>(menu, f => { type(f); FormJobs.Call(f, "makepgBtn_Click"); });
        return File.Exists("tmp.nc") ? File.ReadAllLines("tmp.nc") : new string[0];
    }

    static double Val(string line, string word) => commfuncModule.FindFloatVal(line, word, 0.0);

    [Fact]
    public void ConeSectorRimsAreTheConeRims()
    {
        yuantaiForm form = null;
        string[] nc = MakeProgram<yuantaiForm>("yuantaiMenu_Click", f =>
        {
            f.topTextBox.Text = "100";
            f.botTextBox.Text = "200";
            f.hTextBox.Text = "100";
            form = f;
        });
        Assert.Equal("R=223.607  r=111.803  角度=160.997", form.resultLabel.Text);
        // Slant side √(100² + 50²) = 111.803 is the first edge; the inner arc ends at 160.997°.
        Assert.Equal(new[] { "M17", "G01X-111.803", "G03X-217.514Y36.405I-111.803J0.", "G01X-105.71Y36.405", "G02X435.027Y-72.811I211.42J-72.811", "M18" }, nc);
        // The sector's arcs are as long as the cone's rims: R·a = 200π, r·a = 100π.
        double a = commfuncModule.CalAngle(Val(nc[2], "X") + 111.803, Val(nc[2], "Y"));
        Assert.Equal(200 * Math.PI, 223.607 * a, 1);
        Assert.Equal(100 * Math.PI, 111.803 * a, 1);
    }

    [Fact]
    public void ZeroOrEmptyDimensionWritesNoProgram()
    {
        Assert.Empty(MakeProgram<flangeForm>("flangeMenuItem_Click", f => { f.outTextBox.Text = "300"; f.inTextBox.Text = ""; }));
    }

    [Fact]
    public void FlangeCutsHoleThenRim()
    {
        string[] nc = MakeProgram<flangeForm>("flangeMenuItem_Click", f => { f.outTextBox.Text = "300"; f.inTextBox.Text = "100"; });
        Assert.Equal(new[] { "G00X50.", "M17", "G03I-50.J0.", "M18", "G00X100.", "M17", "G03I-150.J0.", "M18" }, nc);
    }

    [Fact]
    public void RingSegmentCutsAreEqualAnglesApart()
    {
        string[] cuts = MakeProgram<divideCirForm>("divideCirMenuItem_Click", f =>
        {
            f.outTextBox.Text = "300";
            f.inTextBox.Text = "100";
            f.nTextBox.Text = "6";
        }).Where(l => l.StartsWith("G01")).ToArray();
        Assert.Equal(6, cuts.Length);
        for (int k = 0; k < 6; k++)
        {
            // Each radial cut spans the ring's width (150 - 50) at (k+1)·60°.
            Assert.Equal(100, Math.Sqrt(Math.Pow(Val(cuts[k], "X"), 2) + Math.Pow(Val(cuts[k], "Y"), 2)), 2);
            Assert.Equal(((k + 1) * 60) % 360, commfuncModule.CalAngle(Val(cuts[k], "X"), Val(cuts[k], "Y")) * 180 / Math.PI, 1);
        }
    }

    // data/round.dxf, on layer 0: a circle Ø100 at the origin, an arc R30 0°..90° about (200,0), a circle Ø40 at
    // (600,0); on layer "other": a circle Ø100 at (400,0).
    // Types the inputs into the form opened by the menu handler, clicks 选择图形 and picks data/round.dxf in the file
    // dialog; returns the converted drawing as it is left open.
    static AutoCAD.AcadDocument Convert<T>(string menu, Action<T> type, Func<T, AutoCAD.AcadDocument> doc) where T : Form
    {
        AutoCAD.AcadDocument d = null;
        FormJobs.Job<T>(menu, f =>
        {
            type(f);
            FormJobs.Click(f, "openBtn_Click", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "round.dxf"));
            d = doc(f);
        });
        return d;
    }

    static AutoCAD.AcadEntity[] Items(AutoCAD.AcadDocument doc, string type)
    {
        var b = doc.Blocks.Item(0);
        return Enumerable.Range(0, b.Count).Select(i => b.Item(i)).Where(e => e.ObjectName == type).ToArray();
    }

    static double Len(object p) => Math.Sqrt(Math.Pow(((double[])p)[0], 2) + Math.Pow(((double[])p)[1], 2));

    [Fact]
    public void PloyCutsLayer0CirclesAndArcsIntoEqualChords()
    {
        var doc = Convert<cirPloyForm>("cirployBtn_Click", f => f.nTextBox.Text = "4", f => f.cadDoc);
        // n chords of 2R·sin(a/2n): 2·50·sin 45° = 70.711, 2·30·sin 11.25° = 11.705, 2·20·sin 45° = 28.284.
        var lengths = Items(doc, "AcDbLine").Cast<AutoCAD.AcadLine>().Select(l =>
        {
            double[] p = (double[])l.StartPoint, q = (double[])l.EndPoint;
            return Math.Round(commfuncModule.distanceTo(p[0], p[1], q[0], q[1]), 3);
        });
        Assert.Equal(new[] { 11.705, 11.705, 11.705, 11.705, 28.284, 28.284, 28.284, 28.284, 70.711, 70.711, 70.711, 70.711 }, lengths.OrderBy(x => x));
        Assert.Equal("other", Assert.Single(Items(doc, "AcDbCircle")).Layer);
        Assert.Empty(Items(doc, "AcDbArc"));
    }

    [Fact]
    public void Saw1TeethRunTipToRootToTip()
    {
        var doc = Convert<cirSawForm>("circleSawMenuItem_Click", f =>
        {
            f.dTextBox.Text = "100";
            f.nTextBox.Text = "6";
            f.hTextBox.Text = "5";
        }, f => f.cadDoc);
        var lines = Items(doc, "AcDbLine").Cast<AutoCAD.AcadLine>().ToArray();
        Assert.Equal(12, lines.Length);
        for (int i = 0; i < 12; i++)
        {
            // Tips on the circle every 60°, roots 5 deeper at 30° + 60°·k, each line ending where the next starts.
            var end = (double[])lines[i].EndPoint;
            Assert.Equal(i % 2 == 0 ? 45 : 50, Len(end), 6);
            Assert.Equal(((i + 1) * 30) % 360, Math.Round(commfuncModule.CalAngle(end[0], end[1]) * 180 / Math.PI, 6) % 360);
            var next = (double[])lines[(i + 1) % 12].StartPoint;
            Assert.True(commfuncModule.distanceTo(end[0], end[1], next[0], next[1]) < 1e-6);
            Assert.Equal("临时圆", lines[i].Layer);
        }
        Assert.Equal(2, Items(doc, "AcDbCircle").Length);
    }

    [Fact]
    public void Saw2ArcTeethJoinTipsAboutTheRimBetweenThem()
    {
        var doc = Convert<cirSaw2Form>("cirSaw2MenuItem_Click", f => { f.dTextBox.Text = "100"; f.nTextBox.Text = "6"; }, f => f.cadDoc);
        var arcs = Items(doc, "AcDbArc").Cast<AutoCAD.AcadArc>().Where(a => a.Layer == "临时圆").ToArray();
        Assert.Equal(6, arcs.Length);
        foreach (var a in arcs)
        {
            // Centre on the rim halfway between two tips, radius the distance to them: 2·50·sin 15° = 25.882; the arc
            // runs inside the circle, from the next tip back to the tip before.
            Assert.Equal(50, Len(a.Center), 6);
            Assert.Equal(25.882, a.Radius, 3);
            Assert.Equal(50, Len(a.StartPoint), 6);
            Assert.Equal(50, Len(a.EndPoint), 6);
            Assert.Equal(150, Math.Round(a.TotalAngle * 180 / Math.PI, 6));
        }
    }
}
