namespace mibevex
{
	/// <summary>
	/// The 材料利用率报表 window; nothing is shown in it.
	/// </summary>
	public class metalratioForm : System.Windows.Forms.Form
	{
		public metalratioForm()
		{
			InitializeComponent();
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Name = "metalratioForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "材料利用率报表";
		}
	}
}
