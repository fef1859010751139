/*
 * Prints AutoCAD drawings, through AutoCAD's COM objects, for the parts listed in the nest files
 * the user picks. Choosing nest files fills ntsfiles. freshPartsList then merges the parts of the
 * checked files into a checked list in the form "count:summed value:name". Each of the three print
 * buttons walks the checked parts, takes a page count from the radio choice and calls one of three
 * recursive print methods. That method searches the drawing folder tree for the part's .dwg and
 * opens it in the shared cadApp instance. It then finds the frame polylines, fills numbering
 * placeholders, plots one page per count and closes the drawing without saving. Folder paths and
 * the block file are read from and written to a config file through
 * commfuncModule.readXml/writeXml.
 */
using VB = Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace mibevex
{
	public class printDrawForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Full paths of the nest files last chosen in the open dialog. The list box shows only
		/// their bare names, so this array is what the parts are read from. It stays null until the
		/// first choice, and freshPartsList returns early while it is null.
		/// </summary>
		private string[] ntsfiles;
		/// <summary>
		/// One AutoCAD instance shared by every print call and kept between calls. It is null until
		/// the first open fails, and it is replaced by a new visible instance whenever setting
		/// Visible on the old one throws.
		/// </summary>
		private AutoCAD.AcadApplicationClass cadApp;
        /// <summary>
        /// Fills the printer combo box with every installed printer name and preselects the default
        /// printer. A new PrinterSettings object reports the default printer. The combo text is
        /// later passed unchanged to ActiveLayout.ConfigName as the plot device.
        /// </summary>
        public printDrawForm()
		{
            //This call is required by the Windows Form Designer.
            InitializeComponent();


            //获得本地默认打印机
            System.Drawing.Printing.PrinterSettings setting = new System.Drawing.Printing.PrinterSettings();
            //计算机上的打印机列表 
            foreach (var item in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                string prntname = Convert.ToString(item);
                printerComboBox.Items.Add(prntname);
            }
            printerComboBox.Text = setting.PrinterName;


		}
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here. The AutoCAD instance in cadApp is not
			// released by this form.
			if (disposing)
			{
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
			}
			base.Dispose(disposing);
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		internal virtual System.Windows.Forms.Label Label1 {
			get {
				return _Label1;
			}
			set {
				_Label1 = value;
			}
		}
		private System.Windows.Forms.Label _Label1;
		
		internal virtual System.Windows.Forms.TextBox drawdirTextBox {
			get {
				return _drawdirTextBox;
			}
			set {
				_drawdirTextBox = value;
			}
		}
		private System.Windows.Forms.TextBox _drawdirTextBox;
		
		internal virtual System.Windows.Forms.Label Label2 {
			get {
				return _Label2;
			}
			set {
				_Label2 = value;
			}
		}
		private System.Windows.Forms.Label _Label2;
		
		internal virtual System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1 {
			get {
				return _FolderBrowserDialog1;
			}
			set {
				_FolderBrowserDialog1 = value;
			}
		}
		private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog1;
		
		internal virtual System.Windows.Forms.Label Label3 {
			get {
				return _Label3;
			}
			set {
				_Label3 = value;
			}
		}
		private System.Windows.Forms.Label _Label3;
		
		/// <summary>
		/// Assigning this property moves the Click handler from the previous button to the new one.
		/// The assignments in InitializeComponent are therefore what wire browserBtn_Click. The
		/// other event-bearing properties below work the same way with their own handlers.
		/// </summary>
		internal virtual System.Windows.Forms.Button drawsbrowserBtn {
			get {
				return _drawsbrowserBtn;
			}
			set {
				if (this._drawsbrowserBtn != null) {
					this._drawsbrowserBtn.Click -= browserBtn_Click;
				}
				_drawsbrowserBtn = value;
				if (this._drawsbrowserBtn != null) {
					this._drawsbrowserBtn.Click += browserBtn_Click;
				}
			}
		}
		private System.Windows.Forms.Button _drawsbrowserBtn;
		
		internal virtual System.Windows.Forms.Button ntsfilebroswerBtn {
			get {
				return _ntsfilebroswerBtn;
			}
			set {
				if (this._ntsfilebroswerBtn != null) {
					this._ntsfilebroswerBtn.Click -= ntsfilebroswerBtn_Click;
				}
				_ntsfilebroswerBtn = value;
				if (this._ntsfilebroswerBtn != null) {
					this._ntsfilebroswerBtn.Click += ntsfilebroswerBtn_Click;
				}
			}
		}
		private System.Windows.Forms.Button _ntsfilebroswerBtn;
		
		internal virtual System.Windows.Forms.Button printBtn {
			get {
				return _printBtn;
			}
			set {
				if (this._printBtn != null) {
					this._printBtn.Click -= printBtn_Click;
				}
				_printBtn = value;
				if (this._printBtn != null) {
					this._printBtn.Click += printBtn_Click;
				}
			}
		}
		private System.Windows.Forms.Button _printBtn;
		
		internal virtual System.Windows.Forms.Label Label4 {
			get {
				return _Label4;
			}
			set {
				_Label4 = value;
			}
		}
		private System.Windows.Forms.Label _Label4;
		
		internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 {
			get {
				return _OpenFileDialog1;
			}
			set {
				_OpenFileDialog1 = value;
			}
		}
		private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
		
		internal virtual System.Windows.Forms.ComboBox printerComboBox {
			get {
				return _printerComboBox;
			}
			set {
				_printerComboBox = value;
			}
		}
		private System.Windows.Forms.ComboBox _printerComboBox;
		
		/// <summary>
		/// MouseUp, not a check-changed event, triggers the rebuild of the parts list. The list is
		/// recomputed after every mouse release on the file list.
		/// </summary>
		internal virtual System.Windows.Forms.CheckedListBox ntsfilesCheckedListBox {
			get {
				return _ntsfilesCheckedListBox;
			}
			set {
				if (this._ntsfilesCheckedListBox != null) {
					this._ntsfilesCheckedListBox.MouseUp -= ntsfilesCheckedListBox_MouseUp;
				}
				_ntsfilesCheckedListBox = value;
				if (this._ntsfilesCheckedListBox != null) {
					this._ntsfilesCheckedListBox.MouseUp += ntsfilesCheckedListBox_MouseUp;
				}
			}
		}
		private System.Windows.Forms.CheckedListBox _ntsfilesCheckedListBox;
		
		internal virtual System.Windows.Forms.CheckedListBox drawnameCheckedListBox {
			get {
				return _drawnameCheckedListBox;
			}
			set {
				_drawnameCheckedListBox = value;
			}
		}
		private System.Windows.Forms.CheckedListBox _drawnameCheckedListBox;
		
		internal virtual System.Windows.Forms.Label pagesLabel {
			get {
				return _pagesLabel;
			}
			set {
				_pagesLabel = value;
			}
		}
		private System.Windows.Forms.Label _pagesLabel;
		
		internal virtual System.Windows.Forms.GroupBox GroupBox1 {
			get {
				return _GroupBox1;
			}
			set {
				_GroupBox1 = value;
			}
		}
		private System.Windows.Forms.GroupBox _GroupBox1;
		
		internal virtual System.Windows.Forms.RadioButton RadioButton1 {
			get {
				return _RadioButton1;
			}
			set {
				_RadioButton1 = value;
			}
		}
		private System.Windows.Forms.RadioButton _RadioButton1;
		
		internal virtual System.Windows.Forms.RadioButton RadioButton2 {
			get {
				return _RadioButton2;
			}
			set {
				_RadioButton2 = value;
			}
		}
		private System.Windows.Forms.RadioButton _RadioButton2;
		
		internal virtual System.Windows.Forms.Button printfcBtn {
			get {
				return _printfcBtn;
			}
			set {
				if (this._printfcBtn != null) {
					this._printfcBtn.Click -= printfcBtn_Click;
				}
				_printfcBtn = value;
				if (this._printfcBtn != null) {
					this._printfcBtn.Click += printfcBtn_Click;
				}
			}
		}
		private System.Windows.Forms.Button _printfcBtn;
		
		internal virtual System.Windows.Forms.CheckBox viewCheckBox {
			get {
				return _viewCheckBox;
			}
			set {
				_viewCheckBox = value;
			}
		}
		private System.Windows.Forms.CheckBox _viewCheckBox;
		
		internal virtual System.Windows.Forms.ToolTip ToolTip1 {
			get {
				return _ToolTip1;
			}
			set {
				_ToolTip1 = value;
			}
		}
		private System.Windows.Forms.ToolTip _ToolTip1;
		
		internal virtual System.Windows.Forms.Button JITprinttbtn {
			get {
				return _JITprinttbtn;
			}
			set {
				if (this._JITprinttbtn != null) {
					this._JITprinttbtn.Click -= JITprinttbtn_Click;
				}
				_JITprinttbtn = value;
				if (this._JITprinttbtn != null) {
					this._JITprinttbtn.Click += JITprinttbtn_Click;
				}
			}
		}
		private System.Windows.Forms.Button _JITprinttbtn;
		
		internal virtual System.Windows.Forms.CheckBox popCheckBox {
			get {
				return _popCheckBox;
			}
			set {
				_popCheckBox = value;
			}
		}
		private System.Windows.Forms.CheckBox _popCheckBox;

        private System.Windows.Forms.CheckBox _onlyviewCheckBox;
        /// <summary>
        /// Used only by JITPrintDWGFile, where a checked box shows a full plot preview instead of
        /// sending the page to the printer.
        /// </summary>
        internal virtual System.Windows.Forms.CheckBox onlyviewCheckBox
        {
            get
            {
                return this._onlyviewCheckBox;
            }
            set
            {
                this._onlyviewCheckBox = value;
            }
        }
		/// <summary>
		/// Sets RadioButton1 and popCheckBox checked by default, so the first-field page count and
		/// the dim2Pop step are active unless the user changes them. The open dialog allows several
		/// .nts or .xml files at once.
		/// </summary>
		[DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(printDrawForm));
			this.Label1 = new System.Windows.Forms.Label();
			this.drawdirTextBox = new System.Windows.Forms.TextBox();
			this.drawsbrowserBtn = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.printBtn = new System.Windows.Forms.Button();
			this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.Label3 = new System.Windows.Forms.Label();
			this.ntsfilebroswerBtn = new System.Windows.Forms.Button();
			this.Label4 = new System.Windows.Forms.Label();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.printerComboBox = new System.Windows.Forms.ComboBox();
			this.ntsfilesCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.drawnameCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.pagesLabel = new System.Windows.Forms.Label();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.RadioButton2 = new System.Windows.Forms.RadioButton();
			this.RadioButton1 = new System.Windows.Forms.RadioButton();
			this.printfcBtn = new System.Windows.Forms.Button();
			this.viewCheckBox = new System.Windows.Forms.CheckBox();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.JITprinttbtn = new System.Windows.Forms.Button();
			this.popCheckBox = new System.Windows.Forms.CheckBox();
			this._onlyviewCheckBox = new System.Windows.Forms.CheckBox();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(8, 46);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(56, 16);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "图纸目录：";
			//
			//drawdirTextBox
			//
			this.drawdirTextBox.Location = new System.Drawing.Point(72, 46);
			this.drawdirTextBox.Name = "drawdirTextBox";
			this.drawdirTextBox.Size = new System.Drawing.Size(280, 21);
			this.drawdirTextBox.TabIndex = 2;
			//
			//drawsbrowserBtn
			//
			this.drawsbrowserBtn.Location = new System.Drawing.Point(368, 44);
			this.drawsbrowserBtn.Name = "drawsbrowserBtn";
			this.drawsbrowserBtn.Size = new System.Drawing.Size(62, 24);
			this.drawsbrowserBtn.TabIndex = 2;
			this.drawsbrowserBtn.Text = "浏览";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(8, 187);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(56, 16);
			this.Label2.TabIndex = 3;
			this.Label2.Text = "工件列表";
			//
			//printBtn
			//
			this.printBtn.Location = new System.Drawing.Point(368, 141);
			this.printBtn.Name = "printBtn";
			this.printBtn.Size = new System.Drawing.Size(64, 39);
			this.printBtn.TabIndex = 5;
			this.printBtn.Text = "打印";
			this.ToolTip1.SetToolTip(this.printBtn, "工件名和CAD图纸名称一致");
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(8, 88);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(56, 16);
			this.Label3.TabIndex = 7;
			this.Label3.Text = "套料文件：";
			//
			//ntsfilebroswerBtn
			//
			this.ntsfilebroswerBtn.Location = new System.Drawing.Point(368, 89);
			this.ntsfilebroswerBtn.Name = "ntsfilebroswerBtn";
			this.ntsfilebroswerBtn.Size = new System.Drawing.Size(62, 32);
			this.ntsfilebroswerBtn.TabIndex = 9;
			this.ntsfilebroswerBtn.Text = "浏览";
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(8, 14);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(56, 16);
			this.Label4.TabIndex = 10;
			this.Label4.Text = "打印机";
			//
			//OpenFileDialog1
			//
			this.OpenFileDialog1.Filter = "套料文件(*.nts)|*.nts|套料文件(*.xml)|*.xml";
			this.OpenFileDialog1.Multiselect = true;
			this.OpenFileDialog1.RestoreDirectory = true;
			//
			//printerComboBox
			//
			this.printerComboBox.Location = new System.Drawing.Point(72, 14);
			this.printerComboBox.Name = "printerComboBox";
			this.printerComboBox.Size = new System.Drawing.Size(280, 20);
			this.printerComboBox.TabIndex = 11;
			//
			//ntsfilesCheckedListBox
			//
			this.ntsfilesCheckedListBox.Location = new System.Drawing.Point(72, 88);
			this.ntsfilesCheckedListBox.Name = "ntsfilesCheckedListBox";
			this.ntsfilesCheckedListBox.Size = new System.Drawing.Size(280, 68);
			this.ntsfilesCheckedListBox.TabIndex = 14;
			//
			//drawnameCheckedListBox
			//
			this.drawnameCheckedListBox.Location = new System.Drawing.Point(72, 184);
			this.drawnameCheckedListBox.Name = "drawnameCheckedListBox";
			this.drawnameCheckedListBox.Size = new System.Drawing.Size(280, 164);
			this.drawnameCheckedListBox.TabIndex = 15;
			//
			//pagesLabel
			//
			this.pagesLabel.Location = new System.Drawing.Point(358, 232);
			this.pagesLabel.Name = "pagesLabel";
			this.pagesLabel.Size = new System.Drawing.Size(96, 32);
			this.pagesLabel.TabIndex = 16;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.RadioButton2);
			this.GroupBox1.Controls.Add(this.RadioButton1);
			this.GroupBox1.Location = new System.Drawing.Point(71, 366);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(272, 72);
			this.GroupBox1.TabIndex = 17;
			this.GroupBox1.TabStop = false;
			//
			//RadioButton2
			//
			this.RadioButton2.Location = new System.Drawing.Point(8, 43);
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.Size = new System.Drawing.Size(240, 21);
			this.RadioButton2.TabIndex = 1;
			this.RadioButton2.Text = "每个零件打印一张";
			//
			//RadioButton1
			//
			this.RadioButton1.Checked = true;
			this.RadioButton1.Location = new System.Drawing.Point(8, 16);
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.Size = new System.Drawing.Size(245, 23);
			this.RadioButton1.TabIndex = 0;
			this.RadioButton1.TabStop = true;
			this.RadioButton1.Text = "每张作业票的每种零件打印一张检验图纸";
			//
			//printfcBtn
			//
			this.printfcBtn.Location = new System.Drawing.Point(368, 312);
			this.printfcBtn.Name = "printfcBtn";
			this.printfcBtn.Size = new System.Drawing.Size(64, 39);
			this.printfcBtn.TabIndex = 5;
			this.printfcBtn.Text = "打印首检";
			this.ToolTip1.SetToolTip(this.printfcBtn, "CAD文件名含有 \"_fc\"");
			//
			//viewCheckBox
			//
			this.viewCheckBox.Location = new System.Drawing.Point(360, 360);
			this.viewCheckBox.Name = "viewCheckBox";
			this.viewCheckBox.Size = new System.Drawing.Size(88, 24);
			this.viewCheckBox.TabIndex = 33;
			this.viewCheckBox.Text = "视口打印";
			//
			//JITprinttbtn
			//
			this.JITprinttbtn.Location = new System.Drawing.Point(368, 272);
			this.JITprinttbtn.Name = "JITprinttbtn";
			this.JITprinttbtn.Size = new System.Drawing.Size(64, 32);
			this.JITprinttbtn.TabIndex = 34;
			this.JITprinttbtn.Text = "直接打印";
			this.ToolTip1.SetToolTip(this.JITprinttbtn, "无需转换");
			//
			//popCheckBox
			//
			this.popCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.popCheckBox.Checked = true;
			this.popCheckBox.Location = new System.Drawing.Point(360, 384);
			this.popCheckBox.Name = "popCheckBox";
			this.popCheckBox.Size = new System.Drawing.Size(72, 24);
			this.popCheckBox.TabIndex = 54;
			this.popCheckBox.Text = "泡泡图";
			//
			//onlyviewCheckBox
			//
			this._onlyviewCheckBox.Location = new System.Drawing.Point(371, 11);
			this._onlyviewCheckBox.Name = "onlyviewCheckBox";
			this._onlyviewCheckBox.Size = new System.Drawing.Size(56, 24);
			this._onlyviewCheckBox.TabIndex = 55;
			this._onlyviewCheckBox.Text = "预览";
			//
			//printDrawForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(458, 458);
			this.Controls.Add(this._onlyviewCheckBox);
			this.Controls.Add(this.popCheckBox);
			this.Controls.Add(this.drawdirTextBox);
			this.Controls.Add(this.JITprinttbtn);
			this.Controls.Add(this.viewCheckBox);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.pagesLabel);
			this.Controls.Add(this.drawnameCheckedListBox);
			this.Controls.Add(this.ntsfilesCheckedListBox);
			this.Controls.Add(this.printerComboBox);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.ntsfilebroswerBtn);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.printBtn);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.drawsbrowserBtn);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.printfcBtn);

			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "printDrawForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "打印检验图纸";
			this.GroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Seeds the folder dialog from the "defaultdrawpath" config entry and saves a confirmed
		/// choice back under that key. The print buttons store the text box under a different key,
		/// "drawpath".
		/// </summary>
		private void browserBtn_Click(System.Object sender, System.EventArgs e)
		{
			string currpath = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
			if (!string.IsNullOrEmpty(currpath)) {
				FolderBrowserDialog1.SelectedPath = currpath;
			}
			if (FolderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				drawdirTextBox.Text = FolderBrowserDialog1.SelectedPath;
				commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);
			}
		}
        /// <summary>
        /// Prints each checked part with PrintDWGFile. Example: the item " 3: 250:P100" splits on
        /// ':' into " 3", " 250" and "P100". With RadioButton1 three pages are printed, otherwise
        /// 250, and "P100" is the drawing name. A name containing a further colon is cut at that
        /// colon. A part whose drawing was found and handled is unchecked, so pressing the button
        /// again retries only the rest.
        /// </summary>
        private void printBtn_Click(System.Object sender, System.EventArgs e)
        {
            commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawdirTextBox.Text);
            short i = default(short);
            short PNO = default(short);
            string donPNO = null;
            string drapath = null;
            string[] partinfo = null;
            string sname = null;
            // The checked cast throws OverflowException if the list holds more than 32768 items.
            // The page-count casts below do the same for values above 32767.
            for (i = 0; i <= checked((short)(drawnameCheckedListBox.Items.Count - 1)); i++)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (drawnameCheckedListBox.GetItemChecked(i))
                {
                    partinfo = Convert.ToString(drawnameCheckedListBox.Items[i]).Split(':');
                    if (RadioButton1.Checked)
                    {
                        PNO = checked((short)Math.Round(Conversion.Val(partinfo[0])));
                    }
                    else
                    {
                        PNO = checked((short)Math.Round(Conversion.Val(partinfo[1])));
                    }
                    sname = partinfo[2];
                    // drapath is set to "" just before the test, so the test passes every time and
                    // the search root is the text box folder.
                    drapath = "";
                    if (string.IsNullOrEmpty(drapath))
                    {
                        drapath = drawdirTextBox.Text;
                    }
                    donPNO = PrintDWGFile(drapath, sname, PNO);
                    // An empty result covers both a drawing that was not found and one whose open
                    // or plot failed. In the failure case the error message has already been
                    // shown, so this not-found message follows it.
                    if (string.IsNullOrEmpty(donPNO))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        VB.Interaction.MsgBox("非常遗憾，没有找到图形文件：" + sname, MsgBoxStyle.OkOnly, null);
                    }
                    if (!string.IsNullOrEmpty(donPNO))
                    {
                        drawnameCheckedListBox.SetItemChecked(i, false);
                    }
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

		/// <summary>
		/// Prints pages copies of DwgName after inserting the config block file modelfile, which
		/// converts the drawing on the fly. The first pass finds the layer "框架" frame to size and
		/// place the block. Everything on "框架" or "图框" is then deleted and the block is inserted
		/// and exploded. The second pass finds the "首件检验边框" frame, which sets the plot window, and
		/// the numbering table. It returns the folder where the drawing was found, or "" if it was
		/// not found or the open or plot failed.
		/// </summary>
		private string JITPrintDWGFile(string path, string DwgName, int pages, string modelfile)
		{
			string jITPrintDWGFile = null;

			AutoCAD.AcadTable aTable = null;
			VB.VariantType backgroundPlot;
			AutoCAD.AcadBlock aBlock = null;
			AutoCAD.AcadDocument aDoc = null;
			AutoCAD.AcadEntity aEntity = null;
			string[] dirs = null;
			string pDwgFileName = null;
			int i = 0;
			string strTel = null;

			double[] minPt = new double[2];
			double[] maxPt = new double[2];
			double[] oldmaxPt = new double[2];
			// Only oldminPt and Pt1 need three elements, because oldminPt is later passed to
			// InsertBlock as a 3D insertion point. The third coordinate stays 0.
			double[] oldminPt = new double[3];
			double[] Pt1 = new double[3];
			double[] Pt2 = new double[2];
			double dim2pop = 0;
			object minObj = null;
			object maxObj = null;

			// A non-empty name from ExistFilename is opened. An empty one sends the search into
			// the subfolders in the else branch.
			pDwgFileName = commfuncModule.ExistFilename(path, DwgName, ".dwg");
			if (!string.IsNullOrEmpty(pDwgFileName)) {
				try {
					aDoc = cadApp.Documents.Open(pDwgFileName);
				}
				catch (Exception ex) {
					// On the first call cadApp is null, so Open throws and a visible AutoCAD
					// instance is started, as when the earlier one no longer answers; then the
					// open is retried. If it still fails, the error is shown and the part is left
					// unprinted.
					try {
						try { cadApp.Visible = true; }
						catch (Exception) {
							cadApp = new AutoCAD.AcadApplicationClass();
							cadApp.Visible = true;
						}
						aDoc = cadApp.Documents.Open(pDwgFileName);
					}
					catch (Exception openEx) {
						VB.Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
						return "";
					}
				}
				backgroundPlot = default(VB.VariantType);
				bool plotVarSaved = false;

                try
                {
                    short pNum = 0;
                    aBlock = aDoc.Blocks.Item(0);
                    for (i = 0; i <= checked(aBlock.Count - 1); i++) {
                        aEntity = aBlock.Item(i);
                        if ((string.Compare(aEntity.ObjectName, "AcDbPolyline", false) == 0) & (string.Compare(aEntity.Layer, "框架", false) == 0)) {
                            pNum = checked((short)(pNum + 1));
                            aEntity.GetBoundingBox(out minObj, out maxObj);
                            minPt = (double[])minObj;
                            maxPt = (double[])maxObj;
                            // Only the first two matching polylines are compared. If the second
                            // one starts further right in x, its corners replace the first's. The
                            // break then ends the scan. Example: frames with min x 0 and 500 pick
                            // the one at 500, and frames with min x 500 and 0 keep 500.
                            if (pNum > 1) {
                                if (oldminPt[0] < minPt[0]) {
                                    Pt1[0] = maxPt[0];
                                    Pt1[1] = maxPt[1];
                                    oldminPt[0] = minPt[0];
                                    oldminPt[1] = minPt[1];
                                }
                                break;
                            }
                            else {
                                Pt1[0] = maxPt[0];
                                Pt1[1] = maxPt[1];
                                oldminPt[0] = minPt[0];
                                oldminPt[1] = minPt[1];
                            }
                        }
                    }

                    // The block scale is the frame height over 1400. Example: a frame from y 0 to
                    // 2800 gives scale 2.
                    dim2pop = (Pt1[1] - oldminPt[1]) / 1400;
                    aBlock = aDoc.Blocks.Item(0);
                    i = 0;
                    // After each delete the index is reset to -1 and then incremented, so the scan
                    // restarts at item 0. Deleting shifts the indices of the remaining items. The
                    // loop stops once a full pass reaches Count with nothing left on either layer.
                    do {
                        if (
                            (string.Compare(aBlock.Item(i).Layer, "框架", false) == 0)
                            | (string.Compare(aBlock.Item(i).Layer, "图框", false) == 0)
                        )
                        {
                            aBlock.Item(i).Delete();
                            i = -1;
                        }
                        i = checked(i + 1);
                    }
                    while (!(i == aBlock.Count));
                    cadApp.ZoomExtents();

                    oldminPt[0] = oldminPt[0] - 0;
                    // Raises the insertion point by one eighth of the frame height. Example: a
                    // frame from y 0 to 2800 inserts at y 350. The x coordinate is unchanged, so
                    // the width used for dim2Pop below is still the frame width.
                    oldminPt[1] = (oldminPt[1] + (Pt1[1] - oldminPt[1]) / 8);
                    aEntity = (AutoCAD.AcadEntity)aDoc.ModelSpace.InsertBlock(oldminPt, modelfile, dim2pop, dim2pop, dim2pop, 0);
                    // Explode is called late-bound through reflection on the inserted block
                    // reference. The reference is then deleted, so only its exploded contents stay
                    // in model space.
                    aEntity.GetType().InvokeMember(
                        "explode",
                        BindingFlags.InvokeMethod,
                        Type.DefaultBinder, aEntity, new object[]{
                        }
                    );
                    aEntity.Delete();

                    aBlock = aDoc.Blocks.Item(0);
                    string[] nameParts = pDwgFileName.Split('\\', '/');
                    // Writes the drawing's file name without its last four characters (the
                    // extension) over the text "xxxxxxxxx". Example: "D:\parts\P100.dwg" gives
                    // "P100". GetClientName's result replaces "yyy".
                    commfuncModule.replaceAllText("xxxxxxxxx", nameParts[nameParts.Length - 1].Substring(0, nameParts[nameParts.Length - 1].Length - 4), aDoc);
                    commfuncModule.replaceAllText("yyy", commfuncModule.GetClientName(pDwgFileName), aDoc);
                    cadApp.ZoomExtents();

                    bool otab = false;
                    short q = 0;
                    aBlock = aDoc.Blocks.Item(0);
                    // Besides the frame search, this pass looks for the first AcadTable on layer
                    // "框架" whose cell (0,0) contains "合同号" and cell (1,6) contains "零件编号". Once
                    // such a table is found (otab), later tables are skipped and each page writes
                    // its number straight into cell (1,7). As in the first pass, the break after
                    // the second frame ends the scan, table search included.
                    for (i = 0; i <= checked(aBlock.Count - 1); i++) {
                        aEntity = aBlock.Item(i);
                        // oldmaxPt receives the lower-left and Pt2 the upper-right corner of this
                        // frame, and these two points become the plot window.
                        if ((string.Compare(aEntity.ObjectName, "AcDbPolyline", false) == 0) & (string.Compare(aEntity.Layer, "首件检验边框", false) == 0)) {
                            q = checked((short)(q + 1));
                            aEntity.GetBoundingBox(out minObj, out maxObj);
                            minPt = (double[])minObj;
                            maxPt = (double[])maxObj;
                            if (q > 1) {
                                if (oldmaxPt[0] < minPt[0]) {
                                    Pt2[0] = maxPt[0];
                                    Pt2[1] = maxPt[1];
                                    oldmaxPt[0] = minPt[0];
                                    oldmaxPt[1] = minPt[1];
                                }
                                break;
                            }
                            else {
                                Pt2[0] = maxPt[0];
                                Pt2[1] = maxPt[1];
                                oldmaxPt[0] = minPt[0];
                                oldmaxPt[1] = minPt[1];
                            }
                        }
                        else if ((string.Compare(aEntity.ObjectName, "AcDbTable", false) == 0)
                            & (string.Compare(aEntity.Layer, "框架", false) == 0)
                            & !otab
                        )
                        {
                            aTable = (AutoCAD.AcadTable)aEntity;

                            if ((aTable.GetText(0, 0).IndexOf("合同号") >= 0)
                                & (aTable.GetText(1, 6).IndexOf("零件编号") >= 0)
                            )
                            {
                                otab = true;
                            }
                        }
                    }

                    // The argument is the width of the "框架" frame from the first pass divided by
                    // commfuncModule.dim2PopRate.
                    if (this.popCheckBox.Checked)
                    {
                        commfuncModule.dim2Pop(aDoc, ((Pt1[0] - oldminPt[0])) / commfuncModule.dim2PopRate);
                    }
                    
                    string v = "xxxx";
                    string u = "nnnnnnnnn";
                    // Each page replaces the text left by the previous page. u starts as
                    // "nnnnnnnnn" and then holds the last FCDnum value. Example: if FCDnum returns
                    // "A" and then "B", page 1 turns "nnnnnnnnn" into "A" and page 2 turns "A"
                    // into "B". Without a matching table, "BC"+v is replaced the same way,
                    // starting from "BCxxxx".
                    for (i = 1; i <= pages; i++) {
                        strTel = commfuncModule.FCDnum();
                        commfuncModule.replaceAllText(u, strTel, aDoc);
                        u = strTel;
                        if (otab) {
                            aTable.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
                        }
                        else {
                            strTel = commfuncModule.getBTQnum();
                            commfuncModule.replaceAllText("BC" + v, "BC" + strTel, aDoc);
                            v = strTel;
                        }

                        // BACKGROUNDPLOT is saved and set to 0 for every page. PlotToDevice then
                        // plots in the foreground, and the page is done before the text is
                        // renumbered or the drawing is closed. plotVarSaved marks the window in
                        // which the catch block must restore the saved value.
                        backgroundPlot = (VB.VariantType)Conversions.ToInteger(aDoc.GetVariable("BACKGROUNDPLOT"));

                        aDoc.SetVariable("BACKGROUNDPLOT", 0);
                        plotVarSaved = true;
                        aDoc.ActiveLayout.ConfigName = printerComboBox.Text; //选择打印机
                        aDoc.ActiveLayout.SetWindowToPlot(oldmaxPt, Pt2); //打印内容所在区域
                        if ((viewCheckBox.Checked)) {
                            aDoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
                        }
                        else {
                            aDoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
                        }
                        aDoc.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
                        aDoc.ActiveLayout.CenterPlot = true;
                        aDoc.ActiveLayout.CanonicalMediaName = "A4";

                        aDoc.Plot.NumberOfCopies = 1; //每次打印分数
                        aDoc.Plot.QuietErrorMode = true;
                        
                        // A window wider than it is tall is rotated 90 degrees on the A4 sheet.
                        // Example: 420 by 297 rotates, 210 by 297 does not.
                        if (Pt2[0] - oldmaxPt[0] > Pt2[1] - oldmaxPt[1]) {
                            aDoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
                        }
                        else {
                            aDoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
                        }
                        if (onlyviewCheckBox.Checked) {
                            aDoc.Plot.DisplayPlotPreview(AutoCAD.AcPreviewMode.acFullPreview);
                        }
                        else {
                            aDoc.Plot.PlotToDevice();
                        }
                        aDoc.SetVariable("BACKGROUNDPLOT", backgroundPlot);
                        plotVarSaved = false;
                    }
                } catch (Exception ex)
                {
                    if (plotVarSaved)
                    {
                        aDoc.SetVariable("BACKGROUNDPLOT", backgroundPlot);
                    }
                    aDoc.Close(false);
                    VB.Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
                    return "";
                }
                // Close(false) discards every change, including deleted frames, the inserted block
                // and the filled placeholders. The file on disk keeps its placeholders for the
                // next print. DoEvents lets the form process pending messages before the next
                // part.
                aDoc.Close(false);
                System.Windows.Forms.Application.DoEvents();
                // The folder where the drawing was found is returned, not the file name. Callers
                // only test whether the result is empty.
                jITPrintDWGFile = path;
			}
			else {
				// If the file is not in this folder, the subfolders are searched depth-first and
				// the first hit stops the search. An empty result means the name was found nowhere
				// below path, or a path that does not exist.
				dirs = System.IO.Directory.Exists(path) ? System.IO.Directory.GetDirectories(path) : new string[0];
				jITPrintDWGFile = "";
				foreach (string dir in dirs) {
					// A "" from a subfolder also covers a failed open or plot there. In that case
					// the search goes on to the next subfolders.
					path = JITPrintDWGFile(dir, DwgName, pages, modelfile);
					if (!string.IsNullOrEmpty(path)) {
						jITPrintDWGFile = path;
						break;
					}
				}
			}
			return jITPrintDWGFile;
		}

		/// <summary>
		/// Prints pages copies of DwgName using the layer "框架" polyline frame as the plot window,
		/// without inserting a block or changing frames. It returns the folder where the drawing
		/// was found, or "" if it was not found, could not be opened or failed while plotting. The
		/// recursion into subfolders works as in JITPrintDWGFile.
		/// </summary>
		private string PrintDWGFile(string path, string DwgName, int pages)
		{
			string pdwgFile = null;

			AutoCAD.AcadTable aTable = null;
			VB.VariantType backgroundPlot;
			AutoCAD.AcadBlock aBlock = null;
			AutoCAD.AcadDocument aDoc = null;
			AutoCAD.AcadEntity aEntity = null;
			string[] dirs = null;
			string pDwgFileName = null;
			int i = 0;
			string strTel = null;

			double[] minPt = new double[2];
			double[] maxPt = new double[2];
			double[] oldminPt = new double[2];
			double[] Pt1 = new double[2];
			object minObj = null;
			object maxObj = null;

			pDwgFileName = commfuncModule.ExistFilename(path, DwgName, ".dwg");
			if (!string.IsNullOrEmpty(pDwgFileName)) {
				try {
					aDoc = cadApp.Documents.Open(pDwgFileName);
				}
				catch (Exception ex) {
					try {
						try { cadApp.Visible = true; }
						catch (Exception) {
							cadApp = new AutoCAD.AcadApplicationClass();
							cadApp.Visible = true;
						}
						aDoc = cadApp.Documents.Open(pDwgFileName);
					}
					catch (Exception openEx) {
						// Returning "" makes the caller also show its not-found message. Inside
						// the recursion, the search continues with the remaining subfolders.
						VB.Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
						return "";
					}
				}
                try
                {
                    bool otab = false;
                    short pNum = 0;
                    aBlock = aDoc.Blocks.Item(0);
                    for (i = 0; i <= checked(aBlock.Count - 1); i++)
                    {
                        aEntity = aBlock.Item(i);
                        // Any object name containing "Polyline" after its first character matches,
                        // for example "AcDbPolyline" or "AcDb2dPolyline". An exact compare is used
                        // in the other two methods.
                        if ((aEntity.ObjectName.IndexOf("Polyline") > 0) & (string.Compare(aEntity.Layer, "框架", false) == 0)) {
                            pNum = checked((short)(pNum + 1));
                            aEntity.GetBoundingBox(out minObj, out maxObj);
                            minPt = (double[])minObj;
                            maxPt = (double[])maxObj;
                            // As in JITPrintDWGFile, the rightmost of the first two frames wins
                            // and the break also ends the table search. A numbering table placed
                            // after the second frame in the block is never examined.
                            if (pNum > 1) {
                                if (oldminPt[0] < minPt[0]) {
                                    Pt1[0] = maxPt[0];
                                    Pt1[1] = maxPt[1];
                                    oldminPt[0] = minPt[0];
                                    oldminPt[1] = minPt[1];
                                }
                                break;
                            }
                            else {
                                Pt1[0] = maxPt[0];
                                Pt1[1] = maxPt[1];
                                oldminPt[0] = minPt[0];
                                oldminPt[1] = minPt[1];
                            }
                        }
                        else if ((string.Compare(aEntity.ObjectName, "AcDbTable", false) == 0)
                            & (string.Compare(aEntity.Layer, "框架", false) == 0)
                            & !otab
                        )
                        {
                            aTable = (AutoCAD.AcadTable)aEntity;

                            if ((aTable.GetText(0, 0).IndexOf("合同号") >= 0)
                                & (aTable.GetText(1, 6).IndexOf("零件编号") >= 0)
                            )
                            {
                                otab = true;
                            }
                        }
                    }

                    if (popCheckBox.Checked)
                    {
                        commfuncModule.dim2Pop(aDoc, ((Pt1[0] - oldminPt[0])) / commfuncModule.dim2PopRate);
                    }
                    
                    // Without a matching table, each page replaces the previous page's "BC"
                    // number, starting from "BCxxxx". This method does not touch the "nnnnnnnnn"
                    // text.
                    string v = "xxxx";
                    for (i = 1; i <= pages; i++) {
                        if (otab) {
                            aTable.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
                        }
                        else {
                            strTel = commfuncModule.getBTQnum();
                            commfuncModule.replaceAllText("BC" + v, "BC" + strTel, aDoc);
                            v = strTel;
                        }

                        // Plots in the foreground for each page and then restores the saved
                        // BACKGROUNDPLOT value. If plotting throws, the catch block closes the
                        // drawing without restoring it.
                        backgroundPlot = (VB.VariantType)Conversions.ToInteger(aDoc.GetVariable("BACKGROUNDPLOT"));

                        aDoc.SetVariable("BACKGROUNDPLOT", 0);
                        aDoc.ActiveLayout.ConfigName = printerComboBox.Text; //选择打印机
                        aDoc.ActiveLayout.SetWindowToPlot(oldminPt, Pt1); //打印内容所在区域
                        if ((viewCheckBox.Checked)) {
                            aDoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
                        }
                        else {
                            aDoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
                        }
                        aDoc.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
                        aDoc.ActiveLayout.CenterPlot = true;
                        aDoc.ActiveLayout.CanonicalMediaName = "A4";

                        aDoc.Plot.NumberOfCopies = 1; //每次打印分数
                        aDoc.Plot.QuietErrorMode = true;
                        
                        if (Pt1[0] - oldminPt[0] > Pt1[1] - oldminPt[1]) {
                            aDoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
                        }
                        else {
                            aDoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
                        }
                        // No preview option here: every page goes straight to the selected
                        // printer.
                        aDoc.Plot.PlotToDevice();
                        aDoc.SetVariable("BACKGROUNDPLOT", backgroundPlot);
                    }
                } catch (Exception ex)
                {
                    aDoc.Close(false);
                    VB.Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
                    return "";
                }
                // Close(false) leaves the drawing file unchanged on disk, so the placeholders are
                // still there for the next run.
                aDoc.Close(false);
                System.Windows.Forms.Application.DoEvents();
                pdwgFile = path;
			}
			else {
				dirs = System.IO.Directory.Exists(path) ? System.IO.Directory.GetDirectories(path) : new string[0];
				pdwgFile = "";
				foreach (string dir in dirs) {
					path = PrintDWGFile(dir, DwgName, pages);
					if (!string.IsNullOrEmpty(path)) {
						pdwgFile = path;
						break;
					}
				}
			}
			return pdwgFile;
		}

		/// <summary>
		/// Prints pages copies of DwgName, which the caller has already suffixed with "_fc". The
		/// "首件检验边框" polyline frame is the plot window. Each page gets a new FCDnum number and a new
		/// "BC" number. It returns the folder where the drawing was found, or "" on not-found or
		/// failure, and searches subfolders as the other two print methods do.
		/// </summary>
		private string PrintFCDWGFile(string path, string DwgName, int pages)
		{
			string pdwgFile = null;

			AutoCAD.AcadTable aTable = null;
			VB.VariantType backgroundPlot;
			AutoCAD.AcadBlock aBlock = null;
			AutoCAD.AcadDocument aDoc = null;
			AutoCAD.AcadEntity aEntity = null;
			string[] dirs = null;
			string pDwgFileName = null;
			int i = 0;
			string strTel = null;

			double[] minPt = new double[2];
			double[] maxPt = new double[2];
			double[] oldminPt = new double[2];
			double[] Pt1 = new double[2];
			object minObj = null;
			object maxObj = null;

			pDwgFileName = commfuncModule.ExistFilename(path, DwgName, ".dwg");
			if (!string.IsNullOrEmpty(pDwgFileName)) {
				try {
					aDoc = cadApp.Documents.Open(pDwgFileName);
				}
				catch (Exception ex) {
					try {
						try { cadApp.Visible = true; }
						catch (Exception) {
							cadApp = new AutoCAD.AcadApplicationClass();
							cadApp.Visible = true;
						}
						aDoc = cadApp.Documents.Open(pDwgFileName);
					}
					catch (Exception openEx) {
						VB.Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
						return "";
					}
				}

                try
                {
                    bool otab = false;
                    short pNum = 0;
                    aBlock = aDoc.Blocks.Item(0);
                    for (i = 0; i <= checked(aBlock.Count - 1); i++) {
                        aEntity = aBlock.Item(i);
                        if ((string.Compare(aEntity.ObjectName, "AcDbPolyline", false) == 0)
                            & (string.Compare(aEntity.Layer, "首件检验边框", false) == 0)
                        )
                        {
                            pNum = checked((short)(pNum + 1));
                            aEntity.GetBoundingBox(out minObj, out maxObj);
                            minPt = (double[])minObj;
                            maxPt = (double[])maxObj;
                            // The rightmost of the first two "首件检验边框" frames is kept. A numbering
                            // table that comes after the second frame is not checked.
                            if (pNum > 1) {
                                if (oldminPt[0] < minPt[0]) {
                                    Pt1[0] = maxPt[0];
                                    Pt1[1] = maxPt[1];
                                    oldminPt[0] = minPt[0];
                                    oldminPt[1] = minPt[1];
                                }
                                break;
                            }
                            else {
                                Pt1[0] = maxPt[0];
                                Pt1[1] = maxPt[1];
                                oldminPt[0] = minPt[0];
                                oldminPt[1] = minPt[1];
                            }
                        }
                        else if ((string.Compare(aEntity.ObjectName, "AcDbTable", false) == 0)
                            & (string.Compare(aEntity.Layer, "框架", false) == 0)
                            & !otab
                        )
                        {
                            aTable = (AutoCAD.AcadTable)aEntity;

                            if ((aTable.GetText(0, 0).IndexOf("合同号") >= 0)
                                & (aTable.GetText(1, 6).IndexOf("零件编号") >= 0)
                            )
                            {
                                otab = true;
                            }
                        }
                    }
                    // The width passed to dim2Pop is that of the "首件检验边框" frame here, not of a
                    // "框架" frame.
                    if (popCheckBox.Checked)
                    {
                        commfuncModule.dim2Pop(aDoc, ((Pt1[0] - oldminPt[0])) / commfuncModule.dim2PopRate);
                    }
                    
                    string v = "xxxx";
                    string u = "nnnnnnnnn";
                    // Same rolling replacement as JITPrintDWGFile. Page 1 replaces "nnnnnnnnn" and
                    // "BCxxxx", and each later page replaces the values the page before it wrote.
                    for (i = 1; i <= pages; i++) {
                        strTel = commfuncModule.FCDnum();
                        commfuncModule.replaceAllText(u, strTel, aDoc);
                        u = strTel;
                        if (otab)
                        {
                            aTable.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
                        }
                        else {
                            strTel = commfuncModule.getBTQnum();
                            commfuncModule.replaceAllText("BC" + v, "BC" + strTel, aDoc);
                            v = strTel;
                        }

                        backgroundPlot = (VB.VariantType)Conversions.ToInteger(aDoc.GetVariable("BACKGROUNDPLOT"));

                        aDoc.SetVariable("BACKGROUNDPLOT", 0);
                        aDoc.ActiveLayout.ConfigName = printerComboBox.Text; //选择打印机
                        aDoc.ActiveLayout.SetWindowToPlot(oldminPt, Pt1); //打印内容所在区域
                        if ((viewCheckBox.Checked)) 
                        {
                            aDoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
                        }
                        else {
                            aDoc.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
                        }
                        aDoc.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
                        aDoc.ActiveLayout.CenterPlot = true;
                        aDoc.ActiveLayout.CanonicalMediaName = "A4";

                        aDoc.Plot.NumberOfCopies = 1; //每次打印分数
                        aDoc.Plot.QuietErrorMode = true;
                        if (Pt1[0] - oldminPt[0] > Pt1[1] - oldminPt[1]) {
                            aDoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
                        }
                        else {
                            aDoc.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
                        }
                        aDoc.Plot.PlotToDevice();
                        aDoc.SetVariable("BACKGROUNDPLOT", backgroundPlot);
                    }
                
                }catch (Exception ex)
                {
                    aDoc.Close(false);
                    VB.Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
                    return "";
                }
                aDoc.Close(false);
                System.Windows.Forms.Application.DoEvents();
				pdwgFile = path;
			}
			else {
				dirs = System.IO.Directory.Exists(path) ? System.IO.Directory.GetDirectories(path) : new string[0];
				pdwgFile = "";
				foreach (string dir in dirs) {
					path = PrintFCDWGFile(dir, DwgName, pages);
					if (!string.IsNullOrEmpty(path)) {
						pdwgFile = path;
						break;
					}
				}
			}
			return pdwgFile;
		}

		/// <summary>
		/// Opens the dialog in the folder from the "ntspath" config entry, which this handler does
		/// not update. On OK, both lists are cleared and the full paths are kept in ntsfiles. Each
		/// file is shown by its bare name, checked, and the parts list is rebuilt from all of them.
		/// </summary>
		private void ntsfilebroswerBtn_Click(object sender, System.EventArgs e)
		{
			string InitialDirectory = commfuncModule.readXml(commfuncModule.configFileName, "ntspath");
			OpenFileDialog1.InitialDirectory = InitialDirectory;

			if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				ntsfiles = null;
				ntsfilesCheckedListBox.Items.Clear();
				drawnameCheckedListBox.Items.Clear();

				ntsfiles = OpenFileDialog1.FileNames;
				string[] filename = null;

				foreach (string state in OpenFileDialog1.FileNames) {
					filename = state.Split('\\', '/');
					ntsfilesCheckedListBox.Items.Add(filename[checked((filename.Length - 1))], true);
				}
				freshPartsList();
			}
		}
		/// <summary>
		/// Rebuilds the parts list from the nest files whose names are checked. Each part string is
		/// split on ':' into a name and a value. A name seen in an earlier file raises that entry's
		/// count by one and adds its value, rounded to a whole number. The parallel arrays hold at
		/// most 1001 distinct names, and a 1002nd throws IndexOutOfRangeException.
		/// </summary>
		private void freshPartsList()
		{
			int[] MAXCHANGDU = new int[1001];
			int MAXnum = 0;
			string[] MAXLL = new string[1001];
			int[] NUMLL = new int[1001];
			if ((ntsfiles == null))
			{
				return;
			}
			drawnameCheckedListBox.Items.Clear();

			MAXnum = 0;
			int sumnum = default(int);
			foreach (string dFile in ntsfiles)
			{
				bool yfound = false;
				string[] sFile = null;
				string[] str = null;
				int i = 0;
				for (i = 0; i <= checked(ntsfilesCheckedListBox.CheckedItems.Count - 1); i++)
				{
					// A nest file is used only if a checked list entry, which holds its bare file
					// name, equals the file name of its full path.
					if (string.Equals(System.IO.Path.GetFileName(dFile), Convert.ToString(ntsfilesCheckedListBox.CheckedItems[i])))
					{
						yfound = true;
						break;
					}
				}

				if (yfound)
				{
					// The extension test ignores case, so ".xml" and ".XML" both go to the XML
					// reader. Every other file is read as an .nts file.
					if (dFile.ToUpper().EndsWith(".XML"))
					{
						str = commfuncModule.readpartsFromXml(dFile);
					}
					else {
						str = commfuncModule.ReadPartsFromNts(dFile);
					}
					sFile = Strings.Split(dFile, @"\");
					// PO is fixed before this file's parts are read, so only names from earlier
					// files are searched. Example: file A lists P1 twice, giving two separate
					// entries. File B then lists P1 once, and that adds to the first of them.
					int PO = MAXnum;
                    for (int j = 0; j <= checked(str.Length - 1); j++)
                    {
                        string[] s = str[j].Split(':');
                        bool yExisted = false;
                        for (int k = 0; k <= checked(PO - 1); k++)
                        {
                            if (string.Equals(MAXLL[k], Strings.Trim(s[0])))
                            {
                                MAXCHANGDU[k] = checked((int)Math.Round(MAXCHANGDU[k] + Conversion.Val(s[1])));
                                NUMLL[k] = checked(NUMLL[k] + 1);
                                yExisted = true;
                                break;
                            }
                        }
                        if ((!yExisted))
                        {
                            MAXLL[MAXnum] = Strings.Trim(s[0]);
                            MAXCHANGDU[MAXnum] = checked((int)Math.Round(Conversion.Val(s[1])));
                            NUMLL[MAXnum] = 1;
                            MAXnum = checked(MAXnum + 1);
                        }
                    }
                }
				str = null;
			}


            for (int i = 0; i <= checked(MAXnum - 1); i++)
            {
                // Conversion.Str puts a leading space before positive numbers, so a count of 3
                // with a summed value of 250 becomes " 3: 250:P100". The print handlers split this
                // text on ':' and read the numbers back with Conversion.Val.
                drawnameCheckedListBox.Items.Add(Conversion.Str(NUMLL[i]).PadLeft(2) + ":" + Conversion.Str(MAXCHANGDU[i]).PadLeft(4) + ":" + MAXLL[i], true);
                sumnum = checked(sumnum + NUMLL[i]);
            }
            // Shows the total count across all entries against the number of distinct entries.
            // Example: entries with counts 3 and 2 give "Total: 5/2".
            pagesLabel.Text = "Total:" + Conversion.Str(sumnum) + "/" + Strings.Trim(Conversion.Str(MAXnum));
        }
        /// <summary>
        /// Rebuilds the parts list whenever the mouse is released over the file list, so toggling a
        /// file's check changes the parts shown.
        /// </summary>
        private void ntsfilesCheckedListBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			freshPartsList();
		}
		/// <summary>
		/// Works like printBtn_Click but appends "_fc" to the part name and prints with
		/// PrintFCDWGFile. Example: part "P100" looks for "P100_fc.dwg" under the drawing folder. A
		/// part that was found and handled is unchecked.
		/// </summary>
		private void printfcBtn_Click(System.Object sender, System.EventArgs e)
		{

            commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawdirTextBox.Text);

            short i = default(short);
            short PNO = default(short);
            string donPNO = null;
            string drapath = null;
            string[] partinfo = null;
            string sname = null;
            for (i = 0; i <= checked((short)(drawnameCheckedListBox.Items.Count - 1)); i++)
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				if (drawnameCheckedListBox.GetItemChecked(i))
				{
					partinfo = Convert.ToString(drawnameCheckedListBox.Items[i]).Split(':');
					if (RadioButton1.Checked)
					{
						PNO = checked((short)Math.Round(Conversion.Val(partinfo[0])));
					}
					else {
						PNO = checked((short)Math.Round(Conversion.Val(partinfo[1])));
					}
					sname = partinfo[2];
					// The not-found message below shows this suffixed name, not the name in the
					// list.
					sname = sname + "_fc";
                    drapath = "";
                    if (string.IsNullOrEmpty(drapath))
                    {
						drapath = drawdirTextBox.Text;
					}
					donPNO = PrintFCDWGFile(drapath, sname, PNO);
					if (string.IsNullOrEmpty(donPNO))
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
						VB.Interaction.MsgBox("非常遗憾，没有找到图形文件：" + sname, MsgBoxStyle.OkOnly, null);
					}
					if (!string.IsNullOrEmpty(donPNO))
					{
						drawnameCheckedListBox.SetItemChecked(i, false);
					}
				}
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;

		}

		/// <summary>
		/// Works like printBtn_Click but prints with JITPrintDWGFile. The block file path is read
		/// once from the "modelfile" config entry and passed to every part.
		/// </summary>
		private void JITprinttbtn_Click(object sender, System.EventArgs e)
		{
			string mfile = commfuncModule.readXml(commfuncModule.configFileName, "modelfile");
			commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawdirTextBox.Text);
            short i = default(short);
            short PNO = default(short);
            string donPNO = null;
            string drapath = null;
            string[] partinfo = null;
            string sname = null;
            for (i = 0; i <= checked((short)(drawnameCheckedListBox.Items.Count - 1)); i++)
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				if (drawnameCheckedListBox.GetItemChecked(i))
				{
					partinfo = Convert.ToString(drawnameCheckedListBox.Items[i]).Split(':');
					if (RadioButton1.Checked)
					{
						PNO = checked((short)Math.Round(Conversion.Val(partinfo[0])));
					}
					else {
						PNO = checked((short)Math.Round(Conversion.Val(partinfo[1])));
					}
					sname = partinfo[2];
                    drapath = "";
                    if (string.IsNullOrEmpty(drapath))
                    {
						drapath = drawdirTextBox.Text;
					}
					// Every part gets the same block file. The drawing folder is the text box
					// folder, because drapath was just set to "".
					donPNO = JITPrintDWGFile(drapath, sname, PNO, mfile);
					if (string.IsNullOrEmpty(donPNO))
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
						VB.Interaction.MsgBox("非常遗憾，没有找到图形文件：" + sname, MsgBoxStyle.OkOnly, null);
					}
					if (!string.IsNullOrEmpty(donPNO))
					{
						drawnameCheckedListBox.SetItemChecked(i, false);
					}
				}
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
}
