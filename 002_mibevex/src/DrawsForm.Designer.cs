using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace mibevex
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()] public partial class DrawsForm : System.Windows.Forms.Form
	{
		//Form 重写 Dispose，以清理组件列表。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Windows 窗体设计器所必需的
		private System.ComponentModel.IContainer components;

		//注意: 以下过程是 Windows 窗体设计器所必需的
		//可以使用 Windows 窗体设计器修改它。  
		//不要使用代码编辑器修改它。
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawsForm));
			this.Label1 = new System.Windows.Forms.Label();
			this.infodirTextBox = new System.Windows.Forms.TextBox();
			this.BrowserBtn = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.numsTextBox = new System.Windows.Forms.TextBox();
			this.addBtn = new System.Windows.Forms.Button();
			this.makereportBtn = new System.Windows.Forms.Button();
			this.modelsCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.initBtn = new System.Windows.Forms.Button();
			this.modelComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(8, 16);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(88, 24);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "信息表位置：";
			//
			//infodirTextBox
			//
			this.infodirTextBox.Location = new System.Drawing.Point(96, 14);
			this.infodirTextBox.Name = "infodirTextBox";
			this.infodirTextBox.Size = new System.Drawing.Size(200, 21);
			this.infodirTextBox.TabIndex = 1;
			//
			//BrowserBtn
			//
			this.BrowserBtn.Location = new System.Drawing.Point(312, 13);
			this.BrowserBtn.Name = "BrowserBtn";
			this.BrowserBtn.Size = new System.Drawing.Size(72, 24);
			this.BrowserBtn.TabIndex = 2;
			this.BrowserBtn.Text = "浏览";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(8, 56);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(80, 24);
			this.Label2.TabIndex = 3;
			this.Label2.Text = "统计表名称";
			//
			//nameTextBox
			//
			this.nameTextBox.Location = new System.Drawing.Point(96, 54);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(200, 21);
			this.nameTextBox.TabIndex = 4;
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(8, 136);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(80, 24);
			this.Label4.TabIndex = 3;
			this.Label4.Text = "套数";
			//
			//numsTextBox
			//
			this.numsTextBox.Location = new System.Drawing.Point(96, 136);
			this.numsTextBox.Name = "numsTextBox";
			this.numsTextBox.Size = new System.Drawing.Size(200, 21);
			this.numsTextBox.TabIndex = 4;
			//
			//addBtn
			//
			this.addBtn.Location = new System.Drawing.Point(312, 96);
			this.addBtn.Name = "addBtn";
			this.addBtn.Size = new System.Drawing.Size(72, 64);
			this.addBtn.TabIndex = 5;
			this.addBtn.Text = "增加";
			//
			//makereportBtn
			//
			this.makereportBtn.Location = new System.Drawing.Point(240, 232);
			this.makereportBtn.Name = "makereportBtn";
			this.makereportBtn.Size = new System.Drawing.Size(144, 40);
			this.makereportBtn.TabIndex = 6;
			this.makereportBtn.Text = "生成图纸统计表";
			//
			//modelsCheckedListBox
			//
			this.modelsCheckedListBox.Location = new System.Drawing.Point(8, 168);
			this.modelsCheckedListBox.Name = "modelsCheckedListBox";
			this.modelsCheckedListBox.Size = new System.Drawing.Size(208, 100);
			this.modelsCheckedListBox.TabIndex = 7;
			//
			//OpenFileDialog1
			//
			this.OpenFileDialog1.RestoreDirectory = true;
			//
			//initBtn
			//
			this.initBtn.Location = new System.Drawing.Point(8, 96);
			this.initBtn.Name = "initBtn";
			this.initBtn.Size = new System.Drawing.Size(72, 24);
			this.initBtn.TabIndex = 8;
			this.initBtn.Text = "机台型号";
			//
			//modelComboBox
			//
			this.modelComboBox.Location = new System.Drawing.Point(96, 96);
			this.modelComboBox.Name = "modelComboBox";
			this.modelComboBox.Size = new System.Drawing.Size(200, 20);
			this.modelComboBox.TabIndex = 9;
			//
			//DrawsForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(394, 282);
			this.Controls.Add(this.modelComboBox);
			this.Controls.Add(this.initBtn);
			this.Controls.Add(this.modelsCheckedListBox);
			this.Controls.Add(this.makereportBtn);
			this.Controls.Add(this.addBtn);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.infodirTextBox);
			this.Controls.Add(this.numsTextBox);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.BrowserBtn);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Label4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "DrawsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "图纸统计表";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.TextBox infodirTextBox;

		private System.Windows.Forms.Button _BrowserBtn;
		internal System.Windows.Forms.Button BrowserBtn {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _BrowserBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = BrowserBtn_Click;
				if (_BrowserBtn != null) {
					_BrowserBtn.Click -= eventHandler;
				}
				_BrowserBtn = value;
				if (_BrowserBtn != null) {
					_BrowserBtn.Click += eventHandler;
				}
			}
		}
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox nameTextBox;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.TextBox numsTextBox;

		private System.Windows.Forms.Button _addBtn;
		internal System.Windows.Forms.Button addBtn {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _addBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = addBtn_Click;
				if (_addBtn != null) {
					_addBtn.Click -= eventHandler;
				}
				_addBtn = value;
				if (_addBtn != null) {
					_addBtn.Click += eventHandler;
				}
			}
		}

		private System.Windows.Forms.Button _makereportBtn;
		internal System.Windows.Forms.Button makereportBtn {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _makereportBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = makereportBtn_Click;
				if (_makereportBtn != null) {
					_makereportBtn.Click -= eventHandler;
				}
				_makereportBtn = value;
				if (_makereportBtn != null) {
					_makereportBtn.Click += eventHandler;
				}
			}
		}
		internal System.Windows.Forms.CheckedListBox modelsCheckedListBox;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;

		private System.Windows.Forms.Button _initBtn;
		internal System.Windows.Forms.Button initBtn {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _initBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = initBtn_Click;
				if (_initBtn != null) {
					_initBtn.Click -= eventHandler;
				}
				_initBtn = value;
				if (_initBtn != null) {
					_initBtn.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.ComboBox _modelComboBox;
		internal System.Windows.Forms.ComboBox modelComboBox {
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return _modelComboBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyEventHandler eventHandler = this.modelComboBox_KeyUp;
				if (_modelComboBox != null) {
					_modelComboBox.KeyUp -= eventHandler;
				}
				_modelComboBox = value;
				if (_modelComboBox != null) {
					_modelComboBox.KeyUp += eventHandler;
				}
			}
		}
	}
}
