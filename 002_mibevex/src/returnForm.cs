/*
 * Lets a user find loans in the 流水帐 ledger through an ODBC connection and mark one as returned.
 * The constructor fills the typed data set DataSet21, which is bound to the read-only grid
 * borrowerDG. The two query buttons rewrite the shared select command's text and parameters and
 * refill the same table. Picking a grid cell copies that row into the detail text boxes. The
 * return button reads those boxes to update the ledger row and then add one unit back to the 入库表
 * stock table. The connection is opened just around each fill or execute and closed right after.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data.Odbc;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.SqlClient;
using System.Diagnostics;

namespace mibevex
{
	public class returnForm : Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each control and data object sits in an underscore field reached through the same-named
		/// property below. InitializeComponent assigns through these properties, so the setters
		/// that wire event handlers run during construction.
		/// </summary>
		[AccessedThroughProperty("numTextBox")]
		private TextBox _numTextBox;
		[AccessedThroughProperty("GroupBox1")]
		private GroupBox _GroupBox1;
		[AccessedThroughProperty("Label10")]
		private Label _Label10;
		[AccessedThroughProperty("Label1")]
		private Label _Label1;
		[AccessedThroughProperty("Label2")]
		private Label _Label2;
		[AccessedThroughProperty("Label6")]
		private Label _Label6;
		[AccessedThroughProperty("Label3")]
		private Label _Label3;
		[AccessedThroughProperty("demoTextBox")]
		private TextBox _demoTextBox;
		[AccessedThroughProperty("dateTextBox")]
		private TextBox _dateTextBox;
		[AccessedThroughProperty("Label4")]
		private Label _Label4;
		[AccessedThroughProperty("Label8")]
		private Label _Label8;
		[AccessedThroughProperty("returnBtn")]
		private Button _returnBtn;
		[AccessedThroughProperty("borrowerDG")]
		private DataGrid _borrowerDG;
		[AccessedThroughProperty("OdbcDataAdapter1")]
		private OdbcDataAdapter _OdbcDataAdapter1;
		[AccessedThroughProperty("OdbcConnection1")]
		private OdbcConnection _OdbcConnection1;
		[AccessedThroughProperty("DataSet21")]
		private DataSet2 _DataSet21;
		[AccessedThroughProperty("keyTextBox")]
		private TextBox _keyTextBox;
		[AccessedThroughProperty("drawTextBox")]
		private TextBox _drawTextBox;
		[AccessedThroughProperty("borrowerTextBox")]
		private TextBox _borrowerTextBox;
		[AccessedThroughProperty("querynameComboBox")]
		private ComboBox _querynameComboBox;
		[AccessedThroughProperty("queryBtn")]
		private Button _queryBtn;
		[AccessedThroughProperty("Label5")]
		private Label _Label5;
		[AccessedThroughProperty("querydrawTextBox")]
		private TextBox _querydrawTextBox;
		[AccessedThroughProperty("OdbcSelectCommand1")]
		private OdbcCommand _OdbcSelectCommand1;
		[AccessedThroughProperty("OdbcInsertCommand1")]
		private OdbcCommand _OdbcInsertCommand1;
		[AccessedThroughProperty("OdbcUpdateCommand1")]
		private OdbcCommand _OdbcUpdateCommand1;
		[AccessedThroughProperty("oldqueryBtn")]
		private Button _oldqueryBtn;
		/// <summary>
		/// InitializeComponent must run first, because it creates the connection, adapter and data
		/// set and sets the select text. The grid therefore starts with every ledger row, ordered
		/// by 借用人, before any query is made.
		/// </summary>
		public returnForm()
		{
			InitializeComponent();
			OdbcConnection1.Open();
			OdbcDataAdapter1.Fill(DataSet21);
			OdbcConnection1.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		internal virtual TextBox numTextBox
		{
			get
			{
				return this._numTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._numTextBox = value;
			}
		}
		internal virtual GroupBox GroupBox1
		{
			get
			{
				return this._GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox1 = value;
			}
		}
		internal virtual Label Label10
		{
			get
			{
				return this._Label10;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The handler is removed from the old label before the field changes and added to
				// the new one, so swapping the control never leaves two labels firing
				// Label10_Click. A new delegate for the same method and instance compares equal,
				// which is why -= removes the one added earlier.
				EventHandler value2 = new EventHandler(this.Label10_Click);
				if (this._Label10 != null)
				{
					this._Label10.Click -= value2;
				}
				this._Label10 = value;
				if (this._Label10 != null)
				{
					this._Label10.Click += value2;
				}
			}
		}
		internal virtual Label Label1
		{
			get
			{
				return this._Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}
		internal virtual Label Label2
		{
			get
			{
				return this._Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}
		internal virtual Label Label6
		{
			get
			{
				return this._Label6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label6 = value;
			}
		}
		internal virtual Label Label3
		{
			get
			{
				return this._Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}
		internal virtual TextBox demoTextBox
		{
			get
			{
				return this._demoTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._demoTextBox = value;
			}
		}
		internal virtual TextBox dateTextBox
		{
			get
			{
				return this._dateTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._dateTextBox = value;
			}
		}
		internal virtual Label Label4
		{
			get
			{
				return this._Label4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label4 = value;
			}
		}
		internal virtual Label Label8
		{
			get
			{
				return this._Label8;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label8 = value;
			}
		}
		internal virtual Button returnBtn
		{
			get
			{
				return this._returnBtn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same remove-then-add wiring as Label10, here tying the button's Click to
				// returnBtn_Click.
				EventHandler value2 = new EventHandler(this.returnBtn_Click);
				if (this._returnBtn != null)
				{
					this._returnBtn.Click -= value2;
				}
				this._returnBtn = value;
				if (this._returnBtn != null)
				{
					this._returnBtn.Click += value2;
				}
			}
		}
		internal virtual DataGrid borrowerDG
		{
			get
			{
				return this._borrowerDG;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// CurrentCellChanged drives borrowerDG_CurrentCellChanged, which is what fills the
				// detail boxes the return button later reads.
				EventHandler value2 = new EventHandler(this.borrowerDG_CurrentCellChanged);
				if (this._borrowerDG != null)
				{
					this._borrowerDG.CurrentCellChanged -= value2;
				}
				this._borrowerDG = value;
				if (this._borrowerDG != null)
				{
					this._borrowerDG.CurrentCellChanged += value2;
				}
			}
		}
		internal virtual OdbcDataAdapter OdbcDataAdapter1
		{
			get
			{
				return this._OdbcDataAdapter1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._OdbcDataAdapter1 = value;
			}
		}
		/// <summary>
		/// One connection serves the adapter and every command. Each handler opens it just before
		/// its call and closes it right after.
		/// </summary>
		internal virtual OdbcConnection OdbcConnection1
		{
			get
			{
				return this._OdbcConnection1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._OdbcConnection1 = value;
			}
		}
		internal virtual DataSet2 DataSet21
		{
			get
			{
				return this._DataSet21;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._DataSet21 = value;
			}
		}
		internal virtual TextBox keyTextBox
		{
			get
			{
				return this._keyTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._keyTextBox = value;
			}
		}
		internal virtual TextBox drawTextBox
		{
			get
			{
				return this._drawTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._drawTextBox = value;
			}
		}
		internal virtual TextBox borrowerTextBox
		{
			get
			{
				return this._borrowerTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._borrowerTextBox = value;
			}
		}
		internal virtual ComboBox querynameComboBox
		{
			get
			{
				return this._querynameComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.querynameComboBox_Click);
				if (this._querynameComboBox != null)
				{
					this._querynameComboBox.Click -= value2;
				}
				this._querynameComboBox = value;
				if (this._querynameComboBox != null)
				{
					this._querynameComboBox.Click += value2;
				}
			}
		}
		internal virtual Button queryBtn
		{
			get
			{
				return this._queryBtn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.queryBtn_Click);
				if (this._queryBtn != null)
				{
					this._queryBtn.Click -= value2;
				}
				this._queryBtn = value;
				if (this._queryBtn != null)
				{
					this._queryBtn.Click += value2;
				}
			}
		}
		internal virtual Label Label5
		{
			get
			{
				return this._Label5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label5 = value;
			}
		}
		internal virtual TextBox querydrawTextBox
		{
			get
			{
				return this._querydrawTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._querydrawTextBox = value;
			}
		}
		/// <summary>
		/// Serves as the adapter's SelectCommand. queryBtn_Click and oldqueryBtn_Click overwrite
		/// its text and parameters on every run, so its state is whatever the last query left.
		/// </summary>
		internal virtual OdbcCommand OdbcSelectCommand1
		{
			get
			{
				return this._OdbcSelectCommand1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._OdbcSelectCommand1 = value;
			}
		}
		internal virtual OdbcCommand OdbcInsertCommand1
		{
			get
			{
				return this._OdbcInsertCommand1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._OdbcInsertCommand1 = value;
			}
		}
		/// <summary>
		/// Serves as the adapter's UpdateCommand. returnBtn_Click sets it to two different
		/// statements in turn and runs each one.
		/// </summary>
		internal virtual OdbcCommand OdbcUpdateCommand1
		{
			get
			{
				return this._OdbcUpdateCommand1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._OdbcUpdateCommand1 = value;
			}
		}
		internal virtual Button oldqueryBtn
		{
			get
			{
				return this._oldqueryBtn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = new EventHandler(this.oldqueryBtn_Click);
				if (this._oldqueryBtn != null)
				{
					this._oldqueryBtn.Click -= value2;
				}
				this._oldqueryBtn = value;
				if (this._oldqueryBtn != null)
				{
					this._oldqueryBtn.Click += value2;
				}
			}
		}
		/// <summary>
		/// Builds the layout and binds borrowerDG to DataSet21.流水帐. The adapter's mapping sends the
		/// result set named "Table" into 流水帐, matching columns by name. The grid's column indexes
		/// used below follow the order listed in that mapping: 编号, 资料编号, 名称, 借用人, 数量, 借用时间, 归还时间,
		/// 备注.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.keyTextBox = new TextBox();
			this.numTextBox = new TextBox();
			this.GroupBox1 = new GroupBox();
			this.querydrawTextBox = new TextBox();
			this.Label10 = new Label();
			this.querynameComboBox = new ComboBox();
			this.Label5 = new Label();
			this.drawTextBox = new TextBox();
			this.Label1 = new Label();
			this.borrowerDG = new DataGrid();
			this.DataSet21 = new DataSet2();
			this.Label2 = new Label();
			this.Label6 = new Label();
			this.Label3 = new Label();
			this.borrowerTextBox = new TextBox();
			this.demoTextBox = new TextBox();
			this.dateTextBox = new TextBox();
			this.returnBtn = new Button();
			this.Label4 = new Label();
			this.Label8 = new Label();
			this.OdbcDataAdapter1 = new OdbcDataAdapter();
			this.OdbcSelectCommand1 = new OdbcCommand();
			this.OdbcConnection1 = new OdbcConnection();
			this.OdbcUpdateCommand1 = new OdbcCommand();
			this.OdbcInsertCommand1 = new OdbcCommand();
			this.queryBtn = new Button();
			this.oldqueryBtn = new Button();
			this.GroupBox1.SuspendLayout();
			((ISupportInitialize)this.borrowerDG).BeginInit();
			((ISupportInitialize)this.DataSet21).BeginInit();
			base.SuspendLayout();
			System.Drawing.Point location = new System.Drawing.Point(87, 48);
			this.keyTextBox.Location = location;
			this.keyTextBox.Name = "keyTextBox";
			System.Drawing.Size size = new System.Drawing.Size(125, 21);
			this.keyTextBox.Size = size;
			this.keyTextBox.TabIndex = 23;
			this.keyTextBox.Text = "";
			this.numTextBox.BackColor = System.Drawing.Color.Gainsboro;
			this.numTextBox.Enabled = false;
			location = new System.Drawing.Point(88, 16);
			this.numTextBox.Location = location;
			this.numTextBox.Name = "numTextBox";
			size = new System.Drawing.Size(72, 21);
			this.numTextBox.Size = size;
			this.numTextBox.TabIndex = 22;
			this.numTextBox.Text = "";
			this.GroupBox1.Controls.Add(this.querydrawTextBox);
			this.GroupBox1.Controls.Add(this.Label10);
			this.GroupBox1.Controls.Add(this.querynameComboBox);
			this.GroupBox1.Controls.Add(this.Label5);
			location = new System.Drawing.Point(408, 16);
			this.GroupBox1.Location = location;
			this.GroupBox1.Name = "GroupBox1";
			size = new System.Drawing.Size(240, 88);
			this.GroupBox1.Size = size;
			this.GroupBox1.TabIndex = 28;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "查询条件";
			location = new System.Drawing.Point(46, 55);
			this.querydrawTextBox.Location = location;
			this.querydrawTextBox.Name = "querydrawTextBox";
			size = new System.Drawing.Size(176, 21);
			this.querydrawTextBox.Size = size;
			this.querydrawTextBox.TabIndex = 9;
			this.querydrawTextBox.Text = "";
			location = new System.Drawing.Point(8, 22);
			this.Label10.Location = location;
			this.Label10.Name = "Label10";
			size = new System.Drawing.Size(32, 16);
			this.Label10.Size = size;
			this.Label10.TabIndex = 3;
			this.Label10.Text = "姓名：";
			location = new System.Drawing.Point(48, 22);
			this.querynameComboBox.Location = location;
			this.querynameComboBox.Name = "querynameComboBox";
			size = new System.Drawing.Size(175, 20);
			this.querynameComboBox.Size = size;
			this.querynameComboBox.TabIndex = 8;
			this.querynameComboBox.Text = "All";
			location = new System.Drawing.Point(8, 56);
			this.Label5.Location = location;
			this.Label5.Name = "Label5";
			size = new System.Drawing.Size(32, 16);
			this.Label5.Size = size;
			this.Label5.TabIndex = 3;
			this.Label5.Text = "名称：";
			this.drawTextBox.BackColor = System.Drawing.Color.DarkOrange;
			location = new System.Drawing.Point(88, 80);
			this.drawTextBox.Location = location;
			this.drawTextBox.Name = "drawTextBox";
			this.drawTextBox.ReadOnly = true;
			size = new System.Drawing.Size(299, 21);
			this.drawTextBox.Size = size;
			this.drawTextBox.TabIndex = 25;
			this.drawTextBox.Text = "";
			location = new System.Drawing.Point(40, 16);
			this.Label1.Location = location;
			this.Label1.Name = "Label1";
			size = new System.Drawing.Size(48, 16);
			this.Label1.Size = size;
			this.Label1.TabIndex = 16;
			this.Label1.Text = "编号：";
			this.borrowerDG.AllowNavigation = false;
			this.borrowerDG.AllowSorting = false;
			this.borrowerDG.AlternatingBackColor = System.Drawing.Color.SkyBlue;
			this.borrowerDG.DataMember = "";
			this.borrowerDG.DataSource = this.DataSet21.流水帐;
			this.borrowerDG.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			location = new System.Drawing.Point(8, 184);
			this.borrowerDG.Location = location;
			this.borrowerDG.Name = "borrowerDG";
			this.borrowerDG.ReadOnly = true;
			size = new System.Drawing.Size(656, 168);
			this.borrowerDG.Size = size;
			this.borrowerDG.TabIndex = 8;
			this.DataSet21.DataSetName = "DataSet2";
			this.DataSet21.Locale = new System.Globalization.CultureInfo("zh-CN");
			location = new System.Drawing.Point(16, 50);
			this.Label2.Location = location;
			this.Label2.Name = "Label2";
			size = new System.Drawing.Size(72, 16);
			this.Label2.Size = size;
			this.Label2.TabIndex = 11;
			this.Label2.Text = "资料编号：";
			location = new System.Drawing.Point(192, 114);
			this.Label6.Location = location;
			this.Label6.Name = "Label6";
			size = new System.Drawing.Size(72, 16);
			this.Label6.Size = size;
			this.Label6.TabIndex = 9;
			this.Label6.Text = "借用时间：";
			location = new System.Drawing.Point(40, 80);
			this.Label3.Location = location;
			this.Label3.Name = "Label3";
			size = new System.Drawing.Size(48, 16);
			this.Label3.Size = size;
			this.Label3.TabIndex = 14;
			this.Label3.Text = "名称：";
			location = new System.Drawing.Point(88, 111);
			this.borrowerTextBox.Location = location;
			this.borrowerTextBox.Name = "borrowerTextBox";
			this.borrowerTextBox.ReadOnly = true;
			size = new System.Drawing.Size(64, 21);
			this.borrowerTextBox.Size = size;
			this.borrowerTextBox.TabIndex = 24;
			this.borrowerTextBox.Text = "";
			location = new System.Drawing.Point(85, 154);
			this.demoTextBox.Location = location;
			this.demoTextBox.Name = "demoTextBox";
			this.demoTextBox.ReadOnly = true;
			size = new System.Drawing.Size(299, 21);
			this.demoTextBox.Size = size;
			this.demoTextBox.TabIndex = 26;
			this.demoTextBox.Text = "";
			location = new System.Drawing.Point(264, 112);
			this.dateTextBox.Location = location;
			this.dateTextBox.Name = "dateTextBox";
			this.dateTextBox.ReadOnly = true;
			size = new System.Drawing.Size(121, 21);
			this.dateTextBox.Size = size;
			this.dateTextBox.TabIndex = 20;
			this.dateTextBox.Text = "";
			location = new System.Drawing.Point(224, 16);
			this.returnBtn.Location = location;
			this.returnBtn.Name = "returnBtn";
			size = new System.Drawing.Size(104, 25);
			this.returnBtn.Size = size;
			this.returnBtn.TabIndex = 17;
			this.returnBtn.Text = "归还";
			location = new System.Drawing.Point(27, 113);
			this.Label4.Location = location;
			this.Label4.Name = "Label4";
			size = new System.Drawing.Size(60, 16);
			this.Label4.Size = size;
			this.Label4.TabIndex = 15;
			this.Label4.Text = "借用人：";
			location = new System.Drawing.Point(37, 154);
			this.Label8.Location = location;
			this.Label8.Name = "Label8";
			size = new System.Drawing.Size(42, 16);
			this.Label8.Size = size;
			this.Label8.TabIndex = 13;
			this.Label8.Text = "备注：";
			this.OdbcDataAdapter1.InsertCommand = this.OdbcInsertCommand1;
			this.OdbcDataAdapter1.SelectCommand = this.OdbcSelectCommand1;
			this.OdbcDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[]
			{
				new System.Data.Common.DataTableMapping("Table", "流水帐", new System.Data.Common.DataColumnMapping[]
				{
					new System.Data.Common.DataColumnMapping("编号", "编号"),
					new System.Data.Common.DataColumnMapping("资料编号", "资料编号"),
					new System.Data.Common.DataColumnMapping("名称", "名称"),
					new System.Data.Common.DataColumnMapping("借用人", "借用人"),
					new System.Data.Common.DataColumnMapping("数量", "数量"),
					new System.Data.Common.DataColumnMapping("借用时间", "借用时间"),
					new System.Data.Common.DataColumnMapping("归还时间", "归还时间"),
					new System.Data.Common.DataColumnMapping("备注", "备注")
				})
			});
			this.OdbcDataAdapter1.UpdateCommand = this.OdbcUpdateCommand1;
			this.OdbcSelectCommand1.CommandText = "SELECT 编号, 资料编号, 名称, 借用人, 数量, 借用时间, 归还时间, 备注 FROM 流水帐 order by 借用人";
			this.OdbcSelectCommand1.Connection = this.OdbcConnection1;
			this.OdbcConnection1.ConnectionString = "MaxBufferSize=2048;FIL=MS Access;DSN=JYdatum;PageTimeout=5;UID=admin;DriverId=25";
			this.OdbcUpdateCommand1.Connection = this.OdbcConnection1;
			this.OdbcInsertCommand1.Connection = this.OdbcConnection1;
			location = new System.Drawing.Point(464, 112);
			this.queryBtn.Location = location;
			this.queryBtn.Name = "queryBtn";
			size = new System.Drawing.Size(184, 24);
			this.queryBtn.Size = size;
			this.queryBtn.TabIndex = 29;
			this.queryBtn.Text = "查询";
			location = new System.Drawing.Point(464, 152);
			this.oldqueryBtn.Location = location;
			this.oldqueryBtn.Name = "oldqueryBtn";
			size = new System.Drawing.Size(184, 24);
			this.oldqueryBtn.Size = size;
			this.oldqueryBtn.TabIndex = 29;
			this.oldqueryBtn.Text = "老客户查询";
			size = new System.Drawing.Size(6, 14);
			this.AutoScaleBaseSize = size;
			size = new System.Drawing.Size(664, 360);
			this.ClientSize = size;
			this.Controls.Add(this.queryBtn);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.borrowerDG);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.borrowerTextBox);
			this.Controls.Add(this.demoTextBox);
			this.Controls.Add(this.dateTextBox);
			this.Controls.Add(this.returnBtn);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.keyTextBox);
			this.Controls.Add(this.numTextBox);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.drawTextBox);
			this.Controls.Add(this.oldqueryBtn);
			this.Name = "returnForm";
			this.Text = "资料归还";
			this.GroupBox1.ResumeLayout(false);
			((ISupportInitialize)this.borrowerDG).EndInit();
			((ISupportInitialize)this.DataSet21).EndInit();
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Picks one of four queries from two tests: whether the trimmed name box is empty, and
		/// whether the trimmed combo text equals "All". The four conditions exclude each other and
		/// cover every case, so exactly one fill runs. The compare is case-sensitive, so "all" is
		/// treated as a borrower name. Example: name "X" with combo "All" lists rows where 名称 = X.
		/// </summary>
		private void queryBtn_Click(object sender, EventArgs e)
		{
			// Clearing the boxes empties keyTextBox, so the return button refuses to act until a
			// row of the new result is picked.
			this.numTextBox.Text = "";
			this.keyTextBox.Text = "";
			this.drawTextBox.Text = "";
			this.dateTextBox.Text = "";
			this.demoTextBox.Text = "";
			this.borrowerTextBox.Text = "";
			if (Operators.CompareString(Strings.Trim(this.querydrawTextBox.Text), "", false) == 0 & Operators.CompareString(Strings.Trim(this.querynameComboBox.Text), "All", false) == 0)
			{
				this.OdbcSelectCommand1.CommandText = "SELECT * FROM 流水帐 order by 借用人";
				// The command is shared, and ODBC binds ? markers by position. Any parameters left
				// over from an earlier query would bind here, so the list is cleared even when the
				// text has no markers.
				this.OdbcSelectCommand1.Parameters.Clear();
				// Emptying the table first makes the grid show only the new result instead of
				// adding it to the rows already loaded.
				this.DataSet21.Clear();
				this.OdbcConnection1.Open();
				this.OdbcDataAdapter1.Fill(this.DataSet21);
				this.OdbcConnection1.Close();
			}
			if (Operators.CompareString(Strings.Trim(this.querydrawTextBox.Text), "", false) != 0 & Operators.CompareString(Strings.Trim(this.querynameComboBox.Text), "All", false) == 0)
			{
				this.OdbcSelectCommand1.CommandText = "SELECT * FROM 流水帐 where 名称=? order by 借用人";
				this.OdbcSelectCommand1.Parameters.Clear();
				// ODBC ignores the "@name" label and binds by order. The value fills the single ?
				// marker.
				this.OdbcSelectCommand1.Parameters.AddWithValue("@name", Strings.Trim(this.querydrawTextBox.Text));
				this.DataSet21.Clear();
				this.OdbcConnection1.Open();
				this.OdbcDataAdapter1.Fill(this.DataSet21);
				this.OdbcConnection1.Close();
			}
			if (Operators.CompareString(Strings.Trim(this.querydrawTextBox.Text), "", false) != 0 & Operators.CompareString(Strings.Trim(this.querynameComboBox.Text), "All", false) != 0)
			{
				this.OdbcSelectCommand1.CommandText = "SELECT * FROM 流水帐 where 名称=? and 借用人=? order by 借用人";
				this.OdbcSelectCommand1.Parameters.Clear();
				this.OdbcSelectCommand1.Parameters.AddWithValue("@name", this.querydrawTextBox.Text);
				// Order matters here: the first value added goes to 名称=? and the second to 借用人=?.
				this.OdbcSelectCommand1.Parameters.AddWithValue("@borrower", Strings.Trim(this.querynameComboBox.Text));
				this.DataSet21.Clear();
				this.OdbcConnection1.Open();
				this.OdbcDataAdapter1.Fill(this.DataSet21);
				this.OdbcConnection1.Close();
			}
			if (Operators.CompareString(Strings.Trim(this.querydrawTextBox.Text), "", false) == 0 & Operators.CompareString(Strings.Trim(this.querynameComboBox.Text), "All", false) != 0)
			{
				this.OdbcSelectCommand1.CommandText = "SELECT * FROM 流水帐 where  借用人=? order by 借用人";
				this.OdbcSelectCommand1.Parameters.Clear();
				this.OdbcSelectCommand1.Parameters.AddWithValue("@borrower", Strings.Trim(this.querynameComboBox.Text));
				this.DataSet21.Clear();
				this.OdbcConnection1.Open();
				this.OdbcDataAdapter1.Fill(this.DataSet21);
				this.OdbcConnection1.Close();
			}
		}
		private void borrowerDG_CurrentCellChanged(object sender, EventArgs e)
		{
			// Column 0 is read outside the try block, so an error while reading it reaches the
			// caller. Only the reads of the other columns are caught.
			this.numTextBox.Text = Conversions.ToString(this.borrowerDG[this.borrowerDG.CurrentRowIndex, 0]);
			try
			{
				// Indexes follow the mapping order: 2 is 名称, 3 is 借用人, 5 is 借用时间, 1 is 资料编号 and 7
				// is 备注. Columns 4 (数量) and 6 (归还时间) are not copied.
				this.drawTextBox.Text = Convert.ToString(this.borrowerDG[this.borrowerDG.CurrentRowIndex, 2]);
				this.borrowerTextBox.Text = Convert.ToString(this.borrowerDG[this.borrowerDG.CurrentRowIndex, 3]);
				this.dateTextBox.Text = Convert.ToString(this.borrowerDG[this.borrowerDG.CurrentRowIndex, 5]);
				this.keyTextBox.Text = Convert.ToString(this.borrowerDG[this.borrowerDG.CurrentRowIndex, 1]);
				this.demoTextBox.Text = Convert.ToString(this.borrowerDG[this.borrowerDG.CurrentRowIndex, 7]);
			}
			catch (Exception ex)
			{
				// Errors reading columns 1–7 are swallowed; a NULL column reads as "", so no box
				// keeps the old record's value.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Builds the borrower list only while the list is empty, which in practice means on the
		/// first click. After that the list stays fixed until Label10_Click rebuilds it.
		/// </summary>
		private void querynameComboBox_Click(object sender, EventArgs e)
		{
			if (this.querynameComboBox.Items.Count < 1)
			{
				this.querynameComboBox.Items.Clear();
				this.querynameComboBox.Items.Add("All");
				string borrower = "";
				if (this.DataSet21.流水帐.Rows.Count > 0)
				{
					// A name is added only when it differs from the previous row's, so duplicates
					// collapse only because every query orders rows by 借用人. Unsorted names such as
					// A, A, B, A would list A, B, A.
					borrower = Strings.Trim(Conversions.ToString(this.borrowerDG[0, 3]));
					this.querynameComboBox.Items.Add(borrower);
				}
				// lastRow is the highest row index in the ledger table. With 5 rows the loop runs
				// i = 1..4.
				int lastRow = checked(this.DataSet21.流水帐.Rows.Count - 1);
				int i = 1;
				while (i <= lastRow)
				{
					if (Operators.CompareString(borrower, Strings.Trim(Conversions.ToString(this.borrowerDG[i, 3])), false) != 0)
					{
						borrower = Strings.Trim(Conversions.ToString(this.borrowerDG[i, 3]));
						this.querynameComboBox.Items.Add(borrower);
					}
					i = checked(i + 1);
				}
				// Moves focus to the name box once the list has been built.
				this.querydrawTextBox.Focus();
			}
		}
		/// <summary>
		/// Returns one copy of the selected item. It writes the selected ledger row first and the
		/// stock row second, each with its own open and close, so a failure in the second step
		/// leaves the ledger already updated. A loan already returned changes neither.
		/// </summary>
		private void returnBtn_Click(object sender, EventArgs e)
		{
			string text = "确实要归还此资料吗？\r\n\r\n" + this.drawTextBox.Text + " ： " + this.borrowerTextBox.Text + "\r\n每次只能归还一份！";
			// Only keyTextBox is checked for text here. numTextBox is first checked when it is
			// converted further down.
			if (Operators.CompareString(Strings.Trim(this.keyTextBox.Text), "", false) != 0)
			{
				if (Interaction.MsgBox(text, MsgBoxStyle.YesNo, null) == MsgBoxResult.Yes)
				{
					// An empty note or 借出 becomes 已归还, and any other note is kept and written
					// unchanged. The box shows the new note even if the update below ends up
					// matching no row.
					if (Operators.CompareString(this.demoTextBox.Text, "", false) == 0 | Operators.CompareString(this.demoTextBox.Text, "借出", false) == 0)
					{
						this.demoTextBox.Text = "已归还";
					}
					// This alias is the same object as OdbcUpdateCommand1 and as the adapter's
					// UpdateCommand. The text set here is therefore what runs below.
					OdbcCommand updateCommand = this.OdbcUpdateCommand1;
					// The return time is put into the SQL as text in the current culture's date
					// format. Only the note and the ledger row's number are bound as parameters.
					updateCommand.CommandText = string.Concat(new string[]
					{
						"UPDATE  流水帐 SET 数量=数量-1,归还时间='",
						Conversions.ToString(DateTime.Now),
						"',备注=? WHERE 编号=? and 归还时间 is null"
					});
					updateCommand.Parameters.Clear();
					updateCommand.Parameters.AddWithValue("@note", this.demoTextBox.Text);
					// The number goes in as a double. A box holding non-numeric text throws here,
					// before the connection is opened, so nothing is written.
					updateCommand.Parameters.AddWithValue("@key", Conversions.ToDouble(this.numTextBox.Text));
					this.OdbcConnection1.Open();
					// Because of the 归还时间 is null condition, the result counts only rows whose
					// loan was still open.
					int returned = this.OdbcDataAdapter1.UpdateCommand.ExecuteNonQuery();
					this.OdbcConnection1.Close();
					// A zero count means numTextBox matched no open loan. The stock table is then
					// left untouched.
					if (returned == 0)
					{
						return;
					}
					// The stock row is found by 资料编号 from keyTextBox, not by the ledger's 编号.
					// Adding one here balances the 数量-1 written to the ledger.
					this.OdbcUpdateCommand1.CommandText = "UPDATE  入库表 SET 数量=数量+1 WHERE 编号=?";
					this.OdbcUpdateCommand1.Parameters.Clear();
					// keyTextBox must hold text that converts to a number. The conversion runs
					// after the ledger write has already been made.
					this.OdbcUpdateCommand1.Parameters.AddWithValue("@key", Conversions.ToDouble(this.keyTextBox.Text));
					this.OdbcConnection1.Open();
					this.OdbcDataAdapter1.UpdateCommand.ExecuteNonQuery();
					this.OdbcConnection1.Close();
					// The data set is not refilled here, so the grid keeps showing the old row
					// until the next query.
					return;
				}
			}
			else
			{
				Interaction.MsgBox("资料编号不能为空！", MsgBoxStyle.OkOnly, null);
			}
		}
		/// <summary>
		/// Runs the same steps as the combo's first click but with no empty-list check. This
		/// rebuilds the list from whichever rows the last query loaded.
		/// </summary>
		private void Label10_Click(object sender, EventArgs e)
		{
			this.querynameComboBox.Items.Clear();
			this.querynameComboBox.Items.Add("All");
			string borrower = "";
			if (this.DataSet21.流水帐.Rows.Count > 0)
			{
				borrower = Strings.Trim(Conversions.ToString(this.borrowerDG[0, 3]));
				this.querynameComboBox.Items.Add(borrower);
			}
			// With no rows, lastRow is -1 and the loop never runs, so the list holds only "All".
			// With one row, lastRow is 0 and only row 0's name, added above, appears.
			int lastRow = checked(this.DataSet21.流水帐.Rows.Count - 1);
			int i = 1;
			while (i <= lastRow)
			{
				if (Operators.CompareString(borrower, Strings.Trim(Conversions.ToString(this.borrowerDG[i, 3])), false) != 0)
				{
					borrower = Strings.Trim(Conversions.ToString(this.borrowerDG[i, 3]));
					this.querynameComboBox.Items.Add(borrower);
				}
				i = checked(i + 1);
			}
			this.querydrawTextBox.Focus();
		}
		/// <summary>
		/// Lists loans still open and at least 60 days old: borrow time on or before now minus 60
		/// days, with no return time.
		/// </summary>
		private void oldqueryBtn_Click(object sender, EventArgs e)
		{
			this.numTextBox.Text = "";
			this.keyTextBox.Text = "";
			this.drawTextBox.Text = "";
			this.dateTextBox.Text = "";
			this.demoTextBox.Text = "";
			this.borrowerTextBox.Text = "";
			DateTime dateTime = DateTime.Now.AddDays(-60.0);
			// The cutoff goes into the SQL as text in the current culture's date format, including
			// the time of day unless that time is midnight.
			this.OdbcSelectCommand1.CommandText = "SELECT * FROM 流水帐 where 借用时间<='" + Conversions.ToString(dateTime) + "' and 归还时间 is null order by 借用人";
			// The new text has no ? markers, but parameters left by an earlier query are still
			// removed so nothing extra is sent.
			this.OdbcSelectCommand1.Parameters.Clear();
			// As in queryBtn_Click, emptying the table first makes the grid show only these loans.
			// The borrower list is not rebuilt.
			this.DataSet21.Clear();
			this.OdbcConnection1.Open();
			this.OdbcDataAdapter1.Fill(this.DataSet21);
			this.OdbcConnection1.Close();
		}
	}
}
