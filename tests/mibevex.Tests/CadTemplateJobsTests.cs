using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AutoCAD;
using mibevex;
using Xunit;
using static FormJobs;

// The template, table, print and NC-to-drawing jobs (AutoCAD stand-in), each started from its handler as the click
// would, on drawings written here as DXF text and on the small NC programs in data/nc.
public class CadTemplateJobsTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "cadtpl-" + Guid.NewGuid().ToString("N"));
    readonly string config;
    readonly mainForm main;
    string Plots => Path.Combine(dir, "plots");   // where the stand-in's plot device writes

    public CadTemplateJobsTests()
    {
        Directory.CreateDirectory(dir);
        config = commfuncModule.configFileName;
        commfuncModule.configFileName = Path.Combine(dir, "steel.xml");
        Config();
        Environment.SetEnvironmentVariable("ACAD_PLOT_DIR", Plots);
        main = new mainForm();
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("ACAD_PLOT_DIR", null);
        commfuncModule.configFileName = config;
        main.Dispose();
        Directory.Delete(dir, true);
    }

    void Config(params string[] pairs)
    {
        var x = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<data xmlns=\"路径\"><serverip>127.0.0.1</serverip>";
        for (int i = 0; i < pairs.Length; i += 2) x += "<" + pairs[i] + ">" + pairs[i + 1] + "</" + pairs[i] + ">";
        File.WriteAllText(commfuncModule.configFileName, x + "</data>");
    }

    void Nc(string name) => File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "nc", name), Path.Combine(dir, name));

    // ---- drawings as DXF text: the ENTITIES section only, each entity its type, layer and group code / value pairs
    static string F(double v) => v.ToString(CultureInfo.InvariantCulture);

    static string Ent(string type, string layer, params object[] codes) =>
        "0\n" + type + "\n8\n" + layer + "\n" + string.Concat(codes.Select(c => (c is double d ? F(d) : c.ToString()) + "\n"));

    static string Rect(string layer, double x0, double y0, double x1, double y1) =>
        Ent("LWPOLYLINE", layer, 90, 4, 70, 1, 10, x0, 20, y0, 10, x1, 20, y0, 10, x1, 20, y1, 10, x0, 20, y1);

    static string MText(string layer, double x, double y, string text) => Ent("MTEXT", layer, 10, x, 20, y, 40, 2.5, 1, text);

    // A table at (x,y), cells row by row, cols columns of 30 by rows of 10.
    static string Table(string layer, double x, double y, int cols, params string[] cells) =>
        Ent("ACAD_TABLE", layer, new object[] { 10, x, 20, y, 91, cells.Length / cols, 92, cols }
            .Concat(Enumerable.Repeat(new object[] { 141, 10.0 }, cells.Length / cols).SelectMany(p => p))
            .Concat(Enumerable.Repeat(new object[] { 142, 30.0 }, cols).SelectMany(p => p))
            .Concat(cells.SelectMany(c => new object[] { 171, 1, 1, c })).ToArray());

    string Drawing(string name, params string[] entities)
    {
        string path = Path.Combine(dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "0\nSECTION\n2\nENTITIES\n" + string.Concat(entities) + "0\nENDSEC\n0\nEOF\n");
        return path;
    }

    // ---- reading what a job left: one line per model space entity
    static List<AcadEntity> Entities(string path)
    {
        var ms = new AcadApplicationClass().Documents.Open(path).Blocks.Item(0);
        return Enumerable.Range(0, ms.Count).Select(i => ms.Item(i)).ToList();
    }

    static string Shown(AcadEntity e)
    {
        string f(double v) => F(Math.Round(v, 3));
        string pt(object p) => f(((double[])p)[0]) + "," + f(((double[])p)[1]);
        string deg(double a) => f(a * 180 / Math.PI);
        string what = e is AcadLine l ? "line " + pt(l.StartPoint) + " " + pt(l.EndPoint)
            : e is AcadArc a ? "arc " + pt(a.Center) + " r" + f(a.Radius) + " " + deg(a.StartAngle) + ">" + deg(a.EndAngle)
            : e is AcadCircle c ? "circle " + pt(c.Center) + " r" + f(c.Radius)
            : e is AcadText t ? "text " + pt(t.InsertionPoint) + " h" + f(t.Height) + " " + t.TextString
            : e is AcadMText m ? "mtext " + m.TextString
            : e is AcadDimension dm ? "dim h" + f(dm.TextHeight)
            : e is AcadTable tb ? "table " + string.Join("|", Enumerable.Range(0, tb.Rows * tb.Columns).Select(i => tb.GetText(i / tb.Columns, i % tb.Columns)))
            : Box(e);
        return e.Layer + " " + e.color.ToString().Substring(2) + " " + what;
    }

    static string Box(AcadEntity e)
    {
        e.GetBoundingBox(out object lo, out object hi);
        return e.ObjectName.Substring(4) + " " + string.Join(",", ((double[])lo).Take(2).Concat(((double[])hi).Take(2)).Select(v => F(Math.Round(v, 3))));
    }

    static List<string> Shown(string path) => Entities(path).Select(Shown).ToList();

    // ---------------------------------------------------------------- frames, title tables, counts

    const string Part = "0 ByLayer Polyline 100,100,300,200";
    string W => Path.Combine(dir, "w");   // the drawings a job walks; templates stay outside

    string PartDrawing(string name, params string[] frame) => Drawing(name, new[] { Rect("0", 100, 100, 300, 200) }.Concat(frame).ToArray());

    [Fact]
    public void AddFrameInsertsTheTemplateScaledToTheDrawingAndFillsItsTable()
    {
        string frame = Drawing("frame.dwg", Rect("框架", 0, 0, 606, 390),
            Table("框架", 426, 40, 6, "", "", "", "", "", "", "图号", "", "", "", "厚度", "", "", "", "材质", "", "数量", "", "", "", "", "", "日期", ""));
        Config("modelframefile", frame);
        string dwg = Drawing("w/10mm/part.dwg", Rect("0", 0, 0, 1212, 390), Ent("DIMENSION", "biaozhu", 10, 600.0, 20, 200.0, 11, 600.0, 21, 200.0, 70, 0, 1, "<>"));
        // "No" to 不需要自动调整标注的大小: dimension text grows to the frame width / 60.
        Assert.Equal(new[] { "不需要自动调整标注的大小？ ", "共转换CAD图纸文件： 1 个！" }, Click(main, "addmodleframeMenuItem_Click", "Q235", "No", W));
        string date = DateTime.Today.ToString("yy") + "/" + DateTime.Today.Month + "/" + DateTime.Today.Day;
        // The 606 x 390 template goes in at the lower left, scaled by the larger ratio (1212/606 = 2); the table gets the
        // drawing number, the thickness of the "…mm" folder, quantity 1, the material and the date.
        Assert.Equal(new[]
        {
            "0 ByLayer Polyline 0,0,1212,390",
            "biaozhu ByLayer dim h20",
            "框架 ByLayer Polyline 0,0,1212,780",
            "框架 ByLayer table ||||||图号|part|||厚度|10mm|||材质|Q235|数量|1|||||日期|" + date,
        }, Shown(dwg));
    }

    [Fact]
    public void FirstCheckDrawingGetsTheTemplateInPlaceOfTheFrameAndItsName()
    {
        Config("modelfile", Drawing("fc.dwg", Rect("首件检验边框", 0, 0, 100, 50), MText("0", 10, 40, "{\\fSimSun|b0;xxxxxxxxx}")));
        string dwg = PartDrawing("w/part.dwg", Rect("框架", 0, 0, 2800, 2800), Ent("LINE", "图框", 10, 0.0, 20, 0.0, 11, 10.0, 21, 0.0));
        Assert.Equal(new[] { "共转换CAD图纸文件： 1 个！" }, Click(main, "converfirstcheckMenuItem_Click", W));
        // Frame layers go; the template comes in scaled by the frame height / 1400, 1/8 of the height above its corner.
        Assert.Equal(new[] { Part, "首件检验边框 ByLayer Polyline 0,350,200,450", "0 ByLayer mtext {\\fSimSun|b0;part}" },
            Shown(Path.Combine(W, "part_fc.dwg")));
        Assert.Equal(3, Entities(dwg).Count);
    }

    [Fact]
    public void BystronicCheckDrawingCarriesTheOldTitleTableIntoTheTemplateTable()
    {
        Config("btmodelfile", Drawing("bt.dwg", Rect("框架", 0, 0, 100, 100), Table("框架", 0, 0, 8, new[] { "合同号" }.Concat(Enumerable.Repeat("", 15)).ToArray())));
        // The drawing with the old table goes first in the folder's order and one without a table after it.
        PartDrawing("w/part.dwg");
        PartDrawing("w/bare.dwg");
        string[] walk = Directory.GetFiles(W).Select(f => Path.GetFileNameWithoutExtension(f)).ToArray();
        PartDrawing("w/" + walk[0] + ".dwg", Rect("框架", 0, 0, 4490, 3175),
            Table("框架", 3000, 300, 7, "", "", "", "", "", "", "", "", "H-01", "", "", "", "8mm", "", "", "", "", "Q345", "", "", "底板"));
        PartDrawing("w/" + walk[1] + ".dwg", Rect("框架", 0, 0, 4490, 3175));
        Assert.Equal(new[] { "共转换CAD图纸文件： 2 个！" }, Click(main, "convBTcheckdrawMenuItem_Click", W));
        // Scale = frame height / 3175 x 1.1, placed (1065, 763) x scale from the frame corner; drawing number, name,
        // material and size move from the old table to the template's, and none of them into the next drawing's.
        Assert.Equal(new[] { Part, "框架 ByLayer Polyline 1171.5,839.3,1281.5,949.3", "框架 ByLayer table 合同号|||||H-01||底板||||Q345||8mm||" },
            Shown(Path.Combine(W, walk[0] + "_fc.dwg")));
        Assert.Equal("框架 ByLayer table 合同号|||||||||||||||", Shown(Path.Combine(W, walk[1] + "_fc.dwg")).Last());
    }

    [Fact]
    public void PrefixRenamesTheDrawingAndWritesTheNewNumberIntoItsTable()
    {
        PartDrawing("w/p1.dwg", Table("框架", 0, 0, 2, "", "", "图号", "p1"));
        Assert.Equal(new[] { "共改变CAD图纸文件名： 1 个！" }, Click(main, "addPrenameMenuItem_Click", "X-", W));
        Assert.False(File.Exists(Path.Combine(W, "p1.dwg")));
        Assert.Equal(new[] { Part, "框架 ByLayer table ||图号|X-p1" }, Shown(Path.Combine(W, "X-p1.dwg")));
    }

    [Fact]
    public void DeleteFrameRemovesEveryLayerNamedLikeAFrameAfterTheQuestion()
    {
        string dwg = PartDrawing("w/sub/part.dwg", Rect("框架", 0, 0, 500, 500), Ent("LINE", "外图框", 10, 0.0, 20, 0.0, 11, 9.0, 21, 0.0), MText("框架2", 0, 0, "x"));
        var said = Click(main, "delModelframeMenuItem_Click", W, "Yes");
        Assert.Equal(new[] { "确实要删除目录 " + W + " 中的所有文件中的图框吗?", "共转换CAD图纸文件： 1 个！" }, said);
        Assert.Equal(new[] { Part }, Shown(dwg));
    }

    // Title tables on 框架 with the drawer at (2,1) and the reviewers at (3,1) and (3,3); c's table is on layer 0.
    void SignedDrawings()
    {
        string Signed(string drawer, string review1, string review3, string layer = "框架") =>
            Table(layer, 0, 0, 4, "", "", "", "", "", "", "", "", "", drawer, "", "", "", review1, "", review3);
        PartDrawing("w/a.dwg", Signed("张三", "", "李四"));
        PartDrawing("w/b/b.dwg", Signed("李四", "", "张三"));
        PartDrawing("w/c.dwg", Signed("张三", "张三", "张三", "0"));
        PartDrawing("w/d.dwg", Signed("李四", "张三", ""));
    }

    [Fact]
    public void DrawingCountCountsTheTablesSignedByTheName()
    {
        SignedDrawings();
        Assert.Equal(new[] { "张三 共绘制CAD图纸文件： 1 个！" }, Click(main, "drawnumMenuItem_Click", "张三", W));
    }

    [Fact]
    public void ScoreCountsTheProgramsAndTheDrawingsDrawnAndReviewedByTheName()
    {
        SignedDrawings();
        string nc = Path.Combine(dir, "nc");
        Directory.CreateDirectory(nc);
        foreach (var f in new[] { "a.nc", "a.los", "b.los", "c.ncp", "d.txt" }) File.WriteAllText(Path.Combine(nc, f), "");
        Config("pgpath1", nc);
        string programs = null;
        var said = new List<string>();
        Job<scoreForm>("scoreMenuItem_Click", f =>
        {
            f.techDataCheckBox.Checked = false;
            Call(f, "totalBtn_Click");
            programs = f.pgTotalTextBox.Text;
            f.dirTextBox.Text = W;
            f.nameComboBox.Text = "张三";
            said.AddRange(Click(f, "findDwdsNumBtn_Click"));
            said.AddRange(Click(f, "checkBtn_Click"));
        });
        // A .los program counts only without a .nc of its name; reviews are found in either reviewer cell.
        Assert.Equal("3", programs);
        Assert.Equal(new[] { " 共绘制CAD图纸文件： 1 个！", " 共审核CAD图纸文件： 2 个！" }, said);
    }

    // ---------------------------------------------------------------- plots (the stand-in's plot device writes DXF files)

    // The settings a plot was made with (its 999 comments) and what it shows.
    (Dictionary<string, string> head, List<string> shown) Plot(string name)
    {
        string path = Path.Combine(Plots, name);
        var lines = File.ReadAllLines(path);
        var head = Enumerable.Range(0, lines.Length / 2).Where(i => lines[2 * i] == "999").Select(i => lines[2 * i + 1].Split(new[] { '=' }, 2))
            .Where(kv => kv.Length == 2).ToDictionary(kv => kv[0], kv => kv[1]);
        return (head, Shown(path));
    }

    static int Bc(string text) => int.Parse(System.Text.RegularExpressions.Regex.Match(text, @"BC(\d+)").Groups[1].Value);

    [Fact]
    public void JobTicketPrintPlotsEachCopyOfANestedPartWithTheNextNumberAndBalloons()
    {
        var nts = new byte[400 + 544 * 2 + 128];
        foreach (int at in new[] { 400, 944 }) System.Text.Encoding.ASCII.GetBytes("P100.pt").CopyTo(nts, at);
        File.WriteAllBytes(Path.Combine(dir, "job.nts"), nts);
        string dwg = PartDrawing("w/sub/P100.dwg", Rect("框架", 0, 0, 400, 200), MText("0", 20, 20, "{\\fSimSun;BCxxxx}"),
            Ent("DIMENSION", "biaozhu", 10, 200.0, 20, 150.0, 11, 200.0, 21, 150.0, 70, 0, 1, "<>"));
        string printer = null, listed = null;
        Job<printDrawForm>("printfirstcheckMenuItem_Click", f =>
        {
            printer = f.printerComboBox.Text;
            Click(f, "ntsfilebroswerBtn_Click", Path.Combine(dir, "job.nts"));
            listed = string.Join(";", f.drawnameCheckedListBox.Items.Cast<string>());
            f.drawdirTextBox.Text = W;
            f.RadioButton2.Checked = true;   // copies = the part's quantity in the nests
            Click(f, "printBtn_Click");
            Assert.Empty(f.drawnameCheckedListBox.CheckedItems);
        });
        // The system's printer queue (CUPS) is preselected and named to the plot.
        Assert.Equal("PDF", printer);
        Assert.Equal(" 1:   2:P100", listed);
        var (head, first) = Plot("P100-1.dxf");
        Assert.Equal(new[] { "PDF", "A4", "ac90degrees", "acWindow", "0,0,400,200" }, new[] { "device", "media", "rotation", "type", "window" }.Select(k => head[k]));
        // The dimension gets a balloon 1 of radius frame width / 70; each copy takes a new number from the OA server.
        Assert.Contains("0 ByLayer circle 200,150 r5.714", first);
        Assert.Contains("0 ByLayer text 198.095,147.143 h5.714 1", first);
        string second = Plot("P100-2.dxf").shown.Single(x => x.Contains("BC"));
        Assert.True(Bc(second) > Bc(first.Single(x => x.Contains("BC"))));
        Assert.DoesNotContain(Shown(dwg), x => x.Contains("circle"));
    }

    [Fact]
    public void ListPrintPlotsEachListedDrawingWithTheNumberInItsTitleTable()
    {
        PartDrawing("w/D1.dwg", Rect("框架", 0, 0, 300, 420), Table("框架", 0, 420, 8, "合同号", "", "", "", "", "", "", "", "", "", "", "", "", "", "零件编号", ""));
        Job<listprintForm>("fclistprintMenuItem_Click", f =>
        {
            f.drawnameCheckedListBox.Items.Add("   2:D1:Q235:底板:10", true);   // as read from the parts list
            f.drawdirTextBox.Text = W;
            f.RadioButton2.Checked = true;
            Click(f, "printBtn_Click");
        });
        var (head, first) = Plot("D1-1.dxf");
        Assert.Equal(new[] { "ac0degrees", "0,0,300,420" }, new[] { "rotation", "window" }.Select(k => head[k]));
        Assert.True(Bc(Plot("D1-2.dxf").shown.Single(x => x.Contains("table"))) > Bc(first.Single(x => x.Contains("table"))));
    }

    [Fact]
    public void NamePrintPlotsTheFirstCheckDrawingWithTodaysInspectionNumber()
    {
        PartDrawing("w/P200_fc.dwg", Rect("首件检验边框", 0, 0, 300, 200), MText("0", 20, 20, "{\\fSimSun;nnnnnnnnn}"), MText("0", 20, 40, "{\\fSimSun;BCxxxx}"));
        Job<printfcDrawForm>("fcDrawMenuItem_Click", f =>
        {
            Click(f, "browserBtn_Click", W);
            // The list fills from the folder only inside the company's Windows domain; here the drawing is ticked by hand.
            f.drawnameCheckedListBox.Items.Clear();
            f.drawnameCheckedListBox.Items.Add("P200", true);
            Click(f, "printfcBtn_Click");
        });
        var (head, shown) = Plot("P200_fc-1.dxf");
        Assert.Equal("0,0,300,200", head["window"]);
        var texts = shown.Where(x => x.Contains("mtext")).ToList();
        Assert.Matches(@"^0 ByLayer mtext \{\\fSimSun;" + commfuncModule.FormatDate2Six(DateTime.Today) + @"-\d+}$", texts[0]);
        Assert.Matches(@"^0 ByLayer mtext \{\\fSimSun;BC\d+}$", texts[1]);
    }

    // ---------------------------------------------------------------- NC programs to drawings
    // data/nc: P1.LST (Trumpf) holds sub-program P1 and a main program placing it twice, the second turned by ROT=90;
    // B1.NCP (Bystronic) holds part B1 and a plan placing it twice, the second at C90. Each has a blank line in its part.

    [Fact]
    public void TrumpfPartDrawsCutsRedMovesYellowAndSkipsVapourMoves()
    {
        Nc("P1.LST");
        Click(main, "abCADMenuItem_Click", dir);
        // From (1000,1000), moves relative, arc centres (I,J) from the arc's start; G02 is drawn from its end; an arc
        // word without X/Y is a full circle. The name and a warning go below the extents (80 x 30), 1/8 of the height.
        Assert.Equal(new[]
        {
            "positing Yellow line 1000,1000 1010,1000",
            "0 Red line 1010,1000 1050,1000",
            "0 Red arc 1050,1010 r10 270>0",
            "0 Red arc 1070,1010 r10 90>180",
            "0 Red circle 1075,1025 r5",
            "partname ByLayer text 1000,995.714 h3.75 P1",
            "partname ByLayer text 1000,991.429 h3.75 需要验证割缝补偿量！",
        }, Shown(Path.Combine(dir, "P1.LST.dwg")));
    }

    [Fact]
    public void TrumpfNestPlacesThePartOnTheSheetTurnedByRot()
    {
        Nc("P1.LST");
        Click(main, "nestCADMenuItem_Click", dir);
        // Sheet 300 x 200 and its note; each placement is reached by a positioning line to its absolute X/Y, the part is
        // drawn as a chain from there (vapour moves green), after ROT=90 each piece turned about its own start.
        Assert.Equal(new[]
        {
            "0 ByLayer Polyline 0,0,300,200",
            "unkown ByLayer text 0,-35 h25 排料图仅供参考！",
            "positioning Yellow line 0,0 20,20",
            "positioning Yellow line 20,20 30,20",
            "0 Red line 30,20 70,20",
            "0 Red arc 70,30 r10 270>0",
            "0 Red arc 90,30 r10 90>180",
            "Vapouring Green line 90,40 90,45",
            "0 Red circle 95,45 r5",
            "positioning Yellow line 90,45 250,20",
            "positioning Yellow line 250,20 250,30",
            "0 Red line 250,30 250,70",
            "0 Red arc 240,70 r10 0>90",
            "0 Red arc 240,90 r10 180>270",
            "Vapouring Green line 230,90 225,90",
            "0 Red circle 225,95 r5",
        }, Shown(Path.Combine(dir, "P1.LST.nest.dwg")));
    }

    [Fact]
    public void BystronicPartDrawsMovesOnlyFromGWordsAndModalCoordinates()
    {
        Nc("B1.NCP");
        Click(main, "ByabCADMenuItem_Click", dir);
        // Absolute X/Y and arc centres; G00 moves the pen only; "Y5" carries on G01; M04, M05, (</Part>) and the blank
        // line are no moves (they used to repeat the last arc as a full circle). The name goes above, 1/8 of the height.
        Assert.Equal(new[]
        {
            "0 Yellow line 10,0 40,0",
            "0 Yellow line 40,0 40,5",
            "0 Yellow arc 45,5 r5 180>270",
            "0 Yellow arc 50,0 r5 90>180",
            "partname ByLayer text 10,5 h0.625 B1",
        }, Shown(Path.Combine(dir, "B1.part.dwg")));
    }

    [Fact]
    public void BystronicNestPlacesEachSubprogramAtItsPlacementAndAngle()
    {
        Nc("B1.NCP");
        Click(main, "BytCadNestMenuItem20_Click", dir);
        // G29 gives the sheet; each "G00 X Y C L" places sub-program L (G28 L1) at X/Y turned by C degrees; cuts after
        // M04 are red on layer 0 and the first move from the part origin is left out.
        Assert.Equal(new[]
        {
            "0 ByLayer Polyline 0,0,300,200",
            "unkown ByLayer text 0,-35 h25 排料图仅供参考！",
            "0 Red line 110,50 140,50",
            "0 Red line 140,50 140,55",
            "0 Red arc 145,55 r5 180>270",
            "0 Red arc 150,50 r5 90>180",
            "0 Red line 200,60 200,90",
            "0 Red line 200,90 195,90",
            "0 Red arc 195,95 r5 270>0",
            "0 Red arc 200,100 r5 180>270",
        }, Shown(Path.Combine(dir, "B1.nest.dwg")));
    }

    [Fact]
    public void PrefixMakingTheNameTooLongLeavesTheDrawingAsItWas()
    {
        string dwg = PartDrawing("w/p1.dwg", Table("框架", 0, 0, 2, "", "", "图号", "p1"));
        var said = Click(main, "addPrenameMenuItem_Click", "ABCDEFGHIJKLMNOPQR-", W);   // 21 characters with "p1"
        Assert.StartsWith("转换  " + dwg + "  失败！！！文件名超长:", said[0]);
        Assert.Equal("共改变CAD图纸文件名： 0 个！", said[1]);
        Assert.Equal(new[] { "p1.dwg" }, Directory.GetFiles(W).Select(Path.GetFileName));
    }

    void JobNts(params string[] parts)
    {
        var nts = new byte[400 + 544 * 2 + 128];
        for (int k = 0; k < 2; k++) System.Text.Encoding.ASCII.GetBytes(parts[k % parts.Length] + ".pt").CopyTo(nts, 400 + 544 * k);
        File.WriteAllBytes(Path.Combine(dir, "job.nts"), nts);
    }

    [Fact]
    public void JobTicketPrintWithAMissingDrawingFolderSaysNotFound()
    {
        JobNts("P100");
        List<string> said = null; int left = -1;
        Job<printDrawForm>("printfirstcheckMenuItem_Click", f =>
        {
            Click(f, "ntsfilebroswerBtn_Click", Path.Combine(dir, "job.nts"));
            f.drawdirTextBox.Text = Path.Combine(dir, "nosuch");
            said = Click(f, "printBtn_Click");
            left = f.drawnameCheckedListBox.CheckedItems.Count;
        });
        Assert.Equal(new[] { "非常遗憾，没有找到图形文件：P100" }, said);
        Assert.Equal(1, left);
    }

    [Fact]
    public void DirectPrintOfABrokenDrawingSaysSoAndPrintsTheNext()
    {
        JobNts("P100", "P101");
        Config("modelfile", Drawing("tpl.dwg", Rect("首件检验边框", 0, 0, 100, 50), MText("0", 10, 30, "{\\fSimSun;nnnnnnnnn}")));
        Directory.CreateDirectory(W);
        File.WriteAllText(Path.Combine(W, "P100.dwg"), "not a drawing");
        PartDrawing("w/P101.dwg", Rect("框架", 0, 0, 1400, 700));
        int left = -1;
        Job<printDrawForm>("printfirstcheckMenuItem_Click", f =>
        {
            Click(f, "ntsfilebroswerBtn_Click", Path.Combine(dir, "job.nts"));
            f.drawdirTextBox.Text = W;
            Click(f, "JITprinttbtn_Click");
            left = f.drawnameCheckedListBox.CheckedItems.Count;
        });
        Assert.Equal(1, left);
        Assert.True(File.Exists(Path.Combine(Plots, "P101-1.dxf")));
    }

    [Fact]
    public void TrumpfNestOfAProgramCutOffBeforeM02EndsAtTheEndOfTheFile()
    {
        string lst = Path.Combine(dir, "P2.LST");
        File.WriteAllLines(lst, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "nc", "P1.LST")).TakeWhile(l => l != "M02"));
        var ncpg = new commfuncModule.TrumpfNCPG();
        ncpg.setCadDoc(new AcadApplicationClass().ActiveDocument);
        var run = System.Threading.Tasks.Task.Run(() => ncpg.DrawNestCAD(lst));
        Assert.True(run.Wait(10000), "DrawNestCAD still reading past the end of the file");
        Assert.True(run.Result);
    }

    [Fact]
    public void BystronicPartProgramEndingBeforeItsClosingTagIsStillDrawn()
    {
        // B1.NCP cut after M05: no (</Part>), no plan.
        File.WriteAllLines(Path.Combine(dir, "B2.NCP"), File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "nc", "B1.NCP")).Take(11));
        Click(main, "ByabCADMenuItem_Click", dir);
        Assert.Equal(new[] { "0 Yellow line 10,0 40,0", "0 Yellow line 40,0 40,5", "0 Yellow arc 45,5 r5 180>270",
            "0 Yellow arc 50,0 r5 90>180", "partname ByLayer text 10,5 h0.625 B1" }, Shown(Path.Combine(dir, "B2.part.dwg")));
    }

    [Fact]
    public void TrumpfSubProgramEndingWithoutM02IsStillDrawn()
    {
        // P1.LST cut before M02: no end code, no main program.
        File.WriteAllLines(Path.Combine(dir, "P2.LST"), File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "nc", "P1.LST")).Take(15));
        Click(main, "abCADMenuItem_Click", dir);
        Assert.Equal(new[] { "positing Yellow line 1000,1000 1010,1000", "0 Red line 1010,1000 1050,1000", "0 Red arc 1050,1010 r10 270>0",
            "0 Red arc 1070,1010 r10 90>180", "0 Red circle 1075,1025 r5", "partname ByLayer text 1000,995.714 h3.75 P1",
            "partname ByLayer text 1000,991.429 h3.75 需要验证割缝补偿量！" }, Shown(Path.Combine(dir, "P2.LST.dwg")));
    }
}
