/*
 * Uploads a parts list from an Excel plan workbook to a web server and can also send each part's
 * DWG drawing by FTP. The constructor reads the server address and drawing folder from the config
 * file, then fills the client list from clientquery.asp. The two browse buttons choose the plan
 * file and the drawing folder. The upload button checks the client name and adds it when it is
 * new, checks the FTP login when drawings are wanted, and opens the workbook in Excel. It then
 * finds the area and remark columns in row 2 and posts each part row from row 3 onward to
 * vbaddpart.asp, collecting every result in one message list shown at the end. The Excel instance
 * opened by the last upload is kept in a static field and quit by the next upload.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.IO;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace mibevex
{
	/// <summary>
	/// Dialog form whose controls are reached through properties; the setters of the buttons and of
	/// the client combo box attach this class's event handlers.
	/// </summary>
	public class uploadparts : Form
	{
		/// <summary>
		/// InitializeComponent must run first, because the text boxes filled next are created
		/// there. The saved serverip value replaces the box's designer text.
		/// </summary>
		public uploadparts()
		{
			InitializeComponent();

			//初始化
			ipTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "serverip");
			drawingpathTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "drawpath");

            //初始化客户列表
            string[] sTemp;

            WebClient client = new WebClient();
            client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

            // The request carries only the myvbclient=myvbclient field, the same field that opens
            // every request body built in this file.
            string queryinfo = "myvbclient=myvbclient";
            byte[] payload;
            payload = Encoding.ASCII.GetBytes(queryinfo);
            // This runs in the constructor. When the saved server address cannot be reached, the
            // list stays empty so the form still opens. The reply is split on '|', and
            // blank entries are dropped.
            byte[] resultbytes;
            try
            {
                resultbytes = client.UploadData("http://" + ipTextBox.Text + "/clientquery.asp", "POST", payload);
            }
            catch (Exception)
            {
                resultbytes = new byte[0];
            }

            // The reply is decoded in the system default code page, the same encoding used for the
            // requests below. For example, "A|B||C|" gives A, B and C, because the empty pieces
            // fail the trimmed test.
            string resultstr = Encoding.Default.GetString(resultbytes);
            sTemp = resultstr.Split('|');
            for (int I=0; I<= sTemp.Length - 1; I++)
			    {
                // Only the test uses the trimmed text; the item added keeps any surrounding
                // spaces, which matters for the exact match in uploadBtn_Click.
                if (sTemp[I].Trim() != "")
                    clientsComboBox.Items.Add(sTemp[I]);
                }

        }


		//Overrides dispose to clean up component list.
		protected override void Dispose(bool disposing)
		{
			// components holds ToolTip1, so disposing the form releases the tooltip along with the
			// controls.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		internal  virtual System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1 {
			get { return _FolderBrowserDialog1; }
			// Synchronized makes each setter lock the form instance while the backing field is
			// replaced.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FolderBrowserDialog1 = value; }
		}
		internal virtual System.Windows.Forms.TextBox planExlTextBox {
			get { return _planExlTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _planExlTextBox = value; }
		}
		/// <summary>
		/// Assigning the button removes browserplanBtn_Click from the old button before adding it
		/// to the new one, so InitializeComponent's assignment wires the click and a later
		/// reassignment leaves exactly one subscription.
		/// </summary>
		internal virtual System.Windows.Forms.Button browserplanBtn {
			get { return this._browserplanBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler obj = this.browserplanBtn_Click;
				if (this._browserplanBtn != null) {
					this._browserplanBtn.Click -= obj;
				}
				this._browserplanBtn = value;
				if (this._browserplanBtn != null) {
					this._browserplanBtn.Click += obj;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 {
			get { return _OpenFileDialog1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _OpenFileDialog1 = value; }
		}
		internal virtual System.Windows.Forms.Label Label4 {
			get { return _Label4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}
		internal virtual System.Windows.Forms.Label MoveLabel {
			get { return _MoveLabel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _MoveLabel = value; }
		}
		internal virtual System.Windows.Forms.TextBox ipTextBox {
			get { return _ipTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ipTextBox = value; }
		}
		/// <summary>
		/// The same pattern wires uploadBtn_Click, the handler that runs the whole upload.
		/// </summary>
		internal virtual System.Windows.Forms.Button uploadBtn {
			get { return this._uploadBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler obj = this.uploadBtn_Click;
				if (this._uploadBtn != null) {
					this._uploadBtn.Click -= obj;
				}
				this._uploadBtn = value;
				if (this._uploadBtn != null) {
					this._uploadBtn.Click += obj;
				}
			}
		}
		internal virtual System.Windows.Forms.CheckBox uploaddrawCheckBox {
			get { return _uploaddrawCheckBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _uploaddrawCheckBox = value; }
		}
        private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog1;
		
		internal virtual System.Windows.Forms.Label Label2 {
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		/// <summary>
		/// The same pattern wires broswerBtn_Click to the drawing-folder browse button.
		/// </summary>
		internal virtual System.Windows.Forms.Button broswerBtn {
			get { return this._broswerBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler obj = this.broswerBtn_Click;
				if (this._broswerBtn != null) {
					this._broswerBtn.Click -= obj;
				}
				this._broswerBtn = value;
				if (this._broswerBtn != null) {
					this._broswerBtn.Click += obj;
				}
			}
		}
		internal virtual System.Windows.Forms.TextBox drawingpathTextBox {
			get { return _drawingpathTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _drawingpathTextBox = value; }
		}
		internal virtual System.Windows.Forms.Label Label3 {
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		/// <summary>
		/// The same pattern wires SelectedIndexChanged, which hides the hint label shown when no
		/// client was given.
		/// </summary>
		internal virtual System.Windows.Forms.ComboBox clientsComboBox {
			get { return this._clientsComboBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler obj = this.clientsComboBox_SelectedIndexChanged;
				if (this._clientsComboBox != null) {
					this._clientsComboBox.SelectedIndexChanged -= obj;
				}
				this._clientsComboBox = value;
				if (this._clientsComboBox != null) {
					this._clientsComboBox.SelectedIndexChanged += obj;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label5 {
			get { return _Label5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}
		internal virtual System.Windows.Forms.ToolTip ToolTip1 {
			get { return _ToolTip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolTip1 = value; }
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent ()
		{
            // ToolTip1 is created with this container, which is what Dispose releases.
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uploadparts));
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.planExlTextBox = new System.Windows.Forms.TextBox();
            this.browserplanBtn = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ipTextBox = new System.Windows.Forms.TextBox();
            this.uploadBtn = new System.Windows.Forms.Button();
            this.Label4 = new System.Windows.Forms.Label();
            this.MoveLabel = new System.Windows.Forms.Label();
            this.uploaddrawCheckBox = new System.Windows.Forms.CheckBox();
            this.drawingpathTextBox = new System.Windows.Forms.TextBox();
            this.broswerBtn = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.clientsComboBox = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // planExlTextBox
            // 
            this.planExlTextBox.Location = new System.Drawing.Point(88, 60);
            this.planExlTextBox.Name = "planExlTextBox";
            // The plan path is read-only, so it can only be set through the browse button.
            this.planExlTextBox.ReadOnly = true;
            this.planExlTextBox.Size = new System.Drawing.Size(288, 21);
            this.planExlTextBox.TabIndex = 45;
            // 
            // browserplanBtn
            // 
            this.browserplanBtn.Location = new System.Drawing.Point(384, 60);
            this.browserplanBtn.Name = "browserplanBtn";
            this.browserplanBtn.Size = new System.Drawing.Size(64, 24);
            this.browserplanBtn.TabIndex = 44;
            this.browserplanBtn.Text = "浏览";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(24, 63);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(56, 16);
            this.Label1.TabIndex = 43;
            this.Label1.Text = "计划文件";
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.InitialDirectory = "G:\\技术资料专用\\CAD图纸\\客户图纸";
            this.OpenFileDialog1.RestoreDirectory = true;
            // 
            // ipTextBox
            // 
            this.ipTextBox.Location = new System.Drawing.Point(88, 24);
            this.ipTextBox.Name = "ipTextBox";
            this.ipTextBox.Size = new System.Drawing.Size(288, 21);
            this.ipTextBox.TabIndex = 41;
            // The constructor replaces this text with the saved serverip value right after
            // InitializeComponent returns.
            this.ipTextBox.Text = "192";
            // 
            // uploadBtn
            // 
            this.uploadBtn.Location = new System.Drawing.Point(384, 133);
            this.uploadBtn.Name = "uploadBtn";
            this.uploadBtn.Size = new System.Drawing.Size(64, 24);
            this.uploadBtn.TabIndex = 39;
            this.uploadBtn.Text = "上传";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(16, 24);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(72, 16);
            this.Label4.TabIndex = 35;
            this.Label4.Text = "服务器地址：";
            // 
            // MoveLabel
            // 
            this.MoveLabel.BackColor = System.Drawing.Color.Khaki;
            this.MoveLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MoveLabel.Location = new System.Drawing.Point(216, 16);
            this.MoveLabel.Name = "MoveLabel";
            this.MoveLabel.Size = new System.Drawing.Size(80, 16);
            this.MoveLabel.TabIndex = 42;
            this.MoveLabel.Visible = false;
            // 
            // uploaddrawCheckBox
            // 
            this.uploaddrawCheckBox.Checked = true;
            this.uploaddrawCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uploaddrawCheckBox.Location = new System.Drawing.Point(88, 166);
            this.uploaddrawCheckBox.Name = "uploaddrawCheckBox";
            this.uploaddrawCheckBox.Size = new System.Drawing.Size(136, 24);
            this.uploaddrawCheckBox.TabIndex = 46;
            this.uploaddrawCheckBox.Text = "同时上传工件图纸";
            // 
            // drawingpathTextBox
            // 
            this.drawingpathTextBox.Location = new System.Drawing.Point(89, 96);
            this.drawingpathTextBox.Name = "drawingpathTextBox";
            // The drawing folder can only be changed by either browse button.
            this.drawingpathTextBox.ReadOnly = true;
            this.drawingpathTextBox.Size = new System.Drawing.Size(287, 21);
            this.drawingpathTextBox.TabIndex = 49;
            // 
            // broswerBtn
            // 
            this.broswerBtn.Location = new System.Drawing.Point(384, 95);
            this.broswerBtn.Name = "broswerBtn";
            this.broswerBtn.Size = new System.Drawing.Size(64, 24);
            this.broswerBtn.TabIndex = 48;
            this.broswerBtn.Text = "浏览";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(25, 98);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(56, 16);
            this.Label2.TabIndex = 47;
            this.Label2.Text = "图纸目录";
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(24, 136);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(56, 16);
            this.Label3.TabIndex = 50;
            this.Label3.Text = "客户名称";
            // 
            // clientsComboBox
            // 
            this.clientsComboBox.Location = new System.Drawing.Point(88, 136);
            this.clientsComboBox.Name = "clientsComboBox";
            this.clientsComboBox.Size = new System.Drawing.Size(168, 20);
            this.clientsComboBox.TabIndex = 51;
            // 
            // Label5
            // 
            this.Label5.BackColor = System.Drawing.Color.Gold;
            this.Label5.Location = new System.Drawing.Point(264, 139);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(96, 13);
            this.Label5.TabIndex = 52;
            this.Label5.Text = "← 请选择客户";
            // Label5 stays hidden until an upload is tried with an empty client name.
            this.Label5.Visible = false;
            // 
            // uploadparts
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(474, 194);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.clientsComboBox);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.drawingpathTextBox);
            this.Controls.Add(this.broswerBtn);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.uploaddrawCheckBox);
            this.Controls.Add(this.planExlTextBox);
            this.Controls.Add(this.browserplanBtn);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.ipTextBox);
            this.Controls.Add(this.uploadBtn);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.MoveLabel);
            // The fixed dialog border and the missing maximize box keep the layout at its designed
            // size.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "uploadparts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "上传工件明细表";
            // ResumeLayout(false) pairs with SuspendLayout above, and PerformLayout then applies
            // the layout once.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		
        private void uploadBtn_Click(System.Object sender, System.EventArgs e)
        {
            short N;
            short T, J, R;
            int I;
            bool flag;
            commfuncModule.myInfo m = new commfuncModule.myInfo();
            WebClient client = new WebClient();

            //check client is exist or not..
            if ((clientsComboBox.Text == ""))
            {
                Label5.Visible = true;
                clientsComboBox.Focus();
                return;
            }

            flag = false;
            // Binary (case-sensitive) comparison is used, so typing "abc" when the list holds
            // "ABC" counts as a new client and is posted to addclient.asp.
            for (R= 0; R <= (clientsComboBox.Items.Count - 1); R++)
			{
                if (Operators.ConditionalCompareObjectEqual(clientsComboBox.Text, clientsComboBox.Items[R], false))
				{
                    flag = true;
                    break;
                }
            }
            if (flag == false)
			{
                // The trimmed name is sent with its form separators escaped, in the system's default
                // encoding. The reply is ignored, and the combo box list is not refreshed.
                string ctstr = "myvbclient=myvbclient&clientname=" + commfuncModule.EncodeFormValue((clientsComboBox.Text).Trim()) + "";
                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                try
                {
                    client.UploadData("http://" + ipTextBox.Text + "/addclient.asp", "POST", Encoding.Default.GetBytes(ctstr));
                }
                catch (Exception)
                {
                    // A failed add is only recorded; the upload still continues with the typed
                    // client name.
                    m.add("客户" + (clientsComboBox.Text).Trim() + "添加失败！");
                }
            }

            // The FTP login to "parts" is checked only when drawings will be uploaded. A failure
            // stops the run before the server address is saved.
            if ((uploaddrawCheckBox.Checked == true) && (ftpModule.Logined(ipTextBox.Text, "parts") == false))
			{
                Interaction.MsgBox("服务器连接失败，无法进行图纸上传！", MsgBoxStyle.OkOnly, null);
                ipTextBox.Focus();
                ipTextBox.SelectAll();
                return;
            }
            // The server address is saved once the client and FTP checks have passed, even if the
            // plan file turns out to be missing.
            commfuncModule.writeXml(commfuncModule.configFileName, "serverip", ipTextBox.Text);

            //如果Excel文件不存在，退出
            if ((System.IO.File.Exists(planExlTextBox.Text) == true))
			{
                // The Excel instance from the previous upload is quit first. A COMException from
                // Quit, such as when that instance has already closed, is ignored so a new
                // instance still starts.
                if (planXlApp != null)
                {
                    try
                    {
                        planXlApp.Quit();
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                    }
                }
                // The new Excel instance goes into the shared commfuncModule fields, and the
                // SendMessage calls below minimize or restore its window through xlApp.Hwnd.
                commfuncModule.xlApp = (Microsoft.Office.Interop.Excel.Application)Interaction.CreateObject("Excel.Application", "");
                planXlApp = commfuncModule.xlApp;
                commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Open(planExlTextBox.Text, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Only the first worksheet is read. Excel is made visible so the user can watch
                // each row being selected as it is processed.
                commfuncModule.xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)commfuncModule.xlBook.Worksheets[1];
                commfuncModule.xlSheet.Application.Visible = true;

                //查找面积和备注所在的列
                N = 0;
                T = 0;

                // Columns 1 to 20 of row 2 are searched, and the first cell whose trimmed value is
                // "面积" wins. For example, a header in column 8 sets N to 8; if no header matches,
                // N stays 0.
                for (J= 1; J <= 20; J++)
				{
                    if ((Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[2, J], null, "value", new object[0], null, null, null))) == "面积"))
					{
                        N = J;
                        break;
                    }
                }

                // The same scan finds the "备注" column. This column is optional, because T = 0 only
                // blanks the remark field.
                for (J= 1; J <= 20; J++)
				{
                    if ((Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[2, J], null, "value", new object[0], null, null, null))) == "备注"))
					{
                        T = J;
                        break;
                    }
                }
            } else {
                // A missing plan file minimizes the Excel window through WM_SYSCOMMAND and reports
                // the path before stopping.
                commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
                Interaction.MsgBox("计划文件" + planExlTextBox.Text + "不存在！", MsgBoxStyle.OkOnly, null);
                return;
            }

            // Without an area column the sheet is treated as the wrong layout, and nothing is
            // posted.
            if ((N == 0))
			{
                commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
                Interaction.MsgBox("计划文件不符合规范，无法自动上传！", MsgBoxStyle.OkOnly, null);
                return;
            }

            commfuncModule.xlSheet.Activate();

            string vb_info, drawingsavepath, postdata;
            string reStr = "";
            // Row 1 and the row 2 headers are skipped. The upper bound is read again through Excel
            // on every pass.
            for (I = 3; I <= commfuncModule.xlSheet.Rows.CurrentRegion.Rows.Count; I++)
			{
                // Column 2 holds the part code. It is both the drawing file name searched for and
                // the drawnum field that is posted.
                vb_info = Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[I, 2], null, "value", new object[0], null, null, null)));
                // Selecting the row highlights it in the visible Excel window as it is processed.
                NewLateBinding.LateCall(commfuncModule.xlSheet.Rows[I, Type.Missing], null, "select", new object[0], null, null, null, true);

                // Rows marked "小计" and blank rows are skipped here; the "合计" and "总计" rows end the
                // loop in the else branch.
                if ((vb_info != "小计") & (vb_info != "合计") & (vb_info != "") & (vb_info != "总计"))
				{
                    //判断图纸是否存在。具体方法是，找到名为零件编码的备份图纸，然后判断是否DWG文件，且文件名中包含尺寸单位mm
                    drawingsavepath = ExistPartDraw(drawingpathTextBox.Text, vb_info);
                    // For a missing drawing, No ends the loop, and the messages are still shown
                    // and the drawing folder still saved. Yes restores the Excel window, and the
                    // part's data is still posted, without a drawing path.
                    if ((drawingsavepath == ""))
					{
                        commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
                        m.add("零件图纸不存在：" + vb_info);

                        if ((Interaction.MsgBox("零件" + vb_info + "的图纸不存在！是否从下一个零件继续进行？", MsgBoxStyle.YesNo, null) == MsgBoxResult.No))
						{
                            break;
                        }
                        commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_RESTORE, 0);
                    }
                    if (((drawingsavepath != "") & (uploaddrawCheckBox.Checked == true)))
					{
                        // The FTP reply text is both logged and kept in reStr, which decides the
                        // drawpath field below.
                        reStr = ftpModule.UploadFile(drawingsavepath, Path.GetFileName(drawingsavepath), false);
                        m.add(reStr);
                    }

                    //开始上传零件信息
                    postdata = "myvbclient=myvbclient&drawnum=" + commfuncModule.EncodeFormValue(vb_info);
                    postdata = postdata + "&drawname=" + commfuncModule.EncodeFormValue(Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[I, 3], null, "value", new object[0], null, null, null))));
                    // Conversions.ToString sends a numeric cell in its default text form, and an
                    // empty cell adds nothing.
                    postdata = postdata + "&cutlength=" + commfuncModule.EncodeFormValue(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[I, 7], null, "value", new object[0], null, null, null)));
                    postdata = postdata + "&material=" + commfuncModule.EncodeFormValue(Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[I, 9], null, "value", new object[0], null, null, null))));
                    postdata = postdata + "&height=" + commfuncModule.EncodeFormValue(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[I, 10], null, "value", new object[0], null, null, null)));
                    postdata = postdata + "&area=" + commfuncModule.EncodeFormValue(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[I, N], null, "value", new object[0], null, null, null)));
                    postdata = postdata + "&client=" + commfuncModule.EncodeFormValue(clientsComboBox.Text);
                    // myOAName is appended as it stands, without EncodeFormValue.
                    postdata = postdata + "&oaname=" + commfuncModule.myOAName;
                    // When no "备注" header was found within the first 20 columns, T stays 0 and
                    // the remark is sent empty.
                    postdata = postdata + "&demo=" + (T == 0 ? "" : commfuncModule.EncodeFormValue(Strings.Trim(Conversions.ToString(NewLateBinding.LateGet(commfuncModule.xlSheet.Cells[I, T], null, "value", new object[0], null, null, null)))));
                    // The date uses the current culture's default format; only its spaces are
                    // replaced by %20.
                    postdata = postdata + "&date=" + DateAndTime.Now.ToString().Replace(" ", "%20");
                    // The drawing path is sent only when the FTP reply contains "上传成功" after its
                    // first character. A reply with that text at position 0, or without it, sends
                    // %20.
                    if ((reStr.IndexOf("上传成功") > 0))
					{
                        postdata = postdata + "&drawpath=download/parts/" + commfuncModule.EncodeFormValue(Path.GetFileName(drawingsavepath));
                    } else {
                        postdata = postdata + "&drawpath=%20";
                    }

                    // This turns each empty value into %20, so every field is sent with some text.
                    // For example, "drawname=&cutlength=5" becomes "drawname=%20&cutlength=5".
                    // Values have their form separators escaped, so an '&' or '=' inside a cell
                    // stays within its own field.
                    postdata = postdata.Replace("=&", "=%20&");
                    try
					{
                        client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                        reStr = Encoding.Default.GetString(client.UploadData("http://" + ipTextBox.Text + "/vbaddpart.asp", "POST", Encoding.Default.GetBytes(postdata)));
                        // Only a reply of exactly "OK!" counts as success. Any other reply logs
                        // the message ending in "！！", and an exception logs the one ending in
                        // "！！！", which lets the two failures be told apart.
                        if ((reStr == "OK!"))
						{
                            m.add("零件" + vb_info + "的信息上传成功！");
                        }
                        else
						{
                            m.add("零件" + vb_info + "的信息上传失败！！");
                        }

                    } catch ( Exception exp ) {
                        m.add("零件" + vb_info + "的信息上传失败！！！");

                    }
                }
                else if (((vb_info == "合计") | (vb_info == "总计")))
				{
                    break;
                }
            }

            // All collected messages are shown once, after the loop, and then the Excel window is
            // minimized.
            m.display();
            commfuncModule.SendMessage(commfuncModule.xlApp.Hwnd, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);

            //保存本次选中的图纸目录
            commfuncModule.writeXml(commfuncModule.configFileName, "drawpath", drawingpathTextBox.Text);
        }

        /// <summary>
        /// Searches depth first: each subfolder is searched completely before the files of path
        /// itself, so a match in a subfolder wins. The file name is compared case-insensitively
        /// with partname + ".dwg", so "a12.DWG" matches part "A12". The "mm" test runs on the full
        /// path, so "mm" in a folder name also passes. Returns "" when nothing matches; Directory
        /// throws on a missing folder, and this method does not catch it.
        /// </summary>
        private string ExistPartDraw(string path, string partname)
        {
            //查看是否存在指定零件的图纸 。具体方法是，找到名为零件编码的备份图纸，然后判断是否DWG文件，且文件名中包含尺寸单位mm

            string fResult;
            string[] dcs = Directory.GetDirectories(path);
            foreach (string temp in dcs)
			{
                fResult = ExistPartDraw(temp, partname);
                if ((fResult != ""))
				{
                    return fResult;
                }
            }

            string[] fes = Directory.GetFiles(path);
            foreach (string fe in fes)
			{
                if ( (  Path.GetFileName( fe).ToLower() == (partname.ToLower() + ".dwg")) && (fe.IndexOf("mm")>0) )
				{
                    return fe;
                }
            }

            return "";
        }

        // The Excel the last upload opened for its plan; the next upload quits it.
        private static Microsoft.Office.Interop.Excel.Application planXlApp;

        /// <summary>
        /// The dialog opens in the current drawing folder. Choosing a plan file also makes its
        /// folder the drawing folder, replacing any earlier folder choice. The tooltips show the
        /// full paths when the text boxes are too narrow to display them.
        /// </summary>
        private void browserplanBtn_Click(System.Object sender, System.EventArgs e)
        {
            OpenFileDialog1.InitialDirectory = drawingpathTextBox.Text;
            if ((OpenFileDialog1.ShowDialog() == DialogResult.OK))
			{
                planExlTextBox.Text = OpenFileDialog1.FileName;

                //以下是为了同步图纸目录
                drawingpathTextBox.Text = Path.GetDirectoryName(OpenFileDialog1.FileName);
                ToolTip1.SetToolTip(planExlTextBox, planExlTextBox.Text);
                ToolTip1.SetToolTip(drawingpathTextBox, drawingpathTextBox.Text);

            }
        }
		/// <summary>
		/// Changes only the drawing folder; the plan file stays as it was.
		/// </summary>
		private void broswerBtn_Click(System.Object sender, System.EventArgs e)
		{
			if ((FolderBrowserDialog1.ShowDialog() == DialogResult.OK))
			{
                drawingpathTextBox.Text = FolderBrowserDialog1.SelectedPath;
                ToolTip1.SetToolTip(drawingpathTextBox, drawingpathTextBox.Text);
			}
		}
		/// <summary>
		/// Backing fields for the designer properties above; controls are always assigned through
		/// the properties so that the event wiring runs.
		/// </summary>
		private System.Windows.Forms.TextBox _planExlTextBox;
		private System.Windows.Forms.Button _browserplanBtn;
		private System.Windows.Forms.Label _Label1;
        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
		
		private System.Windows.Forms.Label _Label4;
		private System.Windows.Forms.Label _MoveLabel;
		private System.Windows.Forms.TextBox _ipTextBox;
		private System.Windows.Forms.Button _uploadBtn;
		private System.Windows.Forms.CheckBox _uploaddrawCheckBox;
		private System.Windows.Forms.Label _Label2;
		private System.Windows.Forms.Button _broswerBtn;
		private System.Windows.Forms.TextBox _drawingpathTextBox;
		private System.Windows.Forms.Label _Label3;
		private System.Windows.Forms.ComboBox _clientsComboBox;
		
		private System.Windows.Forms.Label _Label5;
		private System.Windows.Forms.ToolTip _ToolTip1;

        /// <summary>
        /// Choosing a client from the list hides the hint that the empty-name check in
        /// uploadBtn_Click shows.
        /// </summary>
        private void clientsComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Label5.Visible = false;
        }
		
	}
	
}
