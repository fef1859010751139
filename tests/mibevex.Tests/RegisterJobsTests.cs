using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using mibevex;
using Xunit;
using static FormJobs;

// The document register (资料管理 ▸ 查阅 / 归还, hidden and disabled): datumForm and returnForm on the ODBC data source
// JYdatum, the PostgreSQL server of stubs/db. Each form is opened from mainForm's menu handler as the click would.
public class RegisterJobsTests : IDisposable
{
    // Every row a test writes carries this tag in its company or drawing number; Dispose deletes them.
    readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

    static RegisterJobsTests()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "stubs", "db", "start.sh")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        Process.Start("bash", Path.Combine(root, "stubs", "db", "start.sh")).WaitForExit();
        if (Environment.GetEnvironmentVariable("ODBCINI") == null)
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(root, "002_mibevex", "db", "odbc.ini"));
    }

    public void Dispose()
    {
        Sql("DELETE FROM 流水帐 WHERE 名称 LIKE ?", "%" + tag);
        Sql("DELETE FROM 入库表 WHERE 图号 LIKE ?", "%" + tag);
    }

    // Runs one statement on the register as the forms connect to it (DSN JYdatum, user admin); the first value read.
    static object Sql(string sql, params object[] values)
    {
        using (var c = new OdbcConnection("DSN=JYdatum;UID=admin"))
        using (var cmd = new OdbcCommand(sql, c))
        {
            foreach (var v in values) cmd.Parameters.AddWithValue("p", v);
            c.Open();
            return cmd.ExecuteScalar();
        }
    }

    static string[] Column(DataTable table, string column) => table.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToArray();

    [Fact]
    public void Datum_AddsQueriesAndLendsADocument()
    {
        Job<datumForm>("datumsMenuItem_Click", f =>
        {
            f.companyTextBox.Text = "甲" + tag;
            f.drawTextBox.Text = "T-" + tag;
            f.quantityTextBox.Text = "2";
            Answer();
            f.addBtn.PerformClick();

            f.companyComboBox.Text = "甲" + tag;
            f.queryBtn.PerformClick();
            Assert.Equal(new[] { "T-" + tag }, Column(f.DataSet11.入库表, "图号"));
            f.companyComboBox.Text = "All";
            f.querydrawTextBox.Text = "T-" + tag;
            f.queryBtn.PerformClick();
            Assert.Equal(new[] { "甲" + tag }, Column(f.DataSet11.入库表, "公司"));

            f.datumDG.CurrentCell = new DataGridCell(0, 2);
            Assert.Equal("2", f.quantityTextBox.Text);
            Answer("王五");
            f.lendBtn.PerformClick();
        });
        Assert.Equal((short)1, Sql("SELECT 数量 FROM 入库表 WHERE 图号 = ?", "T-" + tag));
        Assert.Equal("王五", Sql("SELECT 借用人 FROM 流水帐 WHERE 名称 = ? AND 归还时间 IS NULL AND 备注 = '借出'", "T-" + tag));
    }

    [Fact]
    public void Return_ListsQueriesReturnsAndShowsOverdueLoans()
    {
        Sql("INSERT INTO 入库表(公司, 数量, 图号) VALUES (?, 0, ?)", "乙" + tag, "R-" + tag);
        object key = Sql("SELECT 编号 FROM 入库表 WHERE 图号 = ?", "R-" + tag);
        Sql("INSERT INTO 流水帐(资料编号, 名称, 借用人, 数量, 借用时间, 备注) VALUES (?, ?, ?, 1, ?, '借出')", key, "R-" + tag, "赵" + tag, DateTime.Now.AddDays(-90));
        Job<returnForm>("returnMenuItem_Click", f =>
        {
            f.oldqueryBtn.PerformClick();
            Assert.Contains("R-" + tag, Column(f.DataSet21.流水帐, "名称"));

            f.querydrawTextBox.Text = "R-" + tag;
            f.queryBtn.PerformClick();
            // The borrower list starts at grid row 0: one row gives All and its borrower.
            Call(f, "Label10_Click");
            Assert.Equal(new object[] { "All", "赵" + tag }, f.querynameComboBox.Items.Cast<object>());
            // A second, recent loan of the same document stays out on return of the first.
            Sql("INSERT INTO 流水帐(资料编号, 名称, 借用人, 数量, 借用时间, 备注) VALUES (?, ?, ?, 1, ?, '借出')", key, "R-" + tag, "钱" + tag, DateTime.Now);
            f.querydrawTextBox.Text = "";
            f.querynameComboBox.Text = "赵" + tag;
            f.queryBtn.PerformClick();
            Assert.Equal(new[] { "R-" + tag }, Column(f.DataSet21.流水帐, "名称"));

            f.borrowerDG.CurrentCell = new DataGridCell(0, 3);
            Assert.Equal(key.ToString(), f.keyTextBox.Text);
            Answer();
            f.returnBtn.PerformClick();
            // Returning the same loan again changes nothing.
            Answer();
            f.returnBtn.PerformClick();
            f.oldqueryBtn.PerformClick();
            Assert.DoesNotContain("R-" + tag, Column(f.DataSet21.流水帐, "名称"));
        });
        Assert.Equal((short)1, Sql("SELECT 数量 FROM 入库表 WHERE 编号 = ?", key));
        Assert.Equal((short)1, Sql("SELECT 数量 FROM 流水帐 WHERE 借用人 = ? AND 归还时间 IS NULL", "钱" + tag));
        Assert.Equal("已归还", Sql("SELECT 备注 FROM 流水帐 WHERE 名称 = ? AND 归还时间 IS NOT NULL", "R-" + tag));
    }

    [Fact]
    public void Datum_RefusesADocumentWithoutCompany()
    {
        Func<string> said = null;
        Job<datumForm>("datumsMenuItem_Click", f =>
        {
            f.companyTextBox.Text = " ";
            f.drawTextBox.Text = "T-" + tag;
            said = Answer();
            f.addBtn.PerformClick();
        });
        Assert.Equal("公司和图号不能为空！", said());
        Assert.Equal(0L, Convert.ToInt64(Sql("SELECT count(*) FROM 入库表 WHERE 图号 = ?", "T-" + tag)));
    }

    [Fact]
    public void Datum_SelectingARecordShowsNoValueOfThePreviousOne()
    {
        Sql("INSERT INTO 入库表(存放位置, 公司, 数量, 图号, 备注) VALUES ('A1', ?, 2, ?, '已归还')", "丙a" + tag, "S1-" + tag);
        Sql("INSERT INTO 入库表(公司, 数量, 图号) VALUES (?, 3, ?)", "丙b" + tag, "S2-" + tag);
        Job<datumForm>("datumsMenuItem_Click", f =>
        {
            f.companyComboBox.Text = "All";
            f.querydrawTextBox.Text = tag;
            f.queryBtn.PerformClick();
            f.datumDG.CurrentCell = new DataGridCell(0, 2);
            f.datumDG.CurrentCell = new DataGridCell(1, 2);
            // The second record has no place and no remark: its empty fields show empty, not the first record's.
            Assert.Equal(new[] { "", "丙b" + tag, "3", "S2-" + tag, "" },
                new[] { f.positionTextBox.Text, f.companyTextBox.Text, f.quantityTextBox.Text, f.drawTextBox.Text, f.demoTextBox.Text });
            Answer("王五");
            f.lendBtn.PerformClick();
        });
        Assert.Equal((short)2, Sql("SELECT 数量 FROM 入库表 WHERE 图号 = ?", "S2-" + tag));
    }

    [Fact]
    public void Datum_LendsTheLastCopyOnlyOnce()
    {
        Sql("INSERT INTO 入库表(存放位置, 公司, 数量, 图号, 入库时间, 柜号, 备注) VALUES ('A1', ?, 1, ?, '', '', '')", "丁" + tag, "L-" + tag);
        Func<string> said = null;
        Job<datumForm>("datumsMenuItem_Click", f =>
        {
            f.companyComboBox.Text = "All";
            f.querydrawTextBox.Text = "L-" + tag;
            f.queryBtn.PerformClick();
            f.datumDG.CurrentCell = new DataGridCell(0, 2);
            Answer("王五");
            f.lendBtn.PerformClick();
            said = Answer("李四");
            f.lendBtn.PerformClick();
        });
        Assert.Equal("此资料无库存！", said());
        Assert.Equal((short)0, Sql("SELECT 数量 FROM 入库表 WHERE 图号 = ?", "L-" + tag));
    }
}
