using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoCAD;
using mibevex;
using Xunit;
using static FormJobs;

// The drawing jobs (AutoCAD stand-in), each started from mainForm's menu handler as the click would, on the small
// drawings in data/acad (ASCII DXF text under .dwg names, as the stand-in reads any drawing file).
public class AutoCadJobsTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "cadjobs-" + Guid.NewGuid().ToString("N"));
    readonly string config;
    readonly mainForm main;

    public AutoCadJobsTests()
    {
        Directory.CreateDirectory(dir);
        config = commfuncModule.configFileName;
        commfuncModule.configFileName = Path.Combine(dir, "steel.xml");
        File.WriteAllText(commfuncModule.configFileName, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<data xmlns=\"路径\"></data>");
        commfuncModule.hsCloseIt = false;
        main = new mainForm();
    }

    public void Dispose()
    {
        commfuncModule.configFileName = config;
        commfuncModule.hsCloseIt = false;
        main.Dispose();
    }

    // Copies a drawing from data/acad into the test folder (or a subfolder of it).
    string Drawing(string name, string sub = "")
    {
        Directory.CreateDirectory(Path.Combine(dir, sub));
        string to = Path.Combine(dir, sub, name);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "acad", name), to);
        return to;
    }

    AcadDocument OpenDoc() => (AcadDocument)typeof(mainForm).GetField("cadDoc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

    static AcadDocument Read(string path) => new AcadApplicationClass().Documents.Open(path);

    static List<AcadEntity> Entities(AcadDocument d)
    {
        var ms = d.Blocks.Item(0);
        return Enumerable.Range(0, ms.Count).Select(i => ms.Item(i)).ToList();
    }

    static double[] P(object point) => (double[])point;

    // One line per entity: its kind, layer, colour and main geometry, rounded.
    static string Describe(AcadEntity e)
    {
        string f(double v) => Math.Round(v, 3).ToString(System.Globalization.CultureInfo.InvariantCulture);
        string pt(object p) => f(P(p)[0]) + "," + f(P(p)[1]);
        string geo = e is AcadLine l ? pt(l.StartPoint) + " " + pt(l.EndPoint)
            : e is AcadCircle c ? pt(c.Center) + " r" + f(c.Radius)
            : e is AcadArc a ? pt(a.StartPoint) + " " + pt(a.EndPoint) + " c" + pt(a.Center)
            : "";
        return e.ObjectName + " " + e.Layer + " " + e.color + " " + geo;
    }

    [Fact]
    public void OpenCadThenSaveDxfKeepsLayer0AndColoursOutlineRedHolesGreen()
    {
        string dwg = Drawing("plate.dwg");
        Click(main, "opencadMenuItem_Click", dwg);
        Assert.Equal(new[] { "转换成功！" }, Click(main, "savedxfMenuItem_Click"));
        var ents = Entities(Read(Path.Combine(dir, "plate.dxf"))).Select(Describe).ToList();
        Assert.Equal(new[]
        {
            "AcDbCircle 0 acGreen 25,30 r8",
            "AcDbLine 0 acGreen 60,20 60,40",
            "AcDbArc 0 acGreen 60,20 60,40 c60,30",
            "AcDbCircle 0 acGreen 100,63 r3",
            "AcDbLine 0 acRed 0,0 100,0",
            "AcDbLine 0 acRed 100,0 100,60",
            "AcDbLine 0 acRed 100,60 0,60",
            "AcDbLine 0 acRed 0,60 0,0",
        }, ents);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void BatchDwgToDxfTracesEachDrawingInBothVariants(bool closeIt)
    {
        commfuncModule.hsCloseIt = closeIt;
        Drawing("plate.dwg", "sub");
        Drawing("plate.dwg", "sub 2");
        Click(main, "dwgs2dxfsMenuItem_Click", "No", dir);
        // Paths with a space are skipped; the rest are cleaned (only layer 0 stays), traced and saved beside the source.
        // Tracing the outline meets the small circle through its corner, which is no border point of it.
        Assert.False(File.Exists(Path.Combine(dir, "sub 2", "plate.dxf")));
        Assert.Equal("共成功转换CAD图纸文件： 1 个！", File.ReadAllLines("tmp.txt")[0]);
        var ents = Entities(Read(Path.Combine(dir, "sub", "plate.dxf")));
        Assert.Equal(new[] { "acGreen", "acGreen", "acGreen", "acGreen", "acRed", "acRed", "acRed", "acRed" },
            ents.OrderBy(e => e.color == ACAD_COLOR.acRed).Select(e => e.color.ToString()));
        Assert.All(ents, e => Assert.Equal("0", e.Layer));
    }

    [Fact]
    public void ConvertPlateWritesContoursToPlatesXml()
    {
        string xml = Path.Combine(dir, "plate.xml");
        Click(main, "convCADMenuItem_Click", Drawing("outline.dwg"), xml);
        string text = File.ReadAllText(xml);
        string plate = text.Substring(text.IndexOf("<Plates>"), text.IndexOf("</Plates>") - text.IndexOf("<Plates>"));
        // The hole, then the slot (its half circle met at its end point, walked back in two halves), then the outline.
        Assert.Equal("<Plates><Plate id='1'><Contour id='2' useType='NORMAL' type='INLINE' form='CLOSE'>"
            + "<Arc xc='25' yc='30' r='8' a='-0.0000' ad='90.0000' id='3'/><Arc xc='25' yc='30' r='8' a='90.0000' ad='90.0000' id='4'/>"
            + "<Arc xc='25' yc='30' r='8' a='180.0000' ad='90.0000' id='5'/><Arc xc='25' yc='30' r='8' a='-90.0000' ad='90.0000' id='6'/></Contour>"
            + "<Contour id='7' useType='NORMAL' type='INLINE' form='CLOSE'><Line x1='60' y1='20' x2='60' y2='40' id='8'/>"
            + "<Arc xc='60' yc='30' r='10' a='90' ad='-90' id='9'/><Arc xc='60' yc='30' r='10' a='0' ad='-90' id='10'/></Contour>"
            + "<Contour id='11' useType='NORMAL' type='OUTLINE' form='CLOSE'><Line x1='0' y1='0' x2='100' y2='0' id='12'/>"
            + "<Line x1='100' y1='0' x2='100' y2='60' id='13'/><Line x1='100' y1='60' x2='0' y2='60' id='14'/>"
            + "<Line x1='0' y1='60' x2='0' y2='0' id='15'/></Contour></Plate>", plate);
    }

    [Fact]
    public void EllipsesBecomeArcsOnTheEllipseSavedAsDxf()
    {
        Drawing("ellipses.dwg");
        var said = Click(main, "elli2arcMenuItem_Click", dir, "No");
        Assert.Equal("共转换CAD图纸文件： 1 个！\r\n是否打开这些图纸？", said.Single());
        var arcs = Entities(Read(Path.Combine(dir, "ellipses.dxf"))).Cast<AcadArc>().ToList();
        // Points on the ellipse centred (0,0), radii 20 and 10 along x and y; and on the elliptic arc centred
        // (100,0), radii 20 along y and 10 along x, that runs from parameter 5.5 over parameter 0 to 0.8.
        Func<double[], bool> onFull = p => Math.Abs(p[0] * p[0] / 400 + p[1] * p[1] / 100 - 1) < 1e-9;
        Func<double[], double> param = p => Math.Atan2(-(p[0] - 100) / 10, p[1] / 20);
        var full = arcs.Where(a => P(a.Center)[0] < 50).ToList();
        var part = arcs.Except(full).ToList();
        Assert.All(full, a => { Assert.True(onFull(P(a.StartPoint))); Assert.True(onFull(P(a.EndPoint))); });
        Assert.Equal(2 * Math.PI, full.Sum(a => a.TotalAngle), 6);
        var ends = part.SelectMany(a => new[] { param(P(a.StartPoint)), param(P(a.EndPoint)) }).ToList();
        Assert.All(part, a => Assert.Equal(1, Math.Pow((P(a.StartPoint)[0] - 100) / 10, 2) + Math.Pow(P(a.StartPoint)[1] / 20, 2), 9));
        Assert.Equal(5.5 - 2 * Math.PI, ends.Min(), 6);
        Assert.Equal(0.8, ends.Max(), 6);
    }

    [Fact]
    public void LinkGapsBridgesGapsAndFilletsCrossings()
    {
        string dwg = Drawing("gaps.dwg");
        Click(main, "linkMenuItem_Click", "0.01", dir);
        // A crossing is filleted by a command the program cannot wait for, so the drawing is listed for a check.
        Assert.Equal(new[] { "共处理CAD图纸文件： 1 个！", "下列  1 个文件处理失败，仍然可能有问题！", dwg }, File.ReadAllLines("tmp.txt"));
        Assert.Equal(new[]
        {
            "AcDbLine 0 acByLayer 0,0 100,0",
            "AcDbLine 0 acByLayer 100.004,0.003 100,60",
            "AcDbLine 0 acMagenta 100,60 0,60",
            "AcDbLine 0 acByLayer 0,60 0,0",
            "AcDbLine 0 acByLayer 100,0 100.004,0.003",
        }, Entities(Read(dwg)).Select(Describe));
    }

    [Fact]
    public void HatchedShapesGetCirclesOnTheirOwnLayer()
    {
        Click(main, "reHatchCirMenuItem_Click", Drawing("hatch.dwg"));
        Assert.Equal(new[] { "AcDbCircle 临时圆层 acByLayer 65,5 r5", "AcDbCircle 临时圆层 acByLayer 40,10 r3", "AcDbCircle 临时圆层 acByLayer 10,10 r5" },
            Entities(OpenDoc()).Skip(4).Select(Describe));
    }

    [Fact]
    public void Cir2CirReplacesCirclesOfOneDiameterOnLayer0AndEchoesTheCount()
    {
        var console = new StringWriter();
        var was = Console.Out;
        Console.SetOut(console);
        try { Click(main, "circle2circleMenuItem_Click", Drawing("circles.dwg"), "10", "12"); }
        finally { Console.SetOut(was); }
        Assert.Contains("共转换了<2>个圆，它们目前都处在<临时圆>图层上！", console.ToString());
        Assert.Equal(new[]
        {
            "AcDbCircle 0 acByLayer 60,0 r10", "AcDbCircle 孔 acByLayer 90,0 r5",
            "AcDbCircle 临时圆 acGreen 30,0 r6", "AcDbCircle 临时圆 acGreen 0,0 r6",
        }, Entities(OpenDoc()).Select(Describe));
    }

    [Fact]
    public void ClearLinesKeepsOneCopyOfADoubledLine()
    {
        Click(main, "clearlinesMenuItem_Click", Drawing("dupes.dwg"));
        Assert.Equal(new[] { "AcDbLine 0 acRed 0,0 50,0", "AcDbLine 0 acRed 0,10 50,10", "AcDbLine 0 acRed 0,20 50,20", "AcDbLine 0 acRed 0,0 0,20" },
            Entities(OpenDoc()).Select(Describe));
    }

    [Fact]
    public void DeleteWhiteLinesRemovesByBlockEntitiesOfThePlateLayer()
    {
        Click(main, "delwhitelineMenuItem_Click", Drawing("whitelines.dwg"));
        Assert.Equal(new[] { "AcDbLine 钢板 acByLayer 0,10 10,10", "AcDbLine 钢板 acRed 0,20 10,20", "AcDbLine 0 acByBlock 0,30 10,30" },
            Entities(OpenDoc()).Select(Describe));
    }

    [Fact]
    public void FindSubDrawingFindsTheNumberWithoutSpaces()
    {
        Assert.Equal(new[] { "找到A12了！" }, Click(main, "findSubDrawingMenuItem22_Click", "A 12", Drawing("findsub.dwg")));
    }

    [Fact]
    public void LicensedDrawingJobsAskForTheNewVersion()
    {
        var form = new noinfoDrawsForm();
        var said = new[] { "dwgs2jpgs_Click", "dwgsTojpgs2_Click", "dwgs2pdfs_Click" }.SelectMany(h => Click(main, h)).Concat(Click(form, "createBtn_Click"));
        Assert.Equal(Enumerable.Repeat("请升级到最新版的程序！", 4), said);
    }

    // The folder walk of the PDF job, started behind its version check: each drawing is saved and closed.
    [Fact]
    public void PdfBatchClosesEachDrawingItSaves()
    {
        Drawing("dupes.dwg");
        var app = new AcadApplicationClass();
        typeof(mainForm).GetField("cadApp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, app);
        typeof(mainForm).GetMethod("dwgsTopdfs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { dir, false, false });
        Assert.Equal(1, app.Documents.Count);   // the host's own empty drawing
    }

    [Fact]
    public void DrawingFolderTitlesTheListByItsLastTwoFoldersAndDatesItsNumber()
    {
        string title = null, number = null;
        Job<noinfoDrawsForm>("noinfoDrawsMenuItem_Click", f =>
        {
            Click(f, "broswerDrawsDirBtn_Click", dir + "/客户/图纸");
            title = f.listtitleTextBox.Text;
            number = f.numTextBox.Text;
        });
        Assert.Equal("客户图纸统计表", title);
        Assert.Equal(commfuncModule.FormatDate2Six(DateTime.Now) + "-", number);
    }

    static double[] Pt(double x, double y) => new[] { x, y, 0 };

    [Fact]
    public void HalfCircleMetAtItsEndIsSplitThroughItsMiddle()
    {
        var ms = new AcadApplicationClass().ActiveDocument.ModelSpace;
        var c = new commfuncModule.myContour();
        c.AddEnt(ms.AddLine(Pt(60, 20), Pt(60, 40)));
        Assert.True(c.AddEnt(ms.AddArc(Pt(60, 30), 10, 1.5 * Math.PI, 0.5 * Math.PI)));
        // Walked back from (60,40) to (60,20), the two halves meet at (70,30), on the arc.
        Assert.Equal(3, c.counts);
        Assert.Equal(new[] { 70.0, 30.0 }, new[] { Math.Round(c.lines[2].x2, 9), Math.Round(c.lines[2].y2, 9) });
        Assert.Equal(new[] { 70.0, 30.0 }, new[] { Math.Round(c.lines[3].x1, 9), Math.Round(c.lines[3].y1, 9) });
    }

    [Fact]
    public void ShortPiecesAreDeletedAndEndsJoinWithinTheTolerance()
    {
        double length = commfuncModule.m_PRECISIONLENGTH, equal = commfuncModule.m_EQUPRECISION;
        commfuncModule.m_PRECISIONLENGTH = 0.5;
        commfuncModule.m_EQUPRECISION = 0.01;
        try
        {
            var ms = new AcadApplicationClass().ActiveDocument.ModelSpace;
            var c = new commfuncModule.myContour();
            Assert.False(c.AddEnt(ms.AddLine(Pt(0, 0), Pt(0.4, 0))));
            Assert.Equal(0, ms.Count);
            c.AddEnt(ms.AddLine(Pt(0, 0), Pt(10, 0)));
            c.AddEnt(ms.AddLine(Pt(10.009, 0.009), Pt(10, 10)));
            c.AddEnt(ms.AddLine(Pt(10, 10.011), Pt(0, 10)));
            // Each axis is within the tolerance for the second line; the third is 0.011 off in y.
            Assert.Equal(2, c.counts);
            Assert.Equal(ACAD_COLOR.acByLayer, ms.Item(2).color);
        }
        finally
        {
            commfuncModule.m_PRECISIONLENGTH = length;
            commfuncModule.m_EQUPRECISION = equal;
        }
    }

    [Fact]
    public void BatchDwgToDxfGoesOnPastADrawingThatCannotBeOpened()
    {
        Drawing("plate.dwg", "sub");
        string bad = Path.Combine(dir, "sub", "a", "bad.dwg");   // walked before sub/plate.dwg
        Directory.CreateDirectory(Path.GetDirectoryName(bad));
        File.WriteAllText(bad, "");
        Click(main, "dwgs2dxfsMenuItem_Click", "No", dir);
        Assert.Equal(new[] { "共成功转换CAD图纸文件： 1 个！", "下列  1 个文件转化失败！", bad }, File.ReadAllLines("tmp.txt"));
        Assert.True(File.Exists(Path.Combine(dir, "sub", "plate.dxf")));
    }

    [Fact]
    public void TheTwoHalvesOfACircleAreNoDuplicates()
    {
        var ms = new AcadApplicationClass().ActiveDocument.ModelSpace;
        var upper = ms.AddArc(Pt(0, 0), 10, 0, Math.PI);
        Assert.False(commfuncModule.isDuplication(upper, ms.AddArc(Pt(0, 0), 10, Math.PI, 0)));
        Assert.True(commfuncModule.isDuplication(upper, ms.AddArc(Pt(0, 0), 10, 0, Math.PI)));
    }

    [Fact]
    public void SaveDxfTracesAnOpenOutlineDrawnOutOfOrderAsOneContour()
    {
        // Three sides of a plate, the top one drawn before the right one: a second pass takes it, then nothing is left.
        string dwg = Path.Combine(dir, "open.dwg");
        string L(double x0, double y0, double x1, double y1) => string.Format(System.Globalization.CultureInfo.InvariantCulture,
            "0\nLINE\n8\n0\n10\n{0}\n20\n{1}\n11\n{2}\n21\n{3}\n", x0, y0, x1, y1);
        File.WriteAllText(dwg, "0\nSECTION\n2\nENTITIES\n" + L(0, 0, 100, 0) + L(100, 60, 0, 60) + L(100, 0, 100, 60) + "0\nENDSEC\n0\nEOF\n");
        Click(main, "opencadMenuItem_Click", dwg);
        Assert.Equal(new[] { "转换成功！" }, Click(main, "savedxfMenuItem_Click"));
        Assert.Equal(new[] { "AcDbLine 0 acRed 0,0 100,0", "AcDbLine 0 acRed 100,60 0,60", "AcDbLine 0 acRed 100,0 100,60" },
            Entities(Read(Path.Combine(dir, "open.dxf"))).Select(Describe));
    }
}
