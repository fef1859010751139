using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mibevex;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

// Windows Forms under Mono is not safe for forms made on several threads at once (GDI+ crashes): the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The workbook jobs (Excel stand-in), each started from mainForm's menu handler as the click would.
public class ExcelJobsTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "xljobs-" + Guid.NewGuid().ToString("N"));
    readonly string config;

    public ExcelJobsTests()
    {
        Directory.CreateDirectory(dir);
        config = commfuncModule.configFileName;
        commfuncModule.configFileName = Path.Combine(dir, "steel.xml");
        commfuncModule.xlBook = null;
        commfuncModule.queryState = "";
        Environment.SetEnvironmentVariable("XL_SCREEN_DIR", Path.Combine(dir, "screen"));
    }

    public void Dispose()
    {
        commfuncModule.configFileName = config;
        Environment.SetEnvironmentVariable("XL_SCREEN_DIR", null);
    }

    void Config(params string[] pairs)
    {
        var x = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<data xmlns=\"路径\">";
        for (int i = 0; i < pairs.Length; i += 2)
            x += "<" + pairs[i] + ">" + pairs[i + 1] + "</" + pairs[i] + ">";
        File.WriteAllText(commfuncModule.configFileName, x + "</data>");
    }

    static object[] R(params object[] cells) => cells;

    // Writes a workbook (.xls or .xlsx by name); rows from row 1, null = empty row or cell.
    string Book(string name, params (string sheet, object[][] rows)[] sheets)
    {
        IWorkbook wb = name.EndsWith(".xlsx") ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
        foreach (var s in sheets)
        {
            ISheet sh = wb.CreateSheet(s.sheet);
            for (int r = 0; r < s.rows.Length; r++)
                for (int c = 0; s.rows[r] != null && c < s.rows[r].Length; c++)
                {
                    ICell cell = (sh.GetRow(r) ?? sh.CreateRow(r)).CreateCell(c);
                    if (s.rows[r][c] is string t) cell.SetCellValue(t);
                    else if (s.rows[r][c] != null) cell.SetCellValue(Convert.ToDouble(s.rows[r][c]));
                }
        }
        string path = Path.Combine(dir, name);
        using (var fs = File.Create(path)) wb.Write(fs);
        return path;
    }

    static void Call(object o, string handler)
    {
        try { o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty }); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

    // Opens the job from mainForm's menu handler; when its dialog shows, runs act on it and closes it.
    static void Job<T>(string menuHandler, Action<T> act) where T : Form
    {
        Exception err = null;
        var main = new mainForm();
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
            if (f == null) return;
            t.Stop();
            try { act(f); } catch (Exception x) { err = x; }
            f.Close();
        };
        t.Start();
        Call(main, menuHandler);
        t.Dispose();
        main.Dispose();
        if (err != null) throw err;
    }

    // Answers the next file dialog with path, as typing it and pressing Open would.
    static void AnswerFileDialog(string path)
    {
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().FullName.EndsWith("DialogForm") && x.Visible);
            if (f == null) return;
            t.Stop();
            All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
        };
        t.Start();
    }

    static object Cell(string address) => commfuncModule.xlResultSheet.Range[address].Value;

    // A sheet of the workbook the job left open in the visible Excel, as the stand-in shows it once the program waits
    // (here a message loop of a second or until it shows).
    ISheet Shown(string book, string sheet)
    {
        string path = Path.Combine(dir, "screen", book);
        var wait = new ApplicationContext();
        var t = new Timer { Interval = 100 };
        int ticks = 0;
        t.Tick += (s, e) => { if (++ticks > 50 || ticks > 10 && File.Exists(path)) wait.ExitThread(); };
        t.Start();
        Application.Run(wait);
        t.Dispose();
        using (var fs = File.OpenRead(path))
            return WorkbookFactory.Create(fs).GetSheet(sheet);
    }

    // The metal workbook: raw plates (title row 1, header row 2; 3 grade, 4 thickness, 9 user) and offcuts
    // (header row 1; 1 number, 2 thickness, 4 grade, 5 weight, 7 user).
    string MetalBook() => Book("metal.xls",
        ("原材料", new[] {
            R("原材料库存"),
            R("编号", "炉号", "材质", "厚度", "宽", "长", "重量", "位置", "使用人"),
            R("M1", "P-7", "Q235", 20, 2000, 6000),
            R("M2", "P-8", "Q345", 20, 2000, 6000),
            R("M3", "P-7", "Q235B", 19.6, 1500, 6000),
            R("M4", "P-9", "Q235", 21, 2000, 6000),
            R("M5", "P-10", "Q235", 20, 2000, 6000, null, null, "张三"),
            null,
            R("M6", "P-11", "Q235", 20, 2000, 6000) }),
        ("余料", new[] {
            R("编号", "厚度", "尺寸", "材质", "重量", "位置", "使用人", "备注"),
            R("Y-1-1", 20, "800x600", "Q235", 500),
            R("Y-1-2", 20, "700x600", "Q235", 480),
            R("Y-1-3", 20, "300x300", "Q235", 200),
            R("Y-1-4", 20, "900x600", "Q235", 700, null, "李四") }));

    static void Find(remnantForm f, string thickness, string grade, string option, string number, string weight = "100")
    {
        f.metalnumTextBox.Text = number;
        f.hComboBox.Text = thickness;
        f.metalComboBox.Text = grade;
        f.optionComboBox.Text = option;
        f.weightComboBox.Text = weight;
        Call(f, "findBtn_Click");
    }

    [Fact]
    public void MetalSearchCopiesFreePlatesOfThicknessAndGradeUpToFirstBlankRow()
    {
        Config("metalFile", MetalBook());
        Job<remnantForm>("findmetalMenuItem_Click", f => Find(f, "20", "Q235", "原材料查询", ""));
        Assert.Equal("原材料查询结果", commfuncModule.xlResultSheet.Name);
        Assert.Equal("使用人", Cell("I1"));
        // 19.6 lies within half a unit, Q235B contains Q235; Q345, 21, a plate in use and M6 past the gap are left out.
        Assert.Equal(new object[] { "M1", "M3", null }, new[] { Cell("A2"), Cell("A3"), Cell("A4") });
    }

    [Fact]
    public void NumberSearchReusesResultSheetAndKeepsEveryMatch()
    {
        Config("metalFile", MetalBook());
        Job<remnantForm>("findmetalMenuItem_Click", f =>
        {
            Find(f, "20", "Q235", "原材料查询", "");
            Find(f, "", "Q235", "原材料查询", "P-7");
        });
        // The search result sheet is renamed and cleared; both plates numbered P-7 are listed under row 1.
        ISheet shown = Shown("metal.xls", "编号查询结果");
        Assert.Equal(new[] { "原材料库存", null, "M1", "M3", null }, Enumerable.Range(0, 5).Select(r => shown.GetRow(r)?.GetCell(0)?.StringCellValue));
    }

    [Fact]
    public void RemnantSearchKeepsHeavyEnoughOffcutsAndMarksHeavyOnes()
    {
        Config("metalFile", MetalBook());
        Job<remnantForm>("remnantMenuItem_Click", f => Find(f, "20", "其他", "余料查询", "", "300"));
        Assert.Equal(new object[] { "Y-1-1", "Y-1-2", null }, new[] { Cell("A2"), Cell("A3"), Cell("A4") });
        ISheet sh = Shown("metal.xls", "余料查询结果");
        // 500 > 24 × 20 is marked in column 8; 480 is not.
        Assert.Equal(FillPattern.SolidForeground, sh.GetRow(1).GetCell(7).CellStyle.FillPattern);
        Assert.Equal(FillPattern.NoFill, sh.GetRow(2).GetCell(7)?.CellStyle.FillPattern ?? FillPattern.NoFill);
    }

    [Fact]
    public void InfoWorkbookSheetsBecomeTheModels()
    {
        Config("infopath", Book("info.xls", ("JX-100", new[] { R("a") }), ("JX-200", new[] { R("b") })));
        var models = new List<string>();
        Job<DrawsForm>("infoDrawsMenuItem_Click_1", f =>
        {
            Call(f, "initBtn_Click");
            models.AddRange(f.modelComboBox.Items.Cast<string>());
        });
        Assert.Equal(new[] { "JX-100", "JX-200" }, models);
    }

    [Fact]
    public void PartsPlanWritesQuantitiesBigEndianUpToTotalRow()
    {
        string parts = Path.Combine(dir, "parts"), save = Path.Combine(dir, "out");
        Directory.CreateDirectory(parts);
        foreach (string p in new[] { "P100", "P200", "P300" })
            File.WriteAllBytes(Path.Combine(parts, p + ".pt"), new byte[160]);
        string plan = Book("plan.xls", ("计划", new[] {
            R("工件计划"), R("序号", "图号", "数量"), R(1, "P100", 5), R(null, "小计"), R(2, "P200", 2.5), R(null, "合计"), R(3, "P300", 9) }));
        Config("partpath", parts, "savepath", save);
        Job<partsPlanForm>("partsPlanMenuItem_Click", f =>
        {
            f.planExlTextBox.Text = plan;
            Call(f, "modifyBtn_Click");
        });
        byte[] Quantity(string p) => File.ReadAllBytes(Path.Combine(save, p + ".pt")).Skip(144).Take(8).ToArray();
        Assert.Equal(Enumerable.Reverse(BitConverter.GetBytes(5.0)), Quantity("P100"));
        Assert.Equal(Enumerable.Reverse(BitConverter.GetBytes(2.5)), Quantity("P200"));
        Assert.False(File.Exists(Path.Combine(save, "P300.pt")));
    }

    [Fact]
    public void ListPrintReadsPartsOfTheListUpToTotal()
    {
        string list = Book("list.xlsx", ("明细", new[] {
            R("明细表"),
            R("序号", "图号", "图名", "数量", "单重", "总重", "切割长", "总长", "材质", "厚度"),
            R(1, "D1", "底板", 3, null, null, null, null, "Q235", 10),
            R(null, "小计"),
            R(2, "D2", "筋板", 1, null, null, null, null, "Q345", 8),
            R(null, "总计"),
            R(3, "D3", "盖板", 4, null, null, null, null, "Q235", 6) }));
        var items = new List<string>();
        Job<listprintForm>("listprintMenuItem_Click", f =>
        {
            AnswerFileDialog(list);
            Call(f, "listfilebroswerBtn_Click");
            items.AddRange(f.drawnameCheckedListBox.Items.Cast<string>());
        });
        Assert.Equal(new[] { "   3:D1:Q235:底板:10", "   1:D2:Q345:筋板:8" }, items);
    }

    [Fact]
    public void ScoreOnTheSeededSettingsCountsTheRunFoldersProgramsAndDatedQuotationLists()
    {
        // The run folder as start.sh leaves it: settings seeded from the shipped steelcal.xml, whose work folders are
        // relative to it.
        string cwd = Directory.GetCurrentDirectory(), day = commfuncModule.FormatDate2Six(DateTime.Today);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "002_mibevex", "run", "steelcal.xml"), Path.Combine(dir, "steelcal.xml"));
        commfuncModule.configFileName = "steel.xml";
        Directory.SetCurrentDirectory(dir);
        Directory.CreateDirectory(Path.Combine(dir, "work", "nc"));
        File.WriteAllText(Path.Combine(dir, "work", "nc", "a.nc"), "");
        Directory.CreateDirectory(Path.Combine(dir, "work", "lists", "10mm"));
        var head = new[] { R("报价单"), R("序号", "图号", "数量") };
        Book(Path.Combine("work", "lists", "报价" + day + "a.xls"), ("报价", head.Concat(new[] { R(1, "D1"), R(2, "D2"), R(null, "小计"), R(3, "D3"), R(null, "合计"), R(4, "D4") }).ToArray()));
        Book(Path.Combine("work", "lists", "报价" + day + "b.xlsx"), ("报价", head.Concat(new[] { R(1, "E1"), R(null, "小计") }).ToArray()));
        Book(Path.Combine("work", "lists", "旧报价.xls"), ("报价", head.Concat(new[] { R(1, "F1") }).ToArray()));
        Book(Path.Combine("work", "lists", "10mm", "报价" + day + "c.xls"), ("报价", head.Concat(new[] { R(1, "G1") }).ToArray()));
        // The lists are collected in a fixed Windows folder: Mono lists and tests the folder by its literal name
        // and writes files through the backslash-mapped path, so the two names are one folder here (as start.sh makes it).
        string literal = dir + @"/C:\Documents and Settings\user\桌面\报价数据\", mapped = dir + "/C:/Documents and Settings/user/桌面/报价数据";
        Directory.CreateDirectory(mapped);
        System.Diagnostics.Process.Start("ln", "-sfn \"" + mapped + "\" \"" + literal + "\\\"").WaitForExit();
        string[] totals = null;
        try
        {
            Job<scoreForm>("scoreMenuItem_Click", f =>
            {
                Call(f, "totalBtn_Click");
                totals = new[] { f.pgTotalTextBox.Text, f.totalListTextBox.Text, f.parttotalTextBox.Text, f.nesttotalTextBox.Text };
            });
        }
        finally { Directory.SetCurrentDirectory(cwd); }
        // One NC program; two lists carry today's date outside an "mm" folder: D1 D2 D3 and E1 are parts, each 小计 a
        // nest, D4 lies past 合计.
        Assert.Equal(new[] { "1", "2", "4", "2" }, totals);
    }

    [Fact]
    public void UploadPartsPostsEachPartRowOfThePlan()
    {
        string client = "客户" + Guid.NewGuid().ToString("N").Substring(0, 6), drawings = Path.Combine(dir, "10mm");
        Directory.CreateDirectory(drawings);
        File.WriteAllText(Path.Combine(drawings, "U1.dwg"), "");
        File.WriteAllText(Path.Combine(drawings, "U2.dwg"), "");
        string plan = Book("upload.xls", ("明细", new[] {
            R("明细表"),
            R("序号", "图号", "图名", "数量", "单重", "总重", "切割长", "总长", "材质", "厚度", "面积", "备注"),
            R(1, "U1", "底板", 2, null, null, 12.5, null, "Q235", 8, 0.5, "急"),
            R(null, "小计"),
            R(2, "U2", "筋板", 1, null, null, 3, null, "Q345", 6, 0.25),
            R(null, "合计"),
            R(3, "U3", "盖板", 1, null, null, 3, null, "Q345", 6, 0.25) }));
        Config("serverip", "127.0.0.1", "drawpath", drawings);
        Job<uploadparts>("ftpuploadMenuItem_Click", f =>
        {
            f.clientsComboBox.Text = client;
            f.uploaddrawCheckBox.Checked = false;
            f.planExlTextBox.Text = plan;
            Call(f, "uploadBtn_Click");
        });
        string state = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("MIBEVEX_OA_DATA") ?? "/tmp/mibevex-oa", "state.json"));
        var posted = System.Text.RegularExpressions.Regex.Matches(state, "\"drawnum\": \"(U\\d)\",\\s*\"drawname\": \"([^\"]*)\",\\s*\"cutlength\": \"([^\"]*)\",\\s*\"material\": \"([^\"]*)\",\\s*\"height\": \"([^\"]*)\",\\s*\"area\": \"([^\"]*)\",\\s*\"client\": \"" + client + "\",\\s*\"oaname\": \"[^\"]+\",\\s*\"demo\": \"([^\"]*)\"")
            .Cast<System.Text.RegularExpressions.Match>().Select(m => string.Join("|", m.Groups.Cast<System.Text.RegularExpressions.Group>().Skip(1).Select(g => g.Value))).ToArray();
        Assert.Equal(new[] { "U1|底板|12.5|Q235|8|0.5|急", "U2|筋板|3|Q345|6|0.25|" }, posted);
    }

    [Fact]
    public void PartListCountsBlocksWithTheirDrawingNumbers()
    {
        var cad = new AutoCAD.AcadApplicationClass();
        string Drawing(string name, params string[] texts)
        {
            var d = cad.Documents.Add();
            for (int i = 0; i < texts.Length; i++)
                d.ModelSpace.AddText(texts[i], new double[] { 0, 10 * i, 0 }, 5);
            string path = Path.Combine(dir, name + ".dwg");
            d.SaveAs(path);
            d.Close(false);
            return path;
        }
        string b1 = Drawing("B1", "SL 101", "底板"), b2 = Drawing("B2", "J0-7");
        var doc = cad.Documents.Add();
        doc.ModelSpace.InsertBlock(new double[] { 0, 0, 0 }, b1, 1, 1, 1, 0);
        doc.ModelSpace.InsertBlock(new double[] { 100, 0, 0 }, b1, 1, 1, 1, 0);
        doc.ModelSpace.InsertBlock(new double[] { 200, 0, 0 }, b2, 1, 1, 1, 0);
        doc.ModelSpace.AddText("板号3 数切2", new double[] { 0, -50, 0 }, 5);
        string sheet = Path.Combine(dir, "ship.dwg");
        doc.SaveAs(sheet);
        doc.Close(false);
        var main = new mainForm();
        AnswerFileDialog(sheet);
        Call(main, "getPartListMenuItem_Click");
        main.Dispose();
        using (var fs = File.OpenRead(sheet + ".xls"))
        {
            ISheet sh = new HSSFWorkbook(fs).GetSheetAt(0);
            string Row(int r) => string.Join("|", Enumerable.Range(0, 3).Select(c => sh.GetRow(r)?.GetCell(c)?.ToString() ?? ""));
            // Blocks are read from the last one drawn: B2 once, B1 twice, each with the SL/J0/P0 text of its block.
            Assert.Equal(new[] { "板号3 数切2||", "块号|数量|图号", "B2|1|J0-7", "B1|2|SL101" }, Enumerable.Range(1, 4).Select(Row));
        }
    }

    [Fact]
    public void UploadPartsKeepsSeparatorsInsideTheirFields()
    {
        string tag = Guid.NewGuid().ToString("N").Substring(0, 6), part = "W&" + tag, drawings = Path.Combine(dir, "10mm");
        Directory.CreateDirectory(drawings);
        File.WriteAllText(Path.Combine(drawings, part + ".dwg"), "w");
        string plan = Book("amp.xls", ("明细", new[] {
            R("明细表"),
            R("序号", "图号", "图名", "数量", "单重", "总重", "切割长", "总长", "材质", "厚度", "面积", "备注"),
            R(1, part, "底板&" + tag, 2, null, null, 12.5, null, "Q235=" + tag, 8, 0.5, "100%+" + tag) }));
        Config("serverip", "127.0.0.1", "drawpath", drawings);
        Job<uploadparts>("ftpuploadMenuItem_Click", f =>
        {
            f.clientsComboBox.Text = "甲&乙" + tag;
            f.uploaddrawCheckBox.Checked = true;
            f.planExlTextBox.Text = plan;
            Call(f, "uploadBtn_Click");
        });
        string state = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("MIBEVEX_OA_DATA") ?? "/tmp/mibevex-oa", "state.json"));
        Assert.Matches("\"drawnum\": \"W&" + tag + "\",\\s*\"drawname\": \"底板&" + tag + "\",[^}]*\"material\": \"Q235=" + tag + "\",[^}]*\"client\": \"甲&乙" + tag + "\",[^}]*\"demo\": \"100%\\+" + tag + "\",[^}]*\"drawpath\": \"download/parts/W&" + tag + "\\.dwg\"", state);
    }

    [Fact]
    public void ListPrintReportsATextQuantityAndTakesABlankOneAsNone()
    {
        string list = Book("list.xlsx", ("明细", new[] {
            R("明细表"),
            R("序号", "图号", "图名", "数量", "单重", "总重", "切割长", "总长", "材质", "厚度"),
            R(1, "D1", "底板", null, null, null, null, null, "Q235", 10),
            R(2, "D2", "筋板", "两", null, null, null, null, "Q345", 8),
            R(3, "D3", "盖板", 4, null, null, null, null, "Q235", 6) }));
        var items = new List<string>();
        List<string> said = null;
        Job<listprintForm>("listprintMenuItem_Click", f =>
        {
            said = FormJobs.Click(f, "listfilebroswerBtn_Click", list);
            items.AddRange(f.drawnameCheckedListBox.Items.Cast<string>());
        });
        Assert.Equal(new[] { "第4行有非法数字，请核实！" }, said);
        Assert.Equal(new[] { "   0:D1:Q235:底板:10" }, items);
    }

    [Fact]
    public void PartListTakesMoreThan201SheetTexts()
    {
        var doc = new AutoCAD.AcadApplicationClass().Documents.Add();
        for (int i = 0; i < 202; i++)
            doc.ModelSpace.AddText("板号" + i + " 数切1", new double[] { 0, -10 * i, 0 }, 5);
        string sheet = Path.Combine(dir, "many.dwg");
        doc.SaveAs(sheet);
        doc.Close(false);
        var main = new mainForm();
        AnswerFileDialog(sheet);
        Call(main, "getPartListMenuItem_Click");
        main.Dispose();
        using (var fs = File.OpenRead(sheet + ".xls"))
        {
            ISheet sh = new HSSFWorkbook(fs).GetSheetAt(0);
            // Texts are read from the last one drawn, from row 2; the header follows them.
            Assert.Equal("板号0 数切1", sh.GetRow(202).GetCell(0).ToString());
            Assert.Equal("块号", sh.GetRow(203).GetCell(0).ToString());
        }
    }
}
