/*
 * Lets the user pick a local file and upload it to a server whose address is kept in a config
 * file. The constructor fills the address box from the config, and the browse button fills the
 * read-only path box. The upload button runs its checks in order: the file exists, the server
 * login works, the address is saved and the size is within the limit. It then does the FTP upload
 * and a form POST that registers the file with the server's web page. Any failed check shows a
 * message box and stops before the later steps.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;

namespace mibevex
{
	public class uploadfileForm :Form
	{
		
		#region  Windows Form Designer generated code 
		
		public uploadfileForm() : base()
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
            // Must follow InitializeComponent, since ipTextBox is created there; this replaces the
            // designer's default text with the last saved address.
            ipTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "serverip");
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
		internal System.Windows.Forms.TextBox ipTextBox;
		internal System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
		internal System.Windows.Forms.Button uploadBtn;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.TextBox fileTextBox;
		internal System.Windows.Forms.Button browserfileBtn;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.ToolTip ToolTip1;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fileTextBox = new System.Windows.Forms.TextBox();
			this.browserfileBtn = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.ipTextBox = new System.Windows.Forms.TextBox();
			this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.uploadBtn = new System.Windows.Forms.Button();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// fileTextBox
			// 
			this.fileTextBox.Location = new System.Drawing.Point(88, 48);
			this.fileTextBox.Name = "fileTextBox";
			this.fileTextBox.ReadOnly = true;
			this.fileTextBox.Size = new System.Drawing.Size(288, 21);
			this.fileTextBox.TabIndex = 59;
			// 
			// browserfileBtn
			// 
			this.browserfileBtn.Location = new System.Drawing.Point(384, 48);
			this.browserfileBtn.Name = "browserfileBtn";
			this.browserfileBtn.Size = new System.Drawing.Size(64, 24);
			this.browserfileBtn.TabIndex = 58;
			this.browserfileBtn.Text = "浏览";
			this.browserfileBtn.Click += new System.EventHandler(this.browserfileBtn_Click);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(24, 48);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(56, 16);
			this.Label1.TabIndex = 57;
			this.Label1.Text = "资料文件";
			// 
			// ipTextBox
			// 
			this.ipTextBox.Location = new System.Drawing.Point(88, 16);
			this.ipTextBox.Name = "ipTextBox";
			this.ipTextBox.Size = new System.Drawing.Size(288, 21);
			this.ipTextBox.TabIndex = 55;
			this.ipTextBox.Text = "192";
			// 
			// uploadBtn
			// 
			this.uploadBtn.Location = new System.Drawing.Point(384, 83);
			this.uploadBtn.Name = "uploadBtn";
			this.uploadBtn.Size = new System.Drawing.Size(64, 24);
			this.uploadBtn.TabIndex = 54;
			this.uploadBtn.Text = "上传";
			this.uploadBtn.Click += new System.EventHandler(this.uploadBtn_Click);
			// 
			// OpenFileDialog1
			// 
			this.OpenFileDialog1.InitialDirectory = "G:\\技术资料专用\\CAD图纸\\客户图纸";
			this.OpenFileDialog1.RestoreDirectory = true;
			// 
			// Label4
			// 
			this.Label4.Location = new System.Drawing.Point(16, 17);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(72, 16);
			this.Label4.TabIndex = 53;
			this.Label4.Text = "服务器地址：";
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.Color.Gold;
			this.Label2.Location = new System.Drawing.Point(88, 88);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(280, 16);
			this.Label2.TabIndex = 60;
			this.Label2.Text = "上传文件大小不能超过30M ！";
			// 
			// uploadfileForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(464, 120);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.fileTextBox);
			this.Controls.Add(this.ipTextBox);
			this.Controls.Add(this.browserfileBtn);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.uploadBtn);
			this.Controls.Add(this.Label4);
			this.Name = "uploadfileForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "上传资料文件";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion 
		private void browserfileBtn_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				fileTextBox.Text = OpenFileDialog1.FileName;
				// The tooltip carries the full path, so a path wider than the box can still be
				// read on hover.
				ToolTip1.SetToolTip(fileTextBox, fileTextBox.Text);
			}
		}

        private void uploadBtn_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
			
			string postData=null;
			commfuncModule.myInfo product_skubean = new commfuncModule.myInfo();

			System.Net.WebClient wc=null;

			if (!System.IO.File.Exists(fileTextBox.Text))
			{
				Microsoft.VisualBasic.Interaction.MsgBox("资料文件" + fileTextBox.Text + "不存在！",MsgBoxStyle.OkOnly);
				return;
			}
			
			//检查服务器是否连接上，若没连接上则退出
			if (!ftpModule.Logined(ipTextBox.Text, "library"))
			{
				Microsoft.VisualBasic.Interaction.MsgBox("服务器连接失败，无法进行资料上传！",MsgBoxStyle.OkOnly);
				ipTextBox.Focus();
				ipTextBox.SelectAll();
				return;
			}
            // Saved only after the login check passes, so the next form opening loads an address
            // that connected.
            commfuncModule.writeXml(commfuncModule.configFileName, "serverip", ipTextBox.Text);
			//检查文件是否超过30M
			System.IO.FileInfo fd = new System.IO.FileInfo(fileTextBox.Text);
			// The comparison is strictly greater, so a file of exactly 30,000,000 bytes is still
			// allowed.
			if (fd.Length > 30000000)
			{
				Microsoft.VisualBasic.Interaction.MsgBox("上传文件大小不能超过30M ！",MsgBoxStyle.OkOnly);
				return;
			}

			string result;
			result = ftpModule.UploadFile(fileTextBox.Text,System.IO.Path.GetFileName(fileTextBox.Text),false);
			// The success marker must appear after the first character of the FTP result; any
			// other result skips the POST.
			if (result.IndexOf("上传成功") >0)
			{
				postData = "myvbclient=myvbclient";
				// The form fields use the bare file name, and filepath points under
				// download/library/ on the server.
				postData=postData + "&filename=" + commfuncModule.EncodeFormValue(System.IO.Path.GetFileName(fileTextBox.Text));
				postData=postData + "&filepath=download/library/" + commfuncModule.EncodeFormValue(System.IO.Path.GetFileName(fileTextBox.Text));

                postData = postData + "&oaname=" + commfuncModule.myOAName;

				postData = postData + "&filedemo=" + "%20";
				// Any field left with an empty value gets a space instead, so an empty OA name
				// turns "oaname=&" into "oaname=%20&".
				postData = postData.Replace("=&", "=%20&");
				try
				{
					wc=new System.Net.WebClient();
					wc.Headers.Add("Content-Type","application/x-www-form-urlencoded");
					// The body is encoded with the system default code page and posted to
					// addfile.asp on the host typed in the address box.
					result=System.Text.Encoding.Default.GetString (wc.UploadData("http://" + ipTextBox.Text + "/addfile.asp","POST",System.Text.Encoding.Default.GetBytes(postData)));
					
					Microsoft.VisualBasic.Interaction.MsgBox("上传资料成功！",MsgBoxStyle.OkOnly);
				}
				catch (Exception ex)
				{
					// Network or server errors from the POST are shown as the full exception text;
					// the FTP upload has already happened by then.
					Microsoft.VisualBasic.Interaction.MsgBox(ex.ToString(),MsgBoxStyle.OkOnly);
				}
				finally
				{
					if (wc != null)
					{
						wc.Dispose();
					}
				}
				
				
			}
			else
			{
				Microsoft.VisualBasic.Interaction.MsgBox("上传资料失败！",MsgBoxStyle.OkOnly);
			}
		}
	}
}
