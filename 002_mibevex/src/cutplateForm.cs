/*
 * A dialog takes plate length along X, an end allowance, strip width and count, and bridge length
 * and count, then writes a plasma cutting program that slices a plate into full-length strips
 * sharing cut edges. On the button click the handler reads the text boxes through Val and derives
 * the cut segment length. It then writes the long strip cuts back and forth, followed by the end
 * allowance cuts on one side and then the other. The output goes to tmp.nc in the working
 * directory, which is then opened in Notepad.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace mibevex
{
    public class cutplateForm : Form
    {
        private IContainer components;
        /// <summary>
        /// Each box pairs with the label beside it: dTextBox with Label6 (cut-off allowance),
        /// ycTextBox with Label5 (strip count), xlTextBox with Label2 (plate length along X) and
        /// ylTextBox with Label3 (strip width). Every box starts at "0".
        /// </summary>
        internal virtual TextBox dTextBox { get; private set; }
        internal virtual TextBox ycTextBox { get; private set; }
        internal virtual TextBox xlTextBox { get; private set; }
        internal virtual TextBox ylTextBox { get; private set; }
        internal virtual Label Label6 { get; private set; }

        internal virtual Button makepgBtn { get; private set; }

        internal virtual Label Label5 { get; private set; }

        internal virtual Label Label2 { get; private set; }

        internal virtual Label Label1 { get; private set; }

        internal virtual Label Label3 { get; private set; }

        internal virtual PictureBox PictureBox1 { get; private set; }

        /// <summary>
        /// bcTextBox sits beside Label4 (bridge count) and blTextBox beside Label7 (bridge length).
        /// </summary>
        internal virtual TextBox bcTextBox { get; private set; }

        internal virtual TextBox blTextBox { get; private set; }

        internal virtual Label Label4 { get; private set; }

        internal virtual Label Label7 { get; private set; }

        public cutplateForm()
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(cutplateForm));
            this.dTextBox = new TextBox();
            this.ycTextBox = new TextBox();
            this.xlTextBox = new TextBox();
            this.ylTextBox = new TextBox();
            this.Label6 = new Label();
            this.makepgBtn = new Button();
            this.Label5 = new Label();
            this.Label2 = new Label();
            this.Label1 = new Label();
            this.Label3 = new Label();
            this.PictureBox1 = new PictureBox();
            this.bcTextBox = new TextBox();
            this.blTextBox = new TextBox();
            this.Label4 = new Label();
            this.Label7 = new Label();
            base.SuspendLayout();
            this.dTextBox.Location = new Point(263, 161);
            this.dTextBox.Name = "dTextBox";
            this.dTextBox.Size = new Size(72, 21);
            this.dTextBox.TabIndex = 24;
            this.dTextBox.Text = "0";
            this.ycTextBox.Location = new Point(264, 200);
            this.ycTextBox.Name = "ycTextBox";
            this.ycTextBox.Size = new Size(72, 21);
            this.ycTextBox.TabIndex = 20;
            this.ycTextBox.Text = "0";
            this.xlTextBox.Location = new Point(70, 162);
            this.xlTextBox.Name = "xlTextBox";
            this.xlTextBox.Size = new Size(96, 21);
            this.xlTextBox.TabIndex = 16;
            this.xlTextBox.Text = "0";
            this.ylTextBox.Location = new Point(69, 200);
            this.ylTextBox.Name = "ylTextBox";
            this.ylTextBox.Size = new Size(96, 21);
            this.ylTextBox.TabIndex = 15;
            this.ylTextBox.Text = "0";
            this.Label6.Location = new Point(185, 168);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(63, 18);
            this.Label6.TabIndex = 23;
            this.Label6.Text = "切断留量";
            this.makepgBtn.Location = new Point(224, 24);
            this.makepgBtn.Name = "makepgBtn";
            this.makepgBtn.Size = new Size(104, 80);
            this.makepgBtn.TabIndex = 21;
            this.makepgBtn.Text = "生成程序";
            this.makepgBtn.Click += new EventHandler(this.makepgBtn_Click);
            this.Label5.Location = new Point(184, 200);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(73, 16);
            this.Label5.TabIndex = 18;
            this.Label5.Text = "抽条数量";
            this.Label2.Location = new Point(16, 168);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(56, 16);
            this.Label2.TabIndex = 13;
            this.Label2.Text = "X向板长";
            this.Label1.BackColor = Color.Gold;
            this.Label1.Location = new Point(16, 128);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(320, 16);
            this.Label1.TabIndex = 12;
            this.Label1.Text = "尺寸应包含割缝宽度mm,不适于垂直度要求较严格的工件";
            this.Label3.Location = new Point(16, 200);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(48, 16);
            this.Label3.TabIndex = 14;
            this.Label3.Text = "抽条宽";
            this.PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new Point(16, 8);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(176, 104);
            this.PictureBox1.TabIndex = 25;
            this.PictureBox1.TabStop = false;
            this.bcTextBox.Location = new Point(264, 232);
            this.bcTextBox.Name = "bcTextBox";
            this.bcTextBox.Size = new Size(72, 21);
            this.bcTextBox.TabIndex = 29;
            this.bcTextBox.Text = "0";
            this.blTextBox.Location = new Point(68, 232);
            this.blTextBox.Name = "blTextBox";
            this.blTextBox.Size = new Size(96, 21);
            this.blTextBox.TabIndex = 27;
            this.blTextBox.Text = "0";
            this.Label4.Cursor = Cursors.SizeNS;
            this.Label4.Location = new Point(184, 232);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(73, 16);
            this.Label4.TabIndex = 28;
            this.Label4.Text = "桥接数量";
            this.Label7.Location = new Point(16, 232);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(48, 16);
            this.Label7.TabIndex = 26;
            this.Label7.Text = "桥接长";
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(360, 264);
            base.Controls.Add(this.bcTextBox);
            base.Controls.Add(this.blTextBox);
            base.Controls.Add(this.Label4);
            base.Controls.Add(this.Label7);
            base.Controls.Add(this.PictureBox1);
            base.Controls.Add(this.dTextBox);
            base.Controls.Add(this.ycTextBox);
            base.Controls.Add(this.xlTextBox);
            base.Controls.Add(this.ylTextBox);
            base.Controls.Add(this.Label6);
            base.Controls.Add(this.makepgBtn);
            base.Controls.Add(this.Label5);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.Label3);
            base.Name = "cutplateForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "等离子通长共边断薄板";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each X and Y word is written as an offset from the current point. Every G01 cut is
        /// bracketed by M17 before and M18 after, with G00 moves between cuts. Inputs go through
        /// Val, so blank or non-numeric text reads as 0.
        /// </summary>
        private void makepgBtn_Click(object sender, EventArgs e)
        {
            string yText;
              short stripCount;
              StreamWriter writer = new StreamWriter("tmp.nc");
              string Xl = Strings.Trim(this.ylTextBox.Text);
            string dd = Strings.Trim(this.dTextBox.Text);
            string bl = Strings.Trim(this.blTextBox.Text);
            string bc = Conversions.ToString(Conversion.Val(this.bcTextBox.Text));
            // A rounded strip count above 32767 throws OverflowException in this checked cast.
            stripCount = checked((short) Math.Round(Conversion.Val(this.ycTextBox.Text)));
            // Str puts a leading space before non-negative numbers, hence the Trim. The length
            // left to cut along X is the plate length minus the allowance at both ends, for
            // example 1000 - 2*5 = 990.
            string innerLength = Strings.Trim(Conversion.Str((double) (Conversion.Val(this.xlTextBox.Text) - (2.0 * Conversion.Val(dd)))));
            // Segment length between bridges: the bc bridges of length bl take their share, and
            // the rest splits into bc + 1 equal cuts. With 990, bc = 3 and bl = 10, this gives
            // (990 - 30) / 4 = 240, so each pass covers 4*240 + 3*10 = 990.
            string yc = Strings.Trim(Conversion.Str((double) ((Conversion.Val(innerLength) - (Conversions.ToDouble(bc) * Conversion.Val(bl))) / (Conversions.ToDouble(bc) + 1.0))));
            // The program writes whole numbers with a trailing point, so "990" becomes "990.".
            if (Strings.InStr(innerLength,".",CompareMethod.Binary ) <=0) innerLength += ".";
            if (Strings.InStr(Xl,".",CompareMethod.Binary ) <= 0) Xl += ".";
            if (Strings.InStr(dd,".",CompareMethod.Binary ) <= 0) dd += ".";
            if (Strings.InStr(bl,".",CompareMethod.Binary ) <= 0) bl += ".";
            if (Strings.InStr(yc,".",CompareMethod.Binary ) <= 0) yc += ".";
            yText = ("10.");
            if (Strings.InStr(yText,".",CompareMethod.Binary ) <= 0) yText += ".";
            string xText = Strings.Trim(Conversion.Str((double) (Conversion.Val(innerLength) + Conversion.Val(dd))));
            if (Strings.InStr(xText,".",CompareMethod.Binary ) <= 0) xText += ".";
            // Rapid move to the start, one inner length plus one allowance along X (995 in the
            // example).
            writer.WriteLine("G00X" + xText + "Y" + yText);
            checked
            {
                int loopStart = 1;
                // Makes stripCount + 1 passes, because n strips need n + 1 dividing lines; with 3
                // strips, passes run 1 to 4.
                int loopEnd = unchecked(stripCount + 2) - 1;
                for (int i = loopStart; i <= loopEnd; i++)
                {
                    // Passes alternate direction, odd ones cutting toward -X and even ones toward
                    // +X, so each pass starts where the last one ended.
                    if ((i % 2) == 0)
                    {
                        writer.WriteLine("M17");
                        writer.WriteLine("G01X" + yc);
                        writer.WriteLine("M18");
                        int bridgeStart = 1;
                        int bridgeEnd = Conversions.ToInteger(bc);
                        for (int j = bridgeStart; j <= bridgeEnd; j++)
                        {
                            writer.WriteLine("G00X" + bl);
                            writer.WriteLine("M17");
                            writer.WriteLine("G01X" + yc);
                            writer.WriteLine("M18");
                        }
                    }
                    else
                    {
                        writer.WriteLine("M17");
                        writer.WriteLine("G01X-" + yc);
                        writer.WriteLine("M18");
                        int bridgeStart = 1;
                        int bridgeEnd = Conversions.ToInteger(bc);
                        for (int j = bridgeStart; j <= bridgeEnd; j++)
                        {
                            writer.WriteLine("G00X-" + bl);
                            writer.WriteLine("M17");
                            writer.WriteLine("G01X-" + yc);
                            writer.WriteLine("M18");
                        }
                    }
                    // Between passes the head steps up one strip width. After the last pass it
                    // drops back by stripCount widths to the first line's Y.
                    if (i < (stripCount + 1))
                    {
                        writer.WriteLine("G00Y" + Xl);
                    }
                    else
                    {
                        yText = Strings.Trim(Conversion.Str((double) (Conversion.Val(Xl) * stripCount)));
                        if (Strings.InStr(yText,".",CompareMethod.Binary ) <= 0) yText += ".";
                        writer.WriteLine("G00Y-" + yText);
                    }
                }
                writer.WriteLine("M17");
                loopStart = 1;
                loopEnd = stripCount;
                // An even count means an odd number of passes, so the head ended on the -X side.
                // It cuts the allowance there first and steps up to each following line to cut it
                // again. It then rapids across innerLength + dd and back down, and cuts the +X
                // side the same way. An odd count ends on the +X side and mirrors every sign.
                if ((stripCount % 2) == 0)
                {
                    
                    writer.WriteLine("G01X-" + dd);
                    writer.WriteLine("M18");
                    for (int i = loopStart; i <= loopEnd; i++)
                    {
                        writer.WriteLine("G00X" + dd + "Y" + Xl);
                        writer.WriteLine("M17");
                        writer.WriteLine("G01X-" + dd);
                        writer.WriteLine("M18");
                    }
                    yText = Strings.Trim(Conversion.Str((double) (stripCount * Conversion.Val(Xl))));
                    if (Strings.InStr(yText,".",CompareMethod.Binary ) <= 0) yText += ".";
                    xText = Strings.Trim(Conversion.Str((double) (Conversion.Val(innerLength) + Conversion.Val(dd))));
                    if (Strings.InStr(xText,".",CompareMethod.Binary ) <= 0) xText += ".";
                    writer.WriteLine("G00X" + xText + "Y-" + yText);
                    writer.WriteLine("M17");
                    writer.WriteLine("G01X" + dd);
                    writer.WriteLine("M18");
                    for (int i = loopStart; i <= loopEnd; i++)
                    {
                        writer.WriteLine("G00X-" + dd + "Y" + Xl);
                        writer.WriteLine("M17");
                        writer.WriteLine("G01X" + dd);
                        writer.WriteLine("M18");
                    }
                }
                else
                {
                    writer.WriteLine("G01X" + dd);
                    writer.WriteLine("M18");
                    for (int i = loopStart; i <= loopEnd; i++)
                    {
                        writer.WriteLine("G00X-" + dd + "Y" + Xl);
                        writer.WriteLine("M17");
                        writer.WriteLine("G01X" + dd);
                        writer.WriteLine("M18");
                    }
                    yText = Strings.Trim(Conversion.Str((double) (stripCount * Conversion.Val(Xl))));
                    if (Strings.InStr(yText,".",CompareMethod.Binary ) <= 0) yText += ".";
                    xText = Strings.Trim(Conversion.Str((double) (Conversion.Val(innerLength) + Conversion.Val(dd))));
                    if (Strings.InStr(xText,".",CompareMethod.Binary ) <= 0) xText += ".";
                    writer.WriteLine("G00X-" + xText + "Y-" + yText);
                    writer.WriteLine("M17");
                    writer.WriteLine("G01X-" + dd);
                    writer.WriteLine("M18");
                    for (int i = loopStart; i <= loopEnd; i++)
                    {
                        writer.WriteLine("G00X" + dd + "Y" + Xl);
                        writer.WriteLine("M17");
                        writer.WriteLine("G01X-" + dd);
                        writer.WriteLine("M18");
                    }
                }
                writer.Close();
                // Shell does not wait, so Notepad opens the file while the form stays usable.
                Interaction.Shell("notepad tmp.nc", AppWinStyle.NormalFocus, false, -1);
            }
        }
    }
}
