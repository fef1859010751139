using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace mibevex
{
    public class newplanForm : System.Windows.Forms.Form
    {

        public newplanForm()
        {
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(newplanForm));
            this.Label15 = new System.Windows.Forms.Label();
            this.jobfilebroswerBtn = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.partnumComboBox = new System.Windows.Forms.ComboBox();
            this.metalComboBox = new System.Windows.Forms.ComboBox();
            this.finishedComboBox = new System.Windows.Forms.ComboBox();
            this.userComboBox = new System.Windows.Forms.ComboBox();
            this.deliverDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.operaComboBox = new System.Windows.Forms.ComboBox();
            this.mechnumComboBox = new System.Windows.Forms.ComboBox();
            this.partweightTextBox = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.partcountsTextBox = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.metalnumTextBox = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.ncfileTextBox = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.produceTextBox = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.ordernumTextBox = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.plannumTextBox = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.makeplanBtn = new System.Windows.Forms.Button();
            this.planfilebroswerBtn = new System.Windows.Forms.Button();
            this.planfileTextBox = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.jobfileComboBox = new System.Windows.Forms.ComboBox();
            this.jobdirTextBox = new System.Windows.Forms.TextBox();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            //Label15
            //
            this.Label15.Location = new System.Drawing.Point(16, 12);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(79, 12);
            this.Label15.TabIndex = 28;
            this.Label15.Text = "切割作业票";
            //
            //jobfilebroswerBtn
            //
            this.jobfilebroswerBtn.Location = new System.Drawing.Point(440, 8);
            this.jobfilebroswerBtn.Name = "jobfilebroswerBtn";
            this.jobfilebroswerBtn.Size = new System.Drawing.Size(72, 24);
            this.jobfilebroswerBtn.TabIndex = 30;
            this.jobfilebroswerBtn.Text = "浏览";
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.partnumComboBox);
            this.GroupBox1.Controls.Add(this.metalComboBox);
            this.GroupBox1.Controls.Add(this.finishedComboBox);
            this.GroupBox1.Controls.Add(this.userComboBox);
            this.GroupBox1.Controls.Add(this.deliverDateTimePicker);
            this.GroupBox1.Controls.Add(this.operaComboBox);
            this.GroupBox1.Controls.Add(this.mechnumComboBox);
            this.GroupBox1.Controls.Add(this.partweightTextBox);
            this.GroupBox1.Controls.Add(this.Label14);
            this.GroupBox1.Controls.Add(this.partcountsTextBox);
            this.GroupBox1.Controls.Add(this.Label13);
            this.GroupBox1.Controls.Add(this.Label12);
            this.GroupBox1.Controls.Add(this.metalnumTextBox);
            this.GroupBox1.Controls.Add(this.Label11);
            this.GroupBox1.Controls.Add(this.Label10);
            this.GroupBox1.Controls.Add(this.Label9);
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.ncfileTextBox);
            this.GroupBox1.Controls.Add(this.Label7);
            this.GroupBox1.Controls.Add(this.produceTextBox);
            this.GroupBox1.Controls.Add(this.Label6);
            this.GroupBox1.Controls.Add(this.Label5);
            this.GroupBox1.Controls.Add(this.ordernumTextBox);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.plannumTextBox);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Location = new System.Drawing.Point(16, 40);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(496, 272);
            this.GroupBox1.TabIndex = 31;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "看板信息";
            //
            //partnumComboBox
            //
            this.partnumComboBox.Location = new System.Drawing.Point(64, 231);
            this.partnumComboBox.Name = "partnumComboBox";
            this.partnumComboBox.Size = new System.Drawing.Size(136, 20);
            this.partnumComboBox.TabIndex = 65;
            //
            //metalComboBox
            //
            this.metalComboBox.Location = new System.Drawing.Point(112, 183);
            this.metalComboBox.Name = "metalComboBox";
            this.metalComboBox.Size = new System.Drawing.Size(80, 20);
            this.metalComboBox.TabIndex = 64;
            //
            //finishedComboBox
            //
            this.finishedComboBox.Location = new System.Drawing.Point(352, 102);
            this.finishedComboBox.Name = "finishedComboBox";
            this.finishedComboBox.Size = new System.Drawing.Size(136, 20);
            this.finishedComboBox.TabIndex = 63;
            //
            //userComboBox
            //
            this.userComboBox.Location = new System.Drawing.Point(112, 101);
            this.userComboBox.Name = "userComboBox";
            this.userComboBox.Size = new System.Drawing.Size(176, 20);
            this.userComboBox.TabIndex = 62;
            //
            //deliverDateTimePicker
            //
            this.deliverDateTimePicker.Location = new System.Drawing.Point(352, 63);
            this.deliverDateTimePicker.Name = "deliverDateTimePicker";
            this.deliverDateTimePicker.Size = new System.Drawing.Size(136, 21);
            this.deliverDateTimePicker.TabIndex = 61;
            //
            //operaComboBox
            //
            this.operaComboBox.Location = new System.Drawing.Point(392, 29);
            this.operaComboBox.Name = "operaComboBox";
            this.operaComboBox.Size = new System.Drawing.Size(96, 20);
            this.operaComboBox.TabIndex = 60;
            //
            //mechnumComboBox
            //
            this.mechnumComboBox.Location = new System.Drawing.Point(224, 29);
            this.mechnumComboBox.Name = "mechnumComboBox";
            this.mechnumComboBox.Size = new System.Drawing.Size(104, 20);
            this.mechnumComboBox.TabIndex = 59;
            //
            //partweightTextBox
            //
            this.partweightTextBox.Location = new System.Drawing.Point(408, 230);
            this.partweightTextBox.Name = "partweightTextBox";
            this.partweightTextBox.Size = new System.Drawing.Size(80, 21);
            this.partweightTextBox.TabIndex = 58;
            //
            //Label14
            //
            this.Label14.Location = new System.Drawing.Point(352, 233);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(56, 13);
            this.Label14.TabIndex = 57;
            this.Label14.Text = "成品单重";
            //
            //partcountsTextBox
            //
            this.partcountsTextBox.Location = new System.Drawing.Point(264, 230);
            this.partcountsTextBox.Name = "partcountsTextBox";
            this.partcountsTextBox.Size = new System.Drawing.Size(80, 21);
            this.partcountsTextBox.TabIndex = 56;
            //
            //Label13
            //
            this.Label13.Location = new System.Drawing.Point(208, 233);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(56, 24);
            this.Label13.TabIndex = 55;
            this.Label13.Text = "计划数量";
            //
            //Label12
            //
            this.Label12.Location = new System.Drawing.Point(8, 232);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(48, 24);
            this.Label12.TabIndex = 54;
            this.Label12.Text = "图号";
            //
            //metalnumTextBox
            //
            this.metalnumTextBox.Location = new System.Drawing.Point(327, 182);
            this.metalnumTextBox.Name = "metalnumTextBox";
            this.metalnumTextBox.Size = new System.Drawing.Size(80, 21);
            this.metalnumTextBox.TabIndex = 53;
            //
            //Label11
            //
            this.Label11.Location = new System.Drawing.Point(240, 185);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(79, 24);
            this.Label11.TabIndex = 52;
            this.Label11.Text = "材料编号";
            //
            //Label10
            //
            this.Label10.Location = new System.Drawing.Point(8, 185);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(79, 24);
            this.Label10.TabIndex = 51;
            this.Label10.Text = "是否带料加工";
            //
            //Label9
            //
            this.Label9.Location = new System.Drawing.Point(296, 102);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(56, 24);
            this.Label9.TabIndex = 50;
            this.Label9.Text = "交货状态";
            //
            //Label8
            //
            this.Label8.Location = new System.Drawing.Point(296, 65);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(48, 16);
            this.Label8.TabIndex = 49;
            this.Label8.Text = "交货期";
            //
            //ncfileTextBox
            //
            this.ncfileTextBox.Location = new System.Drawing.Point(312, 142);
            this.ncfileTextBox.Name = "ncfileTextBox";
            this.ncfileTextBox.Size = new System.Drawing.Size(176, 21);
            this.ncfileTextBox.TabIndex = 48;
            //
            //Label7
            //
            this.Label7.Location = new System.Drawing.Point(240, 145);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(64, 24);
            this.Label7.TabIndex = 47;
            this.Label7.Text = "NC程序名";
            //
            //produceTextBox
            //
            this.produceTextBox.Location = new System.Drawing.Point(112, 142);
            this.produceTextBox.Name = "produceTextBox";
            this.produceTextBox.Size = new System.Drawing.Size(80, 21);
            this.produceTextBox.TabIndex = 46;
            //
            //Label6
            //
            this.Label6.Location = new System.Drawing.Point(8, 144);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(64, 24);
            this.Label6.TabIndex = 45;
            this.Label6.Text = "生产编号";
            //
            //Label5
            //
            this.Label5.Location = new System.Drawing.Point(8, 103);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(96, 24);
            this.Label5.TabIndex = 44;
            this.Label5.Text = "主用户名称";
            //
            //ordernumTextBox
            //
            this.ordernumTextBox.Location = new System.Drawing.Point(112, 62);
            this.ordernumTextBox.Name = "ordernumTextBox";
            this.ordernumTextBox.Size = new System.Drawing.Size(176, 21);
            this.ordernumTextBox.TabIndex = 43;
            //
            //Label4
            //
            this.Label4.Location = new System.Drawing.Point(8, 66);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(96, 24);
            this.Label4.TabIndex = 42;
            this.Label4.Text = "生产任务单编号";
            //
            //Label3
            //
            this.Label3.Location = new System.Drawing.Point(344, 32);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(48, 24);
            this.Label3.TabIndex = 41;
            this.Label3.Text = "操作者";
            //
            //Label2
            //
            this.Label2.Location = new System.Drawing.Point(176, 32);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(48, 24);
            this.Label2.TabIndex = 40;
            this.Label2.Text = "机台号";
            //
            //plannumTextBox
            //
            this.plannumTextBox.Location = new System.Drawing.Point(56, 27);
            this.plannumTextBox.Name = "plannumTextBox";
            this.plannumTextBox.Size = new System.Drawing.Size(72, 21);
            this.plannumTextBox.TabIndex = 39;
            //
            //Label1
            //
            this.Label1.Location = new System.Drawing.Point(8, 30);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(32, 24);
            this.Label1.TabIndex = 38;
            this.Label1.Text = "编号";
            //
            //makeplanBtn
            //
            this.makeplanBtn.Location = new System.Drawing.Point(432, 326);
            this.makeplanBtn.Name = "makeplanBtn";
            this.makeplanBtn.Size = new System.Drawing.Size(80, 24);
            this.makeplanBtn.TabIndex = 32;
            this.makeplanBtn.Text = "生成";
            //
            //planfilebroswerBtn
            //
            this.planfilebroswerBtn.Location = new System.Drawing.Point(339, 326);
            this.planfilebroswerBtn.Name = "planfilebroswerBtn";
            this.planfilebroswerBtn.Size = new System.Drawing.Size(72, 24);
            this.planfilebroswerBtn.TabIndex = 35;
            this.planfilebroswerBtn.Text = "浏览";
            //
            //planfileTextBox
            //
            this.planfileTextBox.Location = new System.Drawing.Point(88, 325);
            this.planfileTextBox.Name = "planfileTextBox";
            this.planfileTextBox.Size = new System.Drawing.Size(240, 21);
            this.planfileTextBox.TabIndex = 34;
            //
            //Label16
            //
            this.Label16.Location = new System.Drawing.Point(8, 328);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(79, 12);
            this.Label16.TabIndex = 33;
            this.Label16.Text = "看板卡文件";
            //
            //jobfileComboBox
            //
            this.jobfileComboBox.Location = new System.Drawing.Point(96, 10);
            this.jobfileComboBox.Name = "jobfileComboBox";
            this.jobfileComboBox.Size = new System.Drawing.Size(160, 20);
            this.jobfileComboBox.TabIndex = 36;
            //
            //jobdirTextBox
            //
            this.jobdirTextBox.Location = new System.Drawing.Point(267, 10);
            this.jobdirTextBox.Name = "jobdirTextBox";
            this.jobdirTextBox.Size = new System.Drawing.Size(160, 21);
            this.jobdirTextBox.TabIndex = 37;
            //
            //newplanForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(522, 362);
            this.Controls.Add(this.jobdirTextBox);
            this.Controls.Add(this.jobfileComboBox);
            this.Controls.Add(this.planfilebroswerBtn);
            this.Controls.Add(this.planfileTextBox);
            this.Controls.Add(this.Label16);
            this.Controls.Add(this.makeplanBtn);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.jobfilebroswerBtn);
            this.Controls.Add(this.Label15);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            this.MaximizeBox = false;
            this.Name = "newplanForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "流程看板";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual System.Windows.Forms.Label Label15 {
            get { return _Label15; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label15 = value; }
        }
        private System.Windows.Forms.Label _Label15;

        internal virtual System.Windows.Forms.GroupBox GroupBox1 {
            get { return _GroupBox1; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _GroupBox1 = value; }
        }
        private System.Windows.Forms.GroupBox _GroupBox1;

        internal virtual System.Windows.Forms.ComboBox partnumComboBox {
            get { return _partnumComboBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _partnumComboBox = value; }
        }
        private System.Windows.Forms.ComboBox _partnumComboBox;

        internal virtual System.Windows.Forms.ComboBox metalComboBox {
            get { return _metalComboBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _metalComboBox = value; }
        }
        private System.Windows.Forms.ComboBox _metalComboBox;

        internal virtual System.Windows.Forms.ComboBox finishedComboBox {
            get { return _finishedComboBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _finishedComboBox = value; }
        }
        private System.Windows.Forms.ComboBox _finishedComboBox;

        internal virtual System.Windows.Forms.ComboBox userComboBox {
            get { return _userComboBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _userComboBox = value; }
        }
        private System.Windows.Forms.ComboBox _userComboBox;

        internal virtual System.Windows.Forms.ComboBox operaComboBox {
            get { return _operaComboBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _operaComboBox = value; }
        }
        private System.Windows.Forms.ComboBox _operaComboBox;

        internal virtual System.Windows.Forms.ComboBox mechnumComboBox {
            get { return _mechnumComboBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _mechnumComboBox = value; }
        }
        private System.Windows.Forms.ComboBox _mechnumComboBox;

        internal virtual System.Windows.Forms.Label Label14 {
            get { return _Label14; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label14 = value; }
        }
        private System.Windows.Forms.Label _Label14;

        internal virtual System.Windows.Forms.Label Label13 {
            get { return _Label13; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label13 = value; }
        }
        private System.Windows.Forms.Label _Label13;

        internal virtual System.Windows.Forms.Label Label12 {
            get { return _Label12; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label12 = value; }
        }
        private System.Windows.Forms.Label _Label12;

        internal virtual System.Windows.Forms.Label Label11 {
            get { return _Label11; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label11 = value; }
        }
        private System.Windows.Forms.Label _Label11;

        internal virtual System.Windows.Forms.Label Label10 {
            get { return _Label10; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label10 = value; }
        }
        private System.Windows.Forms.Label _Label10;

        internal virtual System.Windows.Forms.Label Label9 {
            get { return _Label9; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label9 = value; }
        }
        private System.Windows.Forms.Label _Label9;

        internal virtual System.Windows.Forms.Label Label8 {
            get { return _Label8; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label8 = value; }
        }
        private System.Windows.Forms.Label _Label8;

        internal virtual System.Windows.Forms.Label Label7 {
            get { return _Label7; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label7 = value; }
        }
        private System.Windows.Forms.Label _Label7;

        internal virtual System.Windows.Forms.Label Label6 {
            get { return _Label6; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label6 = value; }
        }
        private System.Windows.Forms.Label _Label6;

        internal virtual System.Windows.Forms.Label Label5 {
            get { return _Label5; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label5 = value; }
        }
        private System.Windows.Forms.Label _Label5;

        internal virtual System.Windows.Forms.Label Label4 {
            get { return _Label4; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label4 = value; }
        }
        private System.Windows.Forms.Label _Label4;

        internal virtual System.Windows.Forms.Label Label3 {
            get { return _Label3; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }
        private System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.Label Label2 {
            get { return _Label2; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }
        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label1 {
            get { return _Label1; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }
        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Button makeplanBtn {
            get { return _makeplanBtn; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _makeplanBtn = value; }
        }
        private System.Windows.Forms.Button _makeplanBtn;

        internal virtual System.Windows.Forms.Button jobfilebroswerBtn {
            get { return _jobfilebroswerBtn; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _jobfilebroswerBtn = value; }
        }
        private System.Windows.Forms.Button _jobfilebroswerBtn;

        internal virtual System.Windows.Forms.DateTimePicker deliverDateTimePicker {
            get { return _deliverDateTimePicker; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _deliverDateTimePicker = value; }
        }
        private System.Windows.Forms.DateTimePicker _deliverDateTimePicker;
        internal virtual System.Windows.Forms.TextBox partweightTextBox {
            get { return _partweightTextBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _partweightTextBox = value; }
        }
        private System.Windows.Forms.TextBox _partweightTextBox;

        internal virtual System.Windows.Forms.TextBox partcountsTextBox {
            get { return _partcountsTextBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _partcountsTextBox = value; }
        }
        private System.Windows.Forms.TextBox _partcountsTextBox;

        internal virtual System.Windows.Forms.TextBox metalnumTextBox {
            get { return _metalnumTextBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _metalnumTextBox = value; }
        }
        private System.Windows.Forms.TextBox _metalnumTextBox;

        internal virtual System.Windows.Forms.TextBox ncfileTextBox {
            get { return _ncfileTextBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _ncfileTextBox = value; }
        }
        private System.Windows.Forms.TextBox _ncfileTextBox;

        internal virtual System.Windows.Forms.TextBox produceTextBox {
            get { return _produceTextBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _produceTextBox = value; }
        }
        private System.Windows.Forms.TextBox _produceTextBox;

        internal virtual System.Windows.Forms.TextBox ordernumTextBox {
            get { return _ordernumTextBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _ordernumTextBox = value; }
        }
        private System.Windows.Forms.TextBox _ordernumTextBox;

        internal virtual System.Windows.Forms.TextBox plannumTextBox {
            get { return _plannumTextBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _plannumTextBox = value; }
        }
        private System.Windows.Forms.TextBox _plannumTextBox;

        internal virtual System.Windows.Forms.Button planfilebroswerBtn {
            get { return _planfilebroswerBtn; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _planfilebroswerBtn = value; }
        }
        private System.Windows.Forms.Button _planfilebroswerBtn;

        internal virtual System.Windows.Forms.TextBox planfileTextBox {
            get { return _planfileTextBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _planfileTextBox = value; }
        }
        private System.Windows.Forms.TextBox _planfileTextBox;

        internal virtual System.Windows.Forms.Label Label16 {
            get { return _Label16; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _Label16 = value; }
        }
        private System.Windows.Forms.Label _Label16;

        internal virtual System.Windows.Forms.ComboBox jobfileComboBox {
            get { return _jobfileComboBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _jobfileComboBox = value; }
        }
        private System.Windows.Forms.ComboBox _jobfileComboBox;

        internal virtual System.Windows.Forms.TextBox jobdirTextBox {
            get { return _jobdirTextBox; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            set { _jobdirTextBox = value; }
        }
        private System.Windows.Forms.TextBox _jobdirTextBox;

    }
}
