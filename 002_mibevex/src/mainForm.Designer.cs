using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;

namespace mibevex 
{
	public partial class mainForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Designer layout only; no event handlers are attached here, so menu items and buttons do
		/// nothing until wired elsewhere.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.cirployBtn = new System.Windows.Forms.Button();
			this.weightTextBox = new System.Windows.Forms.TextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.Button1 = new System.Windows.Forms.Button();
			this.pTextBox = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.hTextBox = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.wTextBox = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.lTextBox = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.StatusBar1 = new System.Windows.Forms.StatusBar();
			this.StatusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.PgressBar = new System.Windows.Forms.ProgressBar();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.MainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.deltmpMenu = new System.Windows.Forms.MenuItem();
			this.MenuItem7 = new System.Windows.Forms.MenuItem();
			this.addmodleframeMenuItem = new System.Windows.Forms.MenuItem();
			this.converfirstcheckMenuItem = new System.Windows.Forms.MenuItem();
			this.addPrenameMenuItem = new System.Windows.Forms.MenuItem();
			this.convBTcheckdrawMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem17 = new System.Windows.Forms.MenuItem();
			this.delModelframeMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem11 = new System.Windows.Forms.MenuItem();
			this.printfirstcheckMenuItem = new System.Windows.Forms.MenuItem();
			this.fclistprintMenuItem = new System.Windows.Forms.MenuItem();
			this.fcDrawMenuItem = new System.Windows.Forms.MenuItem();
			this.convCADMenuItem = new System.Windows.Forms.MenuItem();
			this.transpgMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem1 = new System.Windows.Forms.MenuItem();
			this.newplanMenuItem = new System.Windows.Forms.MenuItem();
			this.modinameMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem12 = new System.Windows.Forms.MenuItem();
			this.scoreMenuItem = new System.Windows.Forms.MenuItem();
			this.drawnumMenuItem = new System.Windows.Forms.MenuItem();
			this.metalMenuItem = new System.Windows.Forms.MenuItem();
			this.remnantMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem4 = new System.Windows.Forms.MenuItem();
			this.MetalratioMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem3 = new System.Windows.Forms.MenuItem();
			this.MetalsBookMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem6 = new System.Windows.Forms.MenuItem();
			this.DrawslistMenuItem = new System.Windows.Forms.MenuItem();
			this.infoDrawsMenuItem = new System.Windows.Forms.MenuItem();
			this.noinfoDrawsMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem8 = new System.Windows.Forms.MenuItem();
			this.MenuItem13 = new System.Windows.Forms.MenuItem();
			this.ftpuploadMenuItem = new System.Windows.Forms.MenuItem();
			this.uploadfileMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem20 = new System.Windows.Forms.MenuItem();
			this.MenuItem21 = new System.Windows.Forms.MenuItem();
			this.getPartListMenuItem = new System.Windows.Forms.MenuItem();
			this.findSubDrawingMenuItem22 = new System.Windows.Forms.MenuItem();
			this.expendMenuItem = new System.Windows.Forms.MenuItem();
			this.yuantaiMenu = new System.Windows.Forms.MenuItem();
			this.flangeMenuItem = new System.Windows.Forms.MenuItem();
			this.rectcontiMenuItem = new System.Windows.Forms.MenuItem();
			this.cutsheetMenuItem = new System.Windows.Forms.MenuItem();
			this.drawTraMenuItem = new System.Windows.Forms.MenuItem();
			this.reHatchCirMenuItem = new System.Windows.Forms.MenuItem();
			this.circleSawMenuItem = new System.Windows.Forms.MenuItem();
			this.circle2circleMenuItem = new System.Windows.Forms.MenuItem();
			this.cirSaw2MenuItem = new System.Windows.Forms.MenuItem();
			this.divideCirMenuItem = new System.Windows.Forms.MenuItem();
			this.clearlinesMenuItem = new System.Windows.Forms.MenuItem();
			this.delwhitelineMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem10 = new System.Windows.Forms.MenuItem();
			this.comboMenuItem = new System.Windows.Forms.MenuItem();
			this.partMenuItem = new System.Windows.Forms.MenuItem();
			this.countsMenuItem = new System.Windows.Forms.MenuItem();
			this.partsPlanMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem9 = new System.Windows.Forms.MenuItem();
			this.batchmodiMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem2 = new System.Windows.Forms.MenuItem();
			this.dwg2dxfMenuItem = new System.Windows.Forms.MenuItem();
			this.opencadMenuItem = new System.Windows.Forms.MenuItem();
			this.savedxfMenuItem = new System.Windows.Forms.MenuItem();
			this.linkMenuItem = new System.Windows.Forms.MenuItem();
			this.dwgs2dxfsMenuItem = new System.Windows.Forms.MenuItem();
			this.dwgs2jpgs = new System.Windows.Forms.MenuItem();
			this.dwgsTojpgs2 = new System.Windows.Forms.MenuItem();
			this.dwgs2pdfs = new System.Windows.Forms.MenuItem();
			this.MenuItem5 = new System.Windows.Forms.MenuItem();
			this.partcountsMenuItem = new System.Windows.Forms.MenuItem();
			this.elli2arcMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem15 = new System.Windows.Forms.MenuItem();
			this.MenuItem16 = new System.Windows.Forms.MenuItem();
			this.abCADMenuItem = new System.Windows.Forms.MenuItem();
			this.nestCADMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem19 = new System.Windows.Forms.MenuItem();
			this.ByabCADMenuItem = new System.Windows.Forms.MenuItem();
			this.BytCadNestMenuItem20 = new System.Windows.Forms.MenuItem();
			this.NCtoMesserMenuItem20 = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.fellowMenuItem = new System.Windows.Forms.MenuItem();
			this.productsMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem22 = new System.Windows.Forms.MenuItem();
			this.MenuItem14 = new System.Windows.Forms.MenuItem();
			this.setCADFrameModelMenuItem = new System.Windows.Forms.MenuItem();
			this.setFCmodelMenuItem = new System.Windows.Forms.MenuItem();
			this.setListFileModelMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem18 = new System.Windows.Forms.MenuItem();
			this.closeprecisMenuItem = new System.Windows.Forms.MenuItem();
			this.jpgWHMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem25 = new System.Windows.Forms.MenuItem();
			this.MenuItem23 = new System.Windows.Forms.MenuItem();
			this.sysinfoMenuItem = new System.Windows.Forms.MenuItem();
			this.authorMenuItem = new System.Windows.Forms.MenuItem();
			this.forMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem24 = new System.Windows.Forms.MenuItem();
			this.datumMenuItem = new System.Windows.Forms.MenuItem();
			this.datumsMenuItem = new System.Windows.Forms.MenuItem();
			this.returnMenuItem = new System.Windows.Forms.MenuItem();
			this.mloginOAMenuItem = new System.Windows.Forms.MenuItem();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.lLabel = new System.Windows.Forms.Label();
			this.rateTextBox = new System.Windows.Forms.TextBox();
			this.Label8 = new System.Windows.Forms.Label();
			this.Button2 = new System.Windows.Forms.Button();
			this.INDTextBox = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.outDTextBox = new System.Windows.Forms.TextBox();
			this.Label7 = new System.Windows.Forms.Label();
			this.NotifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.NotiContextMenu = new System.Windows.Forms.ContextMenu();
			this.loginOAMenuItem = new System.Windows.Forms.MenuItem();
			this.MenuItem26 = new System.Windows.Forms.MenuItem();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.GroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.cirployBtn);
			this.GroupBox1.Controls.Add(this.weightTextBox);
			this.GroupBox1.Controls.Add(this.Label5);
			this.GroupBox1.Controls.Add(this.Button1);
			this.GroupBox1.Controls.Add(this.pTextBox);
			this.GroupBox1.Controls.Add(this.Label4);
			this.GroupBox1.Controls.Add(this.hTextBox);
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.wTextBox);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.lTextBox);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Location = new System.Drawing.Point(10, 178);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(543, 96);
			this.GroupBox1.TabIndex = 11;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "计算重量";
			// 
			// cirployBtn
			// 
			this.cirployBtn.Location = new System.Drawing.Point(376, 56);
			this.cirployBtn.Name = "cirployBtn";
			this.cirployBtn.Size = new System.Drawing.Size(136, 24);
			this.cirployBtn.TabIndex = 22;
			this.cirployBtn.Text = "圆弧展开";
			// 
			// weightTextBox
			// 
			this.weightTextBox.Location = new System.Drawing.Point(424, 24);
			this.weightTextBox.Name = "weightTextBox";
			this.weightTextBox.Size = new System.Drawing.Size(88, 21);
			this.weightTextBox.TabIndex = 21;
			// 
			// Label5
			// 
			this.Label5.Location = new System.Drawing.Point(377, 25);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(41, 24);
			this.Label5.TabIndex = 20;
			this.Label5.Text = "重量：";
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(280, 24);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(80, 56);
			this.Button1.TabIndex = 19;
			this.Button1.Text = "计算";
			// 
			// pTextBox
			// 
			this.pTextBox.Location = new System.Drawing.Point(184, 62);
			this.pTextBox.Name = "pTextBox";
			this.pTextBox.Size = new System.Drawing.Size(88, 21);
			this.pTextBox.TabIndex = 18;
			this.pTextBox.Text = "7.850";
			// 
			// Label4
			// 
			this.Label4.Location = new System.Drawing.Point(136, 62);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(48, 24);
			this.Label4.TabIndex = 17;
			this.Label4.Text = "密度：";
			// 
			// hTextBox
			// 
			this.hTextBox.Location = new System.Drawing.Point(56, 62);
			this.hTextBox.Name = "hTextBox";
			this.hTextBox.Size = new System.Drawing.Size(72, 21);
			this.hTextBox.TabIndex = 16;
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(8, 62);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(46, 15);
			this.Label3.TabIndex = 15;
			this.Label3.Text = "厚度：";
			// 
			// wTextBox
			// 
			this.wTextBox.Location = new System.Drawing.Point(184, 24);
			this.wTextBox.Name = "wTextBox";
			this.wTextBox.Size = new System.Drawing.Size(88, 21);
			this.wTextBox.TabIndex = 14;
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(144, 24);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(32, 16);
			this.Label2.TabIndex = 13;
			this.Label2.Text = "宽：";
			// 
			// lTextBox
			// 
			this.lTextBox.Location = new System.Drawing.Point(56, 24);
			this.lTextBox.Name = "lTextBox";
			this.lTextBox.Size = new System.Drawing.Size(72, 21);
			this.lTextBox.TabIndex = 12;
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(24, 24);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(32, 16);
			this.Label1.TabIndex = 11;
			this.Label1.Text = "长：";
			// 
			// StatusBar1
			// 
			this.StatusBar1.Location = new System.Drawing.Point(0, 372);
			this.StatusBar1.Name = "StatusBar1";
			this.StatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.StatusBarPanel1,
																						  this.StatusBarPanel2});
			this.StatusBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StatusBar1.ShowPanels = true;
			this.StatusBar1.Size = new System.Drawing.Size(567, 24);
			this.StatusBar1.TabIndex = 14;
			this.StatusBar1.Text = "  Give you my best wishes ! ";
			// 
			// StatusBarPanel1
			// 
			this.StatusBarPanel1.Name = "StatusBarPanel1";
			this.StatusBarPanel1.Text = "  Give you my best wishes !";
			this.StatusBarPanel1.Width = 400;
			// 
			// StatusBarPanel2
			// 
			this.StatusBarPanel2.Name = "StatusBarPanel2";
			this.StatusBarPanel2.Width = 200;
			// 
			// PgressBar
			// 
			this.PgressBar.Location = new System.Drawing.Point(359, 375);
			this.PgressBar.Name = "PgressBar";
			this.PgressBar.Size = new System.Drawing.Size(184, 16);
			this.PgressBar.TabIndex = 15;
			this.PgressBar.Visible = false;
			// 
			// OpenFileDialog1
			// 
			this.OpenFileDialog1.RestoreDirectory = true;
			// 
			// SaveFileDialog1
			// 
			this.SaveFileDialog1.DefaultExt = "nc";
			this.SaveFileDialog1.RestoreDirectory = true;
			// 
			// MainMenu1
			// 
			this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.fileMenuItem,
                                                                                  this.metalMenuItem,
                                                                                  this.expendMenuItem,
                                                                                  this.partMenuItem,
                                                                                  this.aboutMenuItem,
                                                                                  this.datumMenuItem,
                                                                                  this.mloginOAMenuItem});
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.deltmpMenu,
                                                                                     this.MenuItem7,
                                                                                     this.convCADMenuItem,
                                                                                     this.transpgMenuItem,
                                                                                     this.MenuItem1,
                                                                                     this.newplanMenuItem,
                                                                                     this.modinameMenuItem,
                                                                                     this.MenuItem12,
                                                                                     this.scoreMenuItem,
                                                                                     this.drawnumMenuItem});
			this.fileMenuItem.Text = "文件";
			this.fileMenuItem.Visible = false;
			// 
			// deltmpMenu
			// 
			this.deltmpMenu.Index = 0;
			this.deltmpMenu.Text = "批量删除文件";
			// 
			// MenuItem7
			// 
			this.MenuItem7.Index = 1;
			this.MenuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.addmodleframeMenuItem,
                                                                                  this.converfirstcheckMenuItem,
                                                                                  this.addPrenameMenuItem,
                                                                                  this.convBTcheckdrawMenuItem,
                                                                                  this.MenuItem17,
                                                                                  this.delModelframeMenuItem,
                                                                                  this.MenuItem11,
                                                                                  this.printfirstcheckMenuItem,
                                                                                  this.fclistprintMenuItem,
                                                                                  this.fcDrawMenuItem});
			this.MenuItem7.Text = "打印检验图";
			this.MenuItem7.Visible = false;
			// 
			// addmodleframeMenuItem
			// 
			this.addmodleframeMenuItem.Index = 0;
			this.addmodleframeMenuItem.Text = "添加模板图框";
			// 
			// converfirstcheckMenuItem
			// 
			this.converfirstcheckMenuItem.Index = 1;
			this.converfirstcheckMenuItem.Text = "转换首检图";
			// 
			// addPrenameMenuItem
			// 
			this.addPrenameMenuItem.Index = 2;
			this.addPrenameMenuItem.Text = "添加工件名前缀";
			// 
			// convBTcheckdrawMenuItem
			// 
			this.convBTcheckdrawMenuItem.Index = 3;
			this.convBTcheckdrawMenuItem.Text = "转换百超检查图";
			// 
			// MenuItem17
			// 
			this.MenuItem17.Index = 4;
			this.MenuItem17.Text = "-";
			// 
			// delModelframeMenuItem
			// 
			this.delModelframeMenuItem.Index = 5;
			this.delModelframeMenuItem.Text = "删除模板图框";
			// 
			// MenuItem11
			// 
			this.MenuItem11.Index = 6;
			this.MenuItem11.Text = "-";
			// 
			// printfirstcheckMenuItem
			// 
			this.printfirstcheckMenuItem.Index = 7;
			this.printfirstcheckMenuItem.Text = "按作业票打印";
			// 
			// fclistprintMenuItem
			// 
			this.fclistprintMenuItem.Index = 8;
			this.fclistprintMenuItem.Text = "按明细表打印";
			// 
			// fcDrawMenuItem
			// 
			this.fcDrawMenuItem.Index = 9;
			this.fcDrawMenuItem.Text = "按图纸名打印";
			// 
			// convCADMenuItem
			// 
			this.convCADMenuItem.Index = 2;
			this.convCADMenuItem.Text = "转换钢板";
			// 
			// transpgMenuItem
			// 
			this.transpgMenuItem.Index = 3;
			this.transpgMenuItem.Text = "程序传递";
			this.transpgMenuItem.Visible = false;
			// 
			// MenuItem1
			// 
			this.MenuItem1.Index = 4;
			this.MenuItem1.Text = "-";
			// 
			// newplanMenuItem
			// 
			this.newplanMenuItem.Index = 5;
			this.newplanMenuItem.Text = "新看板卡";
			this.newplanMenuItem.Visible = false;
			// 
			// modinameMenuItem
			// 
			this.modinameMenuItem.Index = 6;
			this.modinameMenuItem.Text = "批量改文件名o->0";
			// 
			// MenuItem12
			// 
			this.MenuItem12.Index = 7;
			this.MenuItem12.Text = "-";
			// 
			// scoreMenuItem
			// 
			this.scoreMenuItem.Index = 8;
			this.scoreMenuItem.Text = "业绩统计";
			this.scoreMenuItem.Visible = false;
			// 
			// drawnumMenuItem
			// 
			this.drawnumMenuItem.Index = 9;
			this.drawnumMenuItem.Text = "图纸统计";
			this.drawnumMenuItem.Visible = false;
			// 
			// metalMenuItem
			// 
			this.metalMenuItem.Index = 1;
			this.metalMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.remnantMenuItem,
                                                                                      this.MenuItem4,
                                                                                      this.MetalratioMenuItem,
                                                                                      this.MenuItem3,
                                                                                      this.MetalsBookMenuItem,
                                                                                      this.MenuItem6,
                                                                                      this.DrawslistMenuItem,
                                                                                      this.noinfoDrawsMenuItem,
                                                                                      this.MenuItem8,
                                                                                      this.MenuItem13,
                                                                                      this.uploadfileMenuItem,
                                                                                      this.MenuItem20,
                                                                                      this.MenuItem21});
			this.metalMenuItem.Text = "材料";
			// 
			// remnantMenuItem
			// 
			this.remnantMenuItem.Index = 0;
			this.remnantMenuItem.Text = "查询材料";
			this.remnantMenuItem.Visible = false;
			// 
			// MenuItem4
			// 
			this.MenuItem4.Index = 1;
			this.MenuItem4.Text = "-";
			this.MenuItem4.Visible = false;
			// 
			// MetalratioMenuItem
			// 
			this.MetalratioMenuItem.Index = 2;
			this.MetalratioMenuItem.Text = "材料利用率报表";
			this.MetalratioMenuItem.Visible = false;
			// 
			// MenuItem3
			// 
			this.MenuItem3.Index = 3;
			this.MenuItem3.Text = "-";
			this.MenuItem3.Visible = false;
			// 
			// MetalsBookMenuItem
			// 
			this.MetalsBookMenuItem.Index = 4;
			this.MetalsBookMenuItem.Text = "五金手册";
			this.MetalsBookMenuItem.Visible = false;
			// 
			// MenuItem6
			// 
			this.MenuItem6.Index = 5;
			this.MenuItem6.Text = "-";
			// 
			// DrawslistMenuItem
			// 
			this.DrawslistMenuItem.Index = 6;
			this.DrawslistMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.infoDrawsMenuItem});
			this.DrawslistMenuItem.Text = "统计表";
			this.DrawslistMenuItem.Visible = false;
			// 
			// infoDrawsMenuItem
			// 
			this.infoDrawsMenuItem.Index = 0;
			this.infoDrawsMenuItem.Text = "有信息表的";
			this.infoDrawsMenuItem.Visible = false;
			// 
			// noinfoDrawsMenuItem
			// 
			this.noinfoDrawsMenuItem.Index = 7;
			this.noinfoDrawsMenuItem.Text = "生成材料信息表";
			// 
			// MenuItem8
			// 
			this.MenuItem8.Index = 8;
			this.MenuItem8.Text = "-";
			// 
			// MenuItem13
			// 
			this.MenuItem13.Index = 9;
			this.MenuItem13.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.ftpuploadMenuItem});
			this.MenuItem13.Text = "上传图纸";
			this.MenuItem13.Visible = false;
			// 
			// ftpuploadMenuItem
			// 
			this.ftpuploadMenuItem.Index = 0;
			this.ftpuploadMenuItem.Text = "按明细表上传";
			// 
			// uploadfileMenuItem
			// 
			this.uploadfileMenuItem.Index = 10;
			this.uploadfileMenuItem.Text = "上传资料文件";
			this.uploadfileMenuItem.Visible = false;
			// 
			// MenuItem20
			// 
			this.MenuItem20.Index = 11;
			this.MenuItem20.Text = "-";
			this.MenuItem20.Visible = false;
			// 
			// MenuItem21
			// 
			this.MenuItem21.Index = 12;
			this.MenuItem21.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.getPartListMenuItem,
                                                                                   this.findSubDrawingMenuItem22});
			this.MenuItem21.Text = "船厂";
			this.MenuItem21.Visible = false;
			// 
			// getPartListMenuItem
			// 
			this.getPartListMenuItem.Index = 0;
			this.getPartListMenuItem.Text = "获得工件明细";
			// 
			// findSubDrawingMenuItem22
			// 
			this.findSubDrawingMenuItem22.Index = 1;
			this.findSubDrawingMenuItem22.Text = "找小样图";
			// 
			// expendMenuItem
			// 
			this.expendMenuItem.Index = 2;
			this.expendMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.yuantaiMenu,
                                                                                       this.flangeMenuItem,
                                                                                       this.rectcontiMenuItem,
                                                                                       this.cutsheetMenuItem,
                                                                                       this.drawTraMenuItem,
                                                                                       this.divideCirMenuItem,
                                                                                       this.clearlinesMenuItem,
                                                                                       this.delwhitelineMenuItem,
                                                                                       this.MenuItem10,
                                                                                       this.comboMenuItem});
			this.expendMenuItem.Text = "模型";
			// 
			// yuantaiMenu
			// 
			this.yuantaiMenu.Index = 0;
			this.yuantaiMenu.Text = "圆台";
			// 
			// flangeMenuItem
			// 
			this.flangeMenuItem.Index = 1;
			this.flangeMenuItem.Text = "法兰";
			// 
			// rectcontiMenuItem
			// 
			this.rectcontiMenuItem.Index = 2;
			this.rectcontiMenuItem.Text = "矩形连割";
			this.rectcontiMenuItem.Visible = false;
			// 
			// cutsheetMenuItem
			// 
			this.cutsheetMenuItem.Index = 3;
			this.cutsheetMenuItem.Text = "钢板抽条";
			this.cutsheetMenuItem.Visible = false;
			// 
			// drawTraMenuItem
			// 
			this.drawTraMenuItem.Index = 4;
			this.drawTraMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.reHatchCirMenuItem,
                                                                                        this.circleSawMenuItem,
                                                                                        this.circle2circleMenuItem,
                                                                                        this.cirSaw2MenuItem});
			this.drawTraMenuItem.Text = "图形转换";
			// 
			// reHatchCirMenuItem
			// 
			this.reHatchCirMenuItem.Index = 0;
			this.reHatchCirMenuItem.Text = "转换填充圆";
			// 
			// circleSawMenuItem
			// 
			this.circleSawMenuItem.Index = 1;
			this.circleSawMenuItem.Text = "saw1";
			this.circleSawMenuItem.Visible = false;
			// 
			// circle2circleMenuItem
			// 
			this.circle2circleMenuItem.Index = 2;
			this.circle2circleMenuItem.Text = "cir2cir";
			this.circle2circleMenuItem.Visible = false;
			// 
			// cirSaw2MenuItem
			// 
			this.cirSaw2MenuItem.Index = 3;
			this.cirSaw2MenuItem.Text = "saw2";
			this.cirSaw2MenuItem.Visible = false;
			// 
			// divideCirMenuItem
			// 
			this.divideCirMenuItem.Index = 5;
			this.divideCirMenuItem.Text = "分断圆环";
			// 
			// clearlinesMenuItem
			// 
			this.clearlinesMenuItem.Index = 6;
			this.clearlinesMenuItem.Text = "清理多度线";
			this.clearlinesMenuItem.Visible = false;
			// 
			// delwhitelineMenuItem
			// 
			this.delwhitelineMenuItem.Index = 7;
			this.delwhitelineMenuItem.Text = "删除钢板白线";
			// 
			// MenuItem10
			// 
			this.MenuItem10.Index = 8;
			this.MenuItem10.Text = "-";
			// 
			// comboMenuItem
			// 
			this.comboMenuItem.Index = 9;
			this.comboMenuItem.Text = "组合";
			// 
			// partMenuItem
			// 
			this.partMenuItem.Index = 3;
			this.partMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.countsMenuItem,
                                                                                     this.partsPlanMenuItem,
                                                                                     this.MenuItem9,
                                                                                     this.batchmodiMenuItem,
                                                                                     this.MenuItem2,
                                                                                     this.dwg2dxfMenuItem,
                                                                                     this.dwgs2dxfsMenuItem,
                                                                                     this.dwgs2jpgs,
                                                                                     this.dwgsTojpgs2,
                                                                                     this.dwgs2pdfs,
                                                                                     this.MenuItem5,
                                                                                     this.partcountsMenuItem,
                                                                                     this.elli2arcMenuItem,
                                                                                     this.MenuItem15,
                                                                                     this.MenuItem16,
                                                                                     this.MenuItem19});
			this.partMenuItem.Text = "格式转换";
			// 
			// countsMenuItem
			// 
			this.countsMenuItem.Index = 0;
			this.countsMenuItem.Text = "改变数量";
			this.countsMenuItem.Visible = false;
			// 
			// partsPlanMenuItem
			// 
			this.partsPlanMenuItem.Index = 1;
			this.partsPlanMenuItem.Text = "工件计划";
			this.partsPlanMenuItem.Visible = false;
			// 
			// MenuItem9
			// 
			this.MenuItem9.Index = 2;
			this.MenuItem9.Text = "-";
			// 
			// batchmodiMenuItem
			// 
			this.batchmodiMenuItem.Index = 3;
			this.batchmodiMenuItem.Text = "批量修改";
			this.batchmodiMenuItem.Visible = false;
			// 
			// MenuItem2
			// 
			this.MenuItem2.Index = 4;
			this.MenuItem2.Text = "-";
			// 
			// dwg2dxfMenuItem
			// 
			this.dwg2dxfMenuItem.Index = 5;
			this.dwg2dxfMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                             this.opencadMenuItem,
                                                                                             this.savedxfMenuItem,
                                                                                             this.linkMenuItem});
			this.dwg2dxfMenuItem.Text = "dwg 单转 dxf";
			// 
			// opencadMenuItem
			// 
			this.opencadMenuItem.Index = 0;
			this.opencadMenuItem.Text = "open cad";
			// 
			// savedxfMenuItem
			// 
			this.savedxfMenuItem.Index = 1;
			this.savedxfMenuItem.Text = "save dxf";
			// 
			// linkMenuItem
			// 
			this.linkMenuItem.Index = 2;
			this.linkMenuItem.Text = "拟合间隙";
			// 
			// dwgs2dxfsMenuItem
			// 
			this.dwgs2dxfsMenuItem.Index = 6;
			this.dwgs2dxfsMenuItem.Text = "dwg 批转 dxf";
			// 
			// dwgs2jpgs
			// 
			this.dwgs2jpgs.Index = 7;
			this.dwgs2jpgs.Text = "dwg 批转 jpg[去标注]";
			// 
			// dwgsTojpgs2
			// 
			this.dwgsTojpgs2.Index = 8;
			this.dwgsTojpgs2.Text = "dwg 批转 jpg[带标注]";
			// 
			// dwgs2pdfs
			// 
			this.dwgs2pdfs.Index = 9;
			this.dwgs2pdfs.Text = "dwg 批转 pdf";
			// 
			// MenuItem5
			// 
			this.MenuItem5.Index = 10;
			this.MenuItem5.Text = "-";
			// 
			// partcountsMenuItem
			// 
			this.partcountsMenuItem.Index = 11;
			this.partcountsMenuItem.Text = "工件数量";
			this.partcountsMenuItem.Visible = false;
			// 
			// elli2arcMenuItem
			// 
			this.elli2arcMenuItem.Index = 12;
			this.elli2arcMenuItem.Text = "椭圆转换";
			// 
			// MenuItem15
			// 
			this.MenuItem15.Index = 13;
			this.MenuItem15.Text = "-";
			// 
			// MenuItem16
			// 
			this.MenuItem16.Index = 14;
			this.MenuItem16.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.abCADMenuItem,
                                                                                   this.nestCADMenuItem});
			this.MenuItem16.Text = "Trumpf";
			this.MenuItem16.Visible = false;
			// 
			// abCADMenuItem
			// 
			this.abCADMenuItem.Index = 0;
			this.abCADMenuItem.Text = "提取工件图";
			// 
			// nestCADMenuItem
			// 
			this.nestCADMenuItem.Index = 1;
			this.nestCADMenuItem.Text = "提取排料图";
			// 
			// MenuItem19
			// 
			this.MenuItem19.Index = 15;
			this.MenuItem19.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.ByabCADMenuItem,
                                                                                   this.BytCadNestMenuItem20,
                                                                                   this.NCtoMesserMenuItem20});
			this.MenuItem19.Text = "Bystronic";
			this.MenuItem19.Visible = false;
			// 
			// ByabCADMenuItem
			// 
			this.ByabCADMenuItem.Index = 0;
			this.ByabCADMenuItem.Text = "提取工件图";
			// 
			// BytCadNestMenuItem20
			// 
			this.BytCadNestMenuItem20.Index = 1;
			this.BytCadNestMenuItem20.Text = "提取排料图";
			// 
			// NCtoMesserMenuItem20
			// 
			this.NCtoMesserMenuItem20.Index = 2;
			this.NCtoMesserMenuItem20.Text = "toMesser";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Index = 4;
			this.aboutMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.fellowMenuItem,
                                                                                      this.productsMenuItem,
                                                                                      this.MenuItem22,
                                                                                      this.MenuItem14,
                                                                                      this.MenuItem25,
                                                                                      this.MenuItem23});
			this.aboutMenuItem.Text = "设置";
			// 
			// fellowMenuItem
			// 
			this.fellowMenuItem.Index = 0;
			this.fellowMenuItem.Text = "Fellow";
			this.fellowMenuItem.Visible = false;
			// 
			// productsMenuItem
			// 
			this.productsMenuItem.Index = 1;
			this.productsMenuItem.Text = "Products";
			this.productsMenuItem.Visible = false;
			// 
			// MenuItem22
			// 
			this.MenuItem22.Index = 2;
			this.MenuItem22.Text = "-";
			// 
			// MenuItem14
			// 
			this.MenuItem14.Index = 3;
			this.MenuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.setCADFrameModelMenuItem,
                                                                                   this.setFCmodelMenuItem,
                                                                                   this.setListFileModelMenuItem,
                                                                                   this.MenuItem18,
                                                                                   this.closeprecisMenuItem,
                                                                                   this.jpgWHMenuItem});
			this.MenuItem14.Text = "选项";
			// 
			// setCADFrameModelMenuItem
			// 
			this.setCADFrameModelMenuItem.Index = 0;
			this.setCADFrameModelMenuItem.Text = "设置图纸框模板";
			this.setCADFrameModelMenuItem.Visible = false;
			// 
			// setFCmodelMenuItem
			// 
			this.setFCmodelMenuItem.Index = 1;
			this.setFCmodelMenuItem.Text = "设置首检图模板";
			this.setFCmodelMenuItem.Visible = false;
			// 
			// setListFileModelMenuItem
			// 
			this.setListFileModelMenuItem.Index = 2;
			this.setListFileModelMenuItem.Text = "设置统计表模板";
			// 
			// MenuItem18
			// 
			this.MenuItem18.Index = 3;
			this.MenuItem18.Text = "-";
			// 
			// closeprecisMenuItem
			// 
			this.closeprecisMenuItem.Index = 4;
			this.closeprecisMenuItem.Text = "精度";
			// 
			// jpgWHMenuItem
			// 
			this.jpgWHMenuItem.Index = 5;
			this.jpgWHMenuItem.Text = "jpg规格";
			// 
			// MenuItem25
			// 
			this.MenuItem25.Index = 4;
			this.MenuItem25.Text = "-";
			// 
			// MenuItem23
			// 
			this.MenuItem23.Index = 5;
			this.MenuItem23.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.sysinfoMenuItem,
                                                                                   this.authorMenuItem,
                                                                                   this.forMenuItem,
                                                                                   this.MenuItem24});
			this.MenuItem23.Text = "关于";
			// 
			// sysinfoMenuItem
			// 
			this.sysinfoMenuItem.Index = 0;
			this.sysinfoMenuItem.Text = "系统";
			// 
			// authorMenuItem
			// 
			this.authorMenuItem.Index = 1;
			this.authorMenuItem.Text = "作者";
			// 
			// forMenuItem
			// 
			this.forMenuItem.Index = 2;
			this.forMenuItem.Text = "感谢";
			// 
			// MenuItem24
			// 
			this.MenuItem24.Index = 3;
			this.MenuItem24.Text = "-";
			// 
			// datumMenuItem
			// 
			this.datumMenuItem.Enabled = false;
			this.datumMenuItem.Index = 5;
			this.datumMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.datumsMenuItem,
                                                                                      this.returnMenuItem});
			this.datumMenuItem.Text = "资料管理";
			this.datumMenuItem.Visible = false;
			// 
			// datumsMenuItem
			// 
			this.datumsMenuItem.Index = 0;
			this.datumsMenuItem.Text = "查阅";
			// 
			// returnMenuItem
			// 
			this.returnMenuItem.Index = 1;
			this.returnMenuItem.Text = "归还";
			// 
			// mloginOAMenuItem
			// 
			this.mloginOAMenuItem.Index = 6;
			this.mloginOAMenuItem.Text = "登陆OA";
			this.mloginOAMenuItem.Visible = false;
			// 
			// PictureBox1
			// 
			this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
			this.PictureBox1.Location = new System.Drawing.Point(3, 3);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(560, 165);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PictureBox1.TabIndex = 17;
			this.PictureBox1.TabStop = false;
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.lLabel);
			this.GroupBox2.Controls.Add(this.rateTextBox);
			this.GroupBox2.Controls.Add(this.Label8);
			this.GroupBox2.Controls.Add(this.Button2);
			this.GroupBox2.Controls.Add(this.INDTextBox);
			this.GroupBox2.Controls.Add(this.Label6);
			this.GroupBox2.Controls.Add(this.outDTextBox);
			this.GroupBox2.Controls.Add(this.Label7);
			this.GroupBox2.Location = new System.Drawing.Point(10, 277);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(542, 88);
			this.GroupBox2.TabIndex = 18;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "法兰利用率";
			// 
			// lLabel
			// 
			this.lLabel.Location = new System.Drawing.Point(192, 24);
			this.lLabel.Name = "lLabel";
			this.lLabel.Size = new System.Drawing.Size(80, 48);
			this.lLabel.TabIndex = 27;
			// 
			// rateTextBox
			// 
			this.rateTextBox.Location = new System.Drawing.Point(424, 32);
			this.rateTextBox.Name = "rateTextBox";
			this.rateTextBox.Size = new System.Drawing.Size(88, 21);
			this.rateTextBox.TabIndex = 26;
			// 
			// Label8
			// 
			this.Label8.Location = new System.Drawing.Point(368, 37);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(56, 24);
			this.Label8.TabIndex = 25;
			this.Label8.Text = "利用率：";
			// 
			// Button2
			// 
			this.Button2.Location = new System.Drawing.Point(280, 24);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(80, 56);
			this.Button2.TabIndex = 24;
			this.Button2.Text = "计算";
			// 
			// INDTextBox
			// 
			this.INDTextBox.Location = new System.Drawing.Point(96, 56);
			this.INDTextBox.Name = "INDTextBox";
			this.INDTextBox.Size = new System.Drawing.Size(88, 21);
			this.INDTextBox.TabIndex = 23;
			// 
			// Label6
			// 
			this.Label6.Location = new System.Drawing.Point(16, 56);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(72, 16);
			this.Label6.TabIndex = 22;
			this.Label6.Text = "内圆直径：";
			// 
			// outDTextBox
			// 
			this.outDTextBox.Location = new System.Drawing.Point(96, 24);
			this.outDTextBox.Name = "outDTextBox";
			this.outDTextBox.Size = new System.Drawing.Size(88, 21);
			this.outDTextBox.TabIndex = 21;
			// 
			// Label7
			// 
			this.Label7.Location = new System.Drawing.Point(16, 24);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(72, 16);
			this.Label7.TabIndex = 20;
			this.Label7.Text = "外圆直径：";
			// 
			// NotifyIcon1
			// 
			this.NotifyIcon1.ContextMenu = this.NotiContextMenu;
			this.NotifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIcon1.Icon")));
			this.NotifyIcon1.Text = "电子钢板";
			// 
			// NotiContextMenu
			// 
			this.NotiContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.loginOAMenuItem});
			// 
			// loginOAMenuItem
			// 
			this.loginOAMenuItem.Index = 0;
			this.loginOAMenuItem.Text = "登陆OA";
			// 
			// MenuItem26
			// 
			this.MenuItem26.Index = -1;
			this.MenuItem26.Text = "dwg 批转 pdf";
			// 
			// mainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(567, 396);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.PgressBar);
			this.Controls.Add(this.StatusBar1);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.MainMenu1;
			this.Name = "mainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " v6.083.2017版[易构套件]";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

    } 
}
