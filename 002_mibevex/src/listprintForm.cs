/*
 * Reads a parts list from the first worksheet of an Excel workbook into a checked list, then plots
 * the matching AutoCAD drawings at A4 size on the chosen printer. Each print button walks the
 * checked entries and splits each one back into quantity and part name. It then calls a recursive
 * method that searches the drawing folder and its subfolders for the .dwg. That method opens the
 * file in the shared cadApp instance, takes the plot window from a frame polyline, stamps numbers
 * on each page, plots, and closes without saving. Entries that print are unchecked, so pressing a
 * button again retries only the rest.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace mibevex
{
    public class listprintForm : Form
    {
        /// <summary>
        /// The AutoCAD instance shared by every print method. It is not assigned here or in the
        /// constructor. The first open attempt therefore fails while it is null, and the retry path
        /// in each print method creates and shows an instance that later drawings reuse.
        /// </summary>
        private AutoCAD.AcadApplicationClass cadApp;

        /// <summary>
        /// Container for the components that need disposing, here the tooltip. Dispose releases it
        /// when the form is disposed explicitly.
        /// </summary>
        private IContainer components;

        [AccessedThroughProperty("Label4")]
        private Label _Label4;

        [AccessedThroughProperty("Label3")]
        private Label _Label3;

        [AccessedThroughProperty("FolderBrowserDialog1")]
        private FolderBrowserDialog _FolderBrowserDialog1;

        [AccessedThroughProperty("drawdirTextBox")]
        private TextBox _drawdirTextBox;

        [AccessedThroughProperty("printBtn")]
        private Button _printBtn;

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        [AccessedThroughProperty("drawsbrowserBtn")]
        private Button _drawsbrowserBtn;

        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;

        [AccessedThroughProperty("RadioButton2")]
        private RadioButton _RadioButton2;

        /// <summary>
        /// RadioButton1 is checked by default and makes every print handler plot one page per part.
        /// RadioButton2 makes them plot as many pages as the entry's quantity field.
        /// </summary>
        [AccessedThroughProperty("RadioButton1")]
        private RadioButton _RadioButton1;

        [AccessedThroughProperty("OpenFileDialog1")]
        private OpenFileDialog _OpenFileDialog1;

        /// <summary>
        /// Holds one string per part, built by listfilebroswerBtn_Click as the quantity, the part
        /// name and three more cells joined with ':'. The print handlers split the string on ':'
        /// and read field 0 as the quantity and field 1 as the name.
        /// </summary>
        [AccessedThroughProperty("drawnameCheckedListBox")]
        private CheckedListBox _drawnameCheckedListBox;

        /// <summary>
        /// Filled with the installed printer names in the constructor. Its Text becomes each
        /// layout's ConfigName when plotting, whether the user picked it from the list or typed it.
        /// </summary>
        [AccessedThroughProperty("printerComboBox")]
        private ComboBox _printerComboBox;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("listfilebroswerBtn")]
        private Button _listfilebroswerBtn;

        [AccessedThroughProperty("listfileTextBox")]
        private TextBox _listfileTextBox;

        [AccessedThroughProperty("fcprintBtn")]
        private Button _fcprintBtn;

        /// <summary>
        /// When checked, every print method plots the drawing extents instead of the window
        /// computed from the frame polyline.
        /// </summary>
        [AccessedThroughProperty("viewCheckBox")]
        private CheckBox _viewCheckBox;

        [AccessedThroughProperty("ToolTip1")]
        private ToolTip _ToolTip1;

        [AccessedThroughProperty("JITprinttbtn")]
        private Button _JITprinttbtn;

        /// <summary>
        /// Checked by default. When set, each print method calls dim2Pop on the open drawing before
        /// the page loop, with a value derived from the frame width.
        /// </summary>
        [AccessedThroughProperty("popCheckBox")]
        private CheckBox _popCheckBox;

        /// <summary>
        /// Read only by JITPrintFCDWGFile, which then shows a full plot preview instead of sending
        /// the plot to the device.
        /// </summary>
        [AccessedThroughProperty("onlyviewCheckBox")]
        private CheckBox _onlyviewCheckBox;

        /// <summary>
        /// Lists every installed printer in printerComboBox and preselects the printer named by a
        /// fresh PrinterSettings, which is the system default printer.
        /// </summary>
        public listprintForm()
        {
            // The enumerator is declared outside the try so that the finally block can dispose it
            // whenever it implements IDisposable, including when adding an item throws.
            IEnumerator enumerator = default;
            InitializeComponent();
            PrinterSettings printerSettings = new PrinterSettings();
            string printerName;
            try
            {
                enumerator = PrinterSettings.InstalledPrinters.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // Each printer entry is converted to its name string before being added, so
                    // the combo box items are plain names.
                    printerName = Conversions.ToString(enumerator.Current);
                    printerComboBox.Items.Add(printerName);
                }
            }
            finally
            {
                if (enumerator is IDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }
            // Setting Text after the items exist selects the default printer's entry when its name
            // is in the list. Otherwise the name is simply shown as text.
            printerComboBox.Text = printerSettings.PrinterName;
        }

        /// <summary>
        /// Disposes the component container, which owns the tooltip, only on an explicit dispose,
        /// then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control is reached through a property whose setter is synchronized on the form
        /// instance. Plain setters like this one only store the field.
        /// </summary>
        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual FolderBrowserDialog FolderBrowserDialog1
        {
            get
            {
                return _FolderBrowserDialog1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FolderBrowserDialog1 = value;
            }
        }

        internal virtual TextBox drawdirTextBox
        {
            get
            {
                return _drawdirTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _drawdirTextBox = value;
            }
        }

        /// <summary>
        /// The setter detaches printBtn_Click from the old button before storing the new one and
        /// attaches it afterwards. The assignment in InitializeComponent is therefore what wires
        /// the Click handler, and a later reassignment moves the handler instead of doubling it.
        /// </summary>
        internal virtual Button printBtn
        {
            get
            {
                return _printBtn;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Both -= and += use this delegate. Delegates to the same method on the same
                // instance compare equal, so removal finds the handler added earlier.
                EventHandler value2 = printBtn_Click;
                if (_printBtn != null)
                {
                    _printBtn.Click -= value2;
                }
                _printBtn = value;
                if (_printBtn != null)
                {
                    _printBtn.Click += value2;
                }
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        /// <summary>
        /// Wires drawsbrowserBtn_Click with the same detach, store and attach steps as printBtn.
        /// </summary>
        internal virtual Button drawsbrowserBtn
        {
            get
            {
                return _drawsbrowserBtn;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = drawsbrowserBtn_Click;
                if (_drawsbrowserBtn != null)
                {
                    _drawsbrowserBtn.Click -= value2;
                }
                _drawsbrowserBtn = value;
                if (_drawsbrowserBtn != null)
                {
                    _drawsbrowserBtn.Click += value2;
                }
            }
        }

        internal virtual GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        internal virtual RadioButton RadioButton2
        {
            get
            {
                return _RadioButton2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton2 = value;
            }
        }

        internal virtual RadioButton RadioButton1
        {
            get
            {
                return _RadioButton1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton1 = value;
            }
        }

        internal virtual OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OpenFileDialog1 = value;
            }
        }

        internal virtual CheckedListBox drawnameCheckedListBox
        {
            get
            {
                return _drawnameCheckedListBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _drawnameCheckedListBox = value;
            }
        }

        internal virtual ComboBox printerComboBox
        {
            get
            {
                return _printerComboBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _printerComboBox = value;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        /// <summary>
        /// Wires listfilebroswerBtn_Click to the button that loads the parts list, with the same
        /// detach and attach steps.
        /// </summary>
        internal virtual Button listfilebroswerBtn
        {
            get
            {
                return _listfilebroswerBtn;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = listfilebroswerBtn_Click;
                if (_listfilebroswerBtn != null)
                {
                    _listfilebroswerBtn.Click -= value2;
                }
                _listfilebroswerBtn = value;
                if (_listfilebroswerBtn != null)
                {
                    _listfilebroswerBtn.Click += value2;
                }
            }
        }

        internal virtual TextBox listfileTextBox
        {
            get
            {
                return _listfileTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _listfileTextBox = value;
            }
        }

        /// <summary>
        /// Wires fcprintBtn_Click, the handler that prints the separate '_fc' inspection drawings.
        /// </summary>
        internal virtual Button fcprintBtn
        {
            get
            {
                return _fcprintBtn;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = fcprintBtn_Click;
                if (_fcprintBtn != null)
                {
                    _fcprintBtn.Click -= value2;
                }
                _fcprintBtn = value;
                if (_fcprintBtn != null)
                {
                    _fcprintBtn.Click += value2;
                }
            }
        }

        internal virtual CheckBox viewCheckBox
        {
            get
            {
                return _viewCheckBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _viewCheckBox = value;
            }
        }

        internal virtual ToolTip ToolTip1
        {
            get
            {
                return _ToolTip1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolTip1 = value;
            }
        }

        /// <summary>
        /// Wires JITprinttbtn_Click, the handler that builds the inspection sheet from the ordinary
        /// drawing at print time.
        /// </summary>
        internal virtual Button JITprinttbtn
        {
            get
            {
                return _JITprinttbtn;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = JITprinttbtn_Click;
                if (_JITprinttbtn != null)
                {
                    _JITprinttbtn.Click -= value2;
                }
                _JITprinttbtn = value;
                if (_JITprinttbtn != null)
                {
                    _JITprinttbtn.Click += value2;
                }
            }
        }

        internal virtual CheckBox popCheckBox
        {
            get
            {
                return _popCheckBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _popCheckBox = value;
            }
        }

        internal virtual CheckBox onlyviewCheckBox
        {
            get
            {
                return _onlyviewCheckBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _onlyviewCheckBox = value;
            }
        }

        /// <summary>
        /// Creates and positions the controls and sets their defaults: RadioButton1 and popCheckBox
        /// checked, and an Excel .xls/.xlsx filter on the file dialog. It also attaches the
        /// tooltips. Layout is suspended on the group box and the form while controls are added and
        /// resumed once at the end. Because controls are assigned through their properties, this is
        /// also where the button Click handlers get attached.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(listprintForm));
            Label4 = new Label();
            listfilebroswerBtn = new Button();
            Label3 = new Label();
            FolderBrowserDialog1 = new FolderBrowserDialog();
            drawdirTextBox = new TextBox();
            printBtn = new Button();
            Label2 = new Label();
            drawsbrowserBtn = new Button();
            GroupBox1 = new GroupBox();
            RadioButton2 = new RadioButton();
            RadioButton1 = new RadioButton();
            OpenFileDialog1 = new OpenFileDialog();
            drawnameCheckedListBox = new CheckedListBox();
            printerComboBox = new ComboBox();
            Label1 = new Label();
            listfileTextBox = new TextBox();
            fcprintBtn = new Button();
            viewCheckBox = new CheckBox();
            ToolTip1 = new ToolTip(components);
            JITprinttbtn = new Button();
            popCheckBox = new CheckBox();
            onlyviewCheckBox = new CheckBox();
            GroupBox1.SuspendLayout();
            SuspendLayout();
            Label4.Location = new System.Drawing.Point(32, 31);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(56, 16);
            Label4.TabIndex = 25;
            Label4.Text = "打印机";
            listfilebroswerBtn.Location = new System.Drawing.Point(416, 100);
            listfilebroswerBtn.Name = "listfilebroswerBtn";
            listfilebroswerBtn.Size = new System.Drawing.Size(62, 24);
            listfilebroswerBtn.TabIndex = 24;
            listfilebroswerBtn.Text = "浏览";
            Label3.Location = new System.Drawing.Point(32, 105);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(56, 16);
            Label3.TabIndex = 23;
            Label3.Text = "明细文件：";
            drawdirTextBox.Location = new System.Drawing.Point(96, 63);
            drawdirTextBox.Name = "drawdirTextBox";
            drawdirTextBox.Size = new System.Drawing.Size(304, 21);
            drawdirTextBox.TabIndex = 19;
            printBtn.Location = new System.Drawing.Point(416, 144);
            printBtn.Name = "printBtn";
            printBtn.Size = new System.Drawing.Size(64, 39);
            printBtn.TabIndex = 22;
            printBtn.Text = "打印";
            ToolTip1.SetToolTip(printBtn, "工件名和CAD图纸名称一致");
            Label2.Location = new System.Drawing.Point(32, 136);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(56, 16);
            Label2.TabIndex = 21;
            Label2.Text = "工件列表";
            drawsbrowserBtn.Location = new System.Drawing.Point(416, 61);
            drawsbrowserBtn.Name = "drawsbrowserBtn";
            drawsbrowserBtn.Size = new System.Drawing.Size(62, 24);
            drawsbrowserBtn.TabIndex = 20;
            drawsbrowserBtn.Text = "浏览";
            GroupBox1.Controls.Add(RadioButton2);
            GroupBox1.Controls.Add(RadioButton1);
            GroupBox1.Location = new System.Drawing.Point(32, 312);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(328, 72);
            GroupBox1.TabIndex = 30;
            GroupBox1.TabStop = false;
            RadioButton2.Location = new System.Drawing.Point(10, 43);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Size = new System.Drawing.Size(240, 21);
            RadioButton2.TabIndex = 1;
            RadioButton2.Text = "每个零件打印一张";
            RadioButton1.Checked = true;
            RadioButton1.Location = new System.Drawing.Point(11, 16);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Size = new System.Drawing.Size(245, 23);
            RadioButton1.TabIndex = 0;
            RadioButton1.TabStop = true;
            RadioButton1.Text = "每种零件打印一张检验图纸";
            OpenFileDialog1.Filter = "明细文件(*.xls)|*.xls|明细文件(*.xlsx)|*.xlsx";
            OpenFileDialog1.RestoreDirectory = true;
            drawnameCheckedListBox.Location = new System.Drawing.Point(96, 136);
            drawnameCheckedListBox.Name = "drawnameCheckedListBox";
            drawnameCheckedListBox.Size = new System.Drawing.Size(304, 164);
            drawnameCheckedListBox.TabIndex = 28;
            printerComboBox.Location = new System.Drawing.Point(96, 31);
            printerComboBox.Name = "printerComboBox";
            printerComboBox.Size = new System.Drawing.Size(304, 20);
            printerComboBox.TabIndex = 26;
            Label1.Location = new System.Drawing.Point(32, 63);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(56, 16);
            Label1.TabIndex = 18;
            Label1.Text = "图纸目录：";
            listfileTextBox.Location = new System.Drawing.Point(96, 100);
            listfileTextBox.Name = "listfileTextBox";
            listfileTextBox.Size = new System.Drawing.Size(304, 21);
            listfileTextBox.TabIndex = 31;
            fcprintBtn.Location = new System.Drawing.Point(416, 272);
            fcprintBtn.Name = "fcprintBtn";
            fcprintBtn.Size = new System.Drawing.Size(64, 39);
            fcprintBtn.TabIndex = 22;
            fcprintBtn.Text = "打印首检";
            ToolTip1.SetToolTip(fcprintBtn, "CAD文件名含有 \"_fc\"");
            viewCheckBox.Location = new System.Drawing.Point(408, 320);
            viewCheckBox.Name = "viewCheckBox";
            viewCheckBox.Size = new System.Drawing.Size(80, 24);
            viewCheckBox.TabIndex = 32;
            viewCheckBox.Text = "视口打印";
            JITprinttbtn.Location = new System.Drawing.Point(416, 232);
            JITprinttbtn.Name = "JITprinttbtn";
            JITprinttbtn.Size = new System.Drawing.Size(64, 32);
            JITprinttbtn.TabIndex = 35;
            JITprinttbtn.Text = "直接打印";
            ToolTip1.SetToolTip(JITprinttbtn, "无需转换");
            popCheckBox.Checked = true;
            popCheckBox.CheckState = CheckState.Checked;
            popCheckBox.Location = new System.Drawing.Point(408, 344);
            popCheckBox.Name = "popCheckBox";
            popCheckBox.Size = new System.Drawing.Size(72, 24);
            popCheckBox.TabIndex = 54;
            popCheckBox.Text = "泡泡图";
            onlyviewCheckBox.Location = new System.Drawing.Point(416, 27);
            onlyviewCheckBox.Name = "onlyviewCheckBox";
            onlyviewCheckBox.Size = new System.Drawing.Size(56, 24);
            onlyviewCheckBox.TabIndex = 55;
            onlyviewCheckBox.Text = "预览";
            AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            ClientSize = new System.Drawing.Size(496, 402);
            Controls.Add(onlyviewCheckBox);
            Controls.Add(popCheckBox);
            Controls.Add(JITprinttbtn);
            Controls.Add(viewCheckBox);
            Controls.Add(listfileTextBox);
            Controls.Add(drawdirTextBox);
            Controls.Add(printBtn);
            Controls.Add(Label2);
            Controls.Add(drawsbrowserBtn);
            Controls.Add(GroupBox1);
            Controls.Add(drawnameCheckedListBox);
            Controls.Add(printerComboBox);
            Controls.Add(Label1);
            Controls.Add(Label4);
            Controls.Add(listfilebroswerBtn);
            Controls.Add(Label3);
            Controls.Add(fcprintBtn);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "listprintForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "明细表图纸打印";
            GroupBox1.ResumeLayout(performLayout: false);
            ResumeLayout(performLayout: false);
            PerformLayout();
        }

        /// <summary>
        /// Lets the user pick the drawing folder. The dialog starts at the folder stored under
        /// 'defaultdrawpath' and stores the new choice under that key. Cancelling leaves both the
        /// text box and the stored value unchanged.
        /// </summary>
        private void drawsbrowserBtn_Click(object sender, EventArgs e)
        {
            string defaultPath = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
            // An empty stored value leaves the dialog at its own starting folder.
            if (Operators.CompareString(defaultPath, "", false) != 0)
            {
                FolderBrowserDialog1.SelectedPath = defaultPath;
            }
            // Only an OK result updates the text box and the stored setting.
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                drawdirTextBox.Text = FolderBrowserDialog1.SelectedPath;
                commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);
            }
        }

        /// <summary>
        /// Opens the chosen workbook in a new Excel instance held in commfuncModule's shared
        /// fields. It finds the quantity column in row 2 and adds one checked entry per part row
        /// from row 3 on. The list is cleared first, so loading again replaces the entries. This
        /// method leaves the workbook and Excel open and minimized.
        /// </summary>
        private void listfilebroswerBtn_Click(object sender, EventArgs e)
        {
            // These are short counters. The checked casts below throw OverflowException if a row
            // count exceeds 32767.
            short column = default;
            short quantity = default;
            short row = default;
            short quantityColumn = default;
            // A cancelled dialog changes nothing: the text box, the list and Excel are left as
            // they were.
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                listfileTextBox.Text = OpenFileDialog1.FileName;
                drawnameCheckedListBox.Items.Clear();
                // Excel is started through late-bound CreateObject and made visible, so the user
                // can watch the rows being selected during the scan.
                commfuncModule.xlApp = (Microsoft.Office.Interop.Excel.Application)Interaction.CreateObject("Excel.Application");
                commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Open(OpenFileDialog1.FileName);
                commfuncModule.xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)commfuncModule.xlBook.Worksheets[1];
                commfuncModule.xlSheet.Application.Visible = true;
                ((Microsoft.Office.Interop.Excel._Worksheet)commfuncModule.xlSheet).Activate();
                // Scans columns 1 to 20 of row 2 for a cell whose trimmed text equals '数量'
                // exactly; the comparison is binary, so it is case-sensitive. Example: a header in
                // column 6 sets quantityColumn to 6. If none of the 20 cells matches,
                // quantityColumn keeps its default of 0.
                column = 1;
                while (true)
                {
                    if (Operators.CompareString(Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[2, (int)column], null, "value", new object[0], null, null, null))), "数量", false) == 0)
                    {
                        quantityColumn = column;
                        break;
                    }
                    // After column 20 is tested, column becomes 21 and the scan stops.
                    column = checked((short)(column + 1));
                    if (column > 20)
                    {
                        break;
                    }
                }
                // quantityColumn is still 0 only when the header was not found, so no rows are
                // read in that case.
                if (quantityColumn < 1)
                {
                    Interaction.MsgBox("很遗憾！没有找到数量！");
                }
                else
                {
                    // Data rows start at 3, directly under the header row.
                    int firstRow = 3;
                    checked
                    {
                        string partName;
                        // The upper bound is the row count of CurrentRegion. The checked cast to
                        // short throws when it exceeds 32767.
                        short rowMax = (short)commfuncModule.xlSheet.Rows.CurrentRegion.Rows.Count;
                        row = (short)firstRow;
                        while (row <= rowMax)
                        {
                            // Column 2 holds the part name. Rows whose name is blank or one of
                            // '小计', '合计' and '总计' are not listed.
                            partName = Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[row, 2], null, "value", new object[0], null, null, null)));
                            // Selecting the row in the visible Excel window shows the user which
                            // row is being read.
                            NewLateBinding.LateCall(commfuncModule.xlSheet.Rows[row, Missing.Value], null, "select", new object[0], null, null, null, true);
                            if (!(Operators.CompareString(partName, "小计", false) == 0 | Operators.CompareString(partName, "合计", false) == 0 | Operators.CompareString(partName, "总计", false) == 0 | Operators.CompareString(partName, "", false) == 0))
                            {
                                // A cell that is not numeric or that falls outside the short
                                // range is reported and ends the scan. An empty cell counts as 0.
                                object quantityValue = NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[row, (int)quantityColumn], null, "value", new object[0], null, null, null);
                                // Example: 3.7 passes the check and becomes 4 below. The text
                                // 'abc', or 40000, stops the scan at that row.
                                if (quantityValue != null && (!Information.IsNumeric(quantityValue) || Math.Round(Conversions.ToDouble(quantityValue)) < short.MinValue || Math.Round(Conversions.ToDouble(quantityValue)) > short.MaxValue))
                                {
                                    commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
                                    // The message gives the spreadsheet row number. Entries added
                                    // before it stay in the list.
                                    Interaction.MsgBox("第" + row + "行有非法数字，请核实！");
                                    break;
                                }
                                quantity = Conversions.ToShort(quantityValue);
                                // Entry layout: Str(quantity) padded to four characters, then ':',
                                // the name from column 2, ':', column 9, ':', column 3, ':',
                                // column 10, each value trimmed. The entry is added checked.
                                // Example: quantity 5 and name P1 give '   5:P1:…', because Str
                                // puts a leading space before non-negative numbers and PadLeft
                                // fills up to four characters.
                                drawnameCheckedListBox.Items.Add(Conversion.Str(quantity).PadLeft(4) + ":" + partName + ":" + Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[row, 9], null, "value", new object[0], null, null, null))) + ":" + Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[row, 3], null, "value", new object[0], null, null, null))) + ":" + Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[row, 10], null, "value", new object[0], null, null, null))), true);
                            }
                            // A '合计' or '总计' row ends the scan after being skipped above. A '小计'
                            // row is skipped but the scan continues.
                            if (Operators.CompareString(partName, "合计", false) == 0 | Operators.CompareString(partName, "总计", false) == 0)
                            {
                                break;
                            }
                            row = (short)(row + 1);
                        }
                    }
                    // Runs both after a normal end and after the invalid-number break, minimizing
                    // Excel so the form is in front again.
                    commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
                }
            }
        }

        /// <summary>
        /// Saves the drawing folder under 'drawpath', then prints each checked entry's drawing,
        /// whose file name is the part name, through PrintDWGFile. A success unchecks the entry. A
        /// failed search or print shows a message with the part name and leaves the entry checked.
        /// </summary>
        private void printBtn_Click(object sender, EventArgs e)
        {
            short index = default;
            string drawName = default;
            commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawdirTextBox.Text);
            string modelFile = commfuncModule.readXml(commfuncModule.configFileName, "btmodelfile");
            int firstIndex = 0;
            checked
            {
                // For an empty list, Count - 1 is -1 and the loop body never runs. The checked
                // short cast throws for more than 32768 entries.
                short lastIndex = (short)(drawnameCheckedListBox.Items.Count - 1);
                index = (short)firstIndex;
                while (index <= lastIndex)
                {
                    // The wait cursor is set again on every pass, because a failure message below
                    // restores the default cursor.
                    Cursor = Cursors.WaitCursor;
                    if (drawnameCheckedListBox.GetItemChecked(index))
                    {
                        // Late-bound String.Split on ':' recovers the fields built when the list
                        // was loaded. fields[1] is the text between the first and second colon.
                        string[] fields = (string[])NewLateBinding.LateGet(drawnameCheckedListBox.Items[index], null, "split", new object[1] { ":" }, null, null, null);
                        // With RadioButton1 checked, every part prints once. Otherwise Val skips
                        // the leading spaces of the padded quantity, so '  12' gives 12 pages and
                        // an empty-cell quantity of 0 gives none.
                        short pages = (short)(RadioButton1.Checked ? 1 : Math.Round(Conversion.Val(fields[0])));
                        drawName = fields[1];
                        // The folder searched is always the text box's value.
                        string drawPath = "";
                        if (Operators.CompareString(drawPath, "", false) == 0)
                        {
                            drawPath = drawdirTextBox.Text;
                        }
                        // PrintDWGFile returns the folder where the drawing was found and plotted.
                        // It returns an empty string when the file was not found, could not be
                        // opened, or failed while plotting, and all three cases lead to the same
                        // message here.
                        string foundPath = PrintDWGFile(drawPath, drawName, pages);
                        if (Operators.CompareString(foundPath, "", false) == 0)
                        {
                            Cursor = Cursors.Default;
                            Interaction.MsgBox("非常遗憾，没有找到图形文件：" + drawName);
                        }
                        if (Operators.CompareString(foundPath, "", false) != 0)
                        {
                            // Unchecking marks the part as done, so a later press skips it.
                            drawnameCheckedListBox.SetItemChecked(index, false);
                        }
                    }
                    index = (short)(index + 1);
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Looks for DwgName.dwg in path through ExistFilename. If the file is there, it opens it,
        /// plots it pages times and returns path. Otherwise it recurses depth-first into each
        /// subdirectory and returns the first non-empty result. It returns an empty string when the
        /// file is found nowhere, cannot be opened, or any step after opening throws. A failed
        /// print in one folder lets the search go on into the following sibling folders.
        /// </summary>
        private string PrintDWGFile(string path, string DwgName, int pages)
        {
            AutoCAD.AcadTable titleTable = default;
            AutoCAD.AcadDocument document = default;
            // Plot window corners as 2D points in drawing coordinates. Both stay at 0,0 when no
            // frame polyline is found.
            double[] upperRight = new double[2];
            double[] lowerLeft = new double[2];
            double[] boxMax = new double[2];
            double[] boxMin = new double[2];
            string fileName = commfuncModule.ExistFilename(path, DwgName, ".dwg");
            if (Operators.CompareString(fileName, "", false) != 0)
            {
                try
                {
                    // This fails on the first call, while cadApp is still unset, and whenever the
                    // earlier AutoCAD instance no longer answers. In both cases a new visible
                    // AutoCAD is started and the open is retried once; a second failure is shown
                    // and the drawing is left unprinted.
                    document = cadApp.Documents.Open(fileName, Missing.Value, Missing.Value);
                }
                catch (Exception)
                {
                    try
                    {
                        // Setting Visible works as a probe. It throws when cadApp is null or no
                        // longer responds, and only then is a new instance created; otherwise the
                        // same instance is asked to open the file again.
                        try { cadApp.Visible = true; }
                        catch (Exception)
                        {
                            cadApp = new AutoCAD.AcadApplicationClass();
                            cadApp.Visible = true;
                        }
                        document = cadApp.Documents.Open(fileName, Missing.Value, Missing.Value);
                    }
                    catch (Exception openEx)
                    {
                        // The error text is shown here, and the empty result makes the caller show
                        // its own not-found message as well.
                        Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
                        return "";
                    }
                }
                try
                {
                    // Maximizes the AutoCAD window and zooms to the drawing extents before the
                    // entities are scanned.
                    commfuncModule.SendMessage(checked((int)cadApp.HWND), commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
                    cadApp.ZoomExtents();
                    bool hasTitleTable = false;
                    short frameCount = 0;
                    // The first block of the Blocks collection is scanned entity by entity in
                    // index order.
                    AutoCAD.AcadBlock block = document.Blocks.Item(0);
                    object minPoint, maxPoint;
                    int lastIndex = checked(block.Count - 1);
                    for (int index = 0; index <= lastIndex; index = checked(index + 1))
                    {
                        AutoCAD.AcadEntity entity = block.Item(index);
                        // Frame rule: the first lightweight polyline on layer '框架' sets the
                        // window. For the second one, its box replaces the window only if its
                        // minimum X is larger, and the scan then stops. Example: frames with
                        // minimum X 0 and 420 give the second frame's window. Entities after the
                        // second frame, including any title table, are not examined.
                        if (Operators.CompareString(entity.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(entity.Layer, "框架", false) == 0)
                        {
                            frameCount = checked((short)(frameCount + 1));
                            entity.GetBoundingBox(out minPoint, out maxPoint);
                            // GetBoundingBox returns the corners as objects that are cast to
                            // double arrays. Only X and Y are copied into the window.
                            boxMax = (double[])maxPoint;
                            boxMin = (double[])minPoint;
                            if (frameCount > 1)
                            {
                                if (lowerLeft[0] < boxMin[0])
                                {
                                    upperRight[0] = boxMax[0];
                                    upperRight[1] = boxMax[1];
                                    lowerLeft[0] = boxMin[0];
                                    lowerLeft[1] = boxMin[1];
                                }
                                break;
                            }
                            upperRight[0] = boxMax[0];
                            upperRight[1] = boxMax[1];
                            lowerLeft[0] = boxMin[0];
                            lowerLeft[1] = boxMin[1];
                        }
                        else if (Operators.CompareString(entity.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(entity.Layer, "框架", false) == 0 & !hasTitleTable)
                        {
                            titleTable = (AutoCAD.AcadTable)entity;
                            if (titleTable.GetText(0, 0).IndexOf("合同号") >= 0 & titleTable.GetText(1, 6).IndexOf("零件编号") >= 0)
                            {
                                hasTitleTable = true;
                            }
                        }
                    }
                    if (popCheckBox.Checked)
                    {
                        // dim2Pop gets the frame width divided by dim2PopRate. With no frame
                        // found, the width is 0.
                        commfuncModule.dim2Pop(document, (upperRight[0] - lowerLeft[0]) / commfuncModule.dim2PopRate);
                    }
                    // 'xxxx' is the placeholder number expected in the drawing text as 'BCxxxx'.
                    // Without a title table, page 1 replaces 'BCxxxx' with the first number from
                    // getBTQnum. Each later page replaces the previous page's number, so every
                    // page shows the number fetched for it.
                    string previousNumber = "xxxx";
                    for (int page = 1; page <= pages; page = checked(page + 1))
                    {
                        if (hasTitleTable)
                        {
                            // With a title table, cell (1,7) is overwritten on every page with
                            // 'BC' followed by a fresh getBTQnum result.
                            titleTable.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
                        }
                        else
                        {
                            string currentNumber = commfuncModule.getBTQnum();
                            commfuncModule.replaceAllText("BC" + previousNumber, "BC" + currentNumber, document);
                            previousNumber = currentNumber;
                        }
                        // BACKGROUNDPLOT is saved and set to 0 so that the plot runs in the
                        // foreground before the next page's number is stamped. The saved value is
                        // put back after each page.
                        int backgroundPlot = Conversions.ToInteger(document.GetVariable("BACKGROUNDPLOT"));
                        document.SetVariable("BACKGROUNDPLOT", 0);
                        document.ActiveLayout.ConfigName = printerComboBox.Text;
                        // The window corners found from the frame limit what is plotted whenever
                        // the plot type is acWindow.
                        document.ActiveLayout.SetWindowToPlot(lowerLeft, upperRight);
                        if (viewCheckBox.Checked)
                        {
                            document.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
                        }
                        else
                        {
                            document.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
                        }
                        // Fit-to-page scaling and centring make only the proportions of the window
                        // matter, not its size in drawing units.
                        document.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
                        document.ActiveLayout.CenterPlot = true;
                        // The media is fixed to A4 for every plot, whatever printer is chosen.
                        document.ActiveLayout.CanonicalMediaName = "A4";
                        document.Plot.NumberOfCopies = 1;
                        // QuietErrorMode suppresses AutoCAD's plot error dialogs during unattended
                        // plotting.
                        document.Plot.QuietErrorMode = true;
                        // A window wider than it is tall is rotated 90 degrees. Example: 420 by
                        // 297 units plots rotated, while 297 by 420 plots unrotated.
                        if (upperRight[0] - lowerLeft[0] > upperRight[1] - lowerLeft[1])
                        {
                            document.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
                        }
                        else
                        {
                            document.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
                        }
                        // One call per page, with NumberOfCopies 1. Several pages therefore come
                        // out as separate plots, each with its own number.
                        document.Plot.PlotToDevice(Missing.Value);
                        document.SetVariable("BACKGROUNDPLOT", backgroundPlot);
                    }
                }
                catch (Exception)
                {
                    // On any failure after opening, the drawing is closed without saving and an
                    // empty string is returned, which the caller reports like a missing file.
                    document.Close(false, Missing.Value);
                    return "";
                }
                // Closing with SaveChanges false discards the numbers and bubbles stamped into the
                // drawing, so the file on disk is not modified. DoEvents then lets the form
                // repaint between drawings.
                document.Close(false, Missing.Value);
                Application.DoEvents();
                return path;
            }
            // A path that does not exist yields no subdirectories, and so an empty result.
            string[] directories = Directory.Exists(path) ? Directory.GetDirectories(path) : new string[0];
            foreach (string subPath in directories)
            {
                // path is reused for the child's result. The first non-empty result ends the
                // search, so later subfolders are not visited.
                path = PrintDWGFile(subPath, DwgName, pages);
                if (Operators.CompareString(path, "", false) != 0)
                {
                    return path;
                }
            }
            return "";
        }

        /// <summary>
        /// Variant of PrintDWGFile that replaces the drawing's own frame with a template. It
        /// measures the existing frame and deletes every entity on the layers '框架' and '图框'. It
        /// then inserts modelfile scaled from the old frame's height, explodes it, and fills the
        /// template's title table from the parameters before plotting. Search, open retry, plot
        /// settings and return values follow PrintDWGFile.
        /// </summary>
        private string PrintDWGFile_200(string path, string DwgName, int pages, string modelfile, string s_model, string s_mater, string s_drawname, string s_xxmm, string client)
        {
            AutoCAD.AcadTable titleTable = default;
            AutoCAD.AcadDocument document = default;
            double[] upperRight = new double[2];
            double[] lowerLeft = new double[2];
            double[] boxMax = new double[2];
            double[] boxMin = new double[2];
            string fileName = commfuncModule.ExistFilename(path, DwgName, ".dwg");
            if (Operators.CompareString(fileName, "", false) != 0)
            {
                try
                {
                    document = cadApp.Documents.Open(fileName, Missing.Value, Missing.Value);
                }
                catch (Exception)
                {
                    try
                    {
                        try { cadApp.Visible = true; }
                        catch (Exception)
                        {
                            cadApp = new AutoCAD.AcadApplicationClass();
                            cadApp.Visible = true;
                        }
                        document = cadApp.Documents.Open(fileName, Missing.Value, Missing.Value);
                    }
                    catch (Exception openEx)
                    {
                        Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
                        return "";
                    }
                }
                try
                {
                    commfuncModule.SendMessage(checked((int)cadApp.HWND), commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
                    cadApp.ZoomExtents();
                    short frameCount = 0;
                    AutoCAD.AcadBlock block = document.Blocks.Item(0);
                    object minPoint, maxPoint;
                    int index;
                    int lastIndex = checked(block.Count - 1);
                    for (index = 0; index <= lastIndex; index = checked(index + 1))
                    {
                        AutoCAD.AcadEntity entity = block.Item(index);
                        // Any object name that contains 'Polyline' after its first character
                        // counts here, a wider test than the exact 'AcDbPolyline' match in
                        // PrintDWGFile. The first-or-rightmost-of-two rule is the same.
                        if (entity.ObjectName.IndexOf("Polyline") > 0 & Operators.CompareString(entity.Layer, "框架", false) == 0)
                        {
                            frameCount = checked((short)(frameCount + 1));
                            entity.GetBoundingBox(out minPoint, out maxPoint);
                            boxMax = (double[])maxPoint;
                            boxMin = (double[])minPoint;
                            if (frameCount > 1)
                            {
                                if (lowerLeft[0] < boxMin[0])
                                {
                                    upperRight[0] = boxMax[0];
                                    upperRight[1] = boxMax[1];
                                    lowerLeft[0] = boxMin[0];
                                    lowerLeft[1] = boxMin[1];
                                }
                                break;
                            }
                            upperRight[0] = boxMax[0];
                            upperRight[1] = boxMax[1];
                            lowerLeft[0] = boxMin[0];
                            lowerLeft[1] = boxMin[1];
                        }
                    }
                    // The scale comes from the old frame's height: height / 3175 × 1.1. Example: a
                    // frame 317.5 units high gives 0.1 × 1.1 = 0.11.
                    double scale = (upperRight[1] - lowerLeft[1]) / 3175d * 1.1;
                    // The insertion point is moved right by 1065 × scale and up by 763 × scale.
                    // With scale 0.11, that is 117.15 and 83.93 units from the frame's lower-left
                    // corner.
                    lowerLeft[0] = lowerLeft[0] + 1065d * scale;
                    lowerLeft[1] = lowerLeft[1] + 763d * scale;
                    block = document.Blocks.Item(0);
                    index = 0;
                    // Deletes every entity on '框架' or '图框'. After each deletion, index is set to
                    // -1 so the next increment restarts at 0, because deleting shifts the
                    // remaining items. The loop ends once a pass reaches Count, including Count 0.
                    // An empty first block makes Item(0) throw, which the outer catch turns into
                    // an empty result.
                    do
                    {
                        if (Operators.CompareString(block.Item(index).Layer, "框架", false) == 0 | Operators.CompareString(block.Item(index).Layer, "图框", false) == 0)
                        {
                            block.Item(index).Delete();
                            index = -1;
                        }
                        index = checked(index + 1);
                    }
                    while (index != block.Count);
                    // InsertBlock takes a three-element point, so Z is set to 0 explicitly.
                    double[] insertionPoint = new double[3];
                    insertionPoint[0] = lowerLeft[0];
                    insertionPoint[1] = lowerLeft[1];
                    insertionPoint[2] = 0d;
                    // The template file is inserted as a block with the same scale on all three
                    // axes and no rotation.
                    AutoCAD.AcadEntity insertedBlock = (AutoCAD.AcadEntity)document.ModelSpace.InsertBlock(insertionPoint, modelfile, scale, scale, scale, 0d, Missing.Value);
                    // Exploding leaves the template's entities as separate objects in the drawing,
                    // so the block reference itself is deleted right after.
                    NewLateBinding.LateCall(insertedBlock, null, "explode", new object[0], null, null, null, true);
                    insertedBlock.Delete();
                    document.SendCommand("re ");
                    block = document.Blocks.Item(0);
                    // The title table is searched again among the entities that now exist, which
                    // include those from the exploded template. The first match ends the search.
                    bool hasTitleTable = false;
                    lastIndex = checked(block.Count - 1);
                    for (index = 0; index <= lastIndex; index = checked(index + 1))
                    {
                        AutoCAD.AcadEntity entity = block.Item(index);
                        if (Operators.CompareString(entity.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(entity.Layer, "框架", false) == 0)
                        {
                            titleTable = (AutoCAD.AcadTable)entity;
                            if (titleTable.GetText(0, 0).IndexOf("合同号") >= 0 & titleTable.GetText(1, 6).IndexOf("零件编号") >= 0)
                            {
                                hasTitleTable = true;
                                break;
                            }
                        }
                    }
                    // The first polyline on '框架' after the insertion, which comes from the
                    // template, sets the plot window and replaces the measurement of the old
                    // frame.
                    block = document.Blocks.Item(0);
                    lastIndex = checked(block.Count - 1);
                    for (index = 0; index <= lastIndex; index = checked(index + 1))
                    {
                        AutoCAD.AcadEntity entity = block.Item(index);
                        if (entity.ObjectName.IndexOf("Polyline") > 0 & Operators.CompareString(entity.Layer, "框架", false) == 0)
                        {
                            entity.GetBoundingBox(out minPoint, out maxPoint);
                            boxMax = (double[])maxPoint;
                            boxMin = (double[])minPoint;
                            upperRight[0] = boxMax[0];
                            upperRight[1] = boxMax[1];
                            lowerLeft[0] = boxMin[0];
                            lowerLeft[1] = boxMin[1];
                            break;
                        }
                    }
                    // Bubble size here uses the template frame's width, measured just above.
                    if (popCheckBox.Checked)
                    {
                        commfuncModule.dim2Pop(document, (upperRight[0] - lowerLeft[0]) / commfuncModule.dim2PopRate);
                    }
                    // On each page, DwgName and the passed values go into fixed cells of the title
                    // table when one was found. Without a title table, nothing is stamped.
                    for (int page = 1; page <= pages; page = checked(page + 1))
                    {
                        if (hasTitleTable)
                        {
                            titleTable.SetText(0, 5, DwgName);
                            titleTable.SetText(0, 7, s_drawname);
                            titleTable.SetText(1, 3, s_mater);
                            titleTable.SetText(1, 5, s_xxmm);
                            // Clients whose name contains "belnolia" get a "BC" number from
                            // getBTQnum. All other clients get a "GN" number from getOtherQnum.
                            if (client.IndexOf("belnolia") >= 0)
                            {
                                titleTable.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
                            }
                            else
                            {
                                titleTable.SetText(1, 7, "GN" + commfuncModule.getOtherQnum());
                            }
                        }
                        int backgroundPlot = Conversions.ToInteger(document.GetVariable("BACKGROUNDPLOT"));
                        document.SetVariable("BACKGROUNDPLOT", 0);
                        document.ActiveLayout.ConfigName = printerComboBox.Text;
                        document.ActiveLayout.SetWindowToPlot(lowerLeft, upperRight);
                        if (viewCheckBox.Checked)
                        {
                            document.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
                        }
                        else
                        {
                            document.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
                        }
                        document.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
                        document.ActiveLayout.CenterPlot = true;
                        document.ActiveLayout.CanonicalMediaName = "A4";
                        document.Plot.NumberOfCopies = 1;
                        document.Plot.QuietErrorMode = true;
                        if (upperRight[0] - lowerLeft[0] > upperRight[1] - lowerLeft[1])
                        {
                            document.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
                        }
                        else
                        {
                            document.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
                        }
                        document.Plot.PlotToDevice(Missing.Value);
                        document.SetVariable("BACKGROUNDPLOT", backgroundPlot);
                    }
                }
                catch (Exception)
                {
                    return "";
                }
                document.Close(false, Missing.Value);
                Application.DoEvents();
                return path;
            }
            // The recursion passes the template and title arguments down unchanged.
            string[] directories = Directory.Exists(path) ? Directory.GetDirectories(path) : new string[0];
            foreach (string subPath in directories)
            {
                path = PrintDWGFile_200(subPath, DwgName, pages, modelfile, s_model, s_mater, s_drawname, s_xxmm, client);
                if (Operators.CompareString(path, "", false) != 0)
                {
                    return path;
                }
            }
            return "";
        }

        /// <summary>
        /// Builds a first-article inspection sheet from an ordinary part drawing at print time. It
        /// measures the '框架' frame, deletes every entity on '框架' and '图框', inserts and explodes the
        /// modelfile template scaled from that frame, and fills in the file name and client. It
        /// then plots the area bounded by the template's '首件检验边框' polyline. Each page gets a fresh
        /// inspection number and BC number. Search, open retry and return values follow
        /// PrintDWGFile.
        /// </summary>
        private string JITPrintFCDWGFile(string path, string DwgName, int pages, string modelfile)
        {
            AutoCAD.AcadTable titleTable = default;
            AutoCAD.AcadDocument document = default;
            // frameMin and frameMax have three elements because frameMin is later passed directly
            // as the 3D insertion point. Element 2 stays 0.
            double[] frameMax = new double[3];
            double[] frameMin = new double[3];
            // printMin and printMax hold the plot window taken from the inserted template's
            // border, kept apart from the measured frame.
            double[] printMax = new double[2];
            double[] printMin = new double[2];
            double[] boxMax = new double[2];
            double[] boxMin = new double[2];
            string fileName = commfuncModule.ExistFilename(path, DwgName, ".dwg");
            if (Operators.CompareString(fileName, "", false) != 0)
            {
                try
                {
                    document = cadApp.Documents.Open(fileName, Missing.Value, Missing.Value);
                }
                catch (Exception)
                {
                    try
                    {
                        try { cadApp.Visible = true; }
                        catch (Exception)
                        {
                            cadApp = new AutoCAD.AcadApplicationClass();
                            cadApp.Visible = true;
                        }
                        document = cadApp.Documents.Open(fileName, Missing.Value, Missing.Value);
                    }
                    catch (Exception openEx)
                    {
                        Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
                        return "";
                    }
                }
                try
                {
                    short frameCount = 0;
                    AutoCAD.AcadBlock block = document.Blocks.Item(0);
                    object minPoint, maxPoint;
                    int index;
                    int lastIndex = checked(block.Count - 1);
                    for (index = 0; index <= lastIndex; index = checked(index + 1))
                    {
                        AutoCAD.AcadEntity entity = block.Item(index);
                        // Only exact 'AcDbPolyline' objects on '框架' count as frames here, with the
                        // same first-or-rightmost-of-two rule as in PrintDWGFile.
                        if (Operators.CompareString(entity.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(entity.Layer, "框架", false) == 0)
                        {
                            frameCount = checked((short)(frameCount + 1));
                            entity.GetBoundingBox(out minPoint, out maxPoint);
                            boxMax = (double[])maxPoint;
                            boxMin = (double[])minPoint;
                            if (frameCount > 1)
                            {
                                if (frameMin[0] < boxMin[0])
                                {
                                    frameMax[0] = boxMax[0];
                                    frameMax[1] = boxMax[1];
                                    frameMin[0] = boxMin[0];
                                    frameMin[1] = boxMin[1];
                                }
                                break;
                            }
                            frameMax[0] = boxMax[0];
                            frameMax[1] = boxMax[1];
                            frameMin[0] = boxMin[0];
                            frameMin[1] = boxMin[1];
                        }
                    }
                    // The scale is the old frame's height divided by 1400. Example: a frame 700
                    // units high gives 0.5.
                    double scale = (frameMax[1] - frameMin[1]) / 1400d;
                    block = document.Blocks.Item(0);
                    // Same restart-from-zero deletion of '框架' and '图框' entities as in
                    // PrintDWGFile_200.
                    index = 0;
                    do
                    {
                        if (Operators.CompareString(block.Item(index).Layer, "框架", false) == 0 | Operators.CompareString(block.Item(index).Layer, "图框", false) == 0)
                        {
                            block.Item(index).Delete();
                            index = -1;
                        }
                        index = checked(index + 1);
                    }
                    while (index != block.Count);
                    cadApp.ZoomExtents();
                    frameMin[0] = frameMin[0] - 0d;
                    // The insertion point is the old frame's lower-left corner, raised by one
                    // eighth of the frame height. Example: a frame from Y 0 to 700 inserts the
                    // template at Y 87.5.
                    frameMin[1] = frameMin[1] + (frameMax[1] - frameMin[1]) / 8d;
                    AutoCAD.AcadEntity insertedBlock = (AutoCAD.AcadEntity)document.ModelSpace.InsertBlock(frameMin, modelfile, scale, scale, scale, 0d, Missing.Value);
                    NewLateBinding.LateCall(insertedBlock, null, "explode", new object[0], null, null, null, true);
                    insertedBlock.Delete();
                    block = document.Blocks.Item(0);
                    // The file name is the last segment after '\' or '/', with its last four
                    // characters, the '.dwg' extension, removed. Example: 'D:\dw\P1.dwg' gives
                    // 'P1', which replaces the 'xxxxxxxxx' placeholder.
                    string[] pathParts = fileName.Split('\\', '/');
                    commfuncModule.replaceAllText("xxxxxxxxx", pathParts[pathParts.Length - 1].Substring(0, pathParts[pathParts.Length - 1].Length - 4), document);
                    // The 'yyy' placeholder becomes the value GetClientName returns for the file
                    // path.
                    commfuncModule.replaceAllText("yyy", commfuncModule.GetClientName(fileName), document);
                    cadApp.ZoomExtents();
                    bool hasTitleTable = false;
                    frameCount = 0;
                    block = document.Blocks.Item(0);
                    lastIndex = checked(block.Count - 1);
                    // Frame search now looks for polylines on '首件检验边框', the border brought in by
                    // the template, with the first-or-rightmost-of-two rule. Title tables are
                    // still looked for on '框架'.
                    for (index = 0; index <= lastIndex; index = checked(index + 1))
                    {
                        AutoCAD.AcadEntity entity = block.Item(index);
                        if (Operators.CompareString(entity.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(entity.Layer, "首件检验边框", false) == 0)
                        {
                            frameCount = checked((short)(frameCount + 1));
                            entity.GetBoundingBox(out minPoint, out maxPoint);
                            boxMax = (double[])maxPoint;
                            boxMin = (double[])minPoint;
                            if (frameCount > 1)
                            {
                                if (printMin[0] < boxMin[0])
                                {
                                    printMax[0] = boxMax[0];
                                    printMax[1] = boxMax[1];
                                    printMin[0] = boxMin[0];
                                    printMin[1] = boxMin[1];
                                }
                                break;
                            }
                            printMax[0] = boxMax[0];
                            printMax[1] = boxMax[1];
                            printMin[0] = boxMin[0];
                            printMin[1] = boxMin[1];
                        }
                        else if (Operators.CompareString(entity.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(entity.Layer, "框架", false) == 0 & !hasTitleTable)
                        {
                            titleTable = (AutoCAD.AcadTable)entity;
                            if (titleTable.GetText(0, 0).IndexOf("合同号") >= 0 & titleTable.GetText(1, 6).IndexOf("零件编号") >= 0)
                            {
                                hasTitleTable = true;
                            }
                        }
                    }
                    if (popCheckBox.Checked)
                    {
                        // Bubble size uses the measured frame's width. Only the X values are read,
                        // and the vertical shift of frameMin does not change them.
                        commfuncModule.dim2Pop(document, (frameMax[0] - frameMin[0]) / commfuncModule.dim2PopRate);
                    }
                    // 'nnnnnnnnn' is the inspection number placeholder. Page 1 replaces it with
                    // the first FCDnum result, and each later page replaces the previous page's
                    // number. The BC number follows the PrintDWGFile scheme unless a title table
                    // is present.
                    string previousNumber = "xxxx";
                    string previousFCDnum = "nnnnnnnnn";
                    for (int page = 1; page <= pages; page = checked(page + 1))
                    {
                        string fCDnum = commfuncModule.FCDnum();
                        commfuncModule.replaceAllText(previousFCDnum, fCDnum, document);
                        previousFCDnum = fCDnum;
                        if (hasTitleTable)
                        {
                            titleTable.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
                        }
                        else
                        {
                            string currentNumber = commfuncModule.getBTQnum();
                            commfuncModule.replaceAllText("BC" + previousNumber, "BC" + currentNumber, document);
                            previousNumber = currentNumber;
                        }
                        int backgroundPlot = Conversions.ToInteger(document.GetVariable("BACKGROUNDPLOT"));
                        document.SetVariable("BACKGROUNDPLOT", 0);
                        document.ActiveLayout.ConfigName = printerComboBox.Text;
                        // The window comes from the inspection border, not from the old frame used
                        // for scaling.
                        document.ActiveLayout.SetWindowToPlot(printMin, printMax);
                        if (viewCheckBox.Checked)
                        {
                            document.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
                        }
                        else
                        {
                            document.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
                        }
                        document.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
                        document.ActiveLayout.CenterPlot = true;
                        document.ActiveLayout.CanonicalMediaName = "A4";
                        document.Plot.NumberOfCopies = 1;
                        document.Plot.QuietErrorMode = true;
                        if (printMax[0] - printMin[0] > printMax[1] - printMin[1])
                        {
                            document.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
                        }
                        else
                        {
                            document.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
                        }
                        // With onlyviewCheckBox checked, a full preview is shown once per page
                        // instead of plotting. The page's numbers are still drawn from FCDnum and
                        // getBTQnum.
                        if (onlyviewCheckBox.Checked)
                        {
                            document.Plot.DisplayPlotPreview(AutoCAD.AcPreviewMode.acFullPreview);
                        }
                        else
                        {
                            document.Plot.PlotToDevice(Missing.Value);
                        }
                        document.SetVariable("BACKGROUNDPLOT", backgroundPlot);
                    }
                }
                catch (Exception)
                {
                    document.Close(false, Missing.Value);
                    return "";
                }
                // Closing without saving leaves the source drawing without the template,
                // placeholders or numbers added here.
                document.Close(false, Missing.Value);
                Application.DoEvents();
                return path;
            }
            string[] directories = Directory.Exists(path) ? Directory.GetDirectories(path) : new string[0];
            foreach (string subPath in directories)
            {
                // The recursion passes the template path down unchanged to every subfolder.
                path = JITPrintFCDWGFile(subPath, DwgName, pages, modelfile);
                if (Operators.CompareString(path, "", false) != 0)
                {
                    return path;
                }
            }
            return "";
        }

        /// <summary>
        /// Plots an existing inspection drawing. Unlike PrintDWGFile, it takes the plot window from
        /// polylines on '首件检验边框' and does not maximize or zoom AutoCAD. It also stamps a fresh
        /// inspection number on each page as well as the BC number. Search, open retry and return
        /// values are as in PrintDWGFile.
        /// </summary>
        private string PrintFCDWGFile(string path, string DwgName, int pages)
        {
            AutoCAD.AcadTable titleTable = default;
            AutoCAD.AcadDocument document = default;
            double[] upperRight = new double[2];
            double[] lowerLeft = new double[2];
            double[] boxMax = new double[2];
            double[] boxMin = new double[2];
            string fileName = commfuncModule.ExistFilename(path, DwgName, ".dwg");
            if (Operators.CompareString(fileName, "", false) != 0)
            {
                try
                {
                    document = cadApp.Documents.Open(fileName, Missing.Value, Missing.Value);
                }
                catch (Exception)
                {
                    try
                    {
                        try { cadApp.Visible = true; }
                        catch (Exception)
                        {
                            cadApp = new AutoCAD.AcadApplicationClass();
                            cadApp.Visible = true;
                        }
                        document = cadApp.Documents.Open(fileName, Missing.Value, Missing.Value);
                    }
                    catch (Exception openEx)
                    {
                        Interaction.MsgBox(openEx.Message, MsgBoxStyle.OkOnly, null);
                        return "";
                    }
                }
                try
                {
                    bool hasTitleTable = false;
                    short frameCount = 0;
                    AutoCAD.AcadBlock block = document.Blocks.Item(0);
                    object minPoint, maxPoint;
                    int lastIndex = checked(block.Count - 1);
                    for (int index = 0; index <= lastIndex; index = checked(index + 1))
                    {
                        AutoCAD.AcadEntity entity = block.Item(index);
                        // The window comes from the inspection border layer, while the title table
                        // is still looked for on '框架'.
                        if (Operators.CompareString(entity.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(entity.Layer, "首件检验边框", false) == 0)
                        {
                            frameCount = checked((short)(frameCount + 1));
                            entity.GetBoundingBox(out minPoint, out maxPoint);
                            boxMax = (double[])maxPoint;
                            boxMin = (double[])minPoint;
                            if (frameCount > 1)
                            {
                                if (lowerLeft[0] < boxMin[0])
                                {
                                    upperRight[0] = boxMax[0];
                                    upperRight[1] = boxMax[1];
                                    lowerLeft[0] = boxMin[0];
                                    lowerLeft[1] = boxMin[1];
                                }
                                break;
                            }
                            upperRight[0] = boxMax[0];
                            upperRight[1] = boxMax[1];
                            lowerLeft[0] = boxMin[0];
                            lowerLeft[1] = boxMin[1];
                        }
                        else if (Operators.CompareString(entity.ObjectName, "AcDbTable", false) == 0 & Operators.CompareString(entity.Layer, "框架", false) == 0 & !hasTitleTable)
                        {
                            titleTable = (AutoCAD.AcadTable)entity;
                            if (titleTable.GetText(0, 0).IndexOf("合同号") >= 0 & titleTable.GetText(1, 6).IndexOf("零件编号") >= 0)
                            {
                                hasTitleTable = true;
                            }
                        }
                    }
                    if (popCheckBox.Checked)
                    {
                        // Bubble size uses the inspection border's width.
                        commfuncModule.dim2Pop(document, (upperRight[0] - lowerLeft[0]) / commfuncModule.dim2PopRate);
                    }
                    string previousNumber = "xxxx";
                    // The same per-page placeholder chain as in JITPrintFCDWGFile. The first page
                    // replaces 'nnnnnnnnn' and each later page replaces the previous inspection
                    // number.
                    string previousFCDnum = "nnnnnnnnn";
                    for (int page = 1; page <= pages; page = checked(page + 1))
                    {
                        string fCDnum = commfuncModule.FCDnum();
                        commfuncModule.replaceAllText(previousFCDnum, fCDnum, document);
                        previousFCDnum = fCDnum;
                        if (hasTitleTable)
                        {
                            titleTable.SetText(1, 7, "BC" + commfuncModule.getBTQnum());
                        }
                        else
                        {
                            string currentNumber = commfuncModule.getBTQnum();
                            commfuncModule.replaceAllText("BC" + previousNumber, "BC" + currentNumber, document);
                            previousNumber = currentNumber;
                        }
                        int backgroundPlot = Conversions.ToInteger(document.GetVariable("BACKGROUNDPLOT"));
                        document.SetVariable("BACKGROUNDPLOT", 0);
                        document.ActiveLayout.ConfigName = printerComboBox.Text;
                        document.ActiveLayout.SetWindowToPlot(lowerLeft, upperRight);
                        if (viewCheckBox.Checked)
                        {
                            document.ActiveLayout.PlotType = AutoCAD.AcPlotType.acExtents;
                        }
                        else
                        {
                            document.ActiveLayout.PlotType = AutoCAD.AcPlotType.acWindow;
                        }
                        document.ActiveLayout.StandardScale = AutoCAD.AcPlotScale.acScaleToFit;
                        document.ActiveLayout.CenterPlot = true;
                        document.ActiveLayout.CanonicalMediaName = "A4";
                        document.Plot.NumberOfCopies = 1;
                        document.Plot.QuietErrorMode = true;
                        if (upperRight[0] - lowerLeft[0] > upperRight[1] - lowerLeft[1])
                        {
                            document.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac90degrees;
                        }
                        else
                        {
                            document.ActiveLayout.PlotRotation = AutoCAD.AcPlotRotation.ac0degrees;
                        }
                        document.Plot.PlotToDevice(Missing.Value);
                        document.SetVariable("BACKGROUNDPLOT", backgroundPlot);
                    }
                }
                catch (Exception)
                {
                    document.Close(false, Missing.Value);
                    return "";
                }
                document.Close(false, Missing.Value);
                Application.DoEvents();
                return path;
            }
            string[] directories = Directory.Exists(path) ? Directory.GetDirectories(path) : new string[0];
            foreach (string subPath in directories)
            {
                path = PrintFCDWGFile(subPath, DwgName, pages);
                if (Operators.CompareString(path, "", false) != 0)
                {
                    return path;
                }
            }
            return "";
        }

        /// <summary>
        /// Same loop as printBtn_Click, but '_fc' is appended to each part name and the drawing is
        /// printed with PrintFCDWGFile. The folder is saved under 'drawpath' first.
        /// </summary>
        private void fcprintBtn_Click(object sender, EventArgs e)
        {
            short index = default;
            string drawName = default;
            commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawdirTextBox.Text);
            int firstIndex = 0;
            checked
            {
                short lastIndex = (short)(drawnameCheckedListBox.Items.Count - 1);
                index = (short)firstIndex;
                while (index <= lastIndex)
                {
                    Cursor = Cursors.WaitCursor;
                    if (drawnameCheckedListBox.GetItemChecked(index))
                    {
                        string[] fields = (string[])NewLateBinding.LateGet(drawnameCheckedListBox.Items[index], null, "split", new object[1] { ":" }, null, null, null);
                        short pages = (short)(RadioButton1.Checked ? 1 : Math.Round(Conversion.Val(fields[0])));
                        // Example: the entry '   3:P1:…' makes the search look for P1_fc.dwg, and
                        // the message on failure names 'P1_fc'.
                        drawName = fields[1] + "_fc";
                        string drawPath = "";
                        if (Operators.CompareString(drawPath, "", false) == 0)
                        {
                            drawPath = drawdirTextBox.Text;
                        }
                        // An empty result covers a missing file, a failed open and a failed plot
                        // alike.
                        string foundPath = PrintFCDWGFile(drawPath, drawName, pages);
                        if (Operators.CompareString(foundPath, "", false) == 0)
                        {
                            Cursor = Cursors.Default;
                            Interaction.MsgBox("非常遗憾，没有找到图形文件：" + drawName);
                        }
                        if (Operators.CompareString(foundPath, "", false) != 0)
                        {
                            drawnameCheckedListBox.SetItemChecked(index, false);
                        }
                    }
                    index = (short)(index + 1);
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same loop as printBtn_Click, but it reads the template path stored under 'modelfile'. It
        /// passes that path with the plain part name to JITPrintFCDWGFile, so the inspection sheet
        /// is built from the ordinary drawing without a separate _fc file.
        /// </summary>
        private void JITprinttbtn_Click(object sender, EventArgs e)
        {
            short pages = default;
            short index = default;
            string drawName = default;
            // The template path is read once, before the loop, and every checked entry uses the
            // same value.
            string modelFile = commfuncModule.readXml(commfuncModule.configFileName, "modelfile");
            commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawdirTextBox.Text);
            int firstIndex = 0;
            checked
            {
                short lastIndex = (short)(drawnameCheckedListBox.Items.Count - 1);
                index = (short)firstIndex;
                while (index <= lastIndex)
                {
                    Cursor = Cursors.WaitCursor;
                    if (drawnameCheckedListBox.GetItemChecked(index))
                    {
                        string[] fields = (string[])NewLateBinding.LateGet(drawnameCheckedListBox.Items[index], null, "split", new object[1] { ":" }, null, null, null);
                        // Pages follow the same rule as the other handlers: 1 with RadioButton1,
                        // otherwise the rounded quantity field.
                        pages = (short)(RadioButton1.Checked ? 1 : Math.Round(Conversion.Val(fields[0])));
                        drawName = fields[1];
                        string drawPath = "";
                        if (Operators.CompareString(drawPath, "", false) == 0)
                        {
                            drawPath = drawdirTextBox.Text;
                        }
                        // With the preview box checked, a successful preview also counts as
                        // printed and unchecks the entry.
                        string foundPath = JITPrintFCDWGFile(drawPath, drawName, pages, modelFile);
                        if (Operators.CompareString(foundPath, "", false) == 0)
                        {
                            Cursor = Cursors.Default;
                            Interaction.MsgBox("非常遗憾，没有找到图形文件：" + drawName);
                        }
                        if (Operators.CompareString(foundPath, "", false) != 0)
                        {
                            drawnameCheckedListBox.SetItemChecked(index, false);
                        }
                    }
                    index = (short)(index + 1);
                }
                // Restores the default cursor once all entries have been handled.
                Cursor = Cursors.Default;
            }
        }
    }
}
