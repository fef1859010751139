using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using mibevex;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static FormJobs;

// The OA web server and FTP jobs: sign-in at start, 登陆OA, uploads (hidden items, run from their handlers) and the
// print numbers, against the stand-ins of stubs/oa and stubs/ftp on 127.0.0.1.
public class OaJobsTests : IDisposable
{
    static readonly string ftp = "/tmp/mibevex-ftp/download", oaData = Environment.GetEnvironmentVariable("MIBEVEX_OA_DATA") ?? "/tmp/mibevex-oa";
    readonly string dir = Path.Combine(Path.GetTempPath(), "oajobs-" + Guid.NewGuid().ToString("N"));
    readonly string config = commfuncModule.configFileName;

    static OaJobsTests()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "stubs", "oa", "start.sh")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        foreach (string s in new[] { "oa", "ftp" })
            Process.Start("bash", Path.Combine(root, "stubs", s, "start.sh")).WaitForExit();
        // notepad (the upload report) and the browser stand-ins
        Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
    }

    public OaJobsTests()
    {
        Directory.CreateDirectory(dir);
        commfuncModule.configFileName = Path.Combine(dir, "steel.xml");
        Server("127.0.0.1");
    }

    public void Dispose() => commfuncModule.configFileName = config;

    static void Server(string ip) => File.WriteAllText(commfuncModule.configFileName,
        "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<data xmlns=\"路径\"><serverip>" + ip + "</serverip></data>");

    static string OaState() => File.ReadAllText(Path.Combine(oaData, "state.json"));

    [Fact]
    public void StartSignsInToTheOaAndEnablesUploads()
    {
        var main = new mainForm();
        Assert.NotEqual("", commfuncModule.myOAName);
        Assert.True(main.ftpuploadMenuItem.Enabled && main.uploadfileMenuItem.Enabled);
        main.Dispose();
    }

    [Fact]
    public void StartWithoutOaLeavesNoNameAndUploadsDisabled()
    {
        Server("127.0.0.1:1");
        var main = new mainForm();
        Assert.Equal("", commfuncModule.myOAName);
        Assert.False(main.ftpuploadMenuItem.Enabled || main.uploadfileMenuItem.Enabled);
        main.Dispose();
    }

    [Fact]
    public void LoginOaShowsTheOaPageInTheBrowser()
    {
        string log = Path.Combine(oaData, "oa.log");
        int before = File.ReadAllText(log).Split(new[] { "\"GET / " }, StringSplitOptions.None).Length;
        var main = new mainForm();
        Call(main, "loginOAMenuItem_Click");
        main.Dispose();
        for (int i = 0; i < 50 && File.ReadAllText(log).Split(new[] { "\"GET / " }, StringSplitOptions.None).Length == before; i++)
            Thread.Sleep(100);
        Assert.Equal(before + 1, File.ReadAllText(log).Split(new[] { "\"GET / " }, StringSplitOptions.None).Length);
    }

    [Fact]
    public void UploadFilePutsItInLibraryAndRegistersIt()
    {
        string name = "资料 " + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt", file = Path.Combine(dir, name);
        File.WriteAllText(file, "钢板规格");
        Func<string> said = null;
        Job<uploadfileForm>("uploadfileMenuItem_Click", f =>
        {
            f.fileTextBox.Text = file;
            said = Answer();
            Call(f, "uploadBtn_Click");
        });
        Assert.Equal("上传资料成功！", said());
        Assert.Equal("钢板规格", File.ReadAllText(Path.Combine(ftp, "library", name)));
        Assert.Contains("\"filepath\": \"download/library/" + name + "\"", OaState());
    }

    [Fact]
    public void UploadFileRefusedWhenServerDoesNotAnswer()
    {
        string file = Path.Combine(dir, "a.txt");
        File.WriteAllText(file, "x");
        Func<string> said = null;
        Job<uploadfileForm>("uploadfileMenuItem_Click", f =>
        {
            f.fileTextBox.Text = file;
            f.ipTextBox.Text = "127.0.0.1:1";
            said = Answer();
            Call(f, "uploadBtn_Click");
        });
        Assert.Equal("服务器连接失败，无法进行资料上传！", said());
        Assert.Equal("127.0.0.1", commfuncModule.readXml(commfuncModule.configFileName, "serverip"));
    }

    [Fact]
    public void UploadPartsSendsTheDrawingToPartsAndRecordsItsPath()
    {
        string part = "D" + Guid.NewGuid().ToString("N").Substring(0, 6), drawings = Path.Combine(dir, "8mm");
        Directory.CreateDirectory(drawings);
        File.WriteAllText(Path.Combine(drawings, part + ".dwg"), "drawing " + part);
        var wb = new HSSFWorkbook();
        ISheet sh = wb.CreateSheet("明细");
        string[][] rows = { new[] { "明细表" }, new[] { "序号", "图号", "图名", "面积", "备注" }, new[] { "1", part, "底板", "0.5", "" } };
        for (int r = 0; r < rows.Length; r++)
            for (int c = 0; c < rows[r].Length; c++)
                (sh.GetRow(r) ?? sh.CreateRow(r)).CreateCell(c).SetCellValue(rows[r][c]);
        string plan = Path.Combine(dir, "plan.xls");
        using (var fs = File.Create(plan)) wb.Write(fs);
        Job<uploadparts>("ftpuploadMenuItem_Click", f =>
        {
            f.clientsComboBox.Text = "客户乙";
            f.drawingpathTextBox.Text = drawings;
            f.planExlTextBox.Text = plan;
            f.uploaddrawCheckBox.Checked = true;
            Call(f, "uploadBtn_Click");
        });
        Assert.Equal("drawing " + part, File.ReadAllText(Path.Combine(ftp, "parts", part + ".dwg")));
        Assert.Contains("\"drawpath\": \"download/parts/" + part + ".dwg\"", OaState());
    }

    [Fact]
    public void PrintNumbersFollowOneAnother()
    {
        int bc = int.Parse(commfuncModule.getBTQnum());
        Assert.Equal(bc + 1, int.Parse(commfuncModule.getBTQnum()));
        string[] a = commfuncModule.FCDnum().Split('-'), b = commfuncModule.FCDnum().Split('-');
        Assert.Equal(commfuncModule.FormatDate2Six(DateTime.Today), a[0]);
        Assert.Equal(new[] { a[0], (int.Parse(a[1]) + 1).ToString() }, b);
        // A server that doesn't answer gives no number, after its message.
        Server("127.0.0.1:1");
        Answer();
        Assert.Equal("", commfuncModule.FCDnum());
    }

    [Fact]
    public void UploadPartsOpensWhenSavedServerDoesNotAnswer()
    {
        Server("127.0.0.1:1");
        var f = new uploadparts();
        Assert.Empty(f.clientsComboBox.Items);
        f.Dispose();
    }
}
