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
    /// A ring cut into equal segments on common edges: outer and inner diameter and the segment
    /// count in, the cutting program written to tmp.nc. flangeForm is the same ring uncut.
    /// </summary>
    public class divideCirForm : Form
    {
        private IContainer components;
        internal virtual TextBox outTextBox { get; private set; }
        internal virtual TextBox inTextBox { get; private set; }
        internal virtual TextBox nTextBox { get; private set; }
        internal virtual Label Label1 { get; private set; }
        internal virtual Label Label2 { get; private set; }
        internal virtual Label Label3 { get; private set; }
        internal virtual Label Label4 { get; private set; }
        internal virtual Button makepgBtn { get; private set; }
        // flangeForm clears this: no segment count, no radial cuts.
        protected bool segmented = true;

        public divideCirForm()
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
            this.outTextBox = new TextBox();
            this.inTextBox = new TextBox();
            this.nTextBox = new TextBox();
            this.makepgBtn = new Button();
            base.SuspendLayout();
            this.Label1.BackColor = Color.Gold;
            this.Label1.Location = new Point(16, 8);
            this.Label1.Size = new Size(320, 16);
            this.Label1.Text = "尺寸应包含割缝宽度mm";
            this.Label2.Location = new Point(16, 40);
            this.Label2.Size = new Size(64, 16);
            this.Label2.Text = "外径";
            this.outTextBox.Location = new Point(88, 37);
            this.outTextBox.Size = new Size(96, 21);
            this.outTextBox.Text = "0";
            this.Label3.Location = new Point(16, 72);
            this.Label3.Size = new Size(64, 16);
            this.Label3.Text = "内径";
            this.inTextBox.Location = new Point(88, 69);
            this.inTextBox.Size = new Size(96, 21);
            this.inTextBox.Text = "0";
            this.Label4.Location = new Point(16, 104);
            this.Label4.Size = new Size(64, 16);
            this.Label4.Text = "分段数";
            this.nTextBox.Location = new Point(88, 101);
            this.nTextBox.Size = new Size(96, 21);
            this.nTextBox.Text = "0";
            this.makepgBtn.Location = new Point(232, 100);
            this.makepgBtn.Size = new Size(104, 24);
            this.makepgBtn.Text = "生成程序";
            this.makepgBtn.Click += new EventHandler(this.makepgBtn_Click);
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(352, 144);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.outTextBox);
            base.Controls.Add(this.Label3);
            base.Controls.Add(this.inTextBox);
            base.Controls.Add(this.Label4);
            base.Controls.Add(this.nTextBox);
            base.Controls.Add(this.makepgBtn);
            base.Name = "divideCirForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "分断圆环";
            base.ResumeLayout(false);
        }

        // Protected, so flangeForm's button finds it too.
        protected void makepgBtn_Click(object sender, EventArgs e)
        {
            double R = Conversion.Val(this.outTextBox.Text) / 2.0;
            double r = Conversion.Val(this.inTextBox.Text) / 2.0;
            int n = checked((int) Math.Round(Conversion.Val(this.nTextBox.Text)));
            // Empty text reads as 0; a zero diameter or count gives no ring or segments, so nothing
            // is written.
            if (R <= 0 | r <= 0 | (n <= 0 & segmented)) return;
            // From the ring's centre: the hole first (a G03 with I/J and no end point is a full
            // circle; I is the centre seen from the rim point at angle 0), then one radial cut every
            // 360°/n from the hole's rim out to the rim, the last one at 360° ending at angle 0 on
            // the outer rim, where the outer circle is cut last so the segments stay held until the
            // end.
            StreamWriter writer = new StreamWriter("tmp.nc");
            writer.WriteLine("G00X" + yuantaiForm.ncStr(r));
            writer.WriteLine("M17");
            writer.WriteLine("G03I" + yuantaiForm.ncStr(-r) + "J0.");
            writer.WriteLine("M18");
            double x = r;
            double y = 0;
            for (int k = 1; k <= n; k++)
            {
                double a = 2.0 * Math.PI * k / n;
                double ix = commfuncModule.calArcX(0, 0, r, 0, a);
                double iy = commfuncModule.calArcY(0, 0, r, 0, a);
                writer.WriteLine("G00X" + yuantaiForm.ncStr(ix - x) + "Y" + yuantaiForm.ncStr(iy - y));
                writer.WriteLine("M17");
                writer.WriteLine("G01X" + yuantaiForm.ncStr(commfuncModule.calArcX(0, 0, R - r, 0, a)) + "Y" + yuantaiForm.ncStr(commfuncModule.calArcY(0, 0, R - r, 0, a)));
                writer.WriteLine("M18");
                x = commfuncModule.calArcX(0, 0, R, 0, a);
                y = commfuncModule.calArcY(0, 0, R, 0, a);
            }
            // Uncut (a flange), the hole's rim point at angle 0 moves straight out to the rim.
            if (n == 0) writer.WriteLine("G00X" + yuantaiForm.ncStr(R - r));
            writer.WriteLine("M17");
            writer.WriteLine("G03I" + yuantaiForm.ncStr(-R) + "J0.");
            writer.WriteLine("M18");
            writer.Close();
            Interaction.Shell("notepad tmp.nc", AppWinStyle.NormalFocus, false, -1);
        }
    }
}
