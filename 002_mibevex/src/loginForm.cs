using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace mibevex
{
	public class loginForm : Form
	{
		
		public loginForm() : base()
		{
			InitializeComponent();
			// Asks the OA sign-in for the OA name of this computer's user; when the server does
			// not know the user or cannot be reached, myOAName stays empty.
			commfuncModule.myOAName = "";
			try
			{
				System.Net.WebClient wc = new System.Net.WebClient();
				wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
				string postData = "myvbclient=myvbclient&username=" + Environment.UserName;
				string server = commfuncModule.readXml(commfuncModule.configFileName, "serverip");
				commfuncModule.myOAName = Strings.Trim(System.Text.Encoding.Default.GetString(wc.UploadData("http://" + server + "/vblogin.asp", "POST", System.Text.Encoding.Default.GetBytes(postData))));
			}
			catch (Exception)
			{
				commfuncModule.myOAName = "";
			}
		}
		
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (! (components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label Label1;
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(24, 24);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(240, 16);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "正在登陆OA...";
			// 
			// loginForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(288, 64);
			this.Controls.Add(this.Label1);
			this.Name = "loginForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "登陆OA";
			this.ResumeLayout(false);

		}
	}
}
