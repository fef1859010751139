/*
 * A form for picking a parts folder, an Excel plan file and an output folder, then writing each
 * listed part's quantity into its part file. The constructor fills the two folder boxes from the
 * config file, and modifyBtn_Click saves them back only after a run reaches its end.
 * modifyBtn_Click opens the plan in Excel, finds the quantity column in row 2, and walks the data
 * rows. For each row it finds the part file through ExistPartname, patches eight bytes at offset
 * 144 and can copy the file to the output folder. The three path boxes share one hover label that
 * shows paths too long to read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace mibevex
{
    public class partsPlanForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared by all three path text boxes as a hover label; each MouseMove handler moves and
        /// resizes it, and each MouseLeave hides it.
        /// </summary>
        internal System.Windows.Forms.Label MoveLabel;
        internal System.Windows.Forms.TextBox savepathTextBox;
        internal System.Windows.Forms.TextBox partpathTextBox;
        internal System.Windows.Forms.Button modifyBtn;
        internal System.Windows.Forms.Button browserBtn;
        internal System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button browsersaveBtn;
        internal System.Windows.Forms.TextBox planExlTextBox;
        internal System.Windows.Forms.Button browserplanBtn;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        /// <summary>
        /// Holds the 1-based sheet column number of the drawing names; modifyBtn_Click parses it
        /// with Conversion.Val, and it defaults to 2.
        /// </summary>
        internal System.Windows.Forms.TextBox drawingnamecolTextBox;
        internal System.Windows.Forms.ComboBox compareComboBox;

        /// <summary>
        /// Both folder boxes start from values stored under "partpath" and "savepath" in the config
        /// file.
        /// </summary>
        public partsPlanForm()
        {
            InitializeComponent();
            this.partpathTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "partpath");
            this.savepathTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "savepath");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(partsPlanForm));
            this.MoveLabel = new System.Windows.Forms.Label();
            this.savepathTextBox = new System.Windows.Forms.TextBox();
            this.partpathTextBox = new System.Windows.Forms.TextBox();
            this.modifyBtn = new System.Windows.Forms.Button();
            this.browserBtn = new System.Windows.Forms.Button();
            this.browsersaveBtn = new System.Windows.Forms.Button();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.planExlTextBox = new System.Windows.Forms.TextBox();
            this.browserplanBtn = new System.Windows.Forms.Button();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.drawingnamecolTextBox = new System.Windows.Forms.TextBox();
            this.compareComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // MoveLabel
            // 
            this.MoveLabel.BackColor = System.Drawing.Color.Khaki;
            this.MoveLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MoveLabel.Location = new System.Drawing.Point(208, 8);
            this.MoveLabel.Name = "MoveLabel";
            this.MoveLabel.Size = new System.Drawing.Size(80, 16);
            this.MoveLabel.TabIndex = 29;
            this.MoveLabel.Visible = false;
            // 
            // savepathTextBox
            // 
            this.savepathTextBox.Location = new System.Drawing.Point(80, 98);
            this.savepathTextBox.Name = "savepathTextBox";
            this.savepathTextBox.Size = new System.Drawing.Size(216, 21);
            this.savepathTextBox.TabIndex = 24;
            this.savepathTextBox.MouseLeave += new System.EventHandler(this.savepathTextBox_MouseLeave);
            this.savepathTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.savepathTextBox_MouseMove);
            // 
            // partpathTextBox
            // 
            this.partpathTextBox.Location = new System.Drawing.Point(80, 18);
            this.partpathTextBox.Name = "partpathTextBox";
            this.partpathTextBox.Size = new System.Drawing.Size(216, 21);
            this.partpathTextBox.TabIndex = 25;
            this.partpathTextBox.MouseLeave += new System.EventHandler(this.partpathTextBox_MouseLeave);
            this.partpathTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.partpathTextBox_MouseMove);
            // 
            // modifyBtn
            // 
            this.modifyBtn.Location = new System.Drawing.Point(376, 98);
            this.modifyBtn.Name = "modifyBtn";
            this.modifyBtn.Size = new System.Drawing.Size(64, 22);
            this.modifyBtn.TabIndex = 22;
            this.modifyBtn.Text = "生成";
            this.modifyBtn.Click += new System.EventHandler(this.modifyBtn_Click);
            // 
            // browserBtn
            // 
            this.browserBtn.Location = new System.Drawing.Point(304, 18);
            this.browserBtn.Name = "browserBtn";
            this.browserBtn.Size = new System.Drawing.Size(64, 24);
            this.browserBtn.TabIndex = 16;
            this.browserBtn.Text = "浏览";
            this.browserBtn.Click += new System.EventHandler(this.browserBtn_Click);
            // 
            // browsersaveBtn
            // 
            this.browsersaveBtn.Location = new System.Drawing.Point(304, 98);
            this.browsersaveBtn.Name = "browsersaveBtn";
            this.browsersaveBtn.Size = new System.Drawing.Size(64, 24);
            this.browsersaveBtn.TabIndex = 17;
            this.browsersaveBtn.Text = "浏览";
            this.browsersaveBtn.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(8, 19);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(56, 16);
            this.Label4.TabIndex = 13;
            this.Label4.Text = "工件目录";
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(8, 98);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(56, 16);
            this.Label5.TabIndex = 19;
            this.Label5.Text = "保存目录";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(10, 63);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(56, 16);
            this.Label1.TabIndex = 30;
            this.Label1.Text = "计划文件";
            // 
            // planExlTextBox
            // 
            this.planExlTextBox.Location = new System.Drawing.Point(80, 60);
            this.planExlTextBox.Name = "planExlTextBox";
            this.planExlTextBox.Size = new System.Drawing.Size(216, 21);
            this.planExlTextBox.TabIndex = 32;
            this.planExlTextBox.MouseLeave += new System.EventHandler(this.planExlTextBox_MouseLeave);
            this.planExlTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.planExlTextBox_MouseMove);
            // 
            // browserplanBtn
            // 
            this.browserplanBtn.Location = new System.Drawing.Point(304, 60);
            this.browserplanBtn.Name = "browserplanBtn";
            this.browserplanBtn.Size = new System.Drawing.Size(64, 24);
            this.browserplanBtn.TabIndex = 31;
            this.browserplanBtn.Text = "浏览";
            this.browserplanBtn.Click += new System.EventHandler(this.Button2_Click);
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.InitialDirectory = "G:\\技术资料专用\\CAD图纸\\客户图纸";
            this.OpenFileDialog1.RestoreDirectory = true;
            // 
            // drawingnamecolTextBox
            // 
            this.drawingnamecolTextBox.Location = new System.Drawing.Point(376, 19);
            this.drawingnamecolTextBox.Name = "drawingnamecolTextBox";
            this.drawingnamecolTextBox.Size = new System.Drawing.Size(56, 21);
            this.drawingnamecolTextBox.TabIndex = 33;
            this.drawingnamecolTextBox.Text = "2";
            // 
            // compareComboBox
            // 
            this.compareComboBox.Items.AddRange(new object[] {
            "==",
            "C--"});
            this.compareComboBox.Location = new System.Drawing.Point(376, 61);
            this.compareComboBox.Name = "compareComboBox";
            this.compareComboBox.Size = new System.Drawing.Size(64, 20);
            this.compareComboBox.TabIndex = 34;
            this.compareComboBox.Text = "==";
            // 
            // partsPlanForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(450, 130);
            this.Controls.Add(this.compareComboBox);
            this.Controls.Add(this.drawingnamecolTextBox);
            this.Controls.Add(this.planExlTextBox);
            this.Controls.Add(this.browserplanBtn);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.savepathTextBox);
            this.Controls.Add(this.partpathTextBox);
            this.Controls.Add(this.modifyBtn);
            this.Controls.Add(this.browserBtn);
            this.Controls.Add(this.browsersaveBtn);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.MoveLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "partsPlanForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成计划";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The part and save Browse buttons share FolderBrowserDialog1, so the dialog reopens at
        /// whichever folder was picked last.
        /// </summary>
        private void browserBtn_Click(object sender, EventArgs e)
        {
            if (this.FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.partpathTextBox.Text = this.FolderBrowserDialog1.SelectedPath;
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            if (this.FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.savepathTextBox.Text = this.FolderBrowserDialog1.SelectedPath;
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            if (this.OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.planExlTextBox.Text = this.OpenFileDialog1.FileName;
            }
        }

        /// <summary>
        /// The label appears only for paths over 30 characters and sits 22 px below this box; for
        /// example, a 40-character path gives a label 280 px wide.
        /// </summary>
        private void partpathTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.partpathTextBox.Text.Length > 30)
            {
                this.MoveLabel.Text = this.partpathTextBox.Text;
                this.MoveLabel.Left = 1;
                this.MoveLabel.Top = this.partpathTextBox.Top + 22;
                this.MoveLabel.Width = this.partpathTextBox.Text.Length * 7;
                this.MoveLabel.Visible = true;
            }
        }

        private void partpathTextBox_MouseLeave(object sender, EventArgs e)
        {
            this.MoveLabel.Visible = false;
        }

        private void savepathTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.savepathTextBox.Text.Length > 30)
            {
                this.MoveLabel.Text = this.savepathTextBox.Text;
                this.MoveLabel.Left = 1;
                // This label is placed 17 px above the box rather than below it.
                this.MoveLabel.Top = this.savepathTextBox.Top - 17;
                this.MoveLabel.Width = this.savepathTextBox.Text.Length * 7;
                this.MoveLabel.Visible = true;
            }
        }

        private void savepathTextBox_MouseLeave(object sender, EventArgs e)
        {
            this.MoveLabel.Visible = false;
        }

        private void planExlTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.planExlTextBox.Text.Length > 30)
            {
                this.MoveLabel.Text = this.planExlTextBox.Text;
                this.MoveLabel.Left = 1;
                this.MoveLabel.Top = this.planExlTextBox.Top - 17;
                // Plan file paths use 10 px per character, so a 40-character path gives a label
                // 400 px wide.
                this.MoveLabel.Width = this.planExlTextBox.Text.Length * 10;
                this.MoveLabel.Visible = true;
            }
        }

        private void planExlTextBox_MouseLeave(object sender, EventArgs e)
        {
            this.MoveLabel.Visible = false;
        }
        /// <summary>
        /// Returns the full path of a ".pt" file in path whose name matches partname, trying
        /// shorter and shorter names, or "" when none is found. An exact match is tried first.
        /// Next, leading characters are dropped one at a time, then trailing ones. Each pass starts
        /// from the first 24 characters and stops once the last candidate tried is under 10 bytes
        /// in the system default encoding. For example, an ASCII name "ABCDEFGHIJKL" tries
        /// "BCDEFGHIJKL", "CDEFGHIJKL" and "DEFGHIJKL", then "ABCDEFGHIJK", "ABCDEFGHIJ" and
        /// "ABCDEFGHI". partname must not be empty, since Substring would throw.
        /// </summary>
        private string ExistPartname(string path, string partname)
        {
            if (File.Exists(path + "\\" + partname + ".pt"))
            {
                return path + "\\" + partname + ".pt";
            }
            else
            {
                string partnameb = partname;
                //先向左侧删除
                if (partname.Length > 24)
                {
                    partname = partname.Substring(0, 24);
                }
                // The name is shortened before each test, so the untrimmed name is never retried,
                // and the last candidate is the first one below 10 bytes.
                do
                {
                    partname = partname.Substring(1, partname.Length - 1);
                    if (File.Exists(path + "\\" + partname + ".pt"))
                    {
                        return path + "\\" + partname + ".pt";
                    }
                } while (System.Text.Encoding.Default.GetByteCount(partname) >= 10);
                //向左侧删除没有找到，重新初始化，向右侧删除
                partname = partnameb;
                if (partname.Length > 24)
                {
                    partname = partname.Substring(0, 24);
                }
                do
                {
                    partname = partname.Substring(0, partname.Length - 1);
                    if (File.Exists(path + "\\" + partname + ".pt"))
                    {
                        return path + "\\" + partname + ".pt";
                    }
                } while (System.Text.Encoding.Default.GetByteCount(partname) >= 10);
                // Neither trimming direction found a file; the caller treats "" as a missing part.
                return "";
            }
        }
        private void modifyBtn_Click(object sender, EventArgs e)
        {
            short indexRow = 0;
            string filename;
            FileStream fs;
            double indexNumber;
            commfuncModule.myInfo myinfo = new commfuncModule.myInfo();
            string drawingname;
            // The output folder is created before the plan file is checked, so it remains even if
            // the run stops on a missing plan.
            if (Directory.Exists(this.savepathTextBox.Text) == true)
            {
                if (Interaction.MsgBox(this.savepathTextBox.Text + "已经存在，是否继续？", MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
                {
                    return;
                }
            }
            else
            {
                Directory.CreateDirectory(this.savepathTextBox.Text);
            }
            if (File.Exists(this.planExlTextBox.Text) == true)
            {
                // Excel is started by its ProgID and kept in commfuncModule's shared fields, which
                // the loop below and the later SendMessage calls rely on. Making it visible lets
                // the selected row show progress.
                commfuncModule.xlApp = (Microsoft.Office.Interop.Excel.Application)Interaction.CreateObject("Excel.Application", "");
                commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Open(planExlTextBox.Text, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing,Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                    Type.Missing,Type.Missing, Type.Missing, Type.Missing,Type.Missing);
                commfuncModule.xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)commfuncModule.xlBook.Worksheets[1];
                commfuncModule.xlSheet.Application.Visible = true;
                indexNumber = 1;
                // Scans header row 2, columns 1 through 20, for the "数量" (quantity) cell. indexRow
                // receives its column number and stays 0 if no column matches.
                do
                {
                    if (Strings.Trim(Conversions.ToString((object)commfuncModule.xlSheet.Cells[2, indexNumber].value)).CompareTo("数量") == 0)
                    {
                        indexRow = Convert.ToInt16(Math.Round(indexNumber));
                        break;
                    }
                    else
                    {
                        indexNumber = indexNumber + 1;
                        if (indexNumber > 20)
                        {
                            break;
                        }
                    }
                } while (true);
                if (indexRow == 0)
                {
                    Interaction.MsgBox("计划文件" + this.planExlTextBox.Text + "第2行未找到“数量”列！", MsgBoxStyle.OkOnly, null);
                    return;
                }
            }
            else
            {
                Interaction.MsgBox("计划文件" + this.planExlTextBox.Text + "不存在！", MsgBoxStyle.OkOnly, null);
                return;
            }
            commfuncModule.xlSheet.Activate();
            // Data starts at row 3 because row 2 holds the headers. The upper bound is the row
            // count of the sheet's current region and is computed once.
            for (int i = 3, loopTo = commfuncModule.xlSheet.Rows.CurrentRegion.Rows.Count; i <= loopTo; i++){
                drawingname = Strings.Trim(Conversions.ToString((object)commfuncModule.xlSheet.Cells[i, Conversion.Val(drawingnamecolTextBox.Text)].value));
                commfuncModule.xlSheet.Rows[i].select();
                // Subtotal rows ("小计") and blank names are skipped. Total rows ("合计", "总计") fall
                // to the else branch, which ends the loop.
                if (!(drawingname.CompareTo("小计") == 0 ) & !(drawingname.CompareTo("合计") == 0) & !(drawingname.CompareTo("") == 0 ) & !(drawingname.CompareTo("总计") == 0)) {
                    filename = ExistPartname(this.partpathTextBox.Text, drawingname);
                    if (filename.CompareTo("") != 0) {
                        // The file is opened for both writing and reading on one stream, so the
                        // write and the read-back below act on the same bytes at offset 144.
                        fs = new FileStream(filename, FileMode.Open);
                        BinaryWriter bw = new BinaryWriter(fs);
                        BinaryReader br = new BinaryReader(fs);
                        try
                        {
                        bw.Seek(144, SeekOrigin.Begin);
                        try
                        {
                            // A quantity cell that cannot be converted throws InvalidCastException
                            // and is mapped to NaN. The else branch below then stops the whole run
                            // at that row.
                            indexNumber = Conversions.ToDouble((object)commfuncModule.xlSheet.Cells[i, indexRow].value);
                        }
                        catch (InvalidCastException)
                        {
                            indexNumber = double.NaN;
                        }
                        if (!double.IsNaN(indexNumber))
                        {
                            // BinaryWriter stores the double little-endian. The bytes are then
                            // read back and rewritten in reverse, so the file holds the value
                            // big-endian. For example, 5.0 is first written as 00 00 00 00 00 00
                            // 14 40 and ends as 40 14 00 00 00 00 00 00.
                            bw.Write(indexNumber);
                            byte[] sss = new byte[9];
                            fs.Seek(144, SeekOrigin.Begin);
                            sss[7] = br.ReadByte();
                            sss[6] = br.ReadByte();
                            sss[5] = br.ReadByte();
                            sss[4] = br.ReadByte();
                            sss[3] = br.ReadByte();
                            sss[2] = br.ReadByte();
                            sss[1] = br.ReadByte();
                            sss[0] = br.ReadByte();
                            bw.Seek(144, SeekOrigin.Begin);
                            bw.Write(sss[0]);
                            bw.Write(sss[1]);
                            bw.Write(sss[2]);
                            bw.Write(sss[3]);
                            bw.Write(sss[4]);
                            bw.Write(sss[5]);
                            bw.Write(sss[6]);
                            bw.Write(sss[7]);
                            br.Close();
                            bw.Close();
                            fs.Close();
                            // Copies only when the trimmed save and part folders differ. When they
                            // are equal, the file patched in place is the result, and the name
                            // check below is skipped.
                            if (Strings.Trim(this.savepathTextBox.Text).CompareTo(Strings.Trim(this.partpathTextBox.Text)) != 0)
                            {
                                File.Copy(filename, this.savepathTextBox.Text + "\\" + Path.GetFileName(filename), true);
                                // Logs a match whose file name does not begin with the sheet's
                                // drawing name. Such a match arises when ExistPartname trimmed the
                                // name, for example when leading characters were dropped.
                                if (!Path.GetFileName(filename).StartsWith(drawingname))
                                {
                                    myinfo.add("工件名不完全一致：" + drawingname + " and " + Path.GetFileName(filename));
                                }
                            }
                        }
                        else
                        {
                            // Excel is minimized so the message box is not hidden behind it. Rows
                            // already patched keep their new value.
                            commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
                            Interaction.MsgBox("第" +  i + "行有非法数字，请核实！", MsgBoxStyle.OkOnly, null);
                            br.Close();
                            bw.Close();
                            fs.Close();
                            break;
                        }
                        }
                        finally
                        {
                            fs.Close();
                        }
                    }
                    else
                    {
                        // On a missing part the user chooses to stop or continue. Choosing to
                        // continue logs the name and restores the Excel window.
                        commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
                        if (Interaction.MsgBox("零件" + drawingname + "不存在！是否从下一个零件继续进行？", MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
                        {
                            break;
                        }
                        else
                        {
                            myinfo.add("零件不存在：" + drawingname);
                            commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_RESTORE, 0);
                        }
                    }
                }
                else
                {
                    if (drawingname.CompareTo("合计") == 0 | drawingname.CompareTo("总计") == 0)
                    {
                        break;
                    }
                }
            }
            // The folder paths are written to the config file only here. An early return or a
            // missing plan therefore leaves the stored paths unchanged, while a run stopped by
            // break still saves them.
            commfuncModule.SendMessage( commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND,commfuncModule.SC_MINIMIZE, 0);
            commfuncModule.writeXml(commfuncModule.configFileName, "partpath", this.partpathTextBox.Text);
            commfuncModule.writeXml(commfuncModule.configFileName, "savepath", this.savepathTextBox.Text);
            // Shows the mismatches and missing parts that were collected during the loop.
            myinfo.display();
        }
    }
}
