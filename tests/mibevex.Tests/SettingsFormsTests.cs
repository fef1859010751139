using System;
using System.Linq;
using System.Windows.Forms;
using mibevex;
using Xunit;

// 设置 ▸ 选项 ▸ 精度 / jpg规格 and 设置 ▸ 关于 ▸ 感谢, each opened from mainForm's menu handler.
public class SettingsFormsTests
{
    [Fact]
    public void PrecisionKeepsTypedValuesForIsEqual()
    {
        double equ = commfuncModule.m_EQUPRECISION, len = commfuncModule.m_PRECISIONLENGTH;
        FormJobs.Job<PrecisionForm>("closeprecisMenuItem_Click", f =>
        {
            Assert.Equal(equ, Microsoft.VisualBasic.Conversion.Val(f.TextBox1.Text));
            f.TextBox1.Text = "0.01";
            f.TextBox2.Text = "0.5mm";
            FormJobs.Call(f, "okBtn_Click");
        });
        Assert.Equal(0.5, commfuncModule.m_PRECISIONLENGTH);
        Assert.True(commfuncModule.isEqual(0, 0, 0.005, 0));
        commfuncModule.m_EQUPRECISION = equ;
        commfuncModule.m_PRECISIONLENGTH = len;
    }

    [Fact]
    public void JpgSizeNonNumericBecomesZero()
    {
        FormJobs.Job<jpgWHForm>("jpgWHMenuItem_Click", f =>
        {
            Assert.Equal("400", f.TextBox1.Text);
            f.TextBox1.Text = "640";
            f.TextBox2.Text = "abc";
            FormJobs.Call(f, "okBtn_Click");
        });
        Assert.Equal(640, commfuncModule.m_jpgWidth);
        Assert.Equal(0, commfuncModule.m_jpgHeight);
        commfuncModule.m_jpgWidth = 400;
        commfuncModule.m_jpgHeight = 330;
    }

    [Fact]
    public void ThanksClosesOnClickAndTogglesHiddenJobs()
    {
        var main = new mainForm();
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            var f = Application.OpenForms.OfType<flowerForm>().FirstOrDefault(x => x.Visible);
            if (f == null) return;
            t.Stop();
            FormJobs.Call(f, "PictureBox1_Click");
        };
        t.Start();
        FormJobs.Call(main, "forMenuItem_Click");
        t.Dispose();
        Assert.True(main.circle2circleMenuItem.Visible);
        Assert.True(main.cirSaw2MenuItem.Visible);
        Assert.True(commfuncModule.hsCloseIt);
        main.Dispose();
        commfuncModule.hsCloseIt = commfuncModule.oHwnd = commfuncModule.dMode = false;
    }
}
