using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mibevex;
using Xunit;

// The jobs that need no outside program: part files, NC programs, transfers and the small dialogs, each
// started from mainForm's handler as the click would, its dialogs answered as a user would.
public class FileJobsTests : IDisposable
{
    readonly string cwd = Directory.GetCurrentDirectory(), config = commfuncModule.configFileName;
    readonly string dir = Path.Combine(Path.GetTempPath(), "filejobs-" + Guid.NewGuid().ToString("N"), "work");
    readonly mainForm main;

    public FileJobsTests()
    {
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
        commfuncModule.configFileName = Path.Combine(dir, "steel.xml");
        File.WriteAllText(commfuncModule.configFileName, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<data xmlns=\"路径\"><serverip>127.0.0.1</serverip></data>");
        main = new mainForm();
    }

    public void Dispose()
    {
        main.Dispose();
        commfuncModule.configFileName = config;
        Directory.SetCurrentDirectory(cwd);
    }

    static T Get<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)?.GetValue(o)
        ?? (T)o.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

    // The path of name in the test folder, its folder made.
    string At(string name) => Path.Combine(Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, name))).FullName, Path.GetFileName(name));

    string Write(string name, string text)
    {
        File.WriteAllText(At(name), text);
        return At(name);
    }

    // A part file: thickness at byte 128 and quantity at byte 144, each a big-endian double.
    string Pt(string name, double thickness, double quantity)
    {
        var b = new byte[200];
        Enumerable.Reverse(BitConverter.GetBytes(thickness)).ToArray().CopyTo(b, 128);
        Enumerable.Reverse(BitConverter.GetBytes(quantity)).ToArray().CopyTo(b, 144);
        File.WriteAllBytes(At(name), b);
        return At(name);
    }

    static double Quantity(string pt) => BitConverter.ToDouble(File.ReadAllBytes(pt).Skip(144).Take(8).Reverse().ToArray(), 0);

    // A nest file: part paths (GBK) at 400 + 544·j, ended by an empty name.
    string Nts(string name, params string[] parts)
    {
        var b = new byte[400 + 544 * (parts.Length + 1) + 128];
        for (int j = 0; j < parts.Length; j++)
            System.Text.Encoding.GetEncoding(936).GetBytes(parts[j]).CopyTo(b, 400 + 544 * j);
        File.WriteAllBytes(At(name), b);
        return At(name);
    }

    const string Koike = "%\nO0001\nM03\nG91G92X0Y0\nN10G00X100.Y50.\nG41D05F1X5.Y5.\nM17\nG01X100.\nG03X10.Y10.I0J10.\nG40X-5.Y5.\nM18\nF300\nF2\nM02\n%\n";
    const string Messer = "(PP_NAME=\t  PP_KSExplorer.dll)\n(part 1)\nG91\nG00X100.Y50.\nG41\nM07\nG01X30.Y40.\nG01X100.\nG02X10.Y10.I0.J10.\nG01X10.\nM08\nG40\nG00X-10.Y0.\nG42\nM07\nG01X0.Y-20.\nG01X20.\nG01X5.\nM08\nG40\nG00X1.Y1.\nM07\nG01X7.\nM08\nM02\n";
    const string KH = "(This ncfile was translated by SteelCal)|(Source file was created by KAP8030!)|";
    const string MH = "(This ncfile was translated by SteelCal)|(Source file was created by OmniWin CADNest!)|(CB)|(KAP   )|(0     ,0        ,0        ,0      )|";

    transprogram Folders(transprogram t, string ext)
    {
        t.srcdirTextBox.Text = Path.Combine(dir, "src");
        t.dstdirTextBox.Text = Directory.CreateDirectory(Path.Combine(dir, "dst")).FullName;
        t.extComboBox.SelectedItem = ext;
        return t;
    }

    [Theory]
    [InlineData("Koike2Messer", "k1.nc", "k1.los", KH + "%|(O0001)|(M03)|G91G92X0Y0|N10G00X100.Y50.|G41|X5.Y5.|M07|G01X100.|G03X10.Y10.I0J10.|X-5.Y5.|G40|M08|F300|(F2)|M02|%")]
    [InlineData("Koike2MesserPowder", "k1.nc", "k1.los", KH + "%|(O0001)|(M03)|G91G92X0Y0|N10G00X100.Y50.|G41|X5.Y5.|M09|G01X100.|G03X10.Y10.I0J10.|X-5.Y5.|G40|M10|F300|(F2)|M02|%")]
    [InlineData("Koike2YX44", "k1.nc", "k1.cnc", KH + "(Machine_Number=44)|(Steel X8000.00 Y2000.00)|G91|G00 X100. Y50.|G41|M07| X5. Y5.|G01 X100.|G03 X10. Y10. I0 J10.| X-5. Y5.|M08|G40|M02")]
    [InlineData("Koike2YX43", "k1.nc", "k1.cnc", KH + "(Machine_Number=43)|(Steel X8000.00 Y2000.00)|G92 U0 V0|G91|G00 U100. V50.|G41|M07| U5. V5.|G01 U100.|G03 U10. V10. I0 J10.| U-5. V5.|M08|G40|M02")]
    [InlineData("Koike2YX99", "k1.nc", "k1.txt", KH + "G99 X1 Y0 I0 J0|G91|G00 X100. Y50.|G41|M07| X5. Y5.|G01 X100.|G03 X10. Y10. I0 J10.| X-5. Y5.|M08|G40|M02")]
    [InlineData("不转换", "k1.nc", "k1.nc", "%|O0001|M03|G91G92X0Y0|N10G00X100.Y50.|G41D05F1X5.Y5.|M17|G01X100.|G03X10.Y10.I0J10.|G40X-5.Y5.|M18|F300|F2|M02|%")]
    // The last contours' lead-out and M18 come out too (the window runs on past the last line read); a cut with no G40
    // is written before its M18.
    [InlineData("Messer2KoikePlasma", "m1.txt", "m1.nc", MH + "O0001|G91G92X0Y0|N10G00X100.Y50.|M17|G41G01X30.Y40.F1D00|F2|G01X100.|G02X10.Y10.I0.J10.|G40G01X10.|M18|N11G00X-10.Y0.|M17|G42G01X0.Y-20.F1D00|F2|G01X20.|G40G01X5.|M18|N12G00X1.Y1.|M17|G01X7.|M18|M02|%")]
    public void ProgramTransferConvertsEachDialect(string pattern, string src, string dst, string expected)
    {
        Write("src/k1.nc", Koike.Replace("\n", "\r\n"));
        Write("src/m1.txt", Messer.Replace("\n", "\r\n"));
        FormJobs.Job<transprogram>("transpgMenuItem_Click", t =>
        {
            Folders(t, Path.GetExtension(src).Substring(1)).pattenComboBox.SelectedItem = pattern;
            t.ncfileComboBox.Text = src;
            FormJobs.Call(t, "copyBtn_Click");
        });
        Assert.Equal(new[] { dst }, Directory.GetFiles(Path.Combine(dir, "dst")).Select(Path.GetFileName));
        Assert.Equal(expected, string.Join("|", File.ReadAllLines(Path.Combine(dir, "dst", dst))));
    }

    [Fact]
    public void DockProgramsWithEmptyBoxesOrWrittenAfter2011AreRefused()
    {
        Write("src/d1.nc", "G21\r\nG91\r\nG99X1Y0I0J0\r\nG00X10.Y10.\r\nM02\r\n");
        transprogram t = Folders(new transprogram(), "nc");
        int height = t.Height;
        t.pattenComboBox.SelectedItem = "Dock2Koike";
        Assert.Equal(2 * height, t.Height);
        t.cutmodeComboBox.SelectedItem = "Flame";
        t.ncfileComboBox.Text = "d1.nc";
        // Dock2Koike empties the speed and D-code boxes; copying so is refused without a word.
        Assert.Empty(FormJobs.Click(t, "copyBtn_Click"));
        t.speedTextBox.Text = "300";
        t.DCodeTextBox.Text = "D05";
        Assert.Equal(new[] { "文件格式可能有问题！" }, FormJobs.Click(t, "copyBtn_Click"));
        Assert.Empty(Directory.GetFiles(t.dstdirTextBox.Text));
    }

    [Fact]
    public void MesserConversionStoppedAtALongLeadInKeepsWhatItWrote()
    {
        Write("src/m2.txt", "(PP_NAME=\t  PP_KSExplorer.dll)\r\nG91\r\nG41\r\nM07\r\nG01X300.Y400.\r\nM02\r\n");
        transprogram t = Folders(new transprogram(), "txt");
        t.pattenComboBox.SelectedItem = "Messer2KoikePlasma";
        t.ncfileComboBox.Text = "m2.txt";
        FormJobs.Click(t, "copyBtn_Click", "No");
        Assert.Equal(MH + "O0001|G91G92X0Y0", string.Join("|", File.ReadAllLines(Path.Combine(dir, "dst", "m2.nc"))));
    }

    [Fact]
    public void EnterCopiesTheTypedNameWithItsExtension()
    {
        Write("src/k1.nc", Koike);
        transprogram t = Folders(new transprogram(), "nc");
        t.ncfileComboBox.Text = "k1";
        t.GetType().GetMethod("ncfileComboBox_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { null, new KeyEventArgs(Keys.Return) });
        Assert.Equal(Koike, File.ReadAllText(Path.Combine(dir, "dst", "k1.nc")));
    }

    [Fact]
    public void CopyByDateTakesTodaysProgramsWithTheirNestFiles()
    {
        Write("src/k1.nc", Koike);
        Write("src/k1.nts", "nest");
        File.SetLastWriteTime(Write("src/old.nc", Koike), DateTime.Today.AddDays(-3));
        Write("src/lone.nc", Koike);
        commfuncModule.writeXml(commfuncModule.configFileName, "ncpath", Path.Combine(dir, "src"));
        commfuncModule.writeXml(commfuncModule.configFileName, "dstncpath", Directory.CreateDirectory(Path.Combine(dir, "dst")).FullName);
        List<string> said = null;
        FormJobs.Job<transprogram>("transpgMenuItem_Click", t => said = FormJobs.Click(t, "timecopyBtn_Click"));
        Assert.Equal(new[] { "k1.nc", "k1.nts", "lone.nc" }, Directory.GetFiles(Path.Combine(dir, "dst")).Select(Path.GetFileName).OrderBy(n => n));
        // lone.nc has no .nts beside it: that copy fails and is not counted.
        Assert.Equal(new[] { "程序文件不存在！", "共copy成功  1 个 nc 文件!" }, said);
    }

    // Opens a 模型 form from its menu handler, fills its boxes (name, text, ...) and clicks 生成程序: tmp.nc.
    string NcProgram(string menuHandler, params string[] boxes)
    {
        FormJobs.Job<Form>(menuHandler, f =>
        {
            for (int i = 0; i < boxes.Length; i += 2)
                Get<TextBox>(f, boxes[i]).Text = boxes[i + 1];
            FormJobs.Call(f, "makepgBtn_Click");
        });
        return string.Join("|", File.ReadAllLines("tmp.nc"));
    }

    [Fact]
    public void CutPlateWritesEveryNumberWithAPoint()
    {
        Assert.Equal("G00X995.Y10.|M17|G01X-990.|M18|G00Y100.|M17|G01X990.|M18|G00Y-100.|M17|G01X5.|M18|G00X-5.Y100.|M17|G01X5.|M18|G00X-995.Y-100.|M17|G01X-5.|M18|G00X5.Y100.|M17|G01X-5.|M18",
            NcProgram("cutsheetMenuItem_Click", "xlTextBox", "1000", "dTextBox", "5", "ylTextBox", "100", "ycTextBox", "1"));
    }

    [Fact]
    public void RectanglesAreCutAsOneSnake()
    {
        Assert.Equal("M17|G01Y-10.|G01Y-100.|G01X100.|G01Y50.|G01X-100.|G01Y50.|G01X100.|G01Y5.|G01X100.|G01Y-5.|G01X-100.|G01Y-50.|G01X100.|G01Y-50.|G01X-100.|G01Y-5.|G01X100.|G01Y5.|M18|G00Y50.|M17|G01Y50.|M18",
            NcProgram("rectcontiMenuItem_Click", "xlTextBox", "100", "xcTextBox", "2", "ylTextBox", "50", "ycTextBox", "2"));
    }

    [Fact]
    public void CombinationsAreLinesThenPairsThenTriples()
    {
        string src = Write("abc.txt", "A\r\nB\r\nC\r\n");
        FormJobs.Click(main, "comboMenuItem_Click", src);
        string[] lines = File.ReadAllLines("tmp.txt");
        Assert.Equal(3 + 9 + 27, lines.Length);
        Assert.Equal("A B C AA AB AC BA", string.Join(" ", lines.Take(7)));
        Assert.Equal("CCC", lines.Last());
    }

    [Fact]
    public void BatchDeleteRemovesOneExtensionInAllSubfolders()
    {
        foreach (string f in new[] { "del/a.bak", "del/a.dwg", "del/s/b.bak", "del/s/b.bak.txt", "del/s/t/c.bak" })
            Write(f, "x");
        FormJobs.Click(main, "deltmpMenu_Click", Path.Combine(dir, "del"), "bak", "Yes");
        Assert.Equal(new[] { "a.dwg", "b.bak.txt" }, Directory.GetFiles(Path.Combine(dir, "del"), "*", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n));
    }

    [Fact]
    public void RenameTurnsLetterOIntoZeroInFolderWithO()
    {
        foreach (string f in new[] { "ren/p1o2.nc", "ren/PO3.nc", "ren/sub/Ao.txt", "ren/keep.nc" })
            Write(f, f);
        FormJobs.Click(main, "modinameMenuItem_Click", Path.Combine(dir, "ren"), "Yes", "Yes", "Yes");
        // Only the names are changed, though the folder's own name has an o: sub/Ao.txt (subfolders first),
        // p1o2.nc, then PO3.nc for capital O.
        Assert.Equal(new[] { "A0.txt", "P03.nc", "keep.nc", "p102.nc" }, Directory.GetFiles(Path.Combine(dir, "ren"), "*", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        Assert.Equal("ren/p1o2.nc", File.ReadAllText(Path.Combine(dir, "ren", "p102.nc")));
    }

    [Fact]
    public void ChangeCountsWritesQuantityCopiesAndUpdatesSubfolders()
    {
        string a1 = Pt("parts/A1.pt", 10, 3);
        Pt("parts/B2.pt", 12, 5);
        Pt("parts/s1/A1.pt", 8, 7);
        FormJobs.Job<changecountsForm>("countsMenuItem_Click", c =>
        {
            FormJobs.Click(c, "browserBtn_Click", Path.Combine(dir, "parts"));
            Assert.Equal(new object[] { "A1", "B2" }, c.partnameComboBox.Items.Cast<object>());
            c.partnameComboBox.SelectedItem = "A1";
            Assert.Equal(("3", "10"), (c.oldcountsTextBox.Text, c.heightTextBox.Text));
            c.newcountsTextBox.Text = "12";
            c.savepathTextBox.Text = Path.Combine(dir, "saved");
            FormJobs.Call(c, "modifyBtn_Click");
            FormJobs.Call(c, "updataPartBtn_Click");
        });
        Assert.Equal(12, Quantity(a1));
        Assert.Equal(File.ReadAllBytes(a1), File.ReadAllBytes(Path.Combine(dir, "saved", "A1.pt")));
        // The subfolder's part is replaced by the new one but keeps its own quantity.
        string s1 = Path.Combine(dir, "parts/s1/A1.pt");
        Assert.Equal(7, Quantity(s1));
        Assert.Equal(File.ReadAllBytes(a1).Take(144), File.ReadAllBytes(s1).Take(144));
        Assert.Equal(Path.Combine(dir, "parts"), commfuncModule.readXml(commfuncModule.configFileName, "partpath"));
    }

    [Fact]
    public void BatchModifySetsOneQuantityInEveryPartOfTheFolder()
    {
        string[] parts = { Pt("p/A1.pt", 10, 3), Pt("p/B2.pt", 12, 5) };
        string upper = Pt("p/C3.PT", 8, 2);
        commfuncModule.writeXml(commfuncModule.configFileName, "partpath", Path.Combine(dir, "p"));
        FormJobs.Job<batchmodiForm>("batchmodiMenuItem_Click", b =>
        {
            b.partnameComboBox.SelectedItem = "B2";
            Assert.Equal("5", b.oldcountsTextBox.Text);
            b.newcountsTextBox.Text = "4";
            FormJobs.Click(b, "modifyBtn_Click", "OK");
        });
        Assert.All(parts, p => Assert.Equal(4, Quantity(p)));
        Assert.Equal(2, Quantity(upper));
        Assert.Equal(12, BitConverter.ToDouble(File.ReadAllBytes(parts[1]).Skip(128).Take(8).Reverse().ToArray(), 0));
    }

    [Fact]
    public void NestReaderCountsEachPartUntilTheEmptyName()
    {
        // Two-byte names are decoded by the culture's ANSI code page, as on the Chinese Windows the program runs on.
        var zh = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
        try
        {
            string nts = Nts("n.nts", "E:\\parts\\A1.pt", "E:\\零件\\法兰.pt", "E:\\parts\\A1.pt");
            Assert.Equal(new[] { "A1: 2", "法兰: 1" }, commfuncModule.ReadPartsFromNts(nts));
        }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = zh; }
    }

    [Fact]
    public void PartCountsSumsTheTickedNestFilesAndNestXml()
    {
        Nts("n1.nts", "E:\\parts\\A1.pt", "E:\\parts\\B2.pt", "E:\\parts\\A1.pt", "E:\\parts\\A1.pt");
        Nts("n2.nts", "E:\\parts\\B2.pt", "E:\\parts\\D4.pt");
        Write("n3.xml", "<?xml version=\"1.0\"?><Nest><PlanParts>"
            + "<PlanPart><Contour idPartSource=\"1\" idPartOrigin=\"a\"/><Contour idPartSource=\"1\" idPartOrigin=\"a\"/></PlanPart>"
            + "<PlanPart><Contour idPartSource=\"1\" idPartOrigin=\"b\"/></PlanPart><PlanPart><Contour idPartSource=\"2\" idPartOrigin=\"c\"/></PlanPart>"
            + "<PlanPart><Contour idPartSource=\"3\" idPartOrigin=\"d\"/></PlanPart>"
            + "</PlanParts><Custom/><PlanPart id=\"A1\" idSource=\"1\" NestQuantity=\"10\"/><PlanPart id=\"E5\" idSource=\"2\" NestQuantity=\"3\"/>"
            + "<PlanPart id=\"E5\" idSource=\"3\" NestQuantity=\"3\"/></Nest>");
        Nts("n4.nts", "E:\\parts\\E5.pt");
        commfuncModule.writeXml(commfuncModule.configFileName, "ntspath", dir);
        var preview = new List<string>();
        FormJobs.Job<partcountsForm>("partcountsMenuItem_Click", p =>
        {
            FormJobs.Click(p, "selectfilesBtn_Click", "\"n1.nts\" \"n2.nts\" \"n3.xml\" \"n4.nts\"");
            Assert.Equal(new object[] { "n1.nts", "n2.nts", "n3.xml", "n4.nts" }, p.ntsfilesCheckedListBox.Items.Cast<object>());
            // An unticked file is left out; a part listed twice in one file takes a later file's count once.
            p.ntsfilesCheckedListBox.SetItemChecked(1, false);
            p.ntsfilesCheckedListBox.SelectedIndex = 2;
            preview.AddRange(p.partsComboBox.Items.Cast<string>());
            FormJobs.Call(p, "reportBtn_Click");
        });
        Assert.Equal(new[] { "A1: 2:10", "E5: 1:3", "E5: 1:3" }, preview);
        Assert.Equal(new[] { "   1：A1----------------------------- 5", "    n1 n3", "", "   2：B2----------------------------- 1", "    n1", "",
            "   3：E5----------------------------- 2", "    n3 n4", "", "   4：E5----------------------------- 1", "    n3", "" }, File.ReadAllLines("tmp.txt"));
    }

    [Fact]
    public void NewPlanCardOpens()
    {
        string title = null;
        FormJobs.Job<newplanForm>("newplanMenuItem_Click", f => title = f.Text);
        Assert.Equal("流程看板", title);
    }

    [Fact]
    public void ProductsShowAPictureFromTheProductFolderAndCloseOnClick()
    {
        // The folder is fixed in the code (H:\...): here a folder of that name in the working folder.
        string products = "H:\\SAMPLEUSER\\OLD的文档\\My Pictures\\2007_0921\\products";
        Directory.CreateDirectory(products);
        using (var bmp = new Bitmap(40, 30)) bmp.Save(Path.Combine(products, "p1.JPG"), ImageFormat.Jpeg);
        Size shown = Size.Empty;
        FormJobs.Job<productsForm>("productsMenuItem_Click", f =>
        {
            var pb = Get<PictureBox>(f, "productsPictureBox");
            pb.Image = null;
            FormJobs.Call(f, "Timer1_Tick");
            shown = pb.Image.Size;
            FormJobs.Call(f, "productsPictureBox_Click");
        });
        Assert.Equal(new Size(40, 30), shown);
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is productsForm);
    }

    [Fact]
    public void TemplateSettingsStoreTheChosenPaths()
    {
        string[] files = { Write("frame.dwg", ""), Write("first.dwg", ""), Write("list.xls", "") };
        string[] handlers = { "setCADFrameModelMenuItem_Click", "setFCmodelMenuItem_Click", "setListFileModelMenuItem_Click" };
        for (int i = 0; i < 3; i++)
            using (var m = new mainForm())
                FormJobs.Click(m, handlers[i], files[i]);
        Assert.Equal(files, new[] { "modelframefile", "modelfile", "listmodelpath" }.Select(k => commfuncModule.readXml(commfuncModule.configFileName, k)));
    }

    [Fact]
    public void SystemShowsContactsAndPictureDialogsClosedByAClickLetTheProgramEnd()
    {
        Assert.Equal(new[] { "邮箱：support@suite.example\r主页：http://www.suite.example" }, FormJobs.Click(main, "sysinfoMenuItem_Click"));
        // 作者 and 感谢 from a running window, each closed by a click on its picture; then closing the window must end
        // Application.Run, as it ends the program (a watchdog ends the loop otherwise).
        foreach (string menu in new[] { "authorMenuItem_Click", "forMenuItem_Click" })
        {
            var run = new mainForm();
            bool ended = true;
            var click = new Timer { Interval = 100 };
            click.Tick += (s, e) =>
            {
                var d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (d == null) return;
                click.Stop();
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d.Controls.OfType<PictureBox>().First(), new object[] { EventArgs.Empty });
            };
            var start = new Timer { Interval = 100 };
            start.Tick += (s, e) => { start.Stop(); click.Start(); FormJobs.Call(run, menu); run.Close(); };
            var watchdog = new Timer { Interval = 10000 };
            watchdog.Tick += (s, e) => { watchdog.Stop(); ended = false; Application.ExitThread(); };
            start.Start();
            watchdog.Start();
            Application.Run(run);
            foreach (var t in new[] { click, start, watchdog }) t.Dispose();
            Assert.True(ended, menu);
        }
        commfuncModule.hsCloseIt = commfuncModule.oHwnd = commfuncModule.dMode = false;
    }

    [Fact]
    public void BannerAfterThanksOpensThePartFormWhileFigDef8RunsAndOpenReadsThePartFromItsPath()
    {
        Write(Path.Combine("客户图纸", "ACME", "3mm", "P100.dxf"), "0\nEOF\n");
        string status = null, customer = null;
        Environment.SetEnvironmentVariable("FIGDEF8_RUNNING", "1");
        try
        {
            FormJobs.Job<flowerForm>("forMenuItem_Click", f => FormJobs.Call(f, "PictureBox1_Click"));
            FormJobs.Job<oaForm>("lLabel_Click", f =>
            {
                FormJobs.Click(f, "findBtn_Click", Path.Combine(dir, "客户图纸"));
                FormJobs.Call(f, "openBtn_Click");
                status = f.StatusBar1.Text;
                customer = f.clientComboBox.Text;
            });
        }
        finally
        {
            Environment.SetEnvironmentVariable("FIGDEF8_RUNNING", null);
            commfuncModule.hsCloseIt = commfuncModule.oHwnd = commfuncModule.dMode = false;
        }
        Assert.Equal("P100   3   1/1", status);
        Assert.Equal("ACME", customer);
    }

    [Fact]
    public void BannerTogglesLayoutAndMinimisingGoesToTheTray()
    {
        FormJobs.Call(main, "PictureBox1_Click");
        Assert.Equal(443, main.Height);
        FormJobs.Call(main, "lLabel_Click");
        Assert.Equal(243, main.Height);
        Assert.True(commfuncModule.mainFormIsSmall);
        main.WindowState = FormWindowState.Minimized;
        FormJobs.Call(main, "mainForm_Resize");
        Assert.True(main.NotifyIcon1.Visible);
        Assert.False(main.Visible);
        // The tray click brings the window back in its normal state and hides the icon again.
        FormJobs.Call(main, "NotifyIcon1_Click");
        Application.DoEvents();
        Assert.True(main.Visible);
        Assert.Equal(FormWindowState.Normal, main.WindowState);
        Assert.False(main.NotifyIcon1.Visible);
    }

    [Fact]
    public void BatchModifyBeforeAFolderIsChosenChangesNothing()
    {
        FormJobs.Job<batchmodiForm>("batchmodiMenuItem_Click", b =>
        {
            b.newcountsTextBox.Text = "4";
            FormJobs.Click(b, "modifyBtn_Click", "OK");
        });
    }
}
