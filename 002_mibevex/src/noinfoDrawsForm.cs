/*
 * Builds a per-part statistics workbook from folders of DWG drawings. The dialog collects a
 * template workbook, a drawings folder, a title, a list number, a task number and a save folder,
 * and the create button does the rest of the work. It opens the template in Excel through the
 * shared commfuncModule.xlApp, xlBook and xlSheet fields. It then walks each folder whose path
 * contains "mm", sorted by the number in its name, and opens each qualifying drawing in AutoCAD.
 * For each drawing it traces contours and writes one row of measurements and formulas, then adds a
 * subtotal row per folder. The template path and the last drawings folder are kept in the config
 * file through readXml and writeXml.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AutoCAD;
using Excel = Microsoft.Office.Interop.Excel;
namespace mibevex
{
	public class noinfoDrawsForm : Form
	{
		private IContainer components;
		/// <summary>
		/// Drawings root chosen by the user; it feeds the folder scan in createBtn_Click and the
		/// default title.
		/// </summary>
		internal System.Windows.Forms.TextBox userDrawsDirTextBox;
		internal System.Windows.Forms.Button broswerDrawsDirBtn;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Button broswerSaveDirBtn;
		internal System.Windows.Forms.Button createBtn;
		internal System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
		/// <summary>
		/// Folder the finished workbook is saved to; it is prefilled with the drawings folder when
		/// that folder is chosen.
		/// </summary>
		internal System.Windows.Forms.TextBox listSaveTextBox;
		internal System.Windows.Forms.TextBox listtitleTextBox;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.Label Label4;
		/// <summary>
		/// Task number, written into cell (1,8) with a prefix; it gets focus after a drawings
		/// folder is picked.
		/// </summary>
		internal System.Windows.Forms.TextBox plannumTextBox;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.TextBox numTextBox;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
		/// <summary>
		/// Path of the Excel template; it is loaded from and saved back to the config key
		/// "listmodelpath".
		/// </summary>
		internal System.Windows.Forms.TextBox listmodelTextBox;
		internal System.Windows.Forms.Button broswerModelBtn;
		internal System.Windows.Forms.Label Label6;

		/// <summary>
		/// Lays out the dialog and wires the four button handlers, so each browse button and the
		/// create button reach the methods below.
		/// </summary>
		[DebuggerStepThrough]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(noinfoDrawsForm));
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.broswerSaveDirBtn = new System.Windows.Forms.Button();
            this.broswerDrawsDirBtn = new System.Windows.Forms.Button();
            this.createBtn = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.broswerModelBtn = new System.Windows.Forms.Button();
            this.Label6 = new System.Windows.Forms.Label();
            this.listmodelTextBox = new System.Windows.Forms.TextBox();
            this.listSaveTextBox = new System.Windows.Forms.TextBox();
            this.listtitleTextBox = new System.Windows.Forms.TextBox();
            this.numTextBox = new System.Windows.Forms.TextBox();
            this.plannumTextBox = new System.Windows.Forms.TextBox();
            this.userDrawsDirTextBox = new System.Windows.Forms.TextBox();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            base.SuspendLayout();
            Point location = new Point(8, 56);
            this.Label1.Location = location;
            this.Label1.Name = "Label1";
            Size size = new Size(80, 24);
            this.Label1.Size = size;
            this.Label1.TabIndex = 2;
            this.Label1.Text = "图纸目录";
            location = new Point(8, 178);
            this.Label2.Location = location;
            this.Label2.Name = "Label2";
            size = new Size(80, 24);
            this.Label2.Size = size;
            this.Label2.TabIndex = 5;
            this.Label2.Text = "保存目录";
            location = new Point(336, 178);
            this.broswerSaveDirBtn.Location = location;
            this.broswerSaveDirBtn.Name = "broswerSaveDirBtn";
            size = new Size(72, 24);
            this.broswerSaveDirBtn.Size = size;
            this.broswerSaveDirBtn.TabIndex = 4;
            this.broswerSaveDirBtn.Text = "浏览";
            this.broswerSaveDirBtn.Click += new EventHandler(this.broswerSaveDirBtn_Click);
            location = new Point(336, 56);
            this.broswerDrawsDirBtn.Location = location;
            this.broswerDrawsDirBtn.Name = "broswerDrawsDirBtn";
            size = new Size(72, 24);
            this.broswerDrawsDirBtn.Size = size;
            this.broswerDrawsDirBtn.TabIndex = 1;
            this.broswerDrawsDirBtn.Text = "浏览";
            this.broswerDrawsDirBtn.Click += new EventHandler(this.broswerDrawsDirBtn_Click);
            location = new Point(424, 16);
            this.createBtn.Location = location;
            this.createBtn.Name = "createBtn";
            size = new Size(64, 188);
            this.createBtn.Size = size;
            this.createBtn.TabIndex = 6;
            this.createBtn.Text = "生成";
            this.createBtn.Click += new EventHandler(this.createBtn_Click);
            location = new Point(8, 96);
            this.Label3.Location = location;
            this.Label3.Name = "Label3";
            size = new Size(80, 24);
            this.Label3.Size = size;
            this.Label3.TabIndex = 8;
            this.Label3.Text = "标题";
            location = new Point(8, 260);
            this.Label4.Location = location;
            this.Label4.Name = "Label4";
            size = new Size(96, 24);
            this.Label4.Size = size;
            this.Label4.TabIndex = 9;
            this.Label4.Text = "生产任务单编号";
            location = new Point(8, 138);
            this.Label5.Location = location;
            this.Label5.Name = "Label5";
            size = new Size(96, 24);
            this.Label5.Size = size;
            this.Label5.TabIndex = 9;
            this.Label5.Text = "统计表编号";
            location = new Point(336, 16);
            this.broswerModelBtn.Location = location;
            this.broswerModelBtn.Name = "broswerModelBtn";
            size = new Size(72, 24);
            this.broswerModelBtn.Size = size;
            this.broswerModelBtn.TabIndex = 1;
            this.broswerModelBtn.Text = "浏览";
            this.broswerModelBtn.Click += new EventHandler(this.broswerModelBtn_Click);
            location = new Point(8, 16);
            this.Label6.Location = location;
            this.Label6.Name = "Label6";
            size = new Size(80, 24);
            this.Label6.Size = size;
            this.Label6.TabIndex = 2;
            this.Label6.Text = "统计表模板";
            location = new Point(92, 16);
            this.listmodelTextBox.Location = location;
            this.listmodelTextBox.Name = "listmodelTextBox";
            size = new Size(232, 21);
            this.listmodelTextBox.Size = size;
            this.listmodelTextBox.TabIndex = 0;
            location = new Point(92, 178);
            this.listSaveTextBox.Location = location;
            this.listSaveTextBox.Name = "listSaveTextBox";
            size = new Size(232, 21);
            this.listSaveTextBox.Size = size;
            this.listSaveTextBox.TabIndex = 3;
            location = new Point(92, 96);
            this.listtitleTextBox.Location = location;
            this.listtitleTextBox.Name = "listtitleTextBox";
            size = new Size(232, 21);
            this.listtitleTextBox.Size = size;
            this.listtitleTextBox.TabIndex = 7;
            location = new Point(92, 138);
            this.numTextBox.Location = location;
            this.numTextBox.Name = "numTextBox";
            size = new Size(232, 21);
            this.numTextBox.Size = size;
            this.numTextBox.TabIndex = 7;
            this.plannumTextBox.BackColor = Color.Wheat;
            location = new Point(110, 257);
            this.plannumTextBox.Location = location;
            this.plannumTextBox.Name = "plannumTextBox";
            size = new Size(208, 21);
            this.plannumTextBox.Size = size;
            this.plannumTextBox.TabIndex = 7;
            location = new Point(92, 56);
            this.userDrawsDirTextBox.Location = location;
            this.userDrawsDirTextBox.Name = "userDrawsDirTextBox";
            size = new Size(232, 21);
            this.userDrawsDirTextBox.Size = size;
            this.userDrawsDirTextBox.TabIndex = 0;
            this.OpenFileDialog1.RestoreDirectory = true;
            size = new Size(6, 14);
            base.AutoScaleBaseSize = size;
            size = new Size(498, 228);
            base.ClientSize = size;
            base.Controls.Add(this.Label4);
            base.Controls.Add(this.Label3);
            base.Controls.Add(this.listtitleTextBox);
            base.Controls.Add(this.listSaveTextBox);
            base.Controls.Add(this.userDrawsDirTextBox);
            base.Controls.Add(this.plannumTextBox);
            base.Controls.Add(this.numTextBox);
            base.Controls.Add(this.createBtn);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.broswerSaveDirBtn);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.broswerDrawsDirBtn);
            base.Controls.Add(this.Label5);
            base.Controls.Add(this.listmodelTextBox);
            base.Controls.Add(this.broswerModelBtn);
            base.Controls.Add(this.Label6);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "noinfoDrawsForm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "生成信息统计表";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		public noinfoDrawsForm()
		{
            this.InitializeComponent();
            // Restores the last template path so a repeat run needs no browsing; readXml's result
            // goes straight into the box.
            listmodelTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "listmodelpath");
		}
		private void broswerDrawsDirBtn_Click(object sender, EventArgs e)
		{
			// Captured before the dialog opens and used only to prefill the list number as the
			// prefix followed by "-".
			string datePrefix = commfuncModule.FormatDate2Six(DateAndTime.Now);
			// A stored default folder, when non-empty, becomes the dialog's start folder.
			if (Operators.CompareString(commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath"), "", false) != 0)
			{
                this.FolderBrowserDialog1.SelectedPath = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
			}
            if (this.FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
                this.userDrawsDirTextBox.Text = this.FolderBrowserDialog1.SelectedPath;
                this.listSaveTextBox.Text = this.FolderBrowserDialog1.SelectedPath;
                // The last two path segments form the default title, e.g. "D:\proj\A1" splits to
                // ["D:","proj","A1"] and gives "projA1" plus the suffix; this needs at least two
                // segments.
                string[] pathParts = this.listSaveTextBox.Text.Split(new char[]{'\\', '/'});
				short partCount = checked((short)pathParts.Length);
                this.listtitleTextBox.Text = pathParts[(int)(partCount - 2)] + pathParts[(int)(partCount - 1)] + "统计表";
                this.numTextBox.Text = datePrefix + "-";
                this.plannumTextBox.Focus();
                this.plannumTextBox.SelectAll();
				// Saved only on OK, so the next browse starts in this folder.
				commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", this.FolderBrowserDialog1.SelectedPath);
			}
		}
		private void broswerSaveDirBtn_Click(object sender, EventArgs e)
		{
            if (this.FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
                this.listSaveTextBox.Text = this.FolderBrowserDialog1.SelectedPath;
			}
		}
		/// <summary>
		/// Optimisation and inlining are turned off for this handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void createBtn_Click(object sender, EventArgs e)
		{
			AcadApplicationClass acadApp = null;
			// Index 0 is never used; contours are numbered from 1, so at most 6000 fit in one
			// drawing.
			commfuncModule.myContour[] contours = new commfuncModule.myContour[6001];
			commfuncModule.myInfo errInfo = new commfuncModule.myInfo();
			double[] minPoint = new double[4];
			double[] maxPoint = new double[4];
			int contourCount = 0;
			// The whole run stops with a message when commfuncModule.checkPC returns false.
			if (!commfuncModule.checkPC())
			{
				Interaction.MsgBox("请升级到最新版的程序！", MsgBoxStyle.Information, "易构套件");
				return;
			}
			if (Operators.CompareString(this.userDrawsDirTextBox.Text, "", false) == 0)
			{
				Interaction.MsgBox("请选择图纸目录！", MsgBoxStyle.Information, "易构套件");
				return;
			}
            // The template path is stored before any work starts, so it is remembered even if the
            // run fails later.
            commfuncModule.writeXml(commfuncModule.configFileName, "listmodelpath", this.listmodelTextBox.Text);
			try
			{
				// A failed start is swallowed and acadApp stays null; the file loop below tries
				// again when it reaches the first drawing.
				acadApp = new AcadApplicationClass();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			if (acadApp != null)
			{
				acadApp.Visible = true;
				// Maximizes the CAD window by sending WM_SYSCOMMAND with SC_MAXIMIZE to its
				// handle.
				commfuncModule.SendMessage(checked((int)acadApp.HWND), commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
			}
			// Always true here, so converEllipses runs on every drawing.
			bool useFromat = true;
			if (File.Exists(this.listmodelTextBox.Text))
			{
				commfuncModule.xlApp = (Excel.Application)Interaction.CreateObject("Excel.Application", "");
				commfuncModule.xlApp.Visible = true;
				commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Open(this.listmodelTextBox.Text, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				// The template must contain a worksheet of exactly this name, or the indexer fails
				// before any row is written.
				commfuncModule.xlSheet = (Excel.Worksheet)commfuncModule.xlBook.Worksheets["图纸统计表"];
			}
			else
			{
				Interaction.MsgBox("统计模板文件不存在!", MsgBoxStyle.OkOnly, null);
				return;
			}
			((Excel._Worksheet)commfuncModule.xlSheet).Activate();
			// Data rows start at row 3, and groupStartRow marks the first part row of the current
			// folder for the subtotal SUMs.
			int rowIndex = 3;
			int serialNo = 1;
			int groupStartRow = 3;
			// These column numbers match the letters below (13=M, 14=N, 15=O, 16=P, 8=H, 6=F,
			// 12=L), so formula text and numeric writes point at the same cells.
			int rateColumn = 13;
			int netAreaColumn = 14;
			int densityColumn = 15;
			int factorColumn = 16;
			int productColumn = 17;
			int ratioColumn = 18;
			int lengthSumColumn = 8;
			int areaSumColumn = 6;
			int weightSumColumn = 12;
			string colM = "M";
			string colN = "N";
			string colO = "O";
			string colP = "P";
			string colH = "H";
			string colJ = "J";
			string colF = "F";
			string colL = "L";
			// Header cells in row 1: list number at column 1, title at column 3 and task number at
			// column 8.
			NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[1, 1], null, "value", new object[]
			{
				"编号：" + this.numTextBox.Text
			}, null, null, false, true);
			NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[1, 3], null, "value", new object[]
			{
				this.listtitleTextBox.Text + ""
			}, null, null, false, true);
			NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[1, 8], null, "value", new object[]
			{
				"任务编号：" + this.plannumTextBox.Text
			}, null, null, false, true);
			string[] directories = Directory.GetDirectories(this.userDrawsDirTextBox.Text);
			// With no subfolders the chosen folder itself is scanned, but it still has to pass the
			// "mm" filter below.
			if (directories.Length < 1)
			{
				directories = new string[]
				{
					this.userDrawsDirTextBox.Text
				};
			}
			string[] pathParts = null;
			string[] thicknessNames = new string[directories.Length];
			short dirCount = 0;
			for (int i = 0; i <= directories.Length - 1; i++)
			{
				// Keeps only paths with "mm" past their first character and compacts them to the
				// front of the array; dirCount counts how many are kept.
				if (directories[i].IndexOf("mm") > 0)
				{
					directories[(int)dirCount] = directories[i];
					pathParts = directories[i].Split(new char[]
					{
						'\\', '/'
					});
					// The deepest segment ending in "mm" becomes the sort key, e.g.
					// "...\plates\12mm" gives "12mm"; if no segment ends that way the entry stays
					// null.
					for (int j = pathParts.Length - 1; j >= 0; j--)
					{
						if (pathParts[j].EndsWith("mm"))
						{
							thicknessNames[(int)dirCount] = pathParts[j];
							break;
						}
					}
					dirCount = checked((short)(dirCount + 1));
				}
			}
			// Trims both arrays to the kept count so their indices stay paired.
			thicknessNames = (string[])Utils.CopyArray(thicknessNames, new string[dirCount]);
			directories = (string[])Utils.CopyArray(directories, new string[dirCount]);
			bool swapped;
			// Bubble sort on the numeric value of the names, so "8mm" (8) comes before "10mm"
			// (10), which plain string order would reverse. pathParts[0] serves as the swap slot,
			// and each swap moves the directory and its name together.
			do
			{
				swapped = false;
				for (int i = 0; i <= thicknessNames.Length - 2; i++)
				{
					if (Conversion.Val(thicknessNames[i]) > Conversion.Val(thicknessNames[i + 1]))
					{
						pathParts[0] = directories[i];
						directories[i] = directories[i + 1];
						directories[i + 1] = pathParts[0];
						pathParts[0] = thicknessNames[i];
						thicknessNames[i] = thicknessNames[i + 1];
						thicknessNames[i + 1] = pathParts[0];
						swapped = true;
					}
				}
			}
			while (swapped);
			string key;
			foreach (string directory in directories)
			{
				string[] files = Directory.GetFiles(directory);
				foreach (string fileName in files)
				{
					// Only .DWG files are taken, case-insensitively; a name containing "_fc"
					// anywhere past its first character is skipped.
					if (fileName.ToUpper().EndsWith(".DWG") & Path.GetFileName(fileName).IndexOf("_fc") < 1)
					{
						if (acadApp == null)
						{
							acadApp = new AcadApplicationClass();
							acadApp.Visible = true;
							commfuncModule.SendMessage(checked((int)acadApp.HWND), commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
						}
						AcadDocument acadDocument;
						try
						{
							// If opening fails the user is told to enable a system service, and
							// the handler returns at once: no further files are read and nothing
							// is saved.
							acadDocument = acadApp.Documents.Open(fileName, Missing.Value, Missing.Value);
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							Interaction.MsgBox("请开启系统的DTC于RPC服务！", MsgBoxStyle.Information, "易构套件");
							ProjectData.ClearProjectError();
							return;
						}
						// A new row is inserted at rowIndex for each part, pushing the template
						// rows below it down. The row is then reselected and its Interior Pattern
						// is set to 0.
						NewLateBinding.LateCall(commfuncModule.xlSheet.Rows[rowIndex, Missing.Value], null, "select", new object[0], null, null, null, true);
						NewLateBinding.LateCall(commfuncModule.xlApp.Selection, null, "insert", new object[0], null, null, null, true);
						NewLateBinding.LateCall(commfuncModule.xlSheet.Rows[rowIndex, Missing.Value], null, "select", new object[0], null, null, null, true);
						NewLateBinding.LateSetComplex(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Interior", new object[0], null, null, null), null, "Pattern", new object[]
						{
							0
						}, null, null, false, true);
						// Conversion.Str puts a leading space before positive numbers, hence Trim.
						// For row 5 this builds "=N5*J5*O5/1000000" for column E, using net area
						// (N), thickness (J) and the value in column O.
						key = string.Concat(new string[]
						{
							"=",
							colN,
							Strings.Trim(Conversion.Str(rowIndex)),
							"*J",
							Strings.Trim(Conversion.Str(rowIndex)),
							"*",
							colO,
							Strings.Trim(Conversion.Str(rowIndex)),
							"/1000000"
						});
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 5], null, "value", new object[]
						{
							key
						}, null, null, false, true);
						// F = E*D and H = G*D scale the per-part area and length by column D,
						// which this code never fills.
						key = "=E" + Strings.Trim(Conversion.Str(rowIndex)) + "*D" + Strings.Trim(Conversion.Str(rowIndex));
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 6], null, "value", new object[]
						{
							key
						}, null, null, false, true);
						key = "=G" + Strings.Trim(Conversion.Str(rowIndex)) + "*D" + Strings.Trim(Conversion.Str(rowIndex));
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 8], null, "value", new object[]
						{
							key
						}, null, null, false, true);
						// Column L holds, e.g. for row 5, "=H5*P5*J5*O5/1000", which uses the
						// summed length in H.
						key = string.Concat(new string[]
						{
							"=H",
							Strings.Trim(Conversion.Str(rowIndex)),
							"*",
							colP,
							Strings.Trim(Conversion.Str(rowIndex)),
							"*J",
							Strings.Trim(Conversion.Str(rowIndex)),
							"*",
							colO,
							Strings.Trim(Conversion.Str(rowIndex)),
							"/1000"
						});
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 12], null, "value", new object[]
						{
							key
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 5], null, "NumberFormatLocal", new object[]
						{
							"0.000"
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 6], null, "NumberFormatLocal", new object[]
						{
							"0.000"
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 7], null, "NumberFormatLocal", new object[]
						{
							"0.000"
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 8], null, "NumberFormatLocal", new object[]
						{
							"0.000"
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 10], null, "NumberFormatLocal", new object[]
						{
							"0.0"
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 12], null, "NumberFormatLocal", new object[]
						{
							"0.000"
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 13], null, "NumberFormatLocal", new object[]
						{
							"0.00%"
						}, null, null, false, true);
						double totalLength = 0.0;
						double innerArea = 0.0;
						double outerArea = 0.0;
						pathParts = fileName.Split(new char[]
						{
							'\\', '/'
						});
						double thickness = 0.0;
						string partName = Path.GetFileName(fileName);
						// Thickness is the number at the start of the deepest path segment ending
						// in "mm", e.g. "12mm" gives 12. If it reads as 0 the user is asked; if no
						// segment matches, it stays 0 and nobody is asked.
						for (int j = pathParts.Length - 1; j >= 0; j--)
						{
							if (pathParts[j].EndsWith("mm"))
							{
								try
								{
									thickness = Conversion.Val(pathParts[j]);
								}
								catch (Exception ex)
								{
									ProjectData.SetProjectError(ex);
									thickness = 0.0;
									ProjectData.ClearProjectError();
								}
								if (thickness == 0.0)
								{
									thickness = Conversion.Val(Interaction.InputBox("工件 " + partName + " 的厚度是多少mm？ " + pathParts[j], Conversions.ToString(0), "", -1, -1));
								}
								break;
							}
						}
						try
						{
							NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 10], null, "value", new object[]
							{
								thickness
							}, null, null, false, true);
							// Removes the four-character extension; names longer than 20
							// characters throw and are handled by the catch below like any other
							// failure.
							partName = partName.Substring(0, partName.Length - 4);
							if (partName.Length > 20)
							{
								throw new Exception("文件名超长！");
							}
							NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 1], null, "value", new object[]
							{
								serialNo
							}, null, null, false, true);
							// The serial number only advances for parts that got this far, so rows
							// that failed earlier leave no gap.
							serialNo = checked(serialNo + 1);
							NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 2], null, "value", new object[]
							{
								partName
							}, null, null, false, true);
							// Fixed values 7.85 and 3.0 go into columns O and P, which the E and L
							// formulas read.
							NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, densityColumn], null, "value", new object[]
							{
								7.85
							}, null, null, false, true);
							NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, factorColumn], null, "value", new object[]
							{
								3.0
							}, null, null, false, true);
							AcadBlock acadBlock = acadDocument.Blocks.Item(0);
							acadDocument.SelectionSets.Add("mycontour");
							commfuncModule.clear_nopart_explode(acadDocument);
							if (useFromat)
							{
								commfuncModule.converEllipses(acadDocument);
							}
							acadApp.ZoomExtents();
							contourCount = 0;
							// In this branch each non-red entity longer than m_PRECISIONLENGTH
							// that is not of type cadUn starts its own contour, and any contour
							// that fails to close aborts the drawing.
							if (commfuncModule.hsCloseIt)
							{
								int lastIndex = acadBlock.Count - 1;
								for (int j = 0; j <= lastIndex; j++)
								{
									if (!(acadBlock.Item(j).color == ACAD_COLOR.acRed) & commfuncModule.EntLength(acadBlock.Item(j)) > commfuncModule.m_PRECISIONLENGTH & !(commfuncModule.EntType(acadBlock.Item(j)) == commfuncModule.mylineType.cadUn))
									{
										contourCount = checked(contourCount + 1);
										contours[contourCount] = new commfuncModule.myContour();
										if (!contours[contourCount].CloseIt(acadBlock.Item(j), acadDocument))
										{
											throw new Exception("存在不封闭的轮廓！！！");
										}
									}
								}
							}
							else
							{
								// Builds one contour from the first non-red entity longer than the
								// precision, then rescans. The loop ends only when no such entity
								// remains, so it relies on CloseIt changing consumed entities so
								// that they no longer pass the test.
								bool allClosed;
								do
								{
									contourCount = checked(contourCount + 1);
									contours[contourCount] = new commfuncModule.myContour();
									int lastIndex = acadBlock.Count - 1;
									for (int j = 0; j <= lastIndex; j++)
									{
										if (!(acadBlock.Item(j).color == ACAD_COLOR.acRed) & commfuncModule.EntLength(acadBlock.Item(j)) > commfuncModule.m_PRECISIONLENGTH)
										{
											if (contours[contourCount].CloseIt(acadBlock.Item(j), acadDocument))
											{
												break;
											}
											throw new Exception("存在不封闭的轮廓！！！");
										}
									}
									allClosed = true;
									lastIndex = acadBlock.Count - 1;
									for (int j = 0; j <= lastIndex; j++)
									{
										if (!(acadBlock.Item(j).color == ACAD_COLOR.acRed) & !(commfuncModule.EntType(acadBlock.Item(j)) == commfuncModule.mylineType.cadUn) && commfuncModule.EntLength(acadBlock.Item(j)) > commfuncModule.m_PRECISIONLENGTH)
										{
											allClosed = false;
											break;
										}
									}
								}
								while (!allClosed);
							}
							// Marks the largest-area contour as the outline and all others as
							// holes. With areas 50, 200 and 30, contour 2 replaces contour 1, and
							// contour 3 stays a hole. On a tie the earlier contour keeps the
							// outline.
							contours[1].type = commfuncModule.mycontourType.OutLine;
							int outerIndex = 1;
							for (int j = 1; j <= contourCount - 1; j++)
							{
								if (contours[outerIndex].CalArea(acadDocument) < contours[j + 1].CalArea(acadDocument))
								{
									contours[outerIndex].type = commfuncModule.mycontourType.InLine;
									contours[j + 1].type = commfuncModule.mycontourType.OutLine;
									outerIndex = j + 1;
								}
								else
								{
									contours[j + 1].type = commfuncModule.mycontourType.InLine;
								}
							}
							// Sums the length of every contour, recolours holes green and the
							// outline red, and accumulates each area. The array slot is cleared so
							// the next drawing starts fresh.
							for (int j = 1; j <= contourCount; j++)
							{
								totalLength += contours[j].length;
								if (contours[j].type == commfuncModule.mycontourType.InLine)
								{
									contours[j].changeColor(ACAD_COLOR.acGreen, acadDocument);
									innerArea += contours[j].CalArea(acadDocument);
								}
								else if (contours[j].type == commfuncModule.mycontourType.OutLine)
								{
									contours[j].changeColor(ACAD_COLOR.acRed, acadDocument);
									outerArea += contours[j].CalArea(acadDocument);
								}
								contours[j] = null;
							}
						}
						catch (Exception ex)
						{
							// On any failure the message is kept for errInfo, the row is
							// highlighted with colour 65535, and length and areas are zeroed. The
							// row is still completed below.
							ProjectData.SetProjectError(ex);
							errInfo.add("处理  " + fileName + "  失败！！！" + ex.Message);
							totalLength = 0.0;
							innerArea = 0.0;
							outerArea = 0.0;
							NewLateBinding.LateCall(commfuncModule.xlSheet.Rows[rowIndex, Missing.Value], null, "select", new object[0], null, null, null, true);
							NewLateBinding.LateSetComplex(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Interior", new object[0], null, null, null), null, "color", new object[]
							{
								65535
							}, null, null, false, true);
							ProjectData.ClearProjectError();
						}
						// Column K gets the contour count minus one, which is the number of holes.
						// Column N gets the net area, outline minus holes, and column G the total
						// length divided by 1000.
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 11], null, "value", new object[]
						{
							checked(contourCount - 1)
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, netAreaColumn], null, "value", new object[]
						{
							outerArea - innerArea
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 7], null, "value", new object[]
						{
							totalLength / 1000.0
						}, null, null, false, true);
						// Columns 27 and 28 receive the drawing's bounding width and height from
						// getBound.
						commfuncModule.getBound(acadDocument, ref minPoint, ref maxPoint);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 27], null, "NumberFormatLocal", new object[]
						{
							"0.000"
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 27], null, "value", new object[]
						{
							maxPoint[0] - minPoint[0]
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 28], null, "NumberFormatLocal", new object[]
						{
							"0.000"
						}, null, null, false, true);
						NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 28], null, "value", new object[]
						{
							maxPoint[1] - minPoint[1]
						}, null, null, false, true);
						rowIndex = checked(rowIndex + 1);
						try
						{
							// The drawing is closed without saving, so the recolouring above never
							// reaches the file; close errors are ignored.
							acadDocument.Close(false, Missing.Value);
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							ProjectData.ClearProjectError();
						}
					}
				}
				// After each folder a subtotal row is inserted and coloured. For part rows 3 to 7
				// with the subtotal at row 8, the columns get "=SUM(F3:F7)", "=SUM(H3:H7)" and
				// "=SUM(L3:L7)".
				NewLateBinding.LateCall(commfuncModule.xlSheet.Rows[rowIndex, Missing.Value], null, "select", new object[0], null, null, null, true);
				NewLateBinding.LateCall(commfuncModule.xlApp.Selection, null, "insert", new object[0], null, null, null, true);
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, 2], null, "value", new object[]
				{
					"小计"
				}, null, null, false, true);
				NewLateBinding.LateCall(commfuncModule.xlSheet.Rows[rowIndex, Missing.Value], null, "select", new object[0], null, null, null, true);
				NewLateBinding.LateSetComplex(NewLateBinding.LateGet(commfuncModule.xlApp.Selection, null, "Interior", new object[0], null, null, null), null, "color", new object[]
				{
					60001
				}, null, null, false, true);
				key = string.Concat(new string[]
				{
					"=SUM(",
					colF,
					Strings.Trim(Conversion.Str(groupStartRow)),
					":",
					colF,
					Strings.Trim(Conversion.Str(checked(rowIndex - 1))),
					")"
				});
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, areaSumColumn], null, "NumberFormatLocal", new object[]
				{
					"0.000"
				}, null, null, false, true);
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, areaSumColumn], null, "value", new object[]
				{
					key
				}, null, null, false, true);
				key = string.Concat(new string[]
				{
					"=SUM(",
					colH,
					Strings.Trim(Conversion.Str(groupStartRow)),
					":",
					colH,
					Strings.Trim(Conversion.Str(checked(rowIndex - 1))),
					")"
				});
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, lengthSumColumn], null, "NumberFormatLocal", new object[]
				{
					"0.000"
				}, null, null, false, true);
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, lengthSumColumn], null, "value", new object[]
				{
					key
				}, null, null, false, true);
				key = string.Concat(new string[]
				{
					"=SUM(",
					colL,
					Strings.Trim(Conversion.Str(groupStartRow)),
					":",
					colL,
					Strings.Trim(Conversion.Str(checked(rowIndex - 1))),
					")"
				});
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, weightSumColumn], null, "NumberFormatLocal", new object[]
				{
					"0.000"
				}, null, null, false, true);
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, weightSumColumn], null, "value", new object[]
				{
					key
				}, null, null, false, true);
				// Column M of the subtotal is the folder's first-row M times the summed L over the
				// summed F, and column R is the summed F over that same M.
				key = string.Concat(new string[]
				{
					"=",
					colM,
					Strings.Trim(Conversion.Str(groupStartRow)),
					"*L",
					Strings.Trim(Conversion.Str(rowIndex)),
					"/F",
					Strings.Trim(Conversion.Str(rowIndex))
				});
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, rateColumn], null, "NumberFormatLocal", new object[]
				{
					"0.00%"
				}, null, null, false, true);
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, rateColumn], null, "value", new object[]
				{
					key
				}, null, null, false, true);
				// Column Q multiplies the summed H by the thickness in the row just above, which
				// is the folder's last part row.
				key = "=" + colH + Strings.Trim(Conversion.Str(rowIndex)) + "*" + colJ + Strings.Trim(Conversion.Str(checked(rowIndex - 1)));
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, productColumn], null, "NumberFormatLocal", new object[]
				{
					"0.00"
				}, null, null, false, true);
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, productColumn], null, "value", new object[]
				{
					key
				}, null, null, false, true);
				key = "=F" + Strings.Trim(Conversion.Str(rowIndex)) + "/" + colM + Strings.Trim(Conversion.Str(groupStartRow));
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, ratioColumn], null, "NumberFormatLocal", new object[]
				{
					"0.000"
				}, null, null, false, true);
				NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[rowIndex, ratioColumn], null, "value", new object[]
				{
					key
				}, null, null, false, true);
				rowIndex = checked(rowIndex + 1);
				// The next folder's rows start right after this subtotal.
				groupStartRow = rowIndex;
			}
			// Today's date goes one row below the last subtotal, in column 11.
			NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[checked(rowIndex + 1), 11], null, "value", new object[]
			{
				DateTime.Today
			}, null, null, false, true);
			// Closes the CAD window by sending SC_CLOSE to its handle.
			commfuncModule.SendMessage(checked((int)acadApp.HWND), commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
			try
			{
				// The sheet is saved as "<title>.xls" in the save folder. A file of that name is
				// deleted first, and any error while saving is shown in a message.
				string savePath = this.listSaveTextBox.Text + "\\" + this.listtitleTextBox.Text + ".xls";
				if (File.Exists(savePath))
				{
					Microsoft.VisualBasic.FileSystem.Kill(savePath);
				}
				commfuncModule.xlSheet.SaveAs(savePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, "易构套件");
				ProjectData.ClearProjectError();
			}
			// Shows the collected per-file failures after the save attempt.
			errInfo.display();
		}
		private void broswerModelBtn_Click(object sender, EventArgs e)
		{
            // Updates the template path only on OK; it is saved to the config when the create
            // button runs.
            if (this.OpenFileDialog1.ShowDialog() == DialogResult.OK)
			{
                this.listmodelTextBox.Text = this.OpenFileDialog1.FileName;
			}
		}
        
	}
}
