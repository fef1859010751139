namespace mibevex
{
	using System;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;

	/// <summary>
	/// This dialog sets the point tolerance of isEqual and the minimum element length.
	/// </summary>
	public class PrecisionForm : System.Windows.Forms.Form
	{
		public PrecisionForm()
		{
			InitializeComponent();
			TextBox1.Text = Strings.Trim(Conversion.Str(commfuncModule.m_EQUPRECISION));
			TextBox2.Text = Strings.Trim(Conversion.Str(commfuncModule.m_PRECISIONLENGTH));
		}
		internal virtual Label Label1
		{
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		private Label _Label1;
		internal virtual Label Label2
		{
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		private Label _Label2;
		internal virtual TextBox TextBox1
		{
			get { return _TextBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TextBox1 = value; }
		}
		private TextBox _TextBox1;
		internal virtual TextBox TextBox2
		{
			get { return _TextBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TextBox2 = value; }
		}
		private TextBox _TextBox2;
		internal virtual Button okBtn
		{
			get { return _okBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj1 = okBtn_Click;
				if (_okBtn != null)
				{
					_okBtn.Click -= obj1;
				}
				_okBtn = value;
				if (_okBtn != null)
				{
					_okBtn.Click += obj1;
				}
			}
		}
		private Button _okBtn;
		internal virtual Button cancelBtn
		{
			get { return _cancelBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cancelBtn = value; }
		}
		private Button _cancelBtn;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.TextBox2 = new System.Windows.Forms.TextBox();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.Label1.Location = new System.Drawing.Point(16, 19);
			this.Label1.Size = new System.Drawing.Size(80, 16);
			this.Label1.Text = "点重合精度";
			this.Label2.Location = new System.Drawing.Point(16, 51);
			this.Label2.Size = new System.Drawing.Size(80, 16);
			this.Label2.Text = "最小图元长度";
			this.TextBox1.Location = new System.Drawing.Point(104, 16);
			this.TextBox1.Size = new System.Drawing.Size(120, 21);
			this.TextBox1.TabIndex = 0;
			this.TextBox2.Location = new System.Drawing.Point(104, 48);
			this.TextBox2.Size = new System.Drawing.Size(120, 21);
			this.TextBox2.TabIndex = 1;
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Location = new System.Drawing.Point(48, 84);
			this.okBtn.Size = new System.Drawing.Size(72, 24);
			this.okBtn.TabIndex = 2;
			this.okBtn.Text = "确定";
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Location = new System.Drawing.Point(144, 84);
			this.cancelBtn.Size = new System.Drawing.Size(72, 24);
			this.cancelBtn.TabIndex = 3;
			this.cancelBtn.Text = "取消";
			this.AcceptButton = this.okBtn;
			this.CancelButton = this.cancelBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(244, 122);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.TextBox2);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.cancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrecisionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "精度";
			this.ResumeLayout(false);
		}

		// jpgWHForm reuses this dialog for other settings and overrides this handler.
		protected virtual void okBtn_Click(System.Object sender, System.EventArgs e)
		{
			// Val reads the leading number, so an empty or non-numeric entry gives 0. The button's
			// DialogResult closes the dialog after this.
			commfuncModule.m_EQUPRECISION = Conversion.Val(TextBox1.Text);
			commfuncModule.m_PRECISIONLENGTH = Conversion.Val(TextBox2.Text);
		}
	}
}
