/*
 * Runs thickness, material, weight and number lookups against worksheets of an Excel workbook and
 * copies the matching rows onto a result sheet. findBtn_Click calls numFind when the number box
 * holds text. Otherwise it calls MetalFind or RemnantFind, depending on the option box. All three
 * share the Excel objects and queryState held in commfuncModule. Each renames the sheet named by
 * queryState to its own result name and clears it, or opens Excel and the configured workbook if
 * that fails. It then copies a header row and column widths, scans the source sheet row by row and
 * pastes each match below the header.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace mibevex
{
	[DesignerGenerated()]
	public partial class remnantForm : System.Windows.Forms.Form
	{

		//Form 重写 Dispose，以清理组件列表。
		
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so the check skips disposing it when
			// it is still null.
			if (disposing && components != null) {
					components.Dispose();
				}
			base.Dispose(disposing);
		}

		//Windows 窗体设计器所必需的
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// The label wrappers only store the field; the Synchronized setters lock on the form
		/// instance while assigning.
		/// </summary>
		private Label _Label1;

		internal virtual Label Label1 {
			get { return _Label1; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}

		private Label _Label2;

		internal virtual Label Label2 {
			get { return _Label2; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}

		private Button _findBtn;

		internal virtual Button findBtn {
			get { return _findBtn; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Assigning the button moves the Click handler from the old instance to the new
				// one, so the assignment in InitializeComponent is what wires findBtn_Click, and
				// assigning null only detaches it.
				System.EventHandler eventHandler = findBtn_Click;
				if (_findBtn != null) {
					_findBtn.Click -= eventHandler;
				}
				_findBtn = value;
				if (_findBtn != null) {
					_findBtn.Click += eventHandler;
				}
			}
		}

		private ComboBox _metalComboBox;

		internal virtual ComboBox metalComboBox {
			get { return _metalComboBox; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Same rewiring as findBtn, for KeyUp; Enter handling therefore follows whichever
				// combo box was last assigned.
				System.Windows.Forms.KeyEventHandler eventHandler = metalComboBox_KeyUp;
				if (_metalComboBox != null) {
					_metalComboBox.KeyUp -= eventHandler;
				}
				_metalComboBox = value;
				if (_metalComboBox != null) {
					_metalComboBox.KeyUp += eventHandler;
				}
			}
		}

		private Label _Label3;

		internal virtual Label Label3 {
			get { return _Label3; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}

		private Label _Label4;

		internal virtual Label Label4 {
			get { return _Label4; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}

		private ComboBox _optionComboBox;

		internal virtual ComboBox optionComboBox {
			get { return _optionComboBox; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.Windows.Forms.KeyEventHandler eventHandler = optionComboBox_KeyUp;
				if (_optionComboBox != null) {
					_optionComboBox.KeyUp -= eventHandler;
				}
				_optionComboBox = value;
				if (_optionComboBox != null) {
					_optionComboBox.KeyUp += eventHandler;
				}
			}
		}

		private Label _Label5;

		internal virtual Label Label5 {
			get { return _Label5; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}

		private TextBox _metalnumTextBox;

		internal virtual TextBox metalnumTextBox {
			get { return _metalnumTextBox; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				// Click on the number box is wired here; it clears the thickness box.
				System.EventHandler eventHandler = metalnumTextBox_Click;
				if (_metalnumTextBox != null) {
					_metalnumTextBox.Click -= eventHandler;
				}
				_metalnumTextBox = value;
				if (_metalnumTextBox != null) {
					_metalnumTextBox.Click += eventHandler;
				}
			}
		}

		private ComboBox _hComboBox;

		/// <summary>
		/// No handler is attached to hComboBox or weightComboBox; they are only read as text by the
		/// search methods.
		/// </summary>
		internal virtual ComboBox hComboBox {
			get { return _hComboBox; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _hComboBox = value; }
		}

		private ComboBox _weightComboBox;

		internal virtual ComboBox weightComboBox {
			get { return _weightComboBox; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _weightComboBox = value; }
		}

		//注意: 以下过程是 Windows 窗体设计器所必需的
		//可以使用 Windows 窗体设计器修改它。
		//不要使用代码编辑器修改它。
		
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.findBtn = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.metalComboBox = new System.Windows.Forms.ComboBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.optionComboBox = new System.Windows.Forms.ComboBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.metalnumTextBox = new System.Windows.Forms.TextBox();
			this.hComboBox = new System.Windows.Forms.ComboBox();
			this.weightComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(16, 24);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(32, 16);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "厚度";
			//
			//findBtn
			//
			this.findBtn.Location = new System.Drawing.Point(320, 21);
			this.findBtn.Name = "findBtn";
			this.findBtn.Size = new System.Drawing.Size(64, 75);
			this.findBtn.TabIndex = 1;
			this.findBtn.Text = "查找";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(176, 24);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(32, 16);
			this.Label2.TabIndex = 3;
			this.Label2.Text = "材质";
			//
			//metalComboBox
			//
			this.metalComboBox.BackColor = System.Drawing.Color.Gold;
			this.metalComboBox.Items.AddRange(new object[] {
			"Q235",
			"Q345",
			"其他"
		});
			this.metalComboBox.Location = new System.Drawing.Point(224, 19);
			this.metalComboBox.Name = "metalComboBox";
			this.metalComboBox.Size = new System.Drawing.Size(72, 20);
			this.metalComboBox.TabIndex = 4;
			this.metalComboBox.Text = "Q235";
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(15, 70);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(56, 24);
			this.Label3.TabIndex = 0;
			this.Label3.Text = "重量大于";
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(144, 70);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(32, 24);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "公斤";
			//
			//optionComboBox
			//
			this.optionComboBox.Items.AddRange(new object[] {
			"原材料查询",
			"余料查询"
		});
			this.optionComboBox.Location = new System.Drawing.Point(192, 66);
			this.optionComboBox.Name = "optionComboBox";
			this.optionComboBox.Size = new System.Drawing.Size(104, 20);
			this.optionComboBox.TabIndex = 5;
			this.optionComboBox.Text = "原材料查询";
			//
			//Label5
			//
			this.Label5.Location = new System.Drawing.Point(15, 108);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(56, 16);
			this.Label5.TabIndex = 0;
			this.Label5.Text = "材料编号：";
			//
			//metalnumTextBox
			//
			this.metalnumTextBox.Location = new System.Drawing.Point(72, 107);
			this.metalnumTextBox.Name = "metalnumTextBox";
			this.metalnumTextBox.Size = new System.Drawing.Size(224, 21);
			this.metalnumTextBox.TabIndex = 1;
			this.metalnumTextBox.Text = "";
			//
			//hComboBox
			//
			this.hComboBox.Items.AddRange(new object[] {
			"10",
			"20",
			"30",
			"40",
			"50",
			"60",
			"70",
			"80",
			"90",
			"100"
		});
			this.hComboBox.Location = new System.Drawing.Point(72, 20);
			this.hComboBox.Name = "hComboBox";
			this.hComboBox.Size = new System.Drawing.Size(64, 20);
			this.hComboBox.TabIndex = 6;
			//
			//weightComboBox
			//
			this.weightComboBox.Items.AddRange(new object[] {
			"100",
			"300",
			"600",
			"900",
			"1200",
			"1500",
			"1800",
			"2100"
		});
			this.weightComboBox.Location = new System.Drawing.Point(72, 66);
			this.weightComboBox.Name = "weightComboBox";
			this.weightComboBox.Size = new System.Drawing.Size(72, 20);
			this.weightComboBox.TabIndex = 7;
			//
			//remnantForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(400, 134);
			this.Controls.Add(this.weightComboBox);
			this.Controls.Add(this.hComboBox);
			this.Controls.Add(this.optionComboBox);
			this.Controls.Add(this.metalComboBox);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.findBtn);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.metalnumTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "remnantForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "材料查询";
			this.ResumeLayout(false);

		}

		public remnantForm()
		{
			// Controls exist and their handlers are attached only after this call, so no search
			// may run before it.
			InitializeComponent();
		}
		private void MetalFind()
		{
			float value = 0f;
			short hColumn = 0;
			short lColumn = 0;
			short nameColumn = 0;
			int row;
			int j;
			int i = 1;
			string name;
			try {
				// Renaming the sheet called queryState reuses the previous query's result sheet.
				// xlResultSheet is not reassigned on this path, so it must still refer to that
				// same sheet.
				commfuncModule.xlBook.Worksheets[commfuncModule.queryState].name = commfuncModule.metalResultSheetName;
				commfuncModule.xlSheet = null;
				commfuncModule.xlSheet = commfuncModule.xlBook.Worksheets[commfuncModule.metalSheetName];
				commfuncModule.xlBook.Worksheets[commfuncModule.metalResultSheetName].Activate();
				commfuncModule.xlBook.Worksheets[commfuncModule.metalResultSheetName].Cells.Select();
				commfuncModule.xlBook.Worksheets[commfuncModule.metalResultSheetName].Cells.Delete();
				commfuncModule.xlBook.Worksheets[commfuncModule.metalResultSheetName].OLEObjects.delete();
			} catch (Exception ex) {
				commfuncModule.xlApp = (Microsoft.Office.Interop.Excel.Application)Interaction.CreateObject("Excel.Application");
				commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Open(commfuncModule.readXml(commfuncModule.configFileName, "metalFile"));
				commfuncModule.xlSheet = commfuncModule.xlBook.Worksheets[commfuncModule.metalSheetName];
				commfuncModule.xlResultSheet = commfuncModule.xlBook.Worksheets.Add();
				commfuncModule.xlResultSheet.Name = commfuncModule.metalResultSheetName;
				commfuncModule.xlResultSheet.Application.Visible = true;
			}
			// Storing the new name lets the next search of any kind find and rename this same
			// sheet.
			commfuncModule.queryState = commfuncModule.metalResultSheetName;
			i = 1;
			commfuncModule.xlSheet.Activate();
			// For the raw material sheet, row 2 is treated as the header and pasted into result
			// row 1.
			commfuncModule.xlSheet.Rows[2].select();
			commfuncModule.xlSheet.Rows[2].copy();
			commfuncModule.xlResultSheet.Activate();
			commfuncModule.xlResultSheet.Rows[1].select();
			commfuncModule.xlResultSheet.Paste();
			// Widths are copied for as many columns as the pasted header's region spans.
			int loopTo = commfuncModule.xlResultSheet.Columns.CurrentRegion.Columns.Count;
			for (j = 1; j <= loopTo; j++) {
				commfuncModule.xlResultSheet.Columns[j].ColumnWidth = commfuncModule.xlSheet.Columns[j].ColumnWidth;
			}
			// Thickness is read from column 4, column 9 must be blank for a row to qualify, and
			// column 3 holds the material text.
			hColumn = 4;
			nameColumn = 9;
			lColumn = 3;
			int loopTo1 = commfuncModule.xlSheet.Rows.CurrentRegion.Rows.Count;
			for (row = 3; row <= loopTo1; row++) {
				value = (float)Conversion.Val(commfuncModule.xlSheet.Cells[row, hColumn].Value);
				name = Conversions.ToString(commfuncModule.xlSheet.Cells[row, nameColumn].value);
				if (name == null)
					name = "";
				// Keeps rows within 0.5 of the chosen thickness, e.g. 20 accepts 19.5 to 20.5, and
				// only when column 9 is blank after trimming; the & operators do not
				// short-circuit, so every part is evaluated.
				if (value <= Conversion.Val(hComboBox.Text) + 0.5 & value >= Conversion.Val(hComboBox.Text) - 0.5 & Operators.CompareString(name.Trim(), "", false) == 0) {
					name = Conversions.ToString(commfuncModule.xlSheet.Cells[row, lColumn].value);
					// CompareString treats null as empty, so a blank material cell falls back to
					// the selected material and then passes the next test.
					if (Operators.CompareString(name, "", false) == 0) {
						name = metalComboBox.Text;
					}
					// Substring match, so a cell reading Q235B matches Q235; choosing 其他 accepts
					// any material.
					if (name.IndexOf(metalComboBox.Text) >= 0 | Operators.CompareString(metalComboBox.Text, "其他", false) == 0) {
						// i starts at 1, so the first match lands on result row 2, directly under
						// the header.
						i += 1;
						commfuncModule.xlSheet.Activate();
						commfuncModule.xlSheet.Rows[row].select();
						commfuncModule.xlSheet.Rows[row].copy();
						commfuncModule.xlResultSheet.Activate();
						commfuncModule.xlResultSheet.Rows[i].select();
						commfuncModule.xlResultSheet.Paste();
					}
				}
			}
			return;
		}
		private void RemnantFind()
		{
			float value = 0f;
			int row;
			short hColumn;
			short lColumn;
			int j;
			int i = 1;
			string name;
			string weight;
			short nameColumn;
			short weightColumn;
			try {
				commfuncModule.xlBook.Worksheets[commfuncModule.queryState].name = commfuncModule.remnantResultSheetName;
				commfuncModule.xlSheet = null;
				commfuncModule.xlSheet = commfuncModule.xlBook.Worksheets[commfuncModule.remnantSheetName];
				commfuncModule.xlBook.Worksheets[commfuncModule.remnantResultSheetName].Activate();
				commfuncModule.xlBook.Worksheets[commfuncModule.remnantResultSheetName].Cells.Select();
				commfuncModule.xlBook.Worksheets[commfuncModule.remnantResultSheetName].Cells.Delete();
				commfuncModule.xlBook.Worksheets[commfuncModule.remnantResultSheetName].OLEObjects.delete();
			} catch (Exception ex) {
				commfuncModule.xlApp = (Microsoft.Office.Interop.Excel.Application)Interaction.CreateObject("Excel.Application");
				commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Open(commfuncModule.readXml(commfuncModule.configFileName, "metalFile"));
				commfuncModule.xlSheet = commfuncModule.xlBook.Worksheets[commfuncModule.remnantSheetName];
				commfuncModule.xlResultSheet = commfuncModule.xlBook.Worksheets.Add();
				commfuncModule.xlResultSheet.Name = commfuncModule.remnantResultSheetName;
				commfuncModule.xlResultSheet.Application.Visible = true;
			}
			commfuncModule.queryState = commfuncModule.remnantResultSheetName;
			//完成表头的复制到结果表
			i = 1;
			commfuncModule.xlSheet.Activate();
			commfuncModule.xlSheet.Rows[1].select();
			commfuncModule.xlSheet.Rows[1].copy();
			commfuncModule.xlResultSheet.Activate();
			commfuncModule.xlResultSheet.Rows[1].select();
			commfuncModule.xlResultSheet.Paste();
			int loopTo = commfuncModule.xlResultSheet.Columns.CurrentRegion.Columns.Count;
			for (j = 1; j <= loopTo; j++) {
				commfuncModule.xlResultSheet.Columns[j].ColumnWidth = commfuncModule.xlSheet.Columns[j].ColumnWidth;
			}
			//执行查询
			hColumn = 2;
			// Remnant layout: thickness in column 2, column 7 must be blank, material in column 4,
			// weight in column 5.
			nameColumn = 7;
			lColumn = 4;
			weightColumn = 5;
			int loopTo1 = commfuncModule.xlSheet.Rows.CurrentRegion.Rows.Count;
			// Data starts at row 2 because row 1 is the header here.
			for (row = 2; row <= loopTo1; row++) {
				value = (float)Conversion.Val(commfuncModule.xlSheet.Cells[row, hColumn].Value);
				name = Conversions.ToString(commfuncModule.xlSheet.Cells[row, nameColumn].value);
				// The name is neither trimmed nor null-checked; a null cell still counts as empty
				// through CompareString, but a cell of spaces does not.
				if (value <= Conversion.Val(hComboBox.Text) + 0.5 & value >= Conversion.Val(hComboBox.Text) - 0.5 & Operators.CompareString(name, "", false) == 0) {
					name = Conversions.ToString(commfuncModule.xlSheet.Cells[row, lColumn].value);
					if (Operators.CompareString(name, "", false) == 0) {
						name = metalComboBox.Text;
					}
					weight = Conversions.ToString(commfuncModule.xlSheet.Cells[row, weightColumn].Value);
					// A blank weight takes the threshold itself, so it always satisfies the >=
					// test below.
					if (Operators.CompareString(weight, "", false) == 0) {
						weight = weightComboBox.Text;
					}
					// Example: weight 650 with threshold 600 passes. An empty weight box reads as
					// Val 0, so any non-negative weight passes.
					if ((name.IndexOf(metalComboBox.Text) >= 0 | Operators.CompareString(metalComboBox.Text, "其他", false) == 0) & Conversion.Val(weight) >= Conversion.Val(weightComboBox.Text)) {
						i += 1;
						commfuncModule.xlSheet.Activate();
						commfuncModule.xlSheet.Rows[row].select();
						commfuncModule.xlSheet.Rows[row].copy();
						commfuncModule.xlResultSheet.Activate();
						commfuncModule.xlResultSheet.Rows[i].select();
						commfuncModule.xlResultSheet.Paste();
						// Uses the raw cells, not the fallbacks: a row whose weight exceeds 24
						// times its thickness, e.g. 500 at thickness 20 (limit 480), gets column 8
						// of its result row filled solid with ColorIndex 10.
						if (Conversion.Val(commfuncModule.xlSheet.Cells[row, weightColumn].Value) > 24 * Conversion.Val(commfuncModule.xlSheet.Cells[row, hColumn].Value))
                            {
                                    // The cell must be selected because the fill is applied
                                    // through xlApp.Selection.
                                    commfuncModule.xlResultSheet.Cells[i, 8].select();
                                    commfuncModule.xlApp.Selection.Interior.Pattern = Microsoft.Office.Interop.Excel.XlPattern.xlSolid;
                                    commfuncModule.xlApp.Selection.Interior.ColorIndex = 10;
                            }
					}
				}
			}
			return;
		}
		private void numFind()
		{
			int row;
			int i = 2;
			short column;
			string number;
			string s;
			var splitChar = new char[] { '-' };
			// Two or more hyphens, e.g. A-1-2 splitting into three parts, send the search to
			// column 1 of the remnant sheet; any other text searches column 2 of the raw material
			// sheet.
			if (metalnumTextBox.Text.Split(splitChar).Length > 2) {
				s = commfuncModule.remnantSheetName;
				column = 1;
			} else {
				s = commfuncModule.metalSheetName;
				column = 2;
			}
			 try {
				// Same reuse-or-reopen pattern as the other searches, with the source sheet chosen
				// above.
				commfuncModule.xlBook.Worksheets[commfuncModule.queryState].name = commfuncModule.numResultSheetName;
				commfuncModule.xlSheet = null;
				commfuncModule.xlSheet = commfuncModule.xlBook.Worksheets[s];
				commfuncModule.xlBook.Worksheets[commfuncModule.numResultSheetName].Activate();
				commfuncModule.xlBook.Worksheets[commfuncModule.numResultSheetName].Cells.Select();
				commfuncModule.xlBook.Worksheets[commfuncModule.numResultSheetName].Cells.Delete();
				commfuncModule.xlBook.Worksheets[commfuncModule.numResultSheetName].OLEObjects.delete();
			} catch (Exception ex) {
				commfuncModule.xlApp = (Microsoft.Office.Interop.Excel.Application)Interaction.CreateObject("Excel.Application");
				commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Open(commfuncModule.readXml(commfuncModule.configFileName, "metalFile"));
				commfuncModule.xlSheet = commfuncModule.xlBook.Worksheets[s];
				commfuncModule.xlResultSheet = commfuncModule.xlBook.Worksheets.Add();
				commfuncModule.xlResultSheet.Name = commfuncModule.numResultSheetName;
				commfuncModule.xlResultSheet.Application.Visible = true;
			}
			commfuncModule.queryState =commfuncModule.numResultSheetName;
			commfuncModule.xlSheet.Activate();
			// Row 1 of the chosen sheet is copied as the header whichever sheet was picked.
			commfuncModule.xlSheet.Rows[1].select();
			commfuncModule.xlSheet.Rows[1].Copy();
			commfuncModule.xlResultSheet.Activate();
			commfuncModule.xlResultSheet.Rows[1].select();
			commfuncModule.xlResultSheet.Paste();
			int j =1;
			int loopTo = commfuncModule.xlResultSheet.Columns.CurrentRegion.Columns.Count;
			for(j=1;j<=loopTo;j++)
			{
				commfuncModule.xlResultSheet.Columns[j].ColumnWidth = commfuncModule.xlSheet.Columns[j].ColumnWidth;
			}
			int loopTo1 = commfuncModule.xlSheet.Rows.CurrentRegion.Rows.Count;
			// Rows are scanned from 2; the match is exact and case-sensitive after trimming both
			// sides.
			for (row = 2; row <= loopTo1; row++) {
				number = Conversions.ToString(commfuncModule.xlSheet.Cells[row, column].value);
				if (number == null)
					number = "";
				// Matches paste into rows 3, 4 and so on of the result sheet, so every row sharing
				// the number is kept.
				if (metalnumTextBox.Text.Trim().Equals(number.Trim())) {
					commfuncModule.xlSheet.Activate();
					commfuncModule.xlSheet.Rows[row].select();
					commfuncModule.xlSheet.Rows[row].copy();
					commfuncModule.xlResultSheet.Activate();
					commfuncModule.xlResultSheet.Rows[++i].select();
					commfuncModule.xlResultSheet.Paste();
				}
			}
		}
		private void findBtn_Click(System.Object sender, System.EventArgs e)
		{
			// A non-empty number box takes precedence over the other fields; otherwise the option
			// text must equal one of its two list items exactly, or no search runs.
			if (!metalnumTextBox.Text.Trim().Equals("")) {
				numFind();
			} else if (Operators.CompareString(optionComboBox.Text, "原材料查询", false) == 0) {
				MetalFind();
			} else if (Operators.CompareString(optionComboBox.Text, "余料查询", false) == 0) {
				RemnantFind();
			}
		}
		/// <summary>
		/// Each KeyUp handler passes the key event and the next control in the entry order to
		/// commfuncModule.EnterToObject.
		/// </summary>
		private void hTextBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			commfuncModule.EnterToObject(metalComboBox, e);
		}
		private void weightTextBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			commfuncModule.EnterToObject(optionComboBox, e);
		}
		private void metalComboBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			commfuncModule.EnterToObject(weightComboBox, e);
		}
		private void optionComboBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The option box is last in the chain, handing on to the search button.
			commfuncModule.EnterToObject(findBtn, e);
		}
		private void hTextBox_Click(System.Object sender, System.EventArgs e)
		{
			metalnumTextBox.Text = "";
		}
		private void metalnumTextBox_Click(System.Object sender, System.EventArgs e)
		{
			// Clearing the thickness here reflects that a filled number box already overrides the
			// thickness search.
			hComboBox.Text = "";
		}
	}
}
