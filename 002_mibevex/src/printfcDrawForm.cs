/*
 * Windows Forms dialog that lists the .dwg drawings in a chosen folder and plots the checked ones
 * through one AutoCAD automation instance that all print methods share. The browse button fills
 * the list from the folder's top level. Each of the three print buttons walks the checked items,
 * searches the folder tree for the matching drawing, opens it in AutoCAD, writes serial numbers
 * into its text, plots it on A4 to the selected printer and closes it without saving. The plain
 * button plots the 框架 frame, the first-inspection button looks for a file with an "_fc" suffix and
 * plots its 首件检验边框 border, and the direct button first replaces the drawing's frame with an
 * exploded template block. A successful plot unchecks its item, so pressing a button again only
 * handles what is still checked.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace mibevex
{
	public class printfcDrawForm : System.Windows.Forms.Form
	{
		public printfcDrawForm()
		{
			InitializeComponent();

			// A PrinterSettings created with no arguments describes the system default printer,
			// and its name becomes the initial combo box text.
			System.Drawing.Printing.PrinterSettings default_printer = new System.Drawing.Printing.PrinterSettings();
			foreach (string printer_name in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
				printerComboBox.Items.Add(printer_name);
			// This extra entry is not an installed Windows printer. Whatever text the combo box
			// holds is later given to AutoCAD as the layout's plot configuration name, so a .pc3
			// name can be chosen alongside device names.
			printerComboBox.Items.Add("Default Windows System Printer.pc3");
			printerComboBox.Text = default_printer.PrinterName;
		}

		// Form 重写 dispose 以清理组件列表。
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created objects such as the tooltip, and they are disposed
			// only on an explicit Dispose call, not during finalization.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private string[] ntsfiles;

		/// <summary>
		/// Holds the AutoCAD instance that all four print methods reuse. It starts null, so the
		/// first open attempt fails and the retry path in each print method creates a visible
		/// instance.
		/// </summary>
		private AutoCAD.AcadApplicationClass cadApp;

		// 必需的设计器变量。
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Backing fields for the controls whose property setters below attach click or mouse
		/// handlers.
		/// </summary>
		private System.Windows.Forms.Button _JITprinttbtn;
		private System.Windows.Forms.Button _printBtn;
		private System.Windows.Forms.Button _printfcBtn;
		private System.Windows.Forms.CheckedListBox _drawnameCheckedListBox;
		private System.Windows.Forms.Button _drawsbrowserBtn;
		private System.Windows.Forms.Button _selectAllBtn;
		private System.Windows.Forms.Button _noAllBtn;

		// 注意: 以下过程是 Windows 窗体设计器所必需的
		// 可以使用 Windows 窗体设计器修改此过程。 
		// 不要使用代码编辑器修改它。
		internal virtual System.Windows.Forms.ToolTip ToolTip1 { get; set; }

		/// <summary>
		/// The setter detaches the handler from the old button before storing the new one and
		/// attaching it. Replacing the control therefore moves the handler, and it is never
		/// attached twice to the same button.
		/// </summary>
		internal virtual System.Windows.Forms.Button JITprinttbtn {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return _JITprinttbtn;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set {
				System.EventHandler val = this.JITprinttbtn_Click;
				if (_JITprinttbtn != null) {
					_JITprinttbtn.Click -= val;
				}
				_JITprinttbtn = value;
				if (_JITprinttbtn != null) {
					_JITprinttbtn.Click += val;
				}
			}
		}

		/// <summary>
		/// Same detach-then-attach pattern, wiring printBtn_Click.
		/// </summary>
		internal virtual System.Windows.Forms.Button printBtn {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return _printBtn;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set {
				System.EventHandler val = this.printBtn_Click;
				if (_printBtn != null) {
					_printBtn.Click -= val;
				}
				_printBtn = value;
				if (_printBtn != null) {
					_printBtn.Click += val;
				}
			}
		}

		/// <summary>
		/// Same pattern, wiring printfcBtn_Click for the first-inspection print.
		/// </summary>
		internal virtual System.Windows.Forms.Button printfcBtn {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return _printfcBtn;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set {
				System.EventHandler val = this.printfcBtn_Click;
				if (_printfcBtn != null) {
					_printfcBtn.Click -= val;
				}
				_printfcBtn = value;
				if (_printfcBtn != null) {
					_printfcBtn.Click += val;
				}
			}
		}

		internal virtual System.Windows.Forms.Label pagesLabel { get; set; }

		internal virtual System.Windows.Forms.CheckBox viewCheckBox { get; set; }

		internal virtual System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1 { get; set; }

		/// <summary>
		/// Same pattern, wiring the MouseUp handler that recounts checked items.
		/// </summary>
		internal virtual System.Windows.Forms.CheckedListBox drawnameCheckedListBox {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return _drawnameCheckedListBox;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set {
				System.Windows.Forms.MouseEventHandler val = this.drawnameCheckedListBox_MouseUp;
				if (_drawnameCheckedListBox != null) {
					_drawnameCheckedListBox.MouseUp -= val;
				}
				_drawnameCheckedListBox = value;
				if (_drawnameCheckedListBox != null) {
					_drawnameCheckedListBox.MouseUp += val;
				}
			}
		}

		internal virtual System.Windows.Forms.TextBox drawdirTextBox { get; set; }

		internal virtual System.Windows.Forms.ComboBox printerComboBox { get; set; }

		internal virtual System.Windows.Forms.Label Label4 { get; set; }

		internal virtual System.Windows.Forms.Label Label2 { get; set; }

		/// <summary>
		/// Same pattern, though the handler here is browserBtn_Click.
		/// </summary>
		internal virtual System.Windows.Forms.Button drawsbrowserBtn {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return _drawsbrowserBtn;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set {
				System.EventHandler val = this.browserBtn_Click;
				if (_drawsbrowserBtn != null) {
					_drawsbrowserBtn.Click -= val;
				}
				_drawsbrowserBtn = value;
				if (_drawsbrowserBtn != null) {
					_drawsbrowserBtn.Click += val;
				}
			}
		}

		internal virtual System.Windows.Forms.Label Label1 { get; set; }

		internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 { get; set; }

		/// <summary>
		/// Same pattern, wiring selectAllBtn_Click.
		/// </summary>
		internal virtual System.Windows.Forms.Button selectAllBtn {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return _selectAllBtn;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set {
				System.EventHandler val = this.selectAllBtn_Click;
				if (_selectAllBtn != null) {
					_selectAllBtn.Click -= val;
				}
				_selectAllBtn = value;
				if (_selectAllBtn != null) {
					_selectAllBtn.Click += val;
				}
			}
		}

		/// <summary>
		/// Same pattern, wiring noAllBtn_Click.
		/// </summary>
		internal virtual System.Windows.Forms.Button noAllBtn {
			[System.Diagnostics.DebuggerStepThrough()]
			get {
				return _noAllBtn;
			}
			[System.Diagnostics.DebuggerStepThrough()]
			set {
				System.EventHandler val = this.noAllBtn_Click;
				if (_noAllBtn != null) {
					_noAllBtn.Click -= val;
				}
				_noAllBtn = value;
				if (_noAllBtn != null) {
					_noAllBtn.Click += val;
				}
			}
		}

		internal virtual System.Windows.Forms.CheckBox popCheckBox { get; set; }

		internal virtual System.Windows.Forms.CheckBox onlyviewCheckBox { get; set; }

		/// <summary>
		/// Creates and places every control. Event handlers are hooked up as a side effect of
		/// assigning each control through its property setter, and layout stays suspended until all
		/// controls are added.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.JITprinttbtn = new System.Windows.Forms.Button();
			this.printBtn = new System.Windows.Forms.Button();
			this.printfcBtn = new System.Windows.Forms.Button();
			this.pagesLabel = new System.Windows.Forms.Label();
			this.viewCheckBox = new System.Windows.Forms.CheckBox();
			this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.drawnameCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.drawdirTextBox = new System.Windows.Forms.TextBox();
			this.printerComboBox = new System.Windows.Forms.ComboBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.drawsbrowserBtn = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.selectAllBtn = new System.Windows.Forms.Button();
			this.noAllBtn = new System.Windows.Forms.Button();
			this.popCheckBox = new System.Windows.Forms.CheckBox();
			this.onlyviewCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			//
			//JITprinttbtn
			//
			this.JITprinttbtn.Location = new System.Drawing.Point(368, 168);
			this.JITprinttbtn.Name = "JITprinttbtn";
			this.JITprinttbtn.Size = new System.Drawing.Size(64, 32);
			this.JITprinttbtn.TabIndex = 50;
			this.JITprinttbtn.Text = "直接打印";
			this.ToolTip1.SetToolTip(this.JITprinttbtn, "无需转换");
			//
			//printBtn
			//
			this.printBtn.Location = new System.Drawing.Point(368, 88);
			this.printBtn.Name = "printBtn";
			this.printBtn.Size = new System.Drawing.Size(64, 39);
			this.printBtn.TabIndex = 39;
			this.printBtn.Text = "打印";
			this.ToolTip1.SetToolTip(this.printBtn, "工件名和CAD图纸名称一致");
			//
			//printfcBtn
			//
			this.printfcBtn.Location = new System.Drawing.Point(368, 208);
			this.printfcBtn.Name = "printfcBtn";
			this.printfcBtn.Size = new System.Drawing.Size(64, 39);
			this.printfcBtn.TabIndex = 40;
			this.printfcBtn.Text = "打印首检";
			this.ToolTip1.SetToolTip(this.printfcBtn, "CAD文件名含有 \"_fc\"");
			//
			//pagesLabel
			//
			this.pagesLabel.Location = new System.Drawing.Point(352, 136);
			this.pagesLabel.Name = "pagesLabel";
			this.pagesLabel.Size = new System.Drawing.Size(96, 32);
			this.pagesLabel.TabIndex = 47;
			//
			//viewCheckBox
			//
			this.viewCheckBox.Location = new System.Drawing.Point(360, 248);
			this.viewCheckBox.Name = "viewCheckBox";
			this.viewCheckBox.Size = new System.Drawing.Size(88, 24);
			this.viewCheckBox.TabIndex = 49;
			this.viewCheckBox.Text = "视口打印";
			//
			//drawnameCheckedListBox
			//
			this.drawnameCheckedListBox.Location = new System.Drawing.Point(72, 88);
			this.drawnameCheckedListBox.Name = "drawnameCheckedListBox";
			this.drawnameCheckedListBox.Size = new System.Drawing.Size(280, 196);
			this.drawnameCheckedListBox.TabIndex = 46;
			//
			//drawdirTextBox
			//
			this.drawdirTextBox.Location = new System.Drawing.Point(72, 48);
			this.drawdirTextBox.Name = "drawdirTextBox";
			this.drawdirTextBox.Size = new System.Drawing.Size(280, 21);
			this.drawdirTextBox.TabIndex = 37;
			this.drawdirTextBox.Text = "";
			//
			//printerComboBox
			//
			this.printerComboBox.Location = new System.Drawing.Point(72, 16);
			this.printerComboBox.Name = "printerComboBox";
			this.printerComboBox.Size = new System.Drawing.Size(280, 20);
			this.printerComboBox.TabIndex = 44;
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(8, 16);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(56, 16);
			this.Label4.TabIndex = 43;
			this.Label4.Text = "打印机";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(8, 88);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(56, 16);
			this.Label2.TabIndex = 38;
			this.Label2.Text = "图纸列表";
			//
			//drawsbrowserBtn
			//
			this.drawsbrowserBtn.Location = new System.Drawing.Point(368, 48);
			this.drawsbrowserBtn.Name = "drawsbrowserBtn";
			this.drawsbrowserBtn.Size = new System.Drawing.Size(62, 24);
			this.drawsbrowserBtn.TabIndex = 36;
			this.drawsbrowserBtn.Text = "浏览";
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(8, 48);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(56, 16);
			this.Label1.TabIndex = 35;
			this.Label1.Text = "图纸目录：";
			//
			//OpenFileDialog1
			//
			this.OpenFileDialog1.Filter = "套料文件(*.nts)|*.nts|套料文件(*.xml)|*.xml";
			this.OpenFileDialog1.Multiselect = true;
			this.OpenFileDialog1.RestoreDirectory = true;
			//
			//selectAllBtn
			//
			this.selectAllBtn.Location = new System.Drawing.Point(16, 232);
			this.selectAllBtn.Name = "selectAllBtn";
			this.selectAllBtn.Size = new System.Drawing.Size(48, 24);
			this.selectAllBtn.TabIndex = 51;
			this.selectAllBtn.Text = "√";
			//
			//noAllBtn
			//
			this.noAllBtn.Location = new System.Drawing.Point(16, 256);
			this.noAllBtn.Name = "noAllBtn";
			this.noAllBtn.Size = new System.Drawing.Size(48, 24);
			this.noAllBtn.TabIndex = 52;
			this.noAllBtn.Text = "X";
			//
			//popCheckBox
			//
			this.popCheckBox.Checked = true;
			this.popCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.popCheckBox.Location = new System.Drawing.Point(360, 272);
			this.popCheckBox.Name = "popCheckBox";
			this.popCheckBox.TabIndex = 53;
			this.popCheckBox.Text = "泡泡图";
			//
			//onlyviewCheckBox
			//
			this.onlyviewCheckBox.Location = new System.Drawing.Point(368, 16);
			this.onlyviewCheckBox.Name = "onlyviewCheckBox";
			this.onlyviewCheckBox.TabIndex = 54;
			this.onlyviewCheckBox.Text = "预览";
			//
			//printfcDrawForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(456, 312);
			this.Controls.Add(this.onlyviewCheckBox);
			this.Controls.Add(this.popCheckBox);
			this.Controls.Add(this.drawdirTextBox);
			this.Controls.Add(this.noAllBtn);
			this.Controls.Add(this.selectAllBtn);
			this.Controls.Add(this.pagesLabel);
			this.Controls.Add(this.viewCheckBox);
			this.Controls.Add(this.drawnameCheckedListBox);
			this.Controls.Add(this.printerComboBox);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.drawsbrowserBtn);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.JITprinttbtn);
			this.Controls.Add(this.printBtn);
			this.Controls.Add(this.printfcBtn);
			this.Name = "printfcDrawForm";
			this.Text = "打印质检图纸";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Lets the user pick the drawing folder, starting from the last folder stored in the
		/// config file. If the dialog is cancelled, nothing changes.
		/// </summary>
		private void browserBtn_Click(object sender, System.EventArgs e)
		{
			// An empty stored path leaves the folder dialog on its own default location.
			string drawcfgpath = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
			if (drawcfgpath != "")
				FolderBrowserDialog1.SelectedPath = drawcfgpath;

			if (FolderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				drawdirTextBox.Text = FolderBrowserDialog1.SelectedPath;
				// The choice is stored under "defaultdrawpath", a different key from the
				// "drawpath" key that the print buttons write.
				commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);
				freshPartsList();
			}
		}

		/// <summary>
		/// Plain print batch: every checked drawing goes to PrintDWGFile, and each drawing that is
		/// not found or fails is reported in its own message box.
		/// </summary>
		private void printBtn_Click(object sender, System.EventArgs e)
		{
			// The folder is saved before any drawing is searched, even when nothing is checked.
			commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawdirTextBox.Text);

			// 打印文件
			short i = 0;
			// The index is a short, and the casts are checked, so a list longer than the short
			// range throws OverflowException. An empty list gives j = -1 and the loop body never
			// runs.
			short j = checked((short)(drawnameCheckedListBox.Items.Count - 1));
			for (i = 0; i <= j; i = checked((short)unchecked(i + 1)))
			{
				// The wait cursor is set again on each pass because a not-found message resets it
				// to the default.
				Cursor = System.Windows.Forms.Cursors.WaitCursor;
				if (drawnameCheckedListBox.GetItemChecked(i))
				{
					// The item text is split on ':' through late binding, and only the first part
					// is used as the drawing name. Names added by freshPartsList contain no colon,
					// so for them the whole name is used.
					string[] selectdwg = (string[])NewLateBinding.LateGet(drawnameCheckedListBox.Items[i], null, "split", new object[] { ":" }, null, null, null);
					// Each drawing is plotted once, because this value becomes the upper bound of
					// the page loop in the print method.
					short selectpages = 1;
					string print_dwg = selectdwg[0];

					string thefilepart = "";

					// The search always starts at the folder in the text box and descends into its
					// subfolders.
					if (thefilepart == "")
						thefilepart = drawdirTextBox.Text;

					string ret_printdwg = PrintDWGFile(thefilepart, print_dwg, selectpages);

					// An empty result covers both a missing file and an open or plot error, so
					// either case shows this message.
					if (ret_printdwg == "")
					{
						Cursor = System.Windows.Forms.Cursors.Default;
						Interaction.MsgBox("非常遗憾，没有找到图形文件：" + print_dwg, MsgBoxStyle.OkOnly, null);
					}

					// Unchecking each success means the next press only retries the items still
					// checked.
					if (ret_printdwg != "")
						drawnameCheckedListBox.SetItemChecked(i, false);
				}
			}
			// Restores the normal cursor once the whole batch is done, including when nothing was
			// checked.
			Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Finds DwgName under path, opens it and deletes its 框架/图框 frame entities. It then inserts
		/// the modelfile template, scaled to the old frame, fills in the name, client and serial
		/// numbers, and plots the 首件检验边框 window pages times. Because the document is closed without
		/// saving, none of these edits reach the file on disk.
		/// </summary>
		private string JITPrintDWGFile(string path, string DwgName, int pages, string modelfile)
		{
			// ExistFilename returns "" when the file is not in this folder, which sends control to
			// the subfolder search in the else branch.
			string getpath = commfuncModule.ExistFilename(path, DwgName, ".dwg");

			if (getpath != "")
			{
				AutoCAD.AcadDocument getdoc;
				try
				{
					// If the held AutoCAD instance is missing or no longer responds, a new visible
					// instance is started and the open is tried again; a second failure is shown
					// and the drawing is left unprinted.
					getdoc = cadApp.Documents.Open(getpath, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
				}
				catch (Exception ex)
				{
					try
					{
						try { cadApp.Visible = true; }
						catch (Exception)
						{
							// The new instance replaces the field, so every later print on this
							// form reuses it.
							cadApp = new AutoCAD.AcadApplicationClass();
							cadApp.Visible = true;
						}
						getdoc = cadApp.Documents.Open(getpath, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
					}
					catch (Exception openEx)
					{
						// Only the message of the second failure is shown; the first exception is
						// discarded.
						Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
						return "";
					}
				}

				try
				{
					AutoCAD.AcadTable td = null;
					short aa = 0;
					// Frame corners, with index 0 as x and index 1 as y. They have three elements
					// because bLowLeft is later passed to InsertBlock as a 3D insertion point.
					double[] bLowLeft = new double[3];
					double[] bHighLeft = new double[3];
					double[] bLowRight;
					double[] bHighRight;
					// Corners of the first-inspection border, which become the plot window.
					bLowRight = new double[2];
					bHighRight = new double[2];
					double[] pLowPoint;
					double[] pHighPoint;
					pLowPoint = new double[2];
					pHighPoint = new double[2];
					AutoCAD.AcadBlock cadblock;
					// Entities are read from the first block of the drawing's Blocks collection.
					// This block is fetched again after each stage that deletes or inserts
					// entities.
					cadblock = getdoc.Blocks.Item(0);
					int i;
					int loopTo = checked(cadblock.Count - 1);
					for (i = 0; i <= loopTo; i = checked(i + 1))
					{
						AutoCAD.AcadEntity getent = cadblock.Item(i);
						// Only AcDbPolyline entities on layer 框架 count as frame outlines. The
						// first one sets the frame; at the second the scan stops, keeping
						// whichever of the two has the larger lower-left x. For example, a first
						// low x of 0 and a second low x of 500 keep the second.
						if (Operators.CompareString(getent.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(getent.Layer, "框架", false) == 0)
						{
							aa = checked((short)(aa + 1));
							var withBlock = getent;
							{
								object Expression = pLowPoint;
								object pHighPoint1 = pHighPoint;
								// GetBoundingBox returns its corners through object out
								// parameters, which are cast back to double arrays.
								withBlock.GetBoundingBox(out Expression, out pHighPoint1);
								pHighPoint = (double[])pHighPoint1;
								pLowPoint = (double[])Expression;
							}
							if (aa > 1)
							{
								if (bLowLeft[0] < pLowPoint[0])
								{
									bHighLeft[0] = pHighPoint[0];
									bHighLeft[1] = pHighPoint[1];

									bLowLeft[0] = pLowPoint[0];
									bLowLeft[1] = pLowPoint[1];
								}
								break;
							}
							else
							{
								bHighLeft[0] = pHighPoint[0];
								bHighLeft[1] = pHighPoint[1];

								bLowLeft[0] = pLowPoint[0];
								bLowLeft[1] = pLowPoint[1];
							}
						}
					}

					// Template scale is the frame height divided by 1400, so a frame 2800 units
					// tall gives 2.0. When no frame is found the height is 0, and so is the scale.
					double file_mul_rate = (bHighLeft[1] - bLowLeft[1]) / 1400d;

					// 去掉已经存在的框
					cadblock = getdoc.Blocks.Item(0);
					// Deletes every entity on layer 框架 or 图框. After each delete, i becomes -1 so
					// the scan restarts at index 0, because deleting shifts the indices of the
					// remaining items. The loop ends when i reaches Count.
					i = 0;
					do
					{
						if (Operators.CompareString(cadblock.Item(i).Layer, "框架", false) == 0 | Operators.CompareString(cadblock.Item(i).Layer, "图框", false) == 0)
						{
							cadblock.Item(i).Delete();
							i = -1;
						}
						i = checked(i + 1);
					}
					while (i != cadblock.Count);
					cadApp.ZoomExtents();

					bLowLeft[0] = bLowLeft[0] - 0d;
					// The insertion point is raised by one eighth of the frame height while x
					// stays the same. For example, low y 0 and high y 2800 put it at y 350.
					bLowLeft[1] = bLowLeft[1] + (bHighLeft[1] - bLowLeft[1]) / 8d;

					AutoCAD.AcadEntity insertOut;
					// The template file is inserted as a block reference with uniform scale and no
					// rotation, then exploded into separate entities. The reference itself is
					// deleted, so only the exploded copies remain.
					insertOut = (AutoCAD.AcadEntity)getdoc.ModelSpace.InsertBlock(bLowLeft, modelfile, file_mul_rate, file_mul_rate, file_mul_rate, 0d);
					NewLateBinding.LateCall(insertOut, null, "explode", new object[] {}, null, null, null, true);
					insertOut.Delete();

					cadblock = getdoc.Blocks.Item(0);

					// 更新数据
					string[] dwgname_t = getpath.Split('\\', '/');
					// The last path segment minus its last four characters (".dwg") replaces the
					// "xxxxxxxxx" placeholder in the whole drawing. For example, ...\A100.dwg
					// gives A100.
					commfuncModule.replaceAllText("xxxxxxxxx", dwgname_t[checked(dwgname_t.Length - 1)].Substring(0, checked(dwgname_t[checked(dwgname_t.Length - 1)].Length - 4)), getdoc);
					// The "yyy" placeholder receives the client name that commfuncModule derives
					// from the file path.
					commfuncModule.replaceAllText("yyy", commfuncModule.GetClientName(getpath), getdoc);
					cadApp.ZoomExtents();

					// 首件检验标题
					bool fctableflag = false;
					// This second scan runs after the template is in place. It finds the
					// first-inspection border by the same rightmost-of-the-first-two rule. It also
					// looks for a 框架 table whose cell (0,0) contains 合同号 and whose cell (1,6)
					// contains 零件编号.
					aa = 0;
					cadblock = getdoc.Blocks.Item(0);
					int j;
					int loopTo1 = checked(cadblock.Count - 1);
					for (j = 0; j <= loopTo1; j = checked(j + 1))
					{
						AutoCAD.AcadEntity getent2;
						getent2 = cadblock.Item(j);
						if (Operators.CompareString(getent2.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(getent2.Layer, "首件检验边框", false) == 0)
						{
							aa = checked((short)(aa + 1));
							var withBlock1 = getent2;
							{
								object obj = pLowPoint;
								object pHighPoint1 = pHighPoint;
								withBlock1.GetBoundingBox(out obj, out pHighPoint1);
								pHighPoint = (double[])pHighPoint1;
								pLowPoint = (double[])obj;
							}

							if (aa > 1)
							{
								if (bLowRight[0] < pLowPoint[0])
								{
									bHighRight[0] = pHighPoint[0];
									bHighRight[1] = pHighPoint[1];

									bLowRight[0] = pLowPoint[0];
									bLowRight[1] = pLowPoint[1];
								}
								break;
							}
							else
							{
								bHighRight[0] = pHighPoint[0];
								bHighRight[1] = pHighPoint[1];

								bLowRight[0] = pLowPoint[0];
								bLowRight[1] = pLowPoint[1];
							}
						}
						else if (Operators.CompareString(getent2.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(getent2.Layer, "框架", false) == 0 & !fctableflag)
						{
							td = (AutoCAD.AcadTable)getent2;
							// Once a table matches, fctableflag stops later tables from
							// overwriting td.
							if (td.GetText(0, 0).IndexOf("合同号") >= 0 & td.GetText(1, 6).IndexOf("零件编号") >= 0)
								fctableflag = true;
						}
					}

					// The bubble conversion is sized by the frame width divided by dim2PopRate.
					// That width was measured before the old frame was deleted.
					if (popCheckBox.Checked)
						commfuncModule.dim2Pop(getdoc, (bHighLeft[0] - bLowLeft[0]) / commfuncModule.dim2PopRate);

					// These are the placeholders the first page searches for. Each later page
					// searches for the number written on the previous page, so every plot carries
					// fresh numbers.
					string oldBC0 = "xxxx";
					string oldBC = "nnnnnnnnn";
					int k;
					int loopTo2 = pages;
					for (k = 1; k <= loopTo2; k = checked(k + 1))
					{
						string newBC = commfuncModule.FCDnum();
						commfuncModule.replaceAllText(oldBC, newBC, getdoc);
						oldBC = newBC;

						// With a matching table, the new number goes straight into cell (1,7).
						// Otherwise "BC" plus the previous number is replaced by "BC" plus a new
						// one, starting from "BCxxxx".
						if (fctableflag)
						{
							td.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
						}
						else
						{
							string newBC0 = commfuncModule.getBTQnum();
							commfuncModule.replaceAllText("BC" + oldBC0, "BC" + newBC0, getdoc);
							oldBC0 = newBC0;
						}

						// BACKGROUNDPLOT is set to 0 so the plot runs in the foreground and
						// finishes before the next page or the Close call. The previous value is
						// restored after each page.
						var mybackgroundplot = Conversions.ToInteger(getdoc.GetVariable("BACKGROUNDPLOT"));
						getdoc.SetVariable("BACKGROUNDPLOT", 0);

						// The combo box text, which can also be typed freely, is used as the
						// layout's plot configuration.
						getdoc.ActiveLayout.ConfigName = printerComboBox.Text;

						getdoc.ActiveLayout.SetWindowToPlot(bLowRight, bHighRight);

						// With viewCheckBox checked, the drawing extents are plotted and the
						// window set above is not used; otherwise only that window is plotted.
						if (viewCheckBox.Checked)
							getdoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
						else
							getdoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
						getdoc.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
						getdoc.ActiveLayout.CenterPlot = true;
						getdoc.ActiveLayout.CanonicalMediaName = "A4";
						getdoc.Plot.NumberOfCopies = 1;
						getdoc.Plot.QuietErrorMode = true;
						// Windows wider than they are high are turned 90 degrees on the A4 sheet.
						// For example, a 297 by 210 window is rotated but a 210 by 297 one is not;
						// equal sides are not rotated.
						if (bHighRight[0] - bLowRight[0] > bHighRight[1] - bLowRight[1])
							getdoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
						else
							getdoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;

						// Preview mode shows AutoCAD's full preview instead of sending to the
						// device. The item is still unchecked afterwards, because the method
						// returns the path.
						if (onlyviewCheckBox.Checked)
							getdoc.Plot.DisplayPlotPreview(AutoCAD.AcPreviewMode.acFullPreview);
						else
							getdoc.Plot.PlotToDevice();

						getdoc.SetVariable("BACKGROUNDPLOT", mybackgroundplot);
					}
				}
				catch (Exception ex)
				{
					// Any error during editing or plotting shows the full exception and closes the
					// drawing without saving. It then returns "", which the caller reports as not
					// found.
					Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
					getdoc.Close(false);
					return "";
				}

				getdoc.Close(false);
				// DoEvents lets the form repaint between drawings, because the whole batch runs on
				// the UI thread.
				System.Windows.Forms.Application.DoEvents();
				// The return value is the folder where the drawing was found, and callers use a
				// non-empty result to mean success; a failed plot returns "" above.
				return path;
			}
			else
			{
				string[] alldirs;
				// A missing folder yields no subfolders, so the search ends with "" instead of
				// throwing. The first subfolder, in GetDirectories order, that returns a result
				// ends the search.
				alldirs = System.IO.Directory.Exists(path) ? System.IO.Directory.GetDirectories(path) : new string[0];
				foreach (string onedir in alldirs)
				{
					path = JITPrintDWGFile(onedir, DwgName, pages, modelfile);
					if (path != "")
						return path;
				}
				return "";
			}
		}

		/// <summary>
		/// Direct-print variant used when commfuncModule.dMode is set. It deletes the old frame in
		/// the same pass that measures it. It writes the file name and serial numbers only into the
		/// MText entities that held the placeholders, instead of into the whole drawing.
		/// </summary>
		private string dmJITPrintDWGFile(string path, string DwgName, int pages, string modelfile)
		{
			string getpath = commfuncModule.ExistFilename(path, DwgName, ".dwg");

			if (getpath != "")
			{
				AutoCAD.AcadDocument getdoc;
				try
				{
					// Open handling is the same as in the direct print: if the open fails, a
					// visible AutoCAD is started when needed, and a second failure returns "".
					getdoc = cadApp.Documents.Open(getpath, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
				}
				catch (Exception ex)
				{
					try
					{
						try { cadApp.Visible = true; }
						catch (Exception)
						{
							cadApp = new AutoCAD.AcadApplicationClass();
							cadApp.Visible = true;
						}
						getdoc = cadApp.Documents.Open(getpath, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
					}
					catch (Exception openEx)
					{
						Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
						return "";
					}
				}

				try
				{
					AutoCAD.AcadTable td = null;
					short aa = 0;
					double[] bLowLeft = new double[3];
					double[] bHighLeft = new double[3];
					double[] bLowRight;
					double[] bHighRight;
					bLowRight = new double[2];
					bHighRight = new double[2];
					double[] pLowPoint;
					double[] pHighPoint;
					pLowPoint = new double[2];
					pHighPoint = new double[2];
					AutoCAD.AcadEntity totalbox = null;
					AutoCAD.AcadEntity fctablesign = null;
					AutoCAD.AcadEntity[] mtexts = new AutoCAD.AcadEntity[3];
					AutoCAD.AcadBlock cadblock;
					cadblock = getdoc.Blocks.Item(0);
					int i;
					// The loop walks from the last index down, so deleting the current entity
					// never shifts an index still to be visited. The bounding box of a frame
					// polyline is read before that same entity is deleted.
					for (i = checked(cadblock.Count - 1); i >= 0; i = checked(i - 1))
					{
						AutoCAD.AcadEntity getent = cadblock.Item(i);
						if (aa < 2 & Operators.CompareString(getent.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(getent.Layer, "框架", false) == 0)
						{
							aa = checked((short)(aa + 1));
							var withBlock = getent;
							{
								object Expression = pLowPoint;
								object pHighPoint1 = pHighPoint;
								withBlock.GetBoundingBox(out Expression, out pHighPoint1);
								pHighPoint = (double[])pHighPoint1;
								pLowPoint = (double[])Expression;
							}
							// There is no break here because the scan must reach every entity to
							// delete it. The aa < 2 test limits measurement to the first two
							// polylines met, which are the two with the highest indices.
							if (aa > 1)
							{
								if (bLowLeft[0] < pLowPoint[0])
								{
									bHighLeft[0] = pHighPoint[0];
									bHighLeft[1] = pHighPoint[1];

									bLowLeft[0] = pLowPoint[0];
									bLowLeft[1] = pLowPoint[1];
								}
							}
							else
							{
								bHighLeft[0] = pHighPoint[0];
								bHighLeft[1] = pHighPoint[1];

								bLowLeft[0] = pLowPoint[0];
								bLowLeft[1] = pLowPoint[1];
							}
						}
						if (Operators.CompareString(getent.Layer, "框架", false) == 0 | Operators.CompareString(getent.Layer, "图框", false) == 0)
						{
							getent.Delete();
						}
					}

					// Scale and insertion point follow the direct print: height divided by 1400,
					// and a lift of one eighth of the height.
					double file_mul_rate = (bHighLeft[1] - bLowLeft[1]) / 1400d;

					cadApp.ZoomExtents();

					bLowLeft[0] = bLowLeft[0] - 0d;
					bLowLeft[1] = bLowLeft[1] + (bHighLeft[1] - bLowLeft[1]) / 8d;

					AutoCAD.AcadEntity insertOut;
					insertOut = (AutoCAD.AcadEntity)getdoc.ModelSpace.InsertBlock(bLowLeft, modelfile, file_mul_rate, file_mul_rate, file_mul_rate, 0d);
					NewLateBinding.LateCall(insertOut, null, "explode", new object[] {}, null, null, null, true);
					insertOut.Delete();

					// Path segments kept for the file-name replacement made after the scan.
					string[] fileparts = getpath.Split('\\', '/');

					cadApp.ZoomExtents();

					// 首件检验标题
					bool fctableflag = false;
					aa = 0;
					cadblock = getdoc.Blocks.Item(0);
					int j;
					var loopTo1 = checked(cadblock.Count + -1);
					// Besides the border and the table, this scan sorts MText entities by the
					// placeholder they contain. If several match, a later entity replaces an
					// earlier one in its slot.
					for (j = 0; j <= loopTo1; j = checked(j + 1))
					{
						AutoCAD.AcadEntity getent2;
						getent2 = cadblock.Item(j);
						if (Operators.CompareString(getent2.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(getent2.Layer, "首件检验边框", false) == 0)
						{
							aa = checked((short)(aa + 1));
							var withBlock1 = getent2;
							{
								object obj = pLowPoint;
								object pHighPoint1 = pHighPoint;
								withBlock1.GetBoundingBox(out obj, out pHighPoint1);
								pHighPoint = (double[])pHighPoint1;
								pLowPoint = (double[])obj;
							}

							if (aa > 1)
							{
								if (bLowRight[0] < pLowPoint[0])
								{
									bHighRight[0] = pHighPoint[0];
									bHighRight[1] = pHighPoint[1];

									bLowRight[0] = pLowPoint[0];
									bLowRight[1] = pLowPoint[1];
								}
								break;
							}
							else
							{
								bHighRight[0] = pHighPoint[0];
								bHighRight[1] = pHighPoint[1];

								bLowRight[0] = pLowPoint[0];
								bLowRight[1] = pLowPoint[1];
							}
						}
						else if (Operators.CompareString(getent2.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(getent2.Layer, "框架", false) == 0 & !fctableflag)
						{
							td = (AutoCAD.AcadTable)getent2;
							if (td.GetText(0, 0).IndexOf("合同号") >= 0 & td.GetText(1, 6).IndexOf("零件编号") >= 0)
								fctableflag = true;
						}
						else if (Operators.CompareString(getent2.ObjectName, "AcDbMText", false) == 0)
						{
							// The text is read and searched through late binding. Because the
							// result must be greater than 0, a placeholder only counts when it is
							// not the very first character of the text.
							if (Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(NewLateBinding.LateGet(getent2, null, "textstring", new object[] {}, null, null, null), null, "IndexOf", new object[] { "xxxxxxxxx" }, null, null, null), 0, false))
							{
								fctablesign = getent2;
							}
							else if (Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(NewLateBinding.LateGet(getent2, null, "textstring", new object[] {}, null, null, null), null, "IndexOf", new object[] { "nnnnnnnnn" }, null, null, null), 0, false))
							{
								totalbox = getent2;
							}
							else
							{
								// This test comes last because any text holding "xxxxxxxxx" also
								// contains "xxxx"; the else-if order keeps the name field out of
								// this slot.
								if (Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(NewLateBinding.LateGet(getent2, null, "textstring", new object[] {}, null, null, null), null, "IndexOf", new object[] { "xxxx" }, null, null, null), 0, false))
								{
									mtexts[1] = getent2;
								}
							}
						}
					}

					if (popCheckBox.Checked)
						commfuncModule.dim2Pop(getdoc, (bHighLeft[0] - bLowLeft[0]) / commfuncModule.dim2PopRate);

					string oldBC0 = "xxxx";
					string oldBC = "nnnnnnnnn";
					// The file name goes only into the entity that held "xxxxxxxxx", while the
					// client name is still replaced across the whole drawing.
					commfuncModule.replaceAllText("xxxxxxxxx", fileparts[checked(fileparts.Length - 1)].Substring(0, checked(fileparts[checked(fileparts.Length - 1)].Length - 4)), fctablesign);
					commfuncModule.replaceAllText("yyy", commfuncModule.GetClientName(getpath), getdoc);

					int k;
					var loopTo2 = pages;
					// On each page, the running number is replaced only in totalbox and the BC
					// number only in mtexts[1]. The plot settings match the direct print.
					for (k = 1; k <= loopTo2; k = checked(k + 1))
					{
						string newBC = commfuncModule.FCDnum();
						commfuncModule.replaceAllText(oldBC, newBC, totalbox);
						oldBC = newBC;

						if (fctableflag)
						{
							td.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
						}
						else
						{
							string newBC0 = commfuncModule.getBTQnum();
							commfuncModule.replaceAllText("BC" + oldBC0, "BC" + newBC0, mtexts[1]);
							oldBC0 = newBC0;
						}

						var mybackgroundplot = Conversions.ToInteger(getdoc.GetVariable("BACKGROUNDPLOT"));
						getdoc.SetVariable("BACKGROUNDPLOT", 0);
						getdoc.ActiveLayout.ConfigName = printerComboBox.Text;
						getdoc.ActiveLayout.SetWindowToPlot(bLowRight, bHighRight);
						if (viewCheckBox.Checked)
							getdoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
						else
							getdoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
						getdoc.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
						getdoc.ActiveLayout.CenterPlot = true;
						getdoc.ActiveLayout.CanonicalMediaName = "A4";
						getdoc.Plot.NumberOfCopies = 1;
						getdoc.Plot.QuietErrorMode = true;
						if (bHighRight[0] - bLowRight[0] > bHighRight[1] - bLowRight[1])
							getdoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
						else
							getdoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
						if (onlyviewCheckBox.Checked)
							getdoc.Plot.DisplayPlotPreview(AutoCAD.AcPreviewMode.acFullPreview);
						else
							getdoc.Plot.PlotToDevice();

						getdoc.SetVariable("BACKGROUNDPLOT", mybackgroundplot);
					}
				}
				catch (Exception ex)
				{
					Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
					getdoc.Close(false);
					return "";
				}

				getdoc.Close(false);
				System.Windows.Forms.Application.DoEvents();
				// Returns the folder where the drawing was found, which the caller treats as
				// success.
				return path;
			}
			else
			{
				string[] alldirs;
				alldirs = System.IO.Directory.Exists(path) ? System.IO.Directory.GetDirectories(path) : new string[0];
				foreach (string onedir in alldirs)
				{
					path = dmJITPrintDWGFile(onedir, DwgName, pages, modelfile);
					if (path != "")
						return path;
				}
				return "";
			}
		}

		/// <summary>
		/// Plain print: finds the drawing, measures its 框架 frame, renews the BC number and plots
		/// the frame window pages times. Nothing is deleted or inserted, and the document is closed
		/// without saving.
		/// </summary>
		private string PrintDWGFile(string path, string DwgName, int pages)
		{
			string getpath = commfuncModule.ExistFilename(path, DwgName, ".dwg");

			if (getpath != "")
			{
				AutoCAD.AcadDocument getdoc;
				try
				{
					getdoc = cadApp.Documents.Open(getpath, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
				}
				catch (Exception ex)
				{
					try
					{
						try { cadApp.Visible = true; }
						catch (Exception)
						{
							cadApp = new AutoCAD.AcadApplicationClass();
							cadApp.Visible = true;
						}
						getdoc = cadApp.Documents.Open(getpath, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
					}
					catch (Exception openEx)
					{
						Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
						return "";
					}
				}

				try
				{
					AutoCAD.AcadTable td = null;
					bool fctableflag = false;
					short aa = 0;
					double[] bLowLeft = new double[2];
					double[] bHighLeft = new double[2];
					double[] pLowPoint;
					double[] pHighPoint;
					pLowPoint = new double[2];
					pHighPoint = new double[2];
					AutoCAD.AcadBlock cadblock;
					cadblock = getdoc.Blocks.Item(0);
					int i;
					var loopTo = checked(cadblock.Count + -1);
					for (i = 0; i <= loopTo; i = checked(i + 1))
					{
						AutoCAD.AcadEntity getent = cadblock.Item(i);
						// Any object name containing "Polyline" after its first character matches
						// here. Lightweight, 2D and 3D polylines on 框架 all count, unlike the exact
						// AcDbPolyline test in the other methods.
						if (getent.ObjectName.IndexOf("Polyline") > 0 & Operators.CompareString(getent.Layer, "框架", false) == 0)
						{
							aa = checked((short)(aa + 1));
							var withBlock = getent;
							{
								object Expression = pLowPoint;
								object pHighPoint1 = pHighPoint;
								withBlock.GetBoundingBox(out Expression, out pHighPoint1);
								pHighPoint = (double[])pHighPoint1;
								pLowPoint = (double[])Expression;
							}
							if (aa > 1)
							{
								if (bLowLeft[0] < pLowPoint[0])
								{
									bHighLeft[0] = pHighPoint[0];
									bHighLeft[1] = pHighPoint[1];

									bLowLeft[0] = pLowPoint[0];
									bLowLeft[1] = pLowPoint[1];
								}
								break;
							}
							else
							{
								bHighLeft[0] = pHighPoint[0];
								bHighLeft[1] = pHighPoint[1];

								bLowLeft[0] = pLowPoint[0];
								bLowLeft[1] = pLowPoint[1];
							}
						}
						else if (Operators.CompareString(getent.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(getent.Layer, "框架", false) == 0 & !fctableflag)
						{
							td = (AutoCAD.AcadTable)getent;
							if (td.GetText(0, 0).IndexOf("合同号") >= 0 & td.GetText(1, 6).IndexOf("零件编号") >= 0)
								fctableflag = true;
						}
					}

					if (popCheckBox.Checked)
						commfuncModule.dim2Pop(getdoc, (bHighLeft[0] - bLowLeft[0]) / commfuncModule.dim2PopRate);

					// Only the BC placeholder is renumbered here; the "nnnnnnnnn" running number
					// is left as it is.
					string oldBC0 = "xxxx";

					int k;
					var loopTo1 = pages;
					for (k = 1; k <= loopTo1; k = checked(k + 1))
					{
						if (fctableflag)
						{
							td.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
						}
						else
						{
							string newBC0 = commfuncModule.getBTQnum();
							commfuncModule.replaceAllText("BC" + oldBC0, "BC" + newBC0, getdoc);
							oldBC0 = newBC0;
						}

						var mybackgroundplot = Conversions.ToInteger(getdoc.GetVariable("BACKGROUNDPLOT"));
						getdoc.SetVariable("BACKGROUNDPLOT", 0);
						getdoc.ActiveLayout.ConfigName = printerComboBox.Text;
						// The plot window is the 框架 frame itself.
						getdoc.ActiveLayout.SetWindowToPlot(bLowLeft, bHighLeft);
						if (viewCheckBox.Checked)
							getdoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
						else
							getdoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
						getdoc.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
						getdoc.ActiveLayout.CenterPlot = true;
						getdoc.ActiveLayout.CanonicalMediaName = "A4";
						getdoc.Plot.NumberOfCopies = 1;
						getdoc.Plot.QuietErrorMode = true;
						if (bHighLeft[0] - bLowLeft[0] > bHighLeft[1] - bLowLeft[1])
							getdoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
						else
							getdoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
						// This method always sends to the device; the preview box is not
						// consulted.
						getdoc.Plot.PlotToDevice();

						getdoc.SetVariable("BACKGROUNDPLOT", mybackgroundplot);
					}
				}
				catch (Exception ex)
				{
					Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
					getdoc.Close(false);
					return "";
				}

				getdoc.Close(false);
				System.Windows.Forms.Application.DoEvents();
				return path;
			}
			else
			{
				string[] alldirs;
				alldirs = System.IO.Directory.Exists(path) ? System.IO.Directory.GetDirectories(path) : new string[0];
				foreach (string onedir in alldirs)
				{
					path = PrintDWGFile(onedir, DwgName, pages);
					if (path != "")
						return path;
				}
				return "";
			}
		}

		/// <summary>
		/// First-inspection print, which the caller reaches with "_fc" appended to the name. The
		/// 首件检验边框 border is both the plot window and the width used for bubble conversion. Both the
		/// running number and the BC number are renewed on every page.
		/// </summary>
		private string PrintFCDWGFile(string path, string DwgName, int pages)
		{
			string getpath = commfuncModule.ExistFilename(path, DwgName, ".dwg");

			if (getpath != "")
			{
				AutoCAD.AcadDocument getdoc;
				try
				{
					getdoc = cadApp.Documents.Open(getpath, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
				}
				catch (Exception ex)
				{
					try
					{
						try { cadApp.Visible = true; }
						catch (Exception)
						{
							cadApp = new AutoCAD.AcadApplicationClass();
							cadApp.Visible = true;
						}
						getdoc = cadApp.Documents.Open(getpath, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
					}
					catch (Exception openEx)
					{
						Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
						return "";
					}
				}

				try
				{
					AutoCAD.AcadTable td = null;
					bool fctableflag = false;
					short aa = 0;
					double[] bLowLeft = new double[2];
					double[] bHighLeft = new double[2];
					double[] pLowPoint;
					double[] pHighPoint;
					pLowPoint = new double[2];
					pHighPoint = new double[2];
					AutoCAD.AcadBlock cadblock;
					cadblock = getdoc.Blocks.Item(0);
					int i;
					var loopTo = checked(cadblock.Count + -1);
					for (i = 0; i <= loopTo; i = checked(i + 1))
					{
						AutoCAD.AcadEntity getent = cadblock.Item(i);
						// The border is chosen from the first two AcDbPolyline entities on 首件检验边框,
						// keeping the one further right, as in the other methods.
						if (Operators.CompareString(getent.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(getent.Layer, "首件检验边框", false) == 0)
						{
							aa = checked((short)(aa + 1));
							var withBlock = getent;
							{
								object Expression = pLowPoint;
								object pHighPoint1 = pHighPoint;
								withBlock.GetBoundingBox(out Expression, out pHighPoint1);
								pHighPoint = (double[])pHighPoint1;
								pLowPoint = (double[])Expression;
							}

							if (aa > 1)
							{
								if (bLowLeft[0] < pLowPoint[0])
								{
									bHighLeft[0] = pHighPoint[0];
									bHighLeft[1] = pHighPoint[1];

									bLowLeft[0] = pLowPoint[0];
									bLowLeft[1] = pLowPoint[1];
								}
								break;
							}
							else
							{
								bHighLeft[0] = pHighPoint[0];
								bHighLeft[1] = pHighPoint[1];

								bLowLeft[0] = pLowPoint[0];
								bLowLeft[1] = pLowPoint[1];
							}
						}
						else if (Operators.CompareString(getent.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(getent.Layer, "框架", false) == 0 & !fctableflag)
						{
							td = (AutoCAD.AcadTable)getent;
							if (td.GetText(0, 0).IndexOf("合同号") >= 0 & td.GetText(1, 6).IndexOf("零件编号") >= 0)
								fctableflag = true;
						}
					}

					if (popCheckBox.Checked)
						commfuncModule.dim2Pop(getdoc, (bHighLeft[0] - bLowLeft[0]) / commfuncModule.dim2PopRate);

					// newBC0 first holds the running number and then, when no table matched, the
					// BC number. oldBC and oldBC0 keep the previous value of each.
					string newBC0;
					string oldBC = "nnnnnnnnn";
					string oldBC0 = "xxxx";
					int k;
					var loopTo1 = pages;
					for (k = 1; k <= loopTo1; k = checked(k + 1))
					{
						newBC0 = commfuncModule.FCDnum();
						commfuncModule.replaceAllText(oldBC, newBC0, getdoc);
						oldBC = newBC0;

						if (fctableflag)
						{
							td.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
						}
						else
						{
							newBC0 = commfuncModule.getBTQnum();
							commfuncModule.replaceAllText("BC" + oldBC0, "BC" + newBC0, getdoc);
							oldBC0 = newBC0;
						}

						var mybackgroundplot = Conversions.ToInteger(getdoc.GetVariable("BACKGROUNDPLOT"));
						getdoc.SetVariable("BACKGROUNDPLOT", 0);
						getdoc.ActiveLayout.ConfigName = printerComboBox.Text;
						getdoc.ActiveLayout.SetWindowToPlot(bLowLeft, bHighLeft);
						if (viewCheckBox.Checked)
							getdoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
						else
							getdoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
						getdoc.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
						getdoc.ActiveLayout.CenterPlot = true;
						getdoc.ActiveLayout.CanonicalMediaName = "A4";
						getdoc.Plot.NumberOfCopies = 1;
						getdoc.Plot.QuietErrorMode = true;
						if (bHighLeft[0] - bLowLeft[0] > bHighLeft[1] - bLowLeft[1])
							getdoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
						else
							getdoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
						// Always sent to the device; preview is not offered here.
						getdoc.Plot.PlotToDevice();

						getdoc.SetVariable("BACKGROUNDPLOT", mybackgroundplot);
					}
				}
				catch (Exception ex)
				{
					Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
					getdoc.Close(false);
					return "";
				}

				getdoc.Close(false);
				System.Windows.Forms.Application.DoEvents();
				return path;
			}
			else
			{
				string[] alldirs;
				alldirs = System.IO.Directory.Exists(path) ? System.IO.Directory.GetDirectories(path) : new string[0];
				foreach (string onedir in alldirs)
				{
					path = PrintFCDWGFile(onedir, DwgName, pages);
					if (path != "")
						return path;
				}
				return "";
			}
		}

		/// <summary>
		/// Lists the .dwg files found directly in the text box folder, without subfolders. Each
		/// name is shown without its extension and unchecked, and the total label is reset.
		/// </summary>
		private void freshPartsList()
		{
			// The list is refreshed only when the lowercased user domain name contains
			// commfuncModule.domainName; otherwise it keeps its previous contents.
			if (System.Environment.UserDomainName.ToLower().IndexOf(commfuncModule.domainName) < 0)
				return;

			drawnameCheckedListBox.Items.Clear();

			string[] splitfilename;
			// Directory.GetFiles throws for an empty or nonexistent folder path. Here the path
			// comes straight from the folder dialog.
			string[] exfiles = System.IO.Directory.GetFiles(drawdirTextBox.Text);
			foreach (string exfile in exfiles)
			{
				// The extension test ignores case, and the last four characters are dropped; for
				// example, C:\d\Part1.DWG is listed as Part1.
				if (exfile.ToLower().EndsWith(".dwg"))
				{
					splitfilename = exfile.Split('\\', '/');
					drawnameCheckedListBox.Items.Add(splitfilename[checked(splitfilename.Length - 1)].Substring(0, checked(splitfilename[checked(splitfilename.Length - 1)].Length - 4)), false);
				}
			}

			pagesLabel.Text = "Total:0";
		}

		/// <summary>
		/// Same batch loop as the plain print button, but each name gets "_fc" appended and is
		/// passed to PrintFCDWGFile.
		/// </summary>
		private void printfcBtn_Click(object sender, System.EventArgs e)
		{
			commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawdirTextBox.Text);

			// 打印文件
			short i = 0;
			short j = checked((short)(drawnameCheckedListBox.Items.Count - 1));
			for (i = 0; i <= j; i = checked((short)unchecked(i + 1)))
			{
				Cursor = System.Windows.Forms.Cursors.WaitCursor;
				if (drawnameCheckedListBox.GetItemChecked(i))
				{
					string[] selectdwg = (string[])NewLateBinding.LateGet(drawnameCheckedListBox.Items[i], null, "split", new object[] { ":" }, null, null, null);
					short selectpages = 1;
					// For example, the list item A100 searches for A100_fc.dwg, and the not-found
					// message shows A100_fc.
					string print_dwg = selectdwg[0] + "_fc";

					string thefilepart = "";

					if (thefilepart == "")
						thefilepart = drawdirTextBox.Text;

					string ret_printdwg = PrintFCDWGFile(thefilepart, print_dwg, selectpages);

					if (ret_printdwg == "")
					{
						Cursor = System.Windows.Forms.Cursors.Default;
						Interaction.MsgBox("非常遗憾，没有找到图形文件：" + print_dwg, MsgBoxStyle.OkOnly, null);
					}

					if (ret_printdwg != "")
						drawnameCheckedListBox.SetItemChecked(i, false);
				}
			}
			Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Direct-print batch: the template path is read once for the whole batch. Each checked
		/// drawing then goes to the dm variant or the plain direct variant, depending on
		/// commfuncModule.dMode.
		/// </summary>
		private void JITprinttbtn_Click(object sender, System.EventArgs e)
		{
			// p_i分解打印
			string modelfile = commfuncModule.readXml(commfuncModule.configFileName, "modelfile");

			// Saves the folder under "drawpath", as the other print buttons do.
			commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawdirTextBox.Text);

			short i = 0;
			short j = checked((short)(drawnameCheckedListBox.Items.Count - 1));
			for (i = 0; i <= j; i = checked((short)unchecked(i + 1)))
			{
				Cursor = System.Windows.Forms.Cursors.WaitCursor;
				if (drawnameCheckedListBox.GetItemChecked(i))
				{
					string[] selectdwg = (string[])NewLateBinding.LateGet(drawnameCheckedListBox.Items[i], null, "split", new object[] { ":" }, null, null, null);
					short selectpages = 1;
					string print_dwg = selectdwg[0];

					string thefilepart = "";

					if (thefilepart == "")
						thefilepart = drawdirTextBox.Text;

					string ret_printdwg;
					// The mode flag is read on every item, so both variants share the same batch,
					// cursor and unchecking rules.
					if (commfuncModule.dMode)
						ret_printdwg = dmJITPrintDWGFile(thefilepart, print_dwg, selectpages, modelfile);
					else
						ret_printdwg = JITPrintDWGFile(thefilepart, print_dwg, selectpages, modelfile);

					if (ret_printdwg == "")
					{
						Cursor = System.Windows.Forms.Cursors.Default;
						Interaction.MsgBox("非常遗憾，没有找到图形文件：" + print_dwg, MsgBoxStyle.OkOnly, null);
					}

					if (ret_printdwg != "")
						drawnameCheckedListBox.SetItemChecked(i, false);
				}
			}
			Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Recounts the checked items each time the mouse is released over the list.
		/// </summary>
		private void drawnameCheckedListBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			freshTotal();
		}

		/// <summary>
		/// Counts the checked items and shows the count using VB's Str, which puts a space before
		/// non-negative numbers; 3 checked items give "Total: 3".
		/// </summary>
		private void freshTotal()
		{
			// 统计个数
			short ckTotal = 0;
			short i;
			int loopTo = checked((short)(drawnameCheckedListBox.Items.Count - 1));
			for (i = 0; i <= loopTo; i = checked((short)unchecked(i + 1)))
			{
				if (drawnameCheckedListBox.GetItemChecked(i))
				{
					ckTotal = checked((short)(ckTotal + 1));
				}
			}

			pagesLabel.Text = "Total:" + Conversion.Str(ckTotal);
		}

		/// <summary>
		/// Checks every item, then refreshes the total.
		/// </summary>
		private void selectAllBtn_Click(object sender, System.EventArgs e)
		{
			short i;
			int loopTo = checked((short)(drawnameCheckedListBox.Items.Count - 1));
			for (i = 0; i <= loopTo; i = checked((short)unchecked(i + 1)))
				drawnameCheckedListBox.SetItemChecked(i, true);

			freshTotal();
		}

		/// <summary>
		/// Unchecks every item, then refreshes the total, so the label shows 0.
		/// </summary>
		private void noAllBtn_Click(object sender, System.EventArgs e)
		{
			short i;
			int loopTo = checked((short)(drawnameCheckedListBox.Items.Count - 1));
			for (i = 0; i <= loopTo; i = checked((short)unchecked(i + 1)))
				drawnameCheckedListBox.SetItemChecked(i, false);

			freshTotal();
		}
	}
}
