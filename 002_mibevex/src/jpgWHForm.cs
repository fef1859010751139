namespace mibevex
{
	using System;
	using Microsoft.VisualBasic;

	/// <summary>
	/// The precision dialog, set up for the picture size dwgsTojpgs gives each jpg.
	/// </summary>
	public class jpgWHForm : PrecisionForm
	{
		public jpgWHForm()
		{
			Label1.Text = "宽度";
			Label2.Text = "高度";
			TextBox1.Text = commfuncModule.m_jpgWidth.ToString();
			TextBox2.Text = commfuncModule.m_jpgHeight.ToString();
			Text = "jpg规格";
		}

		protected override void okBtn_Click(System.Object sender, System.EventArgs e)
		{
			// Val reads the leading number, so an empty or non-numeric entry gives 0, and 0 keeps
			// dwgsTojpgs from resizing.
			commfuncModule.m_jpgWidth = (int) Math.Round(Conversion.Val(TextBox1.Text));
			commfuncModule.m_jpgHeight = (int) Math.Round(Conversion.Val(TextBox2.Text));
		}
	}
}
