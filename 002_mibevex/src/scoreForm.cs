/*
 * Counts finished work over the date range set in the two date pickers by walking folder trees and
 * tallying files whose last write date falls inside it. The totals button runs up to two passes:
 * one counts cutting-program files under every pgpath entry in the configuration, and the other
 * copies matching spreadsheets from every listpath entry into one local folder, then opens each
 * copy in Excel to count part rows and subtotal rows. The other two counting buttons start AutoCAD
 * and open each drawing under the folder in dirTextBox, counting those whose table on layer "框架"
 * holds the name picked in nameComboBox, while a background thread keeps answering AutoCAD warning
 * dialogs. Counters live in shared fields that each handler resets before its recursive walk and
 * reads afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Net;
namespace mibevex
{
	public class scoreForm : Form
	{
		/// <summary>
		/// AutoCAD instance created anew by each drawing button and used by the recursive walker
		/// that button calls.
		/// </summary>
		private AutoCAD.AcadApplicationClass cadApp;
		/// <summary>
		/// At most one drawing is open at a time; the walker closes it before it moves on to the
		/// next file.
		/// </summary>
		private AutoCAD.AcadDocument cadDoc;
		/// <summary>
		/// Shared counter reset by each handler before its walk: cutting programs, copied
		/// spreadsheets, or matching drawings, depending on which pass is running.
		/// </summary>
		private short totals;
		/// <summary>
		/// Rows counted as parts across all spreadsheets opened in one totals pass.
		/// </summary>
		private int partTotals;
		/// <summary>
		/// Subtotal rows counted across all spreadsheets opened in one totals pass.
		/// </summary>
		private int nestTotals;
		/// <summary>
		/// Collects one line per counted file plus the summary lines; the totals handler hands it
		/// to display at the end of its run.
		/// </summary>
		private commfuncModule.myInfo scoreInfo;
		/// <summary>
		/// Given a file path as the source, so DownloadFile here copies a spreadsheet from its
		/// folder into the local collection folder.
		/// </summary>
		private WebClient web;
		private IContainer components;
		[AccessedThroughProperty("startDate")]
		private DateTimePicker _startDate;
		[AccessedThroughProperty("endDate")]
		private DateTimePicker _endDate;
		[AccessedThroughProperty("Label1")]
		private Label _Label1;
		[AccessedThroughProperty("Label2")]
		private Label _Label2;
		[AccessedThroughProperty("totalBtn")]
		private Button _totalBtn;
		[AccessedThroughProperty("Label3")]
		private Label _Label3;
		[AccessedThroughProperty("pgTotalTextBox")]
		private TextBox _pgTotalTextBox;
		[AccessedThroughProperty("ProgressBar1")]
		private ProgressBar _ProgressBar1;
		[AccessedThroughProperty("StatusBar1")]
		private StatusBar _StatusBar1;
		[AccessedThroughProperty("Label4")]
		private Label _Label4;
		[AccessedThroughProperty("pgCheckBox")]
		private CheckBox _pgCheckBox;
		[AccessedThroughProperty("techDataCheckBox")]
		private CheckBox _techDataCheckBox;
		[AccessedThroughProperty("totalListTextBox")]
		private TextBox _totalListTextBox;
		[AccessedThroughProperty("Label5")]
		private Label _Label5;
		[AccessedThroughProperty("parttotalTextBox")]
		private TextBox _parttotalTextBox;
		[AccessedThroughProperty("Label6")]
		private Label _Label6;
		[AccessedThroughProperty("nesttotalTextBox")]
		private TextBox _nesttotalTextBox;
		[AccessedThroughProperty("pgpathComboBox")]
		private ComboBox _pgpathComboBox;
		[AccessedThroughProperty("listpathComboBox")]
		private ComboBox _listpathComboBox;
		[AccessedThroughProperty("dirTextBox")]
		private TextBox _dirTextBox;
		[AccessedThroughProperty("findBtn")]
		private Button _findBtn;
		[AccessedThroughProperty("nameComboBox")]
		private ComboBox _nameComboBox;
		[AccessedThroughProperty("findDwdsNumBtn")]
		private Button _findDwdsNumBtn;
		[AccessedThroughProperty("FolderBrowserDialog1")]
		private FolderBrowserDialog _FolderBrowserDialog1;
		[AccessedThroughProperty("checkBtn")]
		private Button _checkBtn;
		/// <summary>
		/// Load is hooked before InitializeComponent runs, and the handler only fires when the form
		/// first shows, after every control exists.
		/// </summary>
		public scoreForm()
		{
			base.Load += new EventHandler(this.scoreForm_Load);
			this.scoreInfo = new commfuncModule.myInfo();
			this.web = new WebClient();
			this.components = null;
			this.InitializeComponent();
		}
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		internal virtual DateTimePicker startDate
		{
			[DebuggerNonUserCode]
			get
			{
				return this._startDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._startDate = value;
			}
		}
		internal virtual DateTimePicker endDate
		{
			[DebuggerNonUserCode]
			get
			{
				return this._endDate;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._endDate = value;
			}
		}
		internal virtual Label Label1
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label1;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}
		internal virtual Label Label2
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label2;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}
		internal virtual Button totalBtn
		{
			[DebuggerNonUserCode]
			get
			{
				return this._totalBtn;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				// Assigning a new button moves the Click handler from the old instance to the new
				// one, so the assignment in InitializeComponent is what wires totalBtn_Click;
				// findBtn, findDwdsNumBtn and checkBtn follow the same pattern.
				EventHandler value2 = new EventHandler(this.totalBtn_Click);
				if (this._totalBtn != null)
				{
					this._totalBtn.Click -= value2;
				}
				this._totalBtn = value;
				if (this._totalBtn != null)
				{
					this._totalBtn.Click += value2;
				}
			}
		}
		internal virtual Label Label3
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label3;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}
		internal virtual TextBox pgTotalTextBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._pgTotalTextBox;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pgTotalTextBox = value;
			}
		}
		internal virtual ProgressBar ProgressBar1
		{
			[DebuggerNonUserCode]
			get
			{
				return this._ProgressBar1;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._ProgressBar1 = value;
			}
		}
		internal virtual StatusBar StatusBar1
		{
			[DebuggerNonUserCode]
			get
			{
				return this._StatusBar1;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._StatusBar1 = value;
			}
		}
		internal virtual Label Label4
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label4;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label4 = value;
			}
		}
		internal virtual CheckBox pgCheckBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._pgCheckBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._pgCheckBox = value;
			}
		}
		internal virtual CheckBox techDataCheckBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._techDataCheckBox;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._techDataCheckBox = value;
			}
		}
		internal virtual TextBox totalListTextBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._totalListTextBox;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._totalListTextBox = value;
			}
		}
		internal virtual Label Label5
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label5;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._Label5 = value;
			}
		}
		internal virtual TextBox parttotalTextBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._parttotalTextBox;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._parttotalTextBox = value;
			}
		}
		internal virtual Label Label6
		{
			[DebuggerNonUserCode]
			get
			{
				return this._Label6;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label6 = value;
			}
		}
		internal virtual TextBox nesttotalTextBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._nesttotalTextBox;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._nesttotalTextBox = value;
			}
		}
		internal virtual ComboBox pgpathComboBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._pgpathComboBox;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pgpathComboBox = value;
			}
		}
		internal virtual ComboBox listpathComboBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._listpathComboBox;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._listpathComboBox = value;
			}
		}
		internal virtual TextBox dirTextBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._dirTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._dirTextBox = value;
			}
		}
		internal virtual Button findBtn
		{
			[DebuggerNonUserCode]
			get
			{
				return this._findBtn;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				EventHandler value2 = new EventHandler(this.findBtn_Click);
				if (this._findBtn != null)
				{
					this._findBtn.Click -= value2;
				}
				this._findBtn = value;
				if (this._findBtn != null)
				{
					this._findBtn.Click += value2;
				}
			}
		}
		internal virtual ComboBox nameComboBox
		{
			[DebuggerNonUserCode]
			get
			{
				return this._nameComboBox;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._nameComboBox = value;
			}
		}
		internal virtual Button findDwdsNumBtn
		{
			[DebuggerNonUserCode]
			get
			{
				return this._findDwdsNumBtn;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.findDwdsNumBtn_Click);
				if (this._findDwdsNumBtn != null)
				{
					this._findDwdsNumBtn.Click -= value2;
				}
				this._findDwdsNumBtn = value;
				if (this._findDwdsNumBtn != null)
				{
					this._findDwdsNumBtn.Click += value2;
				}
			}
		}
		internal virtual FolderBrowserDialog FolderBrowserDialog1
		{
			[DebuggerNonUserCode]
			get
			{
				return this._FolderBrowserDialog1;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				this._FolderBrowserDialog1 = value;
			}
		}
		internal virtual Button checkBtn
		{
			[DebuggerNonUserCode]
			get
			{
				return this._checkBtn;
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
			set
			{
				EventHandler value2 = new EventHandler(this.checkBtn_Click);
				if (this._checkBtn != null)
				{
					this._checkBtn.Click -= value2;
				}
				this._checkBtn = value;
				if (this._checkBtn != null)
				{
					this._checkBtn.Click += value2;
				}
			}
		}
		/// <summary>
		/// Both checkboxes start checked, so the totals button runs both passes unless the user
		/// clears one. The progress bar keeps its default range of 0 to 100, which the wrap checks
		/// in totalScores and totalDrawList are sized for.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.startDate = new DateTimePicker();
			this.endDate = new DateTimePicker();
			this.Label1 = new Label();
			this.Label2 = new Label();
			this.totalBtn = new Button();
			this.Label3 = new Label();
			this.pgTotalTextBox = new TextBox();
			this.ProgressBar1 = new ProgressBar();
			this.StatusBar1 = new StatusBar();
			this.Label4 = new Label();
			this.totalListTextBox = new TextBox();
			this.pgCheckBox = new CheckBox();
			this.techDataCheckBox = new CheckBox();
			this.Label5 = new Label();
			this.parttotalTextBox = new TextBox();
			this.Label6 = new Label();
			this.nesttotalTextBox = new TextBox();
			this.pgpathComboBox = new ComboBox();
			this.listpathComboBox = new ComboBox();
			this.dirTextBox = new TextBox();
			this.findBtn = new Button();
			this.nameComboBox = new ComboBox();
			this.findDwdsNumBtn = new Button();
			this.FolderBrowserDialog1 = new FolderBrowserDialog();
			this.checkBtn = new Button();
			base.SuspendLayout();
			this.startDate.Location = new Point(115, 16);
			this.startDate.Name = "startDate";
			this.startDate.Size = new Size(120, 21);
			this.startDate.TabIndex = 0;
			this.endDate.Location = new Point(336, 16);
			this.endDate.Name = "endDate";
			this.endDate.Size = new Size(112, 21);
			this.endDate.TabIndex = 1;
			this.Label1.Location = new Point(32, 19);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(64, 16);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "开始时间";
			this.Label2.Location = new Point(261, 19);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(64, 13);
			this.Label2.TabIndex = 3;
			this.Label2.Text = "结束时间";
			this.totalBtn.Location = new Point(376, 215);
			this.totalBtn.Name = "totalBtn";
			this.totalBtn.Size = new Size(80, 24);
			this.totalBtn.TabIndex = 4;
			this.totalBtn.Text = "汇总";
			this.Label3.Location = new Point(33, 61);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(64, 16);
			this.Label3.TabIndex = 5;
			this.Label3.Text = "切割程序";
			this.pgTotalTextBox.Location = new Point(115, 56);
			this.pgTotalTextBox.Name = "pgTotalTextBox";
			this.pgTotalTextBox.Size = new Size(152, 21);
			this.pgTotalTextBox.TabIndex = 6;
			this.pgTotalTextBox.Text = "";
			this.ProgressBar1.Location = new Point(31, 218);
			this.ProgressBar1.Name = "ProgressBar1";
			this.ProgressBar1.Size = new Size(264, 16);
			this.ProgressBar1.TabIndex = 7;
			this.StatusBar1.Location = new Point(0, 246);
			this.StatusBar1.Name = "StatusBar1";
			this.StatusBar1.Size = new Size(474, 22);
			this.StatusBar1.TabIndex = 8;
			this.Label4.Location = new Point(32, 93);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(64, 16);
			this.Label4.TabIndex = 5;
			this.Label4.Text = "报价明细";
			this.totalListTextBox.Location = new Point(114, 88);
			this.totalListTextBox.Name = "totalListTextBox";
			this.totalListTextBox.Size = new Size(152, 21);
			this.totalListTextBox.TabIndex = 6;
			this.totalListTextBox.Text = "";
			this.pgCheckBox.Checked = true;
			this.pgCheckBox.CheckState = CheckState.Checked;
			this.pgCheckBox.Location = new Point(379, 150);
			this.pgCheckBox.Name = "pgCheckBox";
			this.pgCheckBox.Size = new Size(88, 24);
			this.pgCheckBox.TabIndex = 9;
			this.pgCheckBox.Text = "切割程序";
			this.techDataCheckBox.Checked = true;
			this.techDataCheckBox.CheckState = CheckState.Checked;
			this.techDataCheckBox.Location = new Point(379, 184);
			this.techDataCheckBox.Name = "techDataCheckBox";
			this.techDataCheckBox.Size = new Size(88, 24);
			this.techDataCheckBox.TabIndex = 9;
			this.techDataCheckBox.Text = "报价数据";
			this.Label5.Location = new Point(32, 124);
			this.Label5.Name = "Label5";
			this.Label5.Size = new Size(64, 16);
			this.Label5.TabIndex = 5;
			this.Label5.Text = "工件种数";
			this.parttotalTextBox.Location = new Point(113, 120);
			this.parttotalTextBox.Name = "parttotalTextBox";
			this.parttotalTextBox.Size = new Size(152, 21);
			this.parttotalTextBox.TabIndex = 6;
			this.parttotalTextBox.Text = "";
			this.Label6.Location = new Point(304, 123);
			this.Label6.Name = "Label6";
			this.Label6.Size = new Size(40, 16);
			this.Label6.TabIndex = 5;
			this.Label6.Text = "套料";
			this.nesttotalTextBox.Location = new Point(376, 120);
			this.nesttotalTextBox.Name = "nesttotalTextBox";
			this.nesttotalTextBox.Size = new Size(64, 21);
			this.nesttotalTextBox.TabIndex = 6;
			this.nesttotalTextBox.Text = "";
			this.pgpathComboBox.Location = new Point(288, 57);
			this.pgpathComboBox.Name = "pgpathComboBox";
			this.pgpathComboBox.Size = new Size(160, 20);
			this.pgpathComboBox.TabIndex = 10;
			this.pgpathComboBox.Text = "程序路径";
			this.listpathComboBox.Location = new Point(288, 88);
			this.listpathComboBox.Name = "listpathComboBox";
			this.listpathComboBox.Size = new Size(160, 20);
			this.listpathComboBox.TabIndex = 10;
			this.listpathComboBox.Text = "明细路径";
			this.dirTextBox.Location = new Point(32, 152);
			this.dirTextBox.Name = "dirTextBox";
			this.dirTextBox.Size = new Size(240, 21);
			this.dirTextBox.TabIndex = 11;
			this.dirTextBox.Text = "";
			this.findBtn.Location = new Point(288, 150);
			this.findBtn.Name = "findBtn";
			this.findBtn.Size = new Size(56, 24);
			this.findBtn.TabIndex = 12;
			this.findBtn.Text = "浏览";
			this.nameComboBox.Items.AddRange(new object[]
			{
				"甲",
				"乙",
				"丙",
				"丁"
			});
			this.nameComboBox.Location = new Point(32, 186);
			this.nameComboBox.Name = "nameComboBox";
			this.nameComboBox.Size = new Size(112, 20);
			this.nameComboBox.TabIndex = 13;
			this.nameComboBox.Text = "姓名";
			this.findDwdsNumBtn.Location = new Point(200, 184);
			this.findDwdsNumBtn.Name = "findDwdsNumBtn";
			this.findDwdsNumBtn.Size = new Size(64, 24);
			this.findDwdsNumBtn.TabIndex = 14;
			this.findDwdsNumBtn.Text = "绘图数量";
			this.checkBtn.Location = new Point(280, 184);
			this.checkBtn.Name = "checkBtn";
			this.checkBtn.Size = new Size(64, 24);
			this.checkBtn.TabIndex = 15;
			this.checkBtn.Text = "审图数量";
			this.AutoScaleBaseSize = new Size(6, 14);
			base.ClientSize = new Size(474, 268);
			base.Controls.Add(this.checkBtn);
			base.Controls.Add(this.findDwdsNumBtn);
			base.Controls.Add(this.nameComboBox);
			base.Controls.Add(this.findBtn);
			base.Controls.Add(this.dirTextBox);
			base.Controls.Add(this.pgCheckBox);
			base.Controls.Add(this.pgTotalTextBox);
			base.Controls.Add(this.totalListTextBox);
			base.Controls.Add(this.techDataCheckBox);
			base.Controls.Add(this.parttotalTextBox);
			base.Controls.Add(this.nesttotalTextBox);
			base.Controls.Add(this.pgpathComboBox);
			base.Controls.Add(this.StatusBar1);
			base.Controls.Add(this.ProgressBar1);
			base.Controls.Add(this.Label3);
			base.Controls.Add(this.totalBtn);
			base.Controls.Add(this.Label2);
			base.Controls.Add(this.Label1);
			base.Controls.Add(this.endDate);
			base.Controls.Add(this.startDate);
			base.Controls.Add(this.Label4);
			base.Controls.Add(this.Label5);
			base.Controls.Add(this.Label6);
			base.Controls.Add(this.listpathComboBox);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			base.Name = "scoreForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "我们的工作";
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Adds each .nc, .ncp or .los file under path whose write date is in range to scoreInfo
		/// and to totals, handling the folder's own files before recursing into each subfolder.
		/// </summary>
		private void totalScores(string path)
		{
			string[] files;
			try
			{
				files = Directory.GetFiles(path);
			}
			catch (Exception)
			{
				return;
			}
			this.StatusBar1.Text = path;
			for (int i = 0; i < files.Length; i++)
			{
				string text = files[i];
				if (text.ToLower().EndsWith(".nc") | text.ToLower().EndsWith(".los") | text.ToLower().EndsWith(".ncp"))
				{
					// A .los file counts only when no .nc file of the same name sits beside it, so
					// a program kept in both forms counts once: with part7.nc present, part7.los
					// is skipped.
					if (text.ToLower().EndsWith(".los"))
					{
						// The start is compared by date alone but the end by its full value,
						// including the time of day. A file written at 18:00 on the end day has a
						// date of midnight, which is before an end value of 14:20 that day, so the
						// file is still counted.
						if (!System.IO.File.Exists(text.ToLower().Replace(".los", ".nc")) && DateTime.Compare(this.startDate.Value.Date, Directory.GetLastWriteTime(text).Date) <= 0 & DateTime.Compare(this.endDate.Value, Directory.GetLastWriteTime(text).Date) >= 0)
						{
							this.scoreInfo.add(Directory.GetLastWriteTime(text).ToString() + ": " + text);
							this.totals++;
						}
					}
					else if (DateTime.Compare(this.startDate.Value.Date, Directory.GetLastWriteTime(text).Date) <= 0 & DateTime.Compare(this.endDate.Value, Directory.GetLastWriteTime(text).Date) >= 0)
					{
						this.scoreInfo.add(Directory.GetLastWriteTime(text).ToString() + ": " + text);
						this.totals++;
					}
				}
				// Wrapping above 96 keeps the value between 0 and 99, so adding 3 never passes the
				// maximum of 100: 96 becomes 99, then 99 resets to 0 and becomes 3.
				if (this.ProgressBar1.Value > 96)
				{
					this.ProgressBar1.Value = 0;
				}
				this.ProgressBar1.Value += 3;
				Application.DoEvents();
			}
			// Subfolders are walked after the folder's own files. A folder whose files the process
			// cannot list is skipped, together with everything beneath it.
			string[] directories = Directory.GetDirectories(path);
			for (int j = 0; j < directories.Length; j++)
			{
				string path2 = directories[j];
				this.totalScores(path2);
			}
		}
		/// <summary>
		/// Tries each day from sd to ed inclusive and returns true once the path contains the
		/// string FormatDate2Six gives for that day at any position after the first character. A
		/// range of three days makes at most three searches; when sd is later than ed it returns
		/// false at once.
		/// </summary>
		private bool isDuring(string filename, DateTime sd, DateTime ed)
		{
			short num = 0;
			while (true)
			{
				DateTime t = sd.AddDays((double)num);
				if (DateTime.Compare(t, ed) > 0)
				{
					break;
				}
				if (filename.IndexOf(commfuncModule.FormatDate2Six(t)) > 0)
				{
					return true;
				}
				// The checked short counter throws OverflowException if the range runs past 32767
				// days without a match.
				num = checked((short)(num + 1));
			}
			return false;
		}
		/// <summary>
		/// Collects spreadsheets under path that pass both the write-date test and the name-date
		/// test, and copies each to the collection folder under its bare file name, so same-named
		/// files from different folders leave only the last copy.
		/// </summary>
		private void totalDrawList(string path)
		{
			string[] array;
			try
			{
				array = Directory.GetFiles(path);
			}
			catch (Exception)
			{
				return;
			}
			this.StatusBar1.Text = path;
			string[] files = array;
			for (int i = 0; i < files.Length; i++)
			{
				string filename = files[i];
				// A failure on one file, such as a failed copy, shows a message box, and the walk
				// then continues with the next file.
				try
				{
					if (filename.ToLower().EndsWith(".xls") | filename.ToLower().EndsWith(".xlsx"))
					{
						// The & joins the two write-date tests, and the && after them means
						// isDuring runs only for files whose write date already lies in range.
						if (DateTime.Compare(this.startDate.Value.Date, Directory.GetLastWriteTime(filename).Date) <= 0 & DateTime.Compare(this.endDate.Value, Directory.GetLastWriteTime(filename).Date) >= 0 && this.isDuring(filename, this.startDate.Value.Date, this.endDate.Value.Date))
						{
							this.scoreInfo.add(filename);
							this.totals++;
							this.web.DownloadFile(filename, "C:\\Documents and Settings\\user\\桌面\\报价数据\\" + Path.GetFileName(filename));
						}
					}
				}
				catch (Exception ex)
				{
					Interaction.MsgBox("文件 " + filename + "  有问题！！！" + ex.Message, MsgBoxStyle.Critical, null);
				}
				if (this.ProgressBar1.Value > 96)
				{
					this.ProgressBar1.Value = 0;
				}
				this.ProgressBar1.Value += 3;
				Application.DoEvents();
			}
			string[] directories = Directory.GetDirectories(path);
			for (int j = 0; j < directories.Length; j++)
			{
				string path2 = directories[j];
				// The test looks at the full path, so any subfolder whose path contains "mm" is
				// skipped along with everything beneath it; if the root path itself contains "mm",
				// none of its subfolders are walked.
				if (path2.IndexOf("mm") < 0)
				{
					this.totalDrawList(path2);
				}
			}
		}
		private void totalBtn_Click(object sender, EventArgs e)
		{
			string[] array;
			// The button stays disabled until the outer finally, so a click processed by DoEvents
			// during the walk cannot start a second, nested run.
			this.totalBtn.Enabled = false;
			try
			{
				if (this.pgCheckBox.Checked)
				{
					int num = 1;
					this.totals = 0;
					while (true)
					{
						// Reads pgpath1, pgpath2 and so on, stopping at the first empty value, so
						// a gap in the numbering hides every later entry.
						string text = commfuncModule.readXml(commfuncModule.configFileName, "pgpath" + num.ToString());
						if (text.Equals(""))
						{
							break;
						}
						this.totalScores(text);
						num++;
					}
					this.scoreInfo.add("共找到切割程序" + Conversions.ToString(this.totals) + "个！");
					this.pgTotalTextBox.Text = Conversions.ToString(this.totals);
				}
				if (this.techDataCheckBox.Checked)
				{
					// When the folder cannot be created, for example because it already exists,
					// its old files are deleted, so the Excel step opens only copies made by this
					// pass.
					try
					{
						FileSystem.MkDir("C:\\Documents and Settings\\user\\桌面\\报价数据\\");
					}
					catch (Exception)
					{
						array = Directory.GetFiles("C:\\Documents and Settings\\user\\桌面\\报价数据\\");
						for (int i = 0; i < array.Length; i++)
						{
							string path = array[i];
							System.IO.File.Delete(path);
						}
					}
					// The finally below quits this instance even if the walk or the workbook loop
					// throws.
					commfuncModule.xlApp = (Microsoft.Office.Interop.Excel.Application)Interaction.CreateObject("Excel.Application", "");
					try
					{
						// totals is reset here, so the cutting-program count already written to
						// pgTotalTextBox is kept separate; from here on it counts copied
						// spreadsheets.
						this.partTotals = 0;
						this.nestTotals = 0;
						this.totals = 0;
						int num = 1;
						while (true)
						{
							string text2 = commfuncModule.readXml(commfuncModule.configFileName, "listpath" + num.ToString());
							if (text2.Equals(""))
							{
								break;
							}
							this.totalDrawList(text2);
							num++;
						}
						// Excel is maximised for the pass; SC_CLOSE closes it after the pass.
						commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
						string[] array2 = Directory.GetFiles("C:\\Documents and Settings\\user\\桌面\\报价数据\\");
						for (int j = 0; j < array2.Length; j++)
						{
							string filename = array2[j];
							commfuncModule.xlBook = null;
							try
							{
								commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Open(filename, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
								commfuncModule.xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)commfuncModule.xlBook.Worksheets[1];
								commfuncModule.xlSheet.Application.Visible = true;
								int num2 = 0;
								// Looks for the header "图号" in row 2, across columns 1 to 20; a
								// sheet without it adds nothing to either count.
								for (int num3 = 1; num3 <= 20; num3++)
								{
									if (Operators.CompareString(Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[2, num3], null, "value", new object[0], null, null, null))), "图号", false) == 0)
									{
										num2 = num3;
										break;
									}
								}
								if (num2 > 0)
								{
									commfuncModule.xlSheet.Activate();
									int rowCount = commfuncModule.xlSheet.Rows.CurrentRegion.Rows.Count;
									// Scans from row 3 to the last row of the current region. For
									// rows reading A1, A2, 小计, (empty), B1, 小计, 合计, it counts 3
									// parts and 2 nests, skips the empty row and stops at 合计.
									for (int k = 3; k <= rowCount; k++)
									{
										string cellText = Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[k, num2], null, "value", new object[0], null, null, null)));
										// Selecting each row makes the visible Excel window follow
										// the scan; it does not affect either count.
										NewLateBinding.LateCall(commfuncModule.xlSheet.Rows[k, Missing.Value], null, "select", new object[0], null, null, null, true);
										// Any non-empty cell other than 小计, 合计 or 总计 counts as a
										// part, 小计 counts as a nest, 合计 or 总计 ends the sheet, and
										// an empty cell is skipped without stopping.
										if (Operators.CompareString(cellText, "小计", false) != 0 & Operators.CompareString(cellText, "合计", false) != 0 & Operators.CompareString(cellText, "", false) != 0 & Operators.CompareString(cellText, "总计", false) != 0)
										{
											this.partTotals++;
										}
										else if (Operators.CompareString(cellText, "小计", false) == 0)
										{
											this.nestTotals++;
										}
										else if (Operators.CompareString(cellText, "合计", false) == 0 | Operators.CompareString(cellText, "总计", false) == 0)
										{
											break;
										}
									}
								}
							}
							catch (Exception)
							{
							}
							// The workbook is cleared before Open, so this Close is skipped when
							// Open threw.
							if (commfuncModule.xlBook != null)
							{
								commfuncModule.xlBook.Close(false, Missing.Value, Missing.Value);
							}
						}
						// The finally still calls Quit whether or not this close ran, and it
						// swallows any error from an instance that is already gone.
						commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
						this.scoreInfo.add("共完成报价" + Conversions.ToString(this.totals) + "份,工件总数" + Conversions.ToString(this.partTotals) + "件,套料" + Conversions.ToString(this.nestTotals) + "个！");
						this.totalListTextBox.Text = Conversions.ToString(this.totals);
						this.parttotalTextBox.Text = Conversions.ToString(this.partTotals);
						this.nesttotalTextBox.Text = Conversions.ToString(this.nestTotals);
					}
					finally
					{
						try
						{
							commfuncModule.xlApp.Quit();
						}
						catch (Exception)
						{
						}
						commfuncModule.xlApp = null;
					}
				}
				// Runs after either or both passes; the bar is set to 100 to mark the end, since
				// the walks leave it at an arbitrary point.
				this.scoreInfo.display();
				this.ProgressBar1.Value = 100;
				this.StatusBar1.Text = "OK!";
			}
			finally
			{
				this.totalBtn.Enabled = true;
			}
		}
		/// <summary>
		/// Lists the configured paths for viewing only; the totals pass reads the configuration
		/// itself, so picking an item here changes nothing.
		/// </summary>
		private void scoreForm_Load(object sender, EventArgs e)
		{
			int num = 1;
			while (true)
			{
				string text = commfuncModule.readXml(commfuncModule.configFileName, "pgpath" + num.ToString());
				if (text.Equals(""))
				{
					break;
				}
				this.pgpathComboBox.Items.Add(text);
				num++;
			}
			num = 1;
			while (true)
			{
				string text2 = commfuncModule.readXml(commfuncModule.configFileName, "listpath" + num.ToString());
				if (text2.Equals(""))
				{
					break;
				}
				this.listpathComboBox.Items.Add(text2);
				num++;
			}
		}
		private void findBtn_Click(object sender, EventArgs e)
		{
			if (this.FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				this.dirTextBox.Text = this.FolderBrowserDialog1.SelectedPath;
			}
		}
		/// <summary>
		/// The watcher thread starts before AutoCAD so that warnings raised while drawings open are
		/// answered. If the try throws, the finally still aborts the watcher, but the count message
		/// is skipped and the exception leaves the handler.
		/// </summary>
		private void findDwdsNumBtn_Click(object sender, EventArgs e)
		{
			Thread thread = new Thread(new ThreadStart(this.CloseWarning));
			thread.Start();
			try
			{
				this.cadApp = new AutoCAD.AcadApplicationClass();
				this.cadApp.Visible = true;
				commfuncModule.SendMessage((int)this.cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
				this.ProgressBar1.Visible = true;
				this.totals = 0;
				// This uses the folder shown in dirTextBox, whether typed or chosen in the dialog.
				this.DrawDwgsNum(this.dirTextBox.Text, this.nameComboBox.Text.Trim());
				commfuncModule.SendMessage((int)this.cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
				this.ProgressBar1.Visible = false;
				this.StatusBar1.Text = "   No best, only better";
			}
			finally
			{
				thread.Abort();
			}
			Interaction.MsgBox(" 共绘制CAD图纸文件：" + Conversion.Str(this.totals) + " 个！", MsgBoxStyle.OkOnly, null);
		}
		/// <summary>
		/// Runs on its own thread until aborted, because the UI thread is blocked inside each
		/// Documents.Open call. Whenever a window titled "AutoCAD 警告" appears, it finds the child
		/// button captioned "继续(&amp;O)" and sends message codes 513 and 514 to it.
		/// </summary>
		public void CloseWarning()
		{
			string[] array = new string[11];
			string[] array2 = new string[11];
			while (true)
			{
				int hwnd = commfuncModule.myFindWindow("AutoCAD 警告", null, 1000);
				array[0] = "继续(&O)";
				array2[0] = "Button";
				if (hwnd > 0)
				{
					hwnd = commfuncModule.myFindChildWindow(hwnd, array, array2, 1, 1000);
					int num = commfuncModule.SendMessage(hwnd, 513, 0, 0);
					num = commfuncModule.SendMessage(hwnd, 514, 0, 0);
				}
			}
		}
		/// <summary>
		/// Counts drawings under path, subfolders first, whose write date is in range and which
		/// hold at least one table on layer "框架" whose cell at row 2, column 1 contains tecName. A
		/// drawing with several matching tables counts once, and an empty tecName matches every
		/// such table because IndexOf of an empty string returns 0.
		/// </summary>
		private void DrawDwgsNum(string path, string tecName)
		{
			// The bar advances by its Step once per folder visited and stops at Maximum; the check
			// at the end of the method sets it back to 0 once it is full.
			this.ProgressBar1.PerformStep();
			string[] directories = Directory.GetDirectories(path);
			for (int i = 0; i < directories.Length; i++)
			{
				string path2 = directories[i];
				this.DrawDwgsNum(path2, tecName);
			}
			string[] files = Directory.GetFiles(path);
			for (int j = 0; j < files.Length; j++)
			{
				string text = files[j];
				if (text.ToUpper().EndsWith(".DWG"))
				{
					DateTime date = this.startDate.Value;
					if (DateTime.Compare(date.Date, Directory.GetLastWriteTime(text).Date) <= 0 & DateTime.Compare(this.endDate.Value, Directory.GetLastWriteTime(text).Date) >= 0)
					{
						this.cadDoc = null;
						try
						{
							this.cadDoc = this.cadApp.Documents.Open(text, Missing.Value, Missing.Value);
							this.cadApp.ZoomExtents();
							bool flag = false;
							// Only the entities of the first block in the Blocks collection are
							// scanned; tables elsewhere in the drawing are not seen.
							AutoCAD.AcadBlock block = this.cadDoc.Blocks.Item(0);
							int lastIndex = block.Count - 1;
							for (int k = 0; k <= lastIndex; k++)
							{
								AutoCAD.AcadEntity entity = block.Item(k);
								if (Operators.CompareString(entity.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(entity.Layer, "框架", false) == 0)
								{
									AutoCAD.AcadTable acadTable = (AutoCAD.AcadTable)entity;
									if (acadTable.GetText(2, 1).IndexOf(tecName) >= 0)
									{
										flag = true;
									}
								}
							}
							if (flag)
							{
								this.totals++;
							}
						}
						catch (Exception ex)
						{
							Interaction.MsgBox("文件 " + text + "  有问题！！！" + ex.Message, MsgBoxStyle.Critical, null);
						}
						// The document is cleared before Open, so this Close is skipped after a
						// failed Open.
						if (this.cadDoc != null)
						{
							this.cadDoc.Close(false, Missing.Value);
						}
						// Shows the running count and the last file handled, whether that file
						// matched, failed or was skipped.
						this.StatusBar1.Text = tecName + " " + Conversions.ToString(this.totals) + " " + text;
					}
					// Lets the form repaint and handle messages between files, including .dwg
					// files outside the date range.
					Application.DoEvents();
				}
			}
			if (this.ProgressBar1.Value == this.ProgressBar1.Maximum)
			{
				this.ProgressBar1.Value = 0;
			}
		}
		/// <summary>
		/// Walks the tree the same way as DrawDwgsNum and shares cadApp, cadDoc and totals with it,
		/// but looks for the name in row 3 of the table, counting a drawing when column 1 or column
		/// 3 contains it.
		/// </summary>
		private void CheckDwgsNum(string path, string tecName)
		{
			this.ProgressBar1.PerformStep();
			string[] directories = Directory.GetDirectories(path);
			for (int i = 0; i < directories.Length; i++)
			{
				string path2 = directories[i];
				this.CheckDwgsNum(path2, tecName);
			}
			string[] files = Directory.GetFiles(path);
			for (int j = 0; j < files.Length; j++)
			{
				string text = files[j];
				if (text.ToUpper().EndsWith(".DWG"))
				{
					DateTime date = this.startDate.Value;
					if (DateTime.Compare(date.Date, Directory.GetLastWriteTime(text).Date) <= 0 & DateTime.Compare(this.endDate.Value, Directory.GetLastWriteTime(text).Date) >= 0)
					{
						this.cadDoc = null;
						try
						{
							this.cadDoc = this.cadApp.Documents.Open(text, Missing.Value, Missing.Value);
							this.cadApp.ZoomExtents();
							bool flag = false;
							AutoCAD.AcadBlock block = this.cadDoc.Blocks.Item(0);
							int lastIndex = block.Count - 1;
							for (int k = 0; k <= lastIndex; k++)
							{
								AutoCAD.AcadEntity entity = block.Item(k);
								if (Operators.CompareString(entity.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(entity.Layer, "框架", false) == 0)
								{
									AutoCAD.AcadTable acadTable = (AutoCAD.AcadTable)entity;
									// Because | does not short-circuit, both cells are read for
									// every table on the layer.
									if (acadTable.GetText(3, 1).IndexOf(tecName) >= 0 | acadTable.GetText(3, 3).IndexOf(tecName) >= 0)
									{
										flag = true;
									}
								}
							}
							if (flag)
							{
								this.totals++;
							}
						}
						catch (Exception ex)
						{
							Interaction.MsgBox("文件 " + text + "  有问题！！！" + ex.Message, MsgBoxStyle.Critical, null);
						}
						if (this.cadDoc != null)
						{
							this.cadDoc.Close(false, Missing.Value);
						}
						this.StatusBar1.Text = tecName + " " + Conversions.ToString(this.totals) + " " + text;
					}
					Application.DoEvents();
				}
			}
			if (this.ProgressBar1.Value == this.ProgressBar1.Maximum)
			{
				this.ProgressBar1.Value = 0;
			}
		}
		/// <summary>
		/// Same sequence as findDwdsNumBtn_Click, with the watcher thread, a new AutoCAD instance
		/// and totals reset before the walk; it calls CheckDwgsNum and reports the reviewed count
		/// instead.
		/// </summary>
		private void checkBtn_Click(object sender, EventArgs e)
		{
			Thread thread = new Thread(new ThreadStart(this.CloseWarning));
			thread.Start();
			try
			{
				this.cadApp = new AutoCAD.AcadApplicationClass();
				this.cadApp.Visible = true;
				commfuncModule.SendMessage((int)this.cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
				this.ProgressBar1.Visible = true;
				this.totals = 0;
				this.CheckDwgsNum(this.dirTextBox.Text, this.nameComboBox.Text.Trim());
				commfuncModule.SendMessage((int)this.cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
				this.ProgressBar1.Visible = false;
				this.StatusBar1.Text = "   No best, only better";
			}
			finally
			{
				thread.Abort();
			}
			Interaction.MsgBox(" 共审核CAD图纸文件：" + Conversion.Str(this.totals) + " 个！", MsgBoxStyle.OkOnly, null);
		}
	}
}
