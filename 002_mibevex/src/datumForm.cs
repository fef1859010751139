/*
 * Keeps a stock table 入库表 and a lending ledger 流水帐 in an ODBC database, all behind one dialog. The
 * constructor fills DataSet11 from 入库表, and the read-only grid shows it. Moving the grid's current
 * cell copies that row into the edit boxes. addBtn inserts the boxes as a new row, and lendBtn
 * logs a loan and lowers the stored 数量 by one. queryBtn rewrites the select command of
 * OdbcDataAdapter1 from the two filter fields and refills the dataset, and the company filter list
 * is built from whatever rows are loaded. Each database step opens the shared OdbcConnection1,
 * runs one fill or command, and closes it straight after.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace mibevex
{
	public class datumForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The controls are built first because the connection, the adapter and the typed dataset
		/// only exist after InitializeComponent runs. The constructor then loads all of 入库表 with
		/// the designer's select text, which orders rows by 公司.
		/// </summary>
		public datumForm()
		{
			InitializeComponent();
			// Opening and closing around the fill leaves the connection closed by the time the
			// form is shown.
			OdbcConnection1.Open();
            ((System.Data.Common.DbDataAdapter)OdbcDataAdapter1).Fill((System.Data.DataSet)DataSet11);
            OdbcConnection1.Close();

		}

		//Form 重写 Dispose，以清理组件列表。
		[System.Diagnostics.DebuggerHidden()]
		protected override void Dispose(bool disposing)
		{
			// The designer's components are released only on explicit disposal. When disposing is
			// false, only the base class cleanup runs.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//Windows 窗体设计器所必需的
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.DataGrid _datumDG;
		/// <summary>
		/// The setter moves the CurrentCellChanged handler from the old grid to the new one. So the
		/// assignment in InitializeComponent is what wires the handler, and setting the property to
		/// null only detaches it. Synchronized makes the setter lock the form instance; the other
		/// event-carrying properties below follow the same pattern.
		/// </summary>
		internal virtual System.Windows.Forms.DataGrid datumDG
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _datumDG; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set
			{
				System.EventHandler obj = datumDG_CurrentCellChanged;
				if (_datumDG != null) {
					_datumDG.CurrentCellChanged -= obj;
				}
				_datumDG = value;
				if (_datumDG != null) {
					_datumDG.CurrentCellChanged += obj;
				}
			}
		}
		private System.Windows.Forms.Label _Label1;
		internal virtual System.Windows.Forms.Label Label1
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label1; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _Label1 = value; }
		}
		private System.Windows.Forms.Label _Label2;
		internal virtual System.Windows.Forms.Label Label2
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label2; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _Label2 = value; }
		}
		private System.Windows.Forms.Label _Label3;
		internal virtual System.Windows.Forms.Label Label3
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label3; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _Label3 = value; }
		}
		private System.Windows.Forms.Label _Label4;
		internal virtual System.Windows.Forms.Label Label4
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label4; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _Label4 = value; }
		}
		private System.Windows.Forms.Label _Label5;
		internal virtual System.Windows.Forms.Label Label5
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label5; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _Label5 = value; }
		}
		private System.Windows.Forms.Label _Label6;
		internal virtual System.Windows.Forms.Label Label6
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label6; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _Label6 = value; }
		}
		private System.Windows.Forms.Label _Label7;
		internal virtual System.Windows.Forms.Label Label7
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label7; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _Label7 = value; }
		}
		private System.Windows.Forms.Label _Label8;
		internal virtual System.Windows.Forms.Label Label8
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label8; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _Label8 = value; }
		}
		private System.Windows.Forms.Button _queryBtn;
		/// <summary>
		/// Assigning the button is what attaches queryBtn_Click to its Click event.
		/// </summary>
		internal virtual System.Windows.Forms.Button queryBtn
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _queryBtn; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set
			{
				System.EventHandler obj = queryBtn_Click;
				if (_queryBtn != null) {
					_queryBtn.Click -= obj;
				}
				_queryBtn = value;
				if (_queryBtn != null) {
					_queryBtn.Click += obj;
				}
			}
		}
		private System.Windows.Forms.Button _lendBtn;
		/// <summary>
		/// Assigning the button is what attaches lendBtn_Click to its Click event.
		/// </summary>
		internal virtual System.Windows.Forms.Button lendBtn
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _lendBtn; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set
			{
				System.EventHandler obj = lendBtn_Click;
				if (_lendBtn != null) {
					_lendBtn.Click -= obj;
				}
				_lendBtn = value;
				if (_lendBtn != null) {
					_lendBtn.Click += obj;
				}
			}
		}
		private System.Windows.Forms.TextBox _numTextBox;
		/// <summary>
		/// The box is disabled, so its text comes only from the grid's cell change; lendBtn_Click
		/// uses it as the 编号 key.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox numTextBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _numTextBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _numTextBox = value; }
		}
		private System.Windows.Forms.TextBox _positionTextBox;
		internal virtual System.Windows.Forms.TextBox positionTextBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _positionTextBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _positionTextBox = value; }
		}
		private System.Windows.Forms.TextBox _quantityTextBox;
		internal virtual System.Windows.Forms.TextBox quantityTextBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _quantityTextBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _quantityTextBox = value; }
		}
		private System.Windows.Forms.TextBox _drawTextBox;
		internal virtual System.Windows.Forms.TextBox drawTextBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _drawTextBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _drawTextBox = value; }
		}
		private System.Windows.Forms.TextBox _demoTextBox;
		internal virtual System.Windows.Forms.TextBox demoTextBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _demoTextBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _demoTextBox = value; }
		}
		private System.Windows.Forms.TextBox _boxnumTextBox;
		internal virtual System.Windows.Forms.TextBox boxnumTextBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _boxnumTextBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _boxnumTextBox = value; }
		}
		private System.Windows.Forms.TextBox _dateTextBox;
		internal virtual System.Windows.Forms.TextBox dateTextBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _dateTextBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _dateTextBox = value; }
		}
		private System.Windows.Forms.TextBox _companyTextBox;
		internal virtual System.Windows.Forms.TextBox companyTextBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _companyTextBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _companyTextBox = value; }
		}
		private System.Windows.Forms.GroupBox _GroupBox1;
		internal virtual System.Windows.Forms.GroupBox GroupBox1
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _GroupBox1; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _GroupBox1 = value; }
		}
		private System.Windows.Forms.Label _Label9;
		internal virtual System.Windows.Forms.Label Label9
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label9; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set
			{
				System.EventHandler obj = Label9_Click;
				if (_Label9 != null) {
					_Label9.Click -= obj;
				}
				_Label9 = value;
				if (_Label9 != null) {
					_Label9.Click += obj;
				}
			}
		}
		private System.Windows.Forms.Label _Label10;
		internal virtual System.Windows.Forms.Label Label10
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _Label10; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _Label10 = value; }
		}
		private System.Windows.Forms.Button _addBtn;
		/// <summary>
		/// Assigning the button is what attaches addBtn_Click to its Click event.
		/// </summary>
		internal virtual System.Windows.Forms.Button addBtn
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _addBtn; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set
			{
				System.EventHandler obj = addBtn_Click;
				if (_addBtn != null) {
					_addBtn.Click -= obj;
				}
				_addBtn = value;
				if (_addBtn != null) {
					_addBtn.Click += obj;
				}
			}
		}
		private System.Windows.Forms.ComboBox _companyComboBox;
		/// <summary>
		/// Wires companyComboBox_Click to the box's Click, so the company list is built on the
		/// first click rather than when the form opens.
		/// </summary>
		internal virtual System.Windows.Forms.ComboBox companyComboBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _companyComboBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set
			{
				System.EventHandler obj = companyComboBox_Click;
				if (_companyComboBox != null) {
					_companyComboBox.Click -= obj;
				}
				_companyComboBox = value;
				if (_companyComboBox != null) {
					_companyComboBox.Click += obj;
				}
			}
		}
		private System.Windows.Forms.TextBox _querydrawTextBox;
		internal virtual System.Windows.Forms.TextBox querydrawTextBox
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _querydrawTextBox; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _querydrawTextBox = value; }
		}
		private System.Data.Odbc.OdbcConnection _OdbcConnection1;
		/// <summary>
		/// This connection is shared by every command on the form; each handler opens it around a
		/// single operation.
		/// </summary>
		internal virtual System.Data.Odbc.OdbcConnection OdbcConnection1
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _OdbcConnection1; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _OdbcConnection1 = value; }
		}
		private System.Data.Odbc.OdbcDataAdapter _OdbcDataAdapter1;
		/// <summary>
		/// This adapter fills and inserts into 入库表. queryBtn_Click rewrites its SelectCommand text,
		/// and lendBtn_Click rewrites its UpdateCommand text.
		/// </summary>
		internal virtual System.Data.Odbc.OdbcDataAdapter OdbcDataAdapter1
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _OdbcDataAdapter1; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _OdbcDataAdapter1 = value; }
		}
		private System.Data.Odbc.OdbcCommand _OdbcSelectCommand1;
		internal virtual System.Data.Odbc.OdbcCommand OdbcSelectCommand1
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _OdbcSelectCommand1; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _OdbcSelectCommand1 = value; }
		}
		private System.Data.Odbc.OdbcCommand _OdbcInsertCommand1;
		internal virtual System.Data.Odbc.OdbcCommand OdbcInsertCommand1
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _OdbcInsertCommand1; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _OdbcInsertCommand1 = value; }
		}
		private System.Data.Odbc.OdbcCommand _OdbcUpdateCommand1;
		internal virtual System.Data.Odbc.OdbcCommand OdbcUpdateCommand1
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _OdbcUpdateCommand1; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _OdbcUpdateCommand1 = value; }
		}
		private DataSet1 _DataSet11;
		/// <summary>
		/// Holds the 入库表 rows the grid is bound to. Queries clear and refill it, and the company
		/// list is built from its rows.
		/// </summary>
		internal virtual DataSet1 DataSet11
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _DataSet11; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _DataSet11 = value; }
		}
		private System.Data.Odbc.OdbcDataAdapter _OdbcDataAdapter2;
		/// <summary>
		/// Mapped to 流水帐; the handlers shown only run its InsertCommand, from lendBtn_Click.
		/// </summary>
		internal virtual System.Data.Odbc.OdbcDataAdapter OdbcDataAdapter2
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _OdbcDataAdapter2; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _OdbcDataAdapter2 = value; }
		}
		private System.Data.Odbc.OdbcCommand _OdbcSelectCommand2;
		internal virtual System.Data.Odbc.OdbcCommand OdbcSelectCommand2
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _OdbcSelectCommand2; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _OdbcSelectCommand2 = value; }
		}
		private System.Data.Odbc.OdbcCommand _OdbcInsertCommand2;
		internal virtual System.Data.Odbc.OdbcCommand OdbcInsertCommand2
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _OdbcInsertCommand2; }
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set { _OdbcInsertCommand2 = value; }
		}
		private System.Windows.Forms.DateTimePicker _DateTimePicker1;
		internal virtual System.Windows.Forms.DateTimePicker DateTimePicker1
		{
			[System.Diagnostics.DebuggerStepThrough()]get { return _DateTimePicker1; }
			// Wires DateTimePicker1_ValueChanged, so picking a date writes it into dateTextBox.
			[System.Diagnostics.DebuggerStepThrough()][MethodImpl(MethodImplOptions.Synchronized)]set
			{
				System.EventHandler obj = DateTimePicker1_ValueChanged;
				if (_DateTimePicker1 != null) {
					_DateTimePicker1.ValueChanged -= obj;
				}
				_DateTimePicker1 = value;
				if (_DateTimePicker1 != null) {
					_DateTimePicker1.ValueChanged += obj;
				}
			}
		}

		//注意: 以下过程是 Windows 窗体设计器所必需的
		//可以使用 Windows 窗体设计器修改它。  
		//不要使用代码编辑器修改它。
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(datumForm));
			this.datumDG = new System.Windows.Forms.DataGrid();
			this.DataSet11 = new DataSet1();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.queryBtn = new System.Windows.Forms.Button();
			this.lendBtn = new System.Windows.Forms.Button();
			this.numTextBox = new System.Windows.Forms.TextBox();
			this.positionTextBox = new System.Windows.Forms.TextBox();
			this.quantityTextBox = new System.Windows.Forms.TextBox();
			this.drawTextBox = new System.Windows.Forms.TextBox();
			this.demoTextBox = new System.Windows.Forms.TextBox();
			this.boxnumTextBox = new System.Windows.Forms.TextBox();
			this.dateTextBox = new System.Windows.Forms.TextBox();
			this.companyTextBox = new System.Windows.Forms.TextBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.companyComboBox = new System.Windows.Forms.ComboBox();
			this.Label10 = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.querydrawTextBox = new System.Windows.Forms.TextBox();
			this.addBtn = new System.Windows.Forms.Button();
			this.OdbcConnection1 = new System.Data.Odbc.OdbcConnection();
			this.OdbcDataAdapter1 = new System.Data.Odbc.OdbcDataAdapter();
			this.OdbcInsertCommand1 = new System.Data.Odbc.OdbcCommand();
			this.OdbcSelectCommand1 = new System.Data.Odbc.OdbcCommand();
			this.OdbcUpdateCommand1 = new System.Data.Odbc.OdbcCommand();
			this.OdbcDataAdapter2 = new System.Data.Odbc.OdbcDataAdapter();
			this.OdbcInsertCommand2 = new System.Data.Odbc.OdbcCommand();
			this.OdbcSelectCommand2 = new System.Data.Odbc.OdbcCommand();
			this.DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			((System.ComponentModel.ISupportInitialize)this.datumDG).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.DataSet11).BeginInit();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//datumDG
			//
			this.datumDG.AllowNavigation = false;
			this.datumDG.AllowSorting = false;
			this.datumDG.AlternatingBackColor = System.Drawing.Color.SkyBlue;
			this.datumDG.DataMember = "";
            this.datumDG.DataSource = this.DataSet11.入库表;
			this.datumDG.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.datumDG.Location = new System.Drawing.Point(0, 179);
			this.datumDG.Name = "datumDG";
			this.datumDG.ReadOnly = true;
			this.datumDG.Size = new System.Drawing.Size(656, 229);
			this.datumDG.TabIndex = 0;
			//
			//DataSet11
			//
			this.DataSet11.DataSetName = "DataSet1";
			this.DataSet11.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.DataSet11.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(34, 12);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(48, 16);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "编号：";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(8, 43);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(72, 16);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "存放位置：";
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(30, 75);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(48, 16);
			this.Label3.TabIndex = 1;
			this.Label3.Text = "公司：";
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(30, 99);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(42, 16);
			this.Label4.TabIndex = 1;
			this.Label4.Text = "数量：";
			//
			//Label5
			//
			this.Label5.Location = new System.Drawing.Point(30, 126);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(48, 16);
			this.Label5.TabIndex = 1;
			this.Label5.Text = "图名：";
			//
			//Label6
			//
			this.Label6.Location = new System.Drawing.Point(152, 102);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(72, 16);
			this.Label6.TabIndex = 1;
			this.Label6.Text = "入库时间：";
			//
			//Label7
			//
			this.Label7.Location = new System.Drawing.Point(207, 42);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(49, 14);
			this.Label7.TabIndex = 1;
			this.Label7.Text = "柜号：";
			//
			//Label8
			//
			this.Label8.Location = new System.Drawing.Point(29, 154);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(42, 16);
			this.Label8.TabIndex = 1;
			this.Label8.Text = "备注：";
			//
			//queryBtn
			//
			this.queryBtn.Location = new System.Drawing.Point(400, 111);
			this.queryBtn.Name = "queryBtn";
			this.queryBtn.Size = new System.Drawing.Size(144, 25);
			this.queryBtn.TabIndex = 2;
			this.queryBtn.Text = "查询";
			//
			//lendBtn
			//
			this.lendBtn.Location = new System.Drawing.Point(256, 8);
			this.lendBtn.Name = "lendBtn";
			this.lendBtn.Size = new System.Drawing.Size(72, 24);
			this.lendBtn.TabIndex = 3;
			this.lendBtn.Tag = "";
			this.lendBtn.Text = "借出";
			//
			//numTextBox
			//
			this.numTextBox.BackColor = System.Drawing.Color.Gainsboro;
			this.numTextBox.Enabled = false;
			this.numTextBox.Location = new System.Drawing.Point(76, 10);
			this.numTextBox.Name = "numTextBox";
			this.numTextBox.Size = new System.Drawing.Size(72, 21);
			this.numTextBox.TabIndex = 5;
			//
			//positionTextBox
			//
			this.positionTextBox.Location = new System.Drawing.Point(75, 39);
			this.positionTextBox.Name = "positionTextBox";
			this.positionTextBox.Size = new System.Drawing.Size(125, 21);
			this.positionTextBox.TabIndex = 6;
			//
			//quantityTextBox
			//
			this.quantityTextBox.Location = new System.Drawing.Point(76, 98);
			this.quantityTextBox.Name = "quantityTextBox";
			this.quantityTextBox.Size = new System.Drawing.Size(64, 21);
			this.quantityTextBox.TabIndex = 6;
			//
			//drawTextBox
			//
			this.drawTextBox.BackColor = System.Drawing.Color.DarkOrange;
			this.drawTextBox.Location = new System.Drawing.Point(77, 124);
			this.drawTextBox.Name = "drawTextBox";
			this.drawTextBox.Size = new System.Drawing.Size(243, 21);
			this.drawTextBox.TabIndex = 6;
			//
			//demoTextBox
			//
			this.demoTextBox.Location = new System.Drawing.Point(77, 154);
			this.demoTextBox.Name = "demoTextBox";
			this.demoTextBox.Size = new System.Drawing.Size(371, 21);
			this.demoTextBox.TabIndex = 6;
			//
			//boxnumTextBox
			//
			this.boxnumTextBox.Location = new System.Drawing.Point(255, 39);
			this.boxnumTextBox.Name = "boxnumTextBox";
			this.boxnumTextBox.Size = new System.Drawing.Size(121, 21);
			this.boxnumTextBox.TabIndex = 5;
			//
			//dateTextBox
			//
			this.dateTextBox.Location = new System.Drawing.Point(224, 98);
			this.dateTextBox.Name = "dateTextBox";
			this.dateTextBox.Size = new System.Drawing.Size(121, 21);
			this.dateTextBox.TabIndex = 5;
			//
			//companyTextBox
			//
			this.companyTextBox.BackColor = System.Drawing.Color.DarkOrange;
			this.companyTextBox.Location = new System.Drawing.Point(77, 71);
			this.companyTextBox.Name = "companyTextBox";
			this.companyTextBox.Size = new System.Drawing.Size(299, 21);
			this.companyTextBox.TabIndex = 6;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.companyComboBox);
			this.GroupBox1.Controls.Add(this.Label10);
			this.GroupBox1.Controls.Add(this.Label9);
			this.GroupBox1.Controls.Add(this.querydrawTextBox);
			this.GroupBox1.Location = new System.Drawing.Point(400, 8);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(240, 88);
			this.GroupBox1.TabIndex = 7;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "查询条件";
			//
			//companyComboBox
			//
			this.companyComboBox.Location = new System.Drawing.Point(49, 22);
			this.companyComboBox.Name = "companyComboBox";
			this.companyComboBox.Size = new System.Drawing.Size(175, 20);
			this.companyComboBox.TabIndex = 8;
			this.companyComboBox.Text = "All";
			//
			//Label10
			//
			this.Label10.Location = new System.Drawing.Point(8, 56);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(32, 16);
			this.Label10.TabIndex = 3;
			this.Label10.Text = "图号：";
			//
			//Label9
			//
			this.Label9.Location = new System.Drawing.Point(9, 24);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(31, 16);
			this.Label9.TabIndex = 2;
			this.Label9.Text = "公司：";
			//
			//querydrawTextBox
			//
			this.querydrawTextBox.Location = new System.Drawing.Point(48, 54);
			this.querydrawTextBox.Name = "querydrawTextBox";
			this.querydrawTextBox.Size = new System.Drawing.Size(177, 21);
			this.querydrawTextBox.TabIndex = 7;
			//
			//addBtn
			//
			this.addBtn.Location = new System.Drawing.Point(568, 112);
			this.addBtn.Name = "addBtn";
			this.addBtn.Size = new System.Drawing.Size(72, 25);
			this.addBtn.TabIndex = 2;
			this.addBtn.Text = "新增";
			//
			//OdbcConnection1
			//
			this.OdbcConnection1.ConnectionString = "MaxBufferSize=2048;FIL=MS Access;DSN=JYdatum;PageTimeout=5;UID=admin;DriverId" + "=25";
			//
			//OdbcDataAdapter1
			//
			this.OdbcDataAdapter1.InsertCommand = this.OdbcInsertCommand1;
			this.OdbcDataAdapter1.SelectCommand = this.OdbcSelectCommand1;
            this.OdbcDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] { new System.Data.Common.DataTableMapping("Table", "入库表", new System.Data.Common.DataColumnMapping[] {
						new System.Data.Common.DataColumnMapping("编号", "编号"),
						new System.Data.Common.DataColumnMapping("存放位置", "存放位置"),
						new System.Data.Common.DataColumnMapping("公司", "公司"),
						new System.Data.Common.DataColumnMapping("数量", "数量"),
						new System.Data.Common.DataColumnMapping("图号", "图号"),
						new System.Data.Common.DataColumnMapping("入库时间", "入库时间"),
						new System.Data.Common.DataColumnMapping("柜号", "柜号"),
						new System.Data.Common.DataColumnMapping("备注", "备注")})});
			this.OdbcDataAdapter1.UpdateCommand = this.OdbcUpdateCommand1;
			//
			//OdbcInsertCommand1
			//
            this.OdbcInsertCommand1.CommandText = "INSERT INTO 入库表(存放位置, 公司, 数量, 图号, 入库时间, 柜号, 备注) VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.OdbcInsertCommand1.Connection = this.OdbcConnection1;
			this.OdbcInsertCommand1.Parameters.AddRange(new System.Data.Odbc.OdbcParameter[] { new System.Data.Odbc.OdbcParameter("存放位置", System.Data.Odbc.OdbcType.NVarChar, 255, "存放位置"), new System.Data.Odbc.OdbcParameter("公司", System.Data.Odbc.OdbcType.NVarChar, 255, "公司"), new System.Data.Odbc.OdbcParameter("数量", System.Data.Odbc.OdbcType.SmallInt, 0, "数量"), new System.Data.Odbc.OdbcParameter("图号", System.Data.Odbc.OdbcType.NVarChar, 255, "图号"), new System.Data.Odbc.OdbcParameter("入库时间", System.Data.Odbc.OdbcType.NVarChar, 255, "入库时间"), new System.Data.Odbc.OdbcParameter("柜号", System.Data.Odbc.OdbcType.NVarChar, 255, "柜号"), new System.Data.Odbc.OdbcParameter("备注", System.Data.Odbc.OdbcType.NVarChar, 255, "备注") });
			//
			//OdbcSelectCommand1
			//
            this.OdbcSelectCommand1.CommandText = "SELECT 编号, 存放位置, 公司, 数量, 图号, 入库时间, 柜号, 备注 FROM 入库表 order by 公司";
			this.OdbcSelectCommand1.Connection = this.OdbcConnection1;
			//
			//OdbcUpdateCommand1
			//
			this.OdbcUpdateCommand1.Connection = this.OdbcConnection1;
			//
			//OdbcDataAdapter2
			//
			this.OdbcDataAdapter2.InsertCommand = this.OdbcInsertCommand2;
			this.OdbcDataAdapter2.SelectCommand = this.OdbcSelectCommand2;
			this.OdbcDataAdapter2.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] { new System.Data.Common.DataTableMapping("Table", "流水帐", new System.Data.Common.DataColumnMapping[] {
						new System.Data.Common.DataColumnMapping("编号", "编号"),
						new System.Data.Common.DataColumnMapping("资料编号", "资料编号"),
						new System.Data.Common.DataColumnMapping("名称", "名称"),
						new System.Data.Common.DataColumnMapping("借用人", "借用人"),
						new System.Data.Common.DataColumnMapping("数量", "数量"),
						new System.Data.Common.DataColumnMapping("借用时间", "借用时间"),
						new System.Data.Common.DataColumnMapping("归还时间", "归还时间"),
						new System.Data.Common.DataColumnMapping("备注", "备注")})});
			//
			//OdbcInsertCommand2
			//
			this.OdbcInsertCommand2.CommandText = "INSERT INTO 流水帐(资料编号, 名称, 借用人, 数量, 借用时间, 归还时间, 备注) VALUES (?" +
			", ?, ?, ?, ?, ?, ?)";
			this.OdbcInsertCommand2.Connection = this.OdbcConnection1;
			this.OdbcInsertCommand2.Parameters.AddRange(new System.Data.Odbc.OdbcParameter[] { new System.Data.Odbc.OdbcParameter("资料编号", System.Data.Odbc.OdbcType.Int, 0, "资料编号"), new System.Data.Odbc.OdbcParameter("名称", System.Data.Odbc.OdbcType.NVarChar, 255, "名称"), new System.Data.Odbc.OdbcParameter("借用人", System.Data.Odbc.OdbcType.NVarChar, 255, "借用人"), new System.Data.Odbc.OdbcParameter("数量", System.Data.Odbc.OdbcType.SmallInt, 0, "数量"), new System.Data.Odbc.OdbcParameter("借用时间", System.Data.Odbc.OdbcType.NVarChar, 255, "借用时间"), new System.Data.Odbc.OdbcParameter("归还时间", System.Data.Odbc.OdbcType.NVarChar, 255, "归还时间"), new System.Data.Odbc.OdbcParameter("备注", System.Data.Odbc.OdbcType.NVarChar, 255, "备注") });
			//
			//OdbcSelectCommand2
			//
			this.OdbcSelectCommand2.CommandText = "SELECT 编号, 资料编号, 名称, 借用人, 数量, 借用时间, 归还时间, 备注 FROM 流水帐 ord" + "er by 借用人";
			this.OdbcSelectCommand2.Connection = this.OdbcConnection1;
			//
			//DateTimePicker1
			//
			this.DateTimePicker1.Location = new System.Drawing.Point(353, 98);
			this.DateTimePicker1.Name = "DateTimePicker1";
			this.DateTimePicker1.Size = new System.Drawing.Size(23, 21);
			this.DateTimePicker1.TabIndex = 8;
			//
			//datumForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(658, 410);
			this.Controls.Add(this.DateTimePicker1);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.positionTextBox);
			this.Controls.Add(this.numTextBox);
			this.Controls.Add(this.quantityTextBox);
			this.Controls.Add(this.drawTextBox);
			this.Controls.Add(this.demoTextBox);
			this.Controls.Add(this.boxnumTextBox);
			this.Controls.Add(this.dateTextBox);
			this.Controls.Add(this.companyTextBox);
			this.Controls.Add(this.lendBtn);
			this.Controls.Add(this.queryBtn);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.datumDG);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.addBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "datumForm";
			this.Text = "资料管理";
			((System.ComponentModel.ISupportInitialize)this.datumDG).EndInit();
			((System.ComponentModel.ISupportInitialize)this.DataSet11).EndInit();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        /// <summary>
        /// Runs whenever the grid's current cell moves, including to another column of the same
        /// row, and copies that row into the edit boxes. Indexes 0 to 7 follow the designer select
        /// order 编号, 存放位置, 公司, 数量, 图号, 入库时间, 柜号, 备注. The SELECT * queries in queryBtn_Click depend
        /// on the table having that same column order.
        /// </summary>
        private void datumDG_CurrentCellChanged(object sender, System.EventArgs e)
        {

            // 编号 is read outside the try, so a failure here reaches the caller. A failure on a
            // later column is swallowed, and the boxes after it keep their old text.
            numTextBox.Text = Conversions.ToString(datumDG[datumDG.CurrentRowIndex, 0]);
            // Convert.ToString gives "" for a NULL column, so every box shows the new record and no
            // value of the old record stays behind.
            try
            {
                positionTextBox.Text = Convert.ToString(datumDG[datumDG.CurrentRowIndex, 1]);
                companyTextBox.Text = Convert.ToString(datumDG[datumDG.CurrentRowIndex, 2]);
                quantityTextBox.Text = Convert.ToString(datumDG[datumDG.CurrentRowIndex, 3]);
                drawTextBox.Text = Convert.ToString(datumDG[datumDG.CurrentRowIndex, 4]);
                dateTextBox.Text = Convert.ToString(datumDG[datumDG.CurrentRowIndex, 5]);
                boxnumTextBox.Text = Convert.ToString(datumDG[datumDG.CurrentRowIndex, 6]);
                demoTextBox.Text = Convert.ToString(datumDG[datumDG.CurrentRowIndex, 7]);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the company filter list only while it is empty, so later clicks keep the first
        /// list even after a query loads other rows. Label9_Click rebuilds it on demand.
        /// </summary>
        private void companyComboBox_Click(object sender, System.EventArgs e)
		{
            if (companyComboBox.Items.Count < 1)
            {
                companyComboBox.Items.Clear();
                companyComboBox.Items.Add("All");
                int i;
                string strBrand = "";
                if (DataSet11.入库表.Rows.Count > 0)
                {
                    // Row 0 seeds the comparison value, and the loop below starts at row 1.
                    strBrand = Strings.Trim(Conversions.ToString(datumDG[0, 2]));
                    companyComboBox.Items.Add(strBrand);
                }
                // With no rows, j is -1 and the loop does not run, leaving only All; checked
                // arithmetic throws on overflow.
                int j = checked(DataSet11.入库表.Rows.Count - 1);
                for (i = 1; i <= j; i = checked(i + 1))
                {
                    // A duplicate is dropped only when it sits next to the same value. This works
                    // because every query orders by 公司 and the grid cannot be re-sorted, since
                    // AllowSorting is false. Example: 公司 values "a", "a ", "b" give All, a, b,
                    // because values are trimmed before the binary compare; "a" and "A" would both
                    // be kept.
                    if (Operators.CompareString(strBrand, Strings.Trim(Conversions.ToString(datumDG[i, 2])), false) !=0)
                    {
                        strBrand = Strings.Trim(Conversions.ToString(datumDG[i, 2]));
                        companyComboBox.Items.Add(strBrand);
                    }
                }
                querydrawTextBox.Focus();
            }
		}
		/// <summary>
		/// Chooses one of four query shapes from two tests: whether the trimmed company text equals
		/// "All", and whether the trimmed querydrawTextBox is empty. The tests are complementary,
		/// so exactly one branch refills DataSet11. The compare is binary, so "all" in lower case
		/// counts as a company filter "%all%".
		/// </summary>
		private void queryBtn_Click(object sender, System.EventArgs e)
		{
            // Clears the edit boxes so no record from before the refill stays on screen.
            numTextBox.Text ="";
            positionTextBox.Text = "";
            companyTextBox.Text = "";
            quantityTextBox.Text = "";
            drawTextBox.Text = "";
            dateTextBox.Text = "";
            boxnumTextBox.Text = "";
            demoTextBox.Text = "";
            // ODBC ? placeholders are positional, so the list must be emptied before a branch adds
            // values in the order of its ? marks. Otherwise values left from the previous query
            // would bind first.
            OdbcSelectCommand1.Parameters.Clear();
            if (Operators.CompareString(Strings.Trim(this.companyComboBox.Text), "All", false) == 0 & Operators.CompareString(Strings.Trim(this.querydrawTextBox.Text), "", false) == 0)
            {
                // CommandText is replaced here and stays replaced, so later fills through this
                // adapter use the last query text, which keeps the designer's order by 公司.
                OdbcSelectCommand1.CommandText = "SELECT * FROM 入库表 order by 公司";
                // Fill adds rows into the existing table, so clearing first keeps earlier results
                // out of the grid.
                DataSet11.Clear();
                OdbcConnection1.Open();
                ((System.Data.Common.DbDataAdapter)OdbcDataAdapter1).Fill((System.Data.DataSet)DataSet11);
                OdbcConnection1.Close();
            }
            if (!(Operators.CompareString(Strings.Trim(this.companyComboBox.Text), "All", false) == 0) & Operators.CompareString(Strings.Trim(this.querydrawTextBox.Text), "", false) == 0)
            {
                OdbcSelectCommand1.CommandText = "SELECT * FROM 入库表 where 公司 LIKE ? order by 公司";
                // Filters by substring: a company text of " ab " becomes the parameter "%ab%",
                // which matches any 公司 containing ab.
                OdbcSelectCommand1.Parameters.AddWithValue("公司", "%" + Strings.Trim(this.companyComboBox.Text) + "%");
                DataSet11.Clear();
                OdbcConnection1.Open();
                ((System.Data.Common.DbDataAdapter)OdbcDataAdapter1).Fill((System.Data.DataSet)DataSet11);
                OdbcConnection1.Close();
            }
            if (!(Operators.CompareString(Strings.Trim(this.companyComboBox.Text), "All", false) == 0) & !(Operators.CompareString(Strings.Trim(this.querydrawTextBox.Text), "", false) == 0))
            {
                OdbcSelectCommand1.CommandText = "SELECT * FROM 入库表 where 公司 like ? and 图号 like ? order by 公司";
                // 公司 is added before 图号 because that is the order of the two ? marks in the text
                // above.
                OdbcSelectCommand1.Parameters.AddWithValue("公司", "%" + Strings.Trim(this.companyComboBox.Text) + "%");
                OdbcSelectCommand1.Parameters.AddWithValue("图号", "%" + Strings.Trim(this.querydrawTextBox.Text) + "%");
                DataSet11.Clear();
                OdbcConnection1.Open();
                ((System.Data.Common.DbDataAdapter)OdbcDataAdapter1).Fill((System.Data.DataSet)DataSet11);
                OdbcConnection1.Close();
            }
            if (Operators.CompareString(Strings.Trim(this.companyComboBox.Text), "All", false) == 0 & !(Operators.CompareString(Strings.Trim(this.querydrawTextBox.Text), "", false) == 0))
            {
                // Only 图号 is filtered here; the All company text places no limit on 公司.
                OdbcSelectCommand1.CommandText = "SELECT * FROM 入库表 where  图号 like ? order by 公司";
                OdbcSelectCommand1.Parameters.AddWithValue("图号", "%" + Strings.Trim(this.querydrawTextBox.Text) + "%");
                DataSet11.Clear();
                OdbcConnection1.Open();
                ((System.Data.Common.DbDataAdapter)OdbcDataAdapter1).Fill((System.Data.DataSet)DataSet11);
                OdbcConnection1.Close();
            }
		}

		/// <summary>
		/// Inserts one 入库表 row from the edit boxes after a Yes/No confirmation, but only when both
		/// 公司 and 图号 are non-blank. 编号 is not in the column list, so the database supplies it. The
		/// grid is not refilled here, so the new row appears after the next query.
		/// </summary>
		private void addBtn_Click(object sender, System.EventArgs e)
		{
            string PrintText;
            PrintText = "确实要增加此项资料记录吗？" + "\r\n\r\n" + companyTextBox.Text + " ： " + drawTextBox.Text;
            if (Operators.CompareString(Strings.Trim(companyTextBox.Text), "", false) != 0 & Operators.CompareString(Strings.Trim(drawTextBox.Text), "", false) != 0)
            {
                if (Interaction.MsgBox(PrintText, MsgBoxStyle.YesNo, null) != MsgBoxResult.Yes)
                {
                    return;
                }
                // Resets the text to the designer's statement, then sets values by name on the
                // designer's seven parameters, whose order already matches the ? marks.
                OdbcInsertCommand1.CommandText = "INSERT INTO 入库表(存放位置, 公司, 数量, 图号, 入库时间, 柜号, 备注) VALUES (?, ?, ?, ?, ?, ?, ?)";
                OdbcInsertCommand1.Parameters["存放位置"].Value = positionTextBox.Text;
                OdbcInsertCommand1.Parameters["公司"].Value = companyTextBox.Text;
                // A blank or whitespace quantity becomes NULL; any other text, such as "5", is
                // passed as typed.
                OdbcInsertCommand1.Parameters["数量"].Value = Operators.CompareString(Strings.Trim(quantityTextBox.Text), "", false) == 0 ? (object)DBNull.Value : quantityTextBox.Text;
                OdbcInsertCommand1.Parameters["图号"].Value = drawTextBox.Text;
                OdbcInsertCommand1.Parameters["入库时间"].Value = dateTextBox.Text;
                OdbcInsertCommand1.Parameters["柜号"].Value = boxnumTextBox.Text;
                OdbcInsertCommand1.Parameters["备注"].Value = demoTextBox.Text;
                OdbcConnection1.Open();
                // The finally closes the connection even when the insert throws; the exception
                // still reaches the caller.
                try
                {
                    OdbcDataAdapter1.InsertCommand.ExecuteNonQuery();
                }
                finally
                {
                    OdbcConnection1.Close();
                }
            }
            else
            {
                Interaction.MsgBox("公司和图号不能为空！", MsgBoxStyle.OkOnly, null);
            }
		}

		/// <summary>
		/// Records one loan of the selected record. It checks stock and asks for a borrower name.
		/// It then writes a 流水帐 row and lowers 数量 by one, both in 入库表 and in the box.
		/// </summary>
		private void lendBtn_Click(object sender, System.EventArgs e)
		{
			string strTemp;
			// Val reads the leading number of the text, so "" or "abc" give 0 and "0.5" gives 0.5.
			// All of these are below 1 and get the no-stock message.
			if (Conversion.Val(quantityTextBox.Text) < 1.0)
			{
				Interaction.MsgBox("此资料无库存！", MsgBoxStyle.OkOnly, null);
				return;
			}
			// Cancel returns an empty string, which leads to the name-required message below.
			strTemp = Interaction.InputBox("\r\n每次只能借阅一份" + "\r\n\r\n请输入借阅人姓名：", "资料借出", "", -1, -1);
			if (Operators.CompareString(Strings.Trim(strTemp), "", false) != 0)
			{
				// The remark becomes 借出 only when it is empty or exactly 已归还; any other remark is
				// kept. The box text is then sent as the ledger 备注, and this handler does not
				// write it to 入库表.
				if (Operators.CompareString(demoTextBox.Text, "", false) == 0 | Operators.CompareString(demoTextBox.Text, "已归还", false) == 0)
				{
					demoTextBox.Text = "借出";
				}
                // This text leaves out 归还时间, so the designer's seven parameters are replaced by
                // six, added in the order of the ? marks. 数量 is always 1, and 借用时间 is the current
                // local time as text.
                OdbcInsertCommand2.CommandText = "INSERT INTO 流水帐(资料编号, 名称, 借用人, 数量, 借用时间,  备注) VALUES (?, ?, ?, ?, ?, ?)";
                OdbcInsertCommand2.Parameters.Clear();
                OdbcInsertCommand2.Parameters.AddWithValue("资料编号", numTextBox.Text);
                OdbcInsertCommand2.Parameters.AddWithValue("名称", drawTextBox.Text);
                OdbcInsertCommand2.Parameters.AddWithValue("借用人", strTemp);
                OdbcInsertCommand2.Parameters.AddWithValue("数量", "1");
                OdbcInsertCommand2.Parameters.AddWithValue("借用时间", Conversions.ToString(System.DateTime.Now));
                OdbcInsertCommand2.Parameters.AddWithValue("备注", demoTextBox.Text);
                OdbcConnection1.Open();
                try
                {
                    OdbcDataAdapter2.InsertCommand.ExecuteNonQuery();
                }
                finally
                {
                    OdbcConnection1.Close();
                }
                // Decrements in SQL from the stored value rather than from the box, for the record
                // whose 编号 is in numTextBox. The box is lowered by one afterwards; the grid is not refreshed.
                OdbcUpdateCommand1.CommandText = "UPDATE  入库表 SET 数量=数量-1 WHERE 编号=?";
                OdbcUpdateCommand1.Parameters.Clear();
                // The key comes from numTextBox, which only datumDG_CurrentCellChanged fills.
                OdbcUpdateCommand1.Parameters.AddWithValue("编号", numTextBox.Text);
                OdbcConnection1.Open();
                try
                {
                    OdbcDataAdapter1.UpdateCommand.ExecuteNonQuery();
                }
                finally
                {
                    OdbcConnection1.Close();
                }
                // Example: a box holding "3" shows "2" afterwards.
                quantityTextBox.Text = Conversions.ToString(Conversion.Val(quantityTextBox.Text) - 1.0);
			}
			else
			{
				Interaction.MsgBox("借阅人姓名不能为空！", MsgBoxStyle.OkOnly, null);
			}
		}

        /// <summary>
        /// Rebuilds the company list from the rows now in DataSet11 every time, unlike
        /// companyComboBox_Click, which builds it only when empty. After a filtered query, the list
        /// holds only the companies that query returned.
        /// </summary>
        private void Label9_Click(object sender, System.EventArgs e)
        {
                companyComboBox.Items.Clear();
                companyComboBox.Items.Add("All");
                int i;
                string strBrand = "";
                if (DataSet11.入库表.Rows.Count > 0)
                {
                    strBrand = Strings.Trim(Conversions.ToString(datumDG[0, 2]));
                    companyComboBox.Items.Add(strBrand);
                }
                // With no rows, j is -1 and the loop is skipped, leaving All and nothing else.
                int j = checked(DataSet11.入库表.Rows.Count - 1);
                for (i = 1; i <= j; i = checked(i + 1))
                {
                    if (Operators.CompareString(strBrand, Strings.Trim(Conversions.ToString(datumDG[i, 2])), false) != 0)
                    {
                        strBrand = Strings.Trim(Conversions.ToString(datumDG[i, 2]));
                        companyComboBox.Items.Add(strBrand);
                    }
                }
                querydrawTextBox.Focus();
        }

        /// <summary>
        /// Copies the picker's displayed text, in its current format, into dateTextBox.
        /// addBtn_Click stores that text unchanged as the NVarChar 入库时间.
        /// </summary>
        private void DateTimePicker1_ValueChanged(object sender, System.EventArgs e)
        {
            dateTextBox.Text = DateTimePicker1.Text;
        }

    }
}
