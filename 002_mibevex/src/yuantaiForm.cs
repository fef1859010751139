using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace mibevex
{
    /// <summary>
    /// The flat pattern of a truncated cone: top and bottom diameter and height in, the annular
    /// sector's radii and angle shown, and its cutting program written to tmp.nc.
    /// </summary>
    public class yuantaiForm : Form
    {
        private IContainer components;
        internal virtual TextBox topTextBox { get; private set; }
        internal virtual TextBox botTextBox { get; private set; }
        internal virtual TextBox hTextBox { get; private set; }
        internal virtual Label Label1 { get; private set; }
        internal virtual Label Label2 { get; private set; }
        internal virtual Label Label3 { get; private set; }
        internal virtual Label Label4 { get; private set; }
        internal virtual Label resultLabel { get; private set; }
        internal virtual Button makepgBtn { get; private set; }

        public yuantaiForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.Label1 = new Label();
            this.Label2 = new Label();
            this.Label3 = new Label();
            this.Label4 = new Label();
            this.topTextBox = new TextBox();
            this.botTextBox = new TextBox();
            this.hTextBox = new TextBox();
            this.resultLabel = new Label();
            this.makepgBtn = new Button();
            base.SuspendLayout();
            this.Label1.BackColor = Color.Gold;
            this.Label1.Location = new Point(16, 8);
            this.Label1.Size = new Size(320, 16);
            this.Label1.Text = "尺寸应包含割缝宽度mm";
            this.Label2.Location = new Point(16, 40);
            this.Label2.Size = new Size(64, 16);
            this.Label2.Text = "上口直径";
            this.topTextBox.Location = new Point(88, 37);
            this.topTextBox.Size = new Size(96, 21);
            this.topTextBox.Text = "0";
            this.Label3.Location = new Point(16, 72);
            this.Label3.Size = new Size(64, 16);
            this.Label3.Text = "下口直径";
            this.botTextBox.Location = new Point(88, 69);
            this.botTextBox.Size = new Size(96, 21);
            this.botTextBox.Text = "0";
            this.Label4.Location = new Point(16, 104);
            this.Label4.Size = new Size(64, 16);
            this.Label4.Text = "高";
            this.hTextBox.Location = new Point(88, 101);
            this.hTextBox.Size = new Size(96, 21);
            this.hTextBox.Text = "0";
            this.resultLabel.Location = new Point(16, 136);
            this.resultLabel.Size = new Size(320, 16);
            this.makepgBtn.Location = new Point(232, 100);
            this.makepgBtn.Size = new Size(104, 24);
            this.makepgBtn.Text = "生成程序";
            this.makepgBtn.Click += new EventHandler(this.makepgBtn_Click);
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(352, 168);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.topTextBox);
            base.Controls.Add(this.Label3);
            base.Controls.Add(this.botTextBox);
            base.Controls.Add(this.Label4);
            base.Controls.Add(this.hTextBox);
            base.Controls.Add(this.resultLabel);
            base.Controls.Add(this.makepgBtn);
            base.Name = "yuantaiForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "圆台展开";
            base.ResumeLayout(false);
        }

        private void makepgBtn_Click(object sender, EventArgs e)
        {
            double top = Conversion.Val(this.topTextBox.Text);
            double bot = Conversion.Val(this.botTextBox.Text);
            double h = Conversion.Val(this.hTextBox.Text);
            // Empty text reads as 0; a zero dimension, or equal diameters (a cylinder, no apex),
            // gives no sector, so nothing is written.
            if (top <= 0 | bot <= 0 | h <= 0 | top == bot) return;
            // The slant side L runs from the height and the radius difference. The sector's outer
            // radius is to L as the larger radius is to that difference, and its angle is the
            // larger rim's length over that radius: π·|bot-top| / L. For 100, 200, 100:
            // L = 111.803, R = 223.607, r = 111.803, 161.0°.
            double L = commfuncModule.distanceTo(0, 0, h, (bot - top) / 2.0);
            double R = Math.Max(top, bot) * L / Math.Abs(bot - top);
            double a = Math.PI * Math.Abs(bot - top) / L;
            this.resultLabel.Text = "R=" + ncStr(R) + "  r=" + ncStr(R - L) + "  角度=" + ncStr(a * 180.0 / Math.PI);
            StreamWriter writer = new StreamWriter("tmp.nc");
            writeSector(writer, R, R - L, a);
            writer.Close();
            Interaction.Shell("notepad tmp.nc", AppWinStyle.NormalFocus, false, -1);
        }

        /// <summary>
        /// One closed annular sector, cut from its outer corner at angle 0: in along the first
        /// edge, the inner arc counter-clockwise, out along the second edge, the outer arc
        /// clockwise back. Moves are relative; I/J give the arc centre from the arc's start.
        /// </summary>
        internal static void writeSector(StreamWriter writer, double R, double r, double a)
        {
            double ix = commfuncModule.calArcX(0, 0, r, 0, a);
            double iy = commfuncModule.calArcY(0, 0, r, 0, a);
            double ox = commfuncModule.calArcX(0, 0, R, 0, a);
            double oy = commfuncModule.calArcY(0, 0, R, 0, a);
            writer.WriteLine("M17");
            writer.WriteLine("G01X" + ncStr(r - R));
            writer.WriteLine("G03X" + ncStr(ix - r) + "Y" + ncStr(iy) + "I" + ncStr(-r) + "J0.");
            writer.WriteLine("G01X" + ncStr(ox - ix) + "Y" + ncStr(oy - iy));
            writer.WriteLine("G02X" + ncStr(R - ox) + "Y" + ncStr(-oy) + "I" + ncStr(-ox) + "J" + ncStr(-oy));
            writer.WriteLine("M18");
        }

        /// <summary>
        /// A number as the NC words take it: three decimals, and a trailing point on whole
        /// numbers, so 60 is written "60." as the sibling programs write it.
        /// </summary>
        internal static string ncStr(double v)
        {
            string s = Strings.Trim(Conversion.Str(Math.Round(v, 3) + 0.0));
            if (Strings.InStr(s, ".", CompareMethod.Binary) <= 0) s += ".";
            return s;
        }
    }
}
