using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace mibevex
{
    /// <summary>
    /// In a drawing chosen here, each circle and arc on layer "0" becomes a run of straight
    /// segments; the drawing is left open for checking.
    /// </summary>
    public class cirPloyForm : Form
    {
        private IContainer components;
        internal virtual TextBox nTextBox { get; private set; }
        internal virtual Label Label1 { get; private set; }
        internal virtual Button openBtn { get; private set; }
        internal OpenFileDialog OpenFileDialog1;
        // As mainForm keeps them: the AutoCAD last started here and the drawing left open in it.
        internal AutoCAD.AcadApplicationClass cadApp;
        internal AutoCAD.AcadDocument cadDoc;

        public cirPloyForm()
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
            this.nTextBox = new TextBox();
            this.openBtn = new Button();
            this.OpenFileDialog1 = new OpenFileDialog();
            base.SuspendLayout();
            this.Label1.Location = new Point(16, 16);
            this.Label1.Size = new Size(64, 16);
            this.Label1.Text = "分段数";
            this.nTextBox.Location = new Point(88, 13);
            this.nTextBox.Size = new Size(96, 21);
            this.nTextBox.Text = "0";
            this.openBtn.Location = new Point(200, 12);
            this.openBtn.Size = new Size(104, 24);
            this.openBtn.Text = "选择图形";
            this.openBtn.Click += new EventHandler(this.openBtn_Click);
            this.OpenFileDialog1.RestoreDirectory = true;
            this.OpenFileDialog1.Title = "请选择要转换的CAD文件";
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(320, 50);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.nTextBox);
            base.Controls.Add(this.openBtn);
            base.Name = "cirPloyForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "圆弧展开";
            base.ResumeLayout(false);
        }

        private void openBtn_Click(object sender, EventArgs e)
        {
            int n = checked((int) Math.Round(Conversion.Val(this.nTextBox.Text)));
            // Empty text reads as 0; no segments, nothing to do.
            if (n <= 0) return;
            if (this.OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // As in circle2circleMenuItem_Click: a new visible AutoCAD, the document left open.
                cadApp = new AutoCAD.AcadApplicationClass();
                cadApp.Visible = true;
                cadDoc = cadApp.Documents.Open(this.OpenFileDialog1.FileName, Type.Missing, Type.Missing);
                cadApp.ZoomExtents();
                long i = cir2Ploy(cadDoc, n);
                cadDoc.SendCommand("re ");
                cadDoc.SendCommand("共转换了<" + i.ToString() + ">个圆和圆弧！");
            }
        }

        /// <summary>
        /// Returns how many circles and arcs were replaced. Each is cut into n equal steps of
        /// angle: the points are its start point turned about its centre by 1/n, 2/n ... of its
        /// total angle (a circle starts at angle 0 and turns a full 2π), joined by lines.
        /// </summary>
        internal static long cir2Ploy(AutoCAD.AcadDocument cadDoc, int n)
        {
            long num = 0;
            AutoCAD.AcadBlock item = cadDoc.Blocks.Item(0);
            // Walked from the end, so the lines appended are not visited.
            for (int i = item.Count - 1; i >= 0; i--)
            {
                AutoCAD.AcadEntity ent = item.Item(i);
                if (ent.Layer != "0") continue;
                double[] c;
                double[] p1;
                double total;
                if (ent.ObjectName == "AcDbCircle")
                {
                    AutoCAD.AcadCircle cir = (AutoCAD.AcadCircle)ent;
                    c = (double[])cir.Center;
                    p1 = new double[] { c[0] + cir.Radius, c[1], 0 };
                    total = 2.0 * Math.PI;
                }
                else if (ent.ObjectName == "AcDbArc")
                {
                    AutoCAD.AcadArc arc = (AutoCAD.AcadArc)ent;
                    c = (double[])arc.Center;
                    p1 = (double[])arc.StartPoint;
                    total = arc.TotalAngle;
                }
                else continue;
                for (int j = 1; j <= n; j++)
                {
                    double[] p2 = new double[] { commfuncModule.calArcX(c[0], c[1], p1[0], p1[1], total / n), commfuncModule.calArcY(c[0], c[1], p1[0], p1[1], total / n), 0 };
                    cadDoc.ModelSpace.AddLine(p1, p2);
                    p1 = p2;
                }
                ent.Delete();
                num = num + 1;
            }
            return num;
        }
    }
}
