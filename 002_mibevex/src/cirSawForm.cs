using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace mibevex
{
    /// <summary>
    /// saw1: in a drawing chosen here, each circle of the given diameter on layer "0" becomes a
    /// closed outline of n straight teeth on layer 临时圆, like circle2Circle does with circles;
    /// the drawing is left open for checking.
    /// </summary>
    public class cirSawForm : Form
    {
        private IContainer components;
        internal virtual TextBox dTextBox { get; private set; }
        internal virtual TextBox nTextBox { get; private set; }
        internal virtual TextBox hTextBox { get; private set; }
        internal virtual Label Label1 { get; private set; }
        internal virtual Label Label2 { get; private set; }
        internal virtual Label Label3 { get; private set; }
        internal virtual Button openBtn { get; private set; }
        internal OpenFileDialog OpenFileDialog1;
        // As mainForm keeps them: the AutoCAD last started here and the drawing left open in it.
        internal AutoCAD.AcadApplicationClass cadApp;
        internal AutoCAD.AcadDocument cadDoc;
        // saw2 (cirSaw2Form) sets this: arc teeth instead of straight ones.
        protected bool arcTeeth = false;

        public cirSawForm()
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
            this.dTextBox = new TextBox();
            this.nTextBox = new TextBox();
            this.hTextBox = new TextBox();
            this.openBtn = new Button();
            this.OpenFileDialog1 = new OpenFileDialog();
            base.SuspendLayout();
            this.Label1.Location = new Point(16, 16);
            this.Label1.Size = new Size(64, 16);
            this.Label1.Text = "圆的直径";
            this.dTextBox.Location = new Point(88, 13);
            this.dTextBox.Size = new Size(96, 21);
            this.dTextBox.Text = "0";
            this.Label2.Location = new Point(16, 48);
            this.Label2.Size = new Size(64, 16);
            this.Label2.Text = "齿数";
            this.nTextBox.Location = new Point(88, 45);
            this.nTextBox.Size = new Size(96, 21);
            this.nTextBox.Text = "0";
            this.Label3.Location = new Point(16, 80);
            this.Label3.Size = new Size(64, 16);
            this.Label3.Text = "齿深";
            this.hTextBox.Location = new Point(88, 77);
            this.hTextBox.Size = new Size(96, 21);
            this.hTextBox.Text = "0";
            this.openBtn.Location = new Point(200, 76);
            this.openBtn.Size = new Size(104, 24);
            this.openBtn.Text = "选择图形";
            this.openBtn.Click += new EventHandler(this.openBtn_Click);
            this.OpenFileDialog1.RestoreDirectory = true;
            this.OpenFileDialog1.Title = "请选择要转换的CAD文件";
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(320, 114);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.dTextBox);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.nTextBox);
            base.Controls.Add(this.Label3);
            base.Controls.Add(this.hTextBox);
            base.Controls.Add(this.openBtn);
            base.Name = "cirSawForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "saw1";
            base.ResumeLayout(false);
        }

        // Protected, so cirSaw2Form's button finds it too.
        protected void openBtn_Click(object sender, EventArgs e)
        {
            double d = Conversion.Val(this.dTextBox.Text);
            int n = checked((int) Math.Round(Conversion.Val(this.nTextBox.Text)));
            double h = Conversion.Val(this.hTextBox.Text);
            // Empty text reads as 0; a zero diameter, count or (straight) tooth depth gives no
            // teeth, so nothing is done.
            if (d <= 0 | n <= 0 | (h <= 0 & !arcTeeth)) return;
            if (this.OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // As in circle2circleMenuItem_Click: a new visible AutoCAD, the document left open,
                // the count echoed on its command line.
                cadApp = new AutoCAD.AcadApplicationClass();
                cadApp.Visible = true;
                cadDoc = cadApp.Documents.Open(this.OpenFileDialog1.FileName, Type.Missing, Type.Missing);
                cadApp.ZoomExtents();
                long i = circle2Saw(cadDoc, d, n, h, arcTeeth);
                cadDoc.SendCommand("re ");
                cadDoc.SendCommand("共转换了<" + i.ToString() + ">个圆，它们目前都处在<临时圆>图层上！");
            }
        }

        /// <summary>
        /// Returns how many circles were replaced. The n tooth tips lie on the circle every 360°/n
        /// from angle 0. Straight teeth run from each tip to a root h deeper halfway to the next
        /// tip and on to that tip; an arc tooth is the arc from tip to tip about the circle's point
        /// halfway between them.
        /// </summary>
        internal static long circle2Saw(AutoCAD.AcadDocument cadDoc, double d, int n, double h, bool arcTeeth)
        {
            long num = 0;
            cadDoc.Layers.Add("临时圆");
            AutoCAD.AcadBlock item = cadDoc.Blocks.Item(0);
            // Walked from the end, so the teeth appended are not visited.
            for (int i = item.Count - 1; i >= 0; i--)
            {
                if (item.Item(i).Layer == "0" && item.Item(i).ObjectName == "AcDbCircle")
                {
                    AutoCAD.AcadCircle circleEnt = (AutoCAD.AcadCircle)item.Item(i);
                    // Diameters match within m_PRECISIONLENGTH, as in circle2Circle.
                    if (Math.Abs(circleEnt.Diameter - d) <= commfuncModule.m_PRECISIONLENGTH)
                    {
                        double[] c = (double[])circleEnt.Center;
                        // The point at radius rr and angle a about the centre.
                        double[] pt(double rr, double a) => new double[] { commfuncModule.calArcX(c[0], c[1], c[0] + rr, c[1], a), commfuncModule.calArcY(c[0], c[1], c[0] + rr, c[1], a), 0 };
                        double step = Math.PI / n;
                        for (int k = 0; k < n; k++)
                        {
                            double[] t1 = pt(d / 2.0, 2 * k * step);
                            double[] t2 = pt(d / 2.0, 2 * (k + 1) * step);
                            AutoCAD.AcadEntity[] teeth;
                            if (arcTeeth)
                            {
                                double[] m = pt(d / 2.0, (2 * k + 1) * step);
                                teeth = new AutoCAD.AcadEntity[] { cadDoc.ModelSpace.AddArc(m, commfuncModule.distanceTo(m[0], m[1], t1[0], t1[1]), commfuncModule.CalAngle(t2[0] - m[0], t2[1] - m[1]), commfuncModule.CalAngle(t1[0] - m[0], t1[1] - m[1])) };
                            }
                            else
                            {
                                double[] v = pt(d / 2.0 - h, (2 * k + 1) * step);
                                teeth = new AutoCAD.AcadEntity[] { cadDoc.ModelSpace.AddLine(t1, v), cadDoc.ModelSpace.AddLine(v, t2) };
                            }
                            foreach (AutoCAD.AcadEntity tooth in teeth)
                            {
                                tooth.Layer = "临时圆";
                                tooth.color = AutoCAD.ACAD_COLOR.acGreen;
                            }
                        }
                        circleEnt.Delete();
                        num = num + 1;
                    }
                }
            }
            return num;
        }
    }
}
