namespace mibevex
{
	using System;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	/// <summary>
	/// This borderless dialog shows the thank-you picture and closes on a click; fellowForm shows
	/// its own picture in it.
	/// </summary>
	public class flowerForm : System.Windows.Forms.Form
	{
		public flowerForm()
		{
			InitializeComponent();
		}
		internal virtual PictureBox PictureBox1
		{
			get { return _PictureBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj1 = PictureBox1_Click;
				if (_PictureBox1 != null)
				{
					_PictureBox1.Click -= obj1;
				}
				_PictureBox1 = value;
				if (_PictureBox1 != null)
				{
					_PictureBox1.Click += obj1;
				}
			}
		}
		private PictureBox _PictureBox1;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(flowerForm));
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			this.PictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
			this.PictureBox1.Location = new System.Drawing.Point(0, 0);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(240, 242);
			this.PictureBox1.TabStop = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(240, 242);
			this.Controls.Add(this.PictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "flowerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "感谢";
			this.ResumeLayout(false);
		}

		private void PictureBox1_Click(System.Object sender, System.EventArgs e)
		{
			// Closing ends ShowDialog in the caller, which disposes the form.
			Close();
		}
	}
}
