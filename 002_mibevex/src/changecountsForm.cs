/*
 * Provides a Windows Forms dialog that reads and rewrites two 8-byte doubles inside binary .pt
 * files: the value at byte offset 144, shown as the old and new counts, and the value at offset
 * 128, shown as the thickness. Each double is stored in the file in reversed byte order
 * (big-endian). The constructor restores the part and save folders from the config file through
 * commfuncModule and lists the .pt files of the part folder. Changing the combo text runs partNums
 * and partHeight to fill the read-only boxes. The modify button writes a new count through
 * modiPartNums, copies the file to the save folder and saves both folders back to the config. The
 * update button copies the main file over same-named files in each subfolder, keeping each
 * subfolder file's own count.
 */
namespace mibevex {
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.IO;
   using System.Runtime.CompilerServices;
   using Microsoft.VisualBasic;
   using Microsoft.VisualBasic.CompilerServices;

   /// <summary>
   /// All state lives in the controls. The part folder text, a backslash, the combo text and ".pt"
   /// together name the file that every handler reads or writes.
   /// </summary>
   public class changecountsForm : System.Windows.Forms.Form {
      /// <summary>
      /// Disposed in Dispose only when it is non-null; InitializeComponent here never assigns it.
      /// </summary>
      private IContainer components;
      /// <summary>
      /// Backing fields for the controls, reached through the properties below. For buttons, the
      /// combo box and the two path boxes, the properties also attach the event handlers.
      /// </summary>
      private System.Windows.Forms.Label _Label1;
      private System.Windows.Forms.Button _browserBtn;
      private System.Windows.Forms.Label _Label2;
      private System.Windows.Forms.TextBox _oldcountsTextBox;
      private System.Windows.Forms.TextBox _newcountsTextBox;
      private System.Windows.Forms.Label _Label3;
      private System.Windows.Forms.Button _modifyBtn;
      private System.Windows.Forms.ComboBox _partnameComboBox;
      private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog1;
      private System.Windows.Forms.Button _Button1;
      private System.Windows.Forms.TextBox _savepathTextBox;
      private System.Windows.Forms.Label _Label4;
      private System.Windows.Forms.TextBox _partpathTextBox;
      private System.Windows.Forms.Label _Label5;
      private System.Windows.Forms.TextBox _heightTextBox;
      private System.Windows.Forms.Label _Label6;
      private System.Windows.Forms.Label _Label7;
      private System.Windows.Forms.Label _MoveLabel;
      private System.Windows.Forms.Button _updataPartBtn;
      private System.Windows.Forms.Label _Label8;

      /// <summary>
      /// Refills the combo box with the base names of the .pt files directly inside pathname. A
      /// null or empty path returns before the list is cleared, so the old items stay.
      /// </summary>
      public void initPARTnameComboBox (string pathname) {
         string tmp_name ;
         string[] tmp_flag ;
         if (string.IsNullOrEmpty(pathname))
            return; 
         // GetFiles returns full paths and does not look into subfolders. They are sorted first,
         // so the names appear in sorted order.
         tmp_flag = Directory.GetFiles (pathname);
         Array.Sort(tmp_flag);
         partnameComboBox.Items.Clear();
         foreach (string part_name in tmp_flag) {
            // The suffix test is case-sensitive, so a file ending in ".PT" is not listed.
            if (part_name.EndsWith(".pt")) {
               tmp_name = Path.GetFileName(part_name);
               // Drops the three characters of ".pt": "gear.pt" becomes "gear". The handlers add
               // ".pt" back when they build the path.
               partnameComboBox.Items.Add(tmp_name.Substring(0,tmp_name.Length-3));
            }
         }
      }

      /// <summary>
      /// InitializeComponent must run first: until it does, the control properties are null and the
      /// lines below would throw.
      /// </summary>
      public changecountsForm () {
         InitializeComponent();
         partpathTextBox.Text = commfuncModule.readXml (commfuncModule.configFileName , "partpath");
         savepathTextBox.Text = commfuncModule.readXml (commfuncModule.configFileName , "savepath");
         // Only fills the list; the combo text keeps its caption until the user picks or types a
         // name.
         initPARTnameComboBox(partpathTextBox.Text);
      }

      /// <summary>
      /// Child controls are disposed by base.Dispose as members of Controls; components needs its
      /// own null check.
      /// </summary>
      protected override void Dispose( bool disposing )
{
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

/// <summary>
/// The setter carries MethodImplOptions.Synchronized, so it locks on the form instance while it
/// assigns.
/// </summary>
internal virtual System.Windows.Forms.Label Label1
{
[System.Diagnostics.DebuggerStepThrough]get{
return _Label1;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_Label1 = value;}
}
/// <summary>
/// Assigning a new button moves the Click handler: it is removed from the old button and added to
/// the new one, so only the current button triggers browserBtn_Click.
/// </summary>
internal virtual System.Windows.Forms.Button browserBtn
{
[System.Diagnostics.DebuggerStepThrough]get{
return _browserBtn;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
// A fresh delegate still removes the earlier one, because delegates to the same method on the same
// instance compare equal.
EventHandler val = new EventHandler(this.browserBtn_Click);
if (_browserBtn != null) {
_browserBtn.Click -= val;}
_browserBtn = value;
if (_browserBtn != null) {
_browserBtn.Click += val;}
}
}
internal virtual System.Windows.Forms.Label Label2
{
[System.Diagnostics.DebuggerStepThrough]get{
return _Label2;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_Label2 = value;}
}
internal virtual System.Windows.Forms.TextBox oldcountsTextBox
{
[System.Diagnostics.DebuggerStepThrough]get{
return _oldcountsTextBox;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_oldcountsTextBox = value;}
}
internal virtual System.Windows.Forms.TextBox newcountsTextBox
{
[System.Diagnostics.DebuggerStepThrough]get{
return _newcountsTextBox;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_newcountsTextBox = value;}
}
internal virtual System.Windows.Forms.Label Label3
{
[System.Diagnostics.DebuggerStepThrough]get{
return _Label3;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_Label3 = value;}
}
internal virtual System.Windows.Forms.Button modifyBtn
{
[System.Diagnostics.DebuggerStepThrough]get{
return _modifyBtn;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
EventHandler val = new EventHandler(this.modifyBtn_Click);
if (_modifyBtn != null) {
_modifyBtn.Click -= val;}
_modifyBtn = value;
if (_modifyBtn != null) {
_modifyBtn.Click += val;}
}
}
/// <summary>
/// Wires two handlers: KeyUp moves on to the new-count box, and TextChanged reloads the values
/// shown for the named file.
/// </summary>
internal virtual System.Windows.Forms.ComboBox partnameComboBox
{
[System.Diagnostics.DebuggerStepThrough]get{
return _partnameComboBox;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
KeyEventHandler val = new KeyEventHandler(this.partnameComboBox_KeyUp);
EventHandler val1 = new EventHandler(this.partnameComboBox_TextChanged);
if (_partnameComboBox != null) {
_partnameComboBox.KeyUp -= val;
_partnameComboBox.TextChanged -= val1;}
_partnameComboBox = value;
if (_partnameComboBox != null) {
_partnameComboBox.KeyUp += val;
_partnameComboBox.TextChanged += val1;}
}
}
internal virtual System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1
{
[System.Diagnostics.DebuggerStepThrough]get{
return _FolderBrowserDialog1;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_FolderBrowserDialog1 = value;}
}
internal virtual System.Windows.Forms.Button Button1
{
[System.Diagnostics.DebuggerStepThrough]get{
return _Button1;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
EventHandler val = new EventHandler(this.Button1_Click);
if (_Button1 != null) {
_Button1.Click -= val;}
_Button1 = value;
if (_Button1 != null) {
_Button1.Click += val;}
}
}
/// <summary>
/// Wires the mouse handlers that show and hide the MoveLabel pop-up for long save paths.
/// </summary>
internal virtual System.Windows.Forms.TextBox savepathTextBox
{
[System.Diagnostics.DebuggerStepThrough]get{
return _savepathTextBox;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
EventHandler val = new EventHandler(this.savepathTextBox_MouseLeave);
MouseEventHandler val1 = new MouseEventHandler(this.savepathTextBox_MouseMove);
if (_savepathTextBox != null) {
_savepathTextBox.MouseLeave -= val;
_savepathTextBox.MouseMove -= val1;}
_savepathTextBox = value;
if (_savepathTextBox != null) {
_savepathTextBox.MouseLeave += val;
_savepathTextBox.MouseMove += val1;}
}
}
internal virtual System.Windows.Forms.Label Label4
{
[System.Diagnostics.DebuggerStepThrough]get{
return _Label4;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_Label4 = value;}
}
/// <summary>
/// Same MoveLabel pop-up as the save path box, but for the part folder path.
/// </summary>
internal virtual System.Windows.Forms.TextBox partpathTextBox
{
[System.Diagnostics.DebuggerStepThrough]get{
return _partpathTextBox;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
EventHandler val = new EventHandler(this.partpathTextBox_MouseLeave);
MouseEventHandler val1 = new MouseEventHandler(this.partpathTextBox_MouseMove);
if (_partpathTextBox != null) {
_partpathTextBox.MouseLeave -= val;
_partpathTextBox.MouseMove -= val1;}
_partpathTextBox = value;
if (_partpathTextBox != null) {
_partpathTextBox.MouseLeave += val;
_partpathTextBox.MouseMove += val1;}
}
}
internal virtual System.Windows.Forms.Label Label5
{
[System.Diagnostics.DebuggerStepThrough]get{
return _Label5;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_Label5 = value;}
}
internal virtual System.Windows.Forms.TextBox heightTextBox
{
[System.Diagnostics.DebuggerStepThrough]get{
return _heightTextBox;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_heightTextBox = value;}
}
internal virtual System.Windows.Forms.Label Label6
{
[System.Diagnostics.DebuggerStepThrough]get{
return _Label6;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_Label6 = value;}
}
internal virtual System.Windows.Forms.Label Label7
{
[System.Diagnostics.DebuggerStepThrough]get{
return _Label7;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_Label7 = value;}
}
internal virtual System.Windows.Forms.Label MoveLabel
{
[System.Diagnostics.DebuggerStepThrough]get{
return _MoveLabel;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_MoveLabel = value;}
}
internal virtual System.Windows.Forms.Button updataPartBtn
{
[System.Diagnostics.DebuggerStepThrough]get{
return _updataPartBtn;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
EventHandler val = new EventHandler(this.updataPartBtn_Click);
if (_updataPartBtn != null) {
_updataPartBtn.Click -= val;}
_updataPartBtn = value;
if (_updataPartBtn != null) {
_updataPartBtn.Click += val;}
}
}
internal virtual System.Windows.Forms.Label Label8
{
[System.Diagnostics.DebuggerStepThrough]get{
return _Label8;}
[System.Diagnostics.DebuggerStepThrough]
[MethodImpl(MethodImplOptions.Synchronized)]
set{
_Label8 = value;}
}
/// <summary>
/// Creates every control through the properties first, which attaches their handlers. It then sets
/// layout and text, and only at the end adds the controls to the form.
/// </summary>
[System.Diagnostics.DebuggerStepThrough]private void InitializeComponent ()
{
ComponentResourceManager manager = new ComponentResourceManager(typeof(changecountsForm));
this.Label1 = new System.Windows.Forms.Label();
this.browserBtn = new System.Windows.Forms.Button();
this.Label2 = new System.Windows.Forms.Label();
this.oldcountsTextBox = new System.Windows.Forms.TextBox();
this.newcountsTextBox = new System.Windows.Forms.TextBox();
this.Label3 = new System.Windows.Forms.Label();
this.modifyBtn = new System.Windows.Forms.Button();
this.partnameComboBox = new System.Windows.Forms.ComboBox();
this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
this.savepathTextBox = new System.Windows.Forms.TextBox();
this.Button1 = new System.Windows.Forms.Button();
this.Label4 = new System.Windows.Forms.Label();
this.partpathTextBox = new System.Windows.Forms.TextBox();
this.Label5 = new System.Windows.Forms.Label();
this.heightTextBox = new System.Windows.Forms.TextBox();
this.Label6 = new System.Windows.Forms.Label();
this.Label7 = new System.Windows.Forms.Label();
this.MoveLabel = new System.Windows.Forms.Label();
this.updataPartBtn = new System.Windows.Forms.Button();
this.Label8 = new System.Windows.Forms.Label();
// Layout is suspended while positions and sizes are set and resumed at the end, so the form is
// laid out once.
this.SuspendLayout();
System.Windows.Forms.Label expr_66 = this.Label1;
System.Drawing.Point point = new System.Drawing.Point(16, 48);
expr_66.Location = point;
this.Label1.Name = "Label1";
System.Windows.Forms.Label expr_91 = this.Label1;
System.Drawing.Size size = new System.Drawing.Size(56, 16);
expr_91.Size = size;
this.Label1.TabIndex = 0;
this.Label1.Text = "工件名称";
System.Windows.Forms.Button expr_D8 = this.browserBtn;
point = new System.Drawing.Point(424, 13);
expr_D8.Location = point;
this.browserBtn.Name = "browserBtn";
System.Windows.Forms.Button expr_103 = this.browserBtn;
size = new System.Drawing.Size(55, 24);
expr_103.Size = size;
this.browserBtn.TabIndex = 2;
this.browserBtn.Text = "浏览";
System.Windows.Forms.Label expr_15A = this.Label2;
point = new System.Drawing.Point(16, 88);
expr_15A.Location = point;
this.Label2.Name = "Label2";
System.Windows.Forms.Label expr_181 = this.Label2;
size = new System.Drawing.Size(72, 16);
expr_181.Size = size;
this.Label2.TabIndex = 3;
this.Label2.Text = "原来的数量";
// The old count is shown but cannot be edited; only newcountsTextBox takes input.
this.oldcountsTextBox.Enabled = false;
System.Windows.Forms.TextBox expr_1CC = this.oldcountsTextBox;
point = new System.Drawing.Point(88, 88);
expr_1CC.Location = point;
this.oldcountsTextBox.Name = "oldcountsTextBox";
System.Windows.Forms.TextBox expr_1F7 = this.oldcountsTextBox;
size = new System.Drawing.Size(120, 21);
expr_1F7.Size = size;
this.oldcountsTextBox.TabIndex = 4;
System.Windows.Forms.TextBox expr_223 = this.newcountsTextBox;
point = new System.Drawing.Point(88, 128);
expr_223.Location = point;
this.newcountsTextBox.Name = "newcountsTextBox";
System.Windows.Forms.TextBox expr_24E = this.newcountsTextBox;
size = new System.Drawing.Size(120, 21);
expr_24E.Size = size;
// TabIndex 1 is the lowest one given to an input control, so tabbing reaches the new count early.
this.newcountsTextBox.TabIndex = 1;
System.Windows.Forms.Label expr_27A = this.Label3;
point = new System.Drawing.Point(17, 129);
expr_27A.Location = point;
this.Label3.Name = "Label3";
System.Windows.Forms.Label expr_2A1 = this.Label3;
size = new System.Drawing.Size(72, 16);
expr_2A1.Size = size;
this.Label3.TabIndex = 3;
this.Label3.Text = "修改后数量";
System.Windows.Forms.Button expr_2EC = this.modifyBtn;
point = new System.Drawing.Point(288, 104);
expr_2EC.Location = point;
this.modifyBtn.Name = "modifyBtn";
System.Windows.Forms.Button expr_319 = this.modifyBtn;
size = new System.Drawing.Size(88, 48);
expr_319.Size = size;
this.modifyBtn.TabIndex = 5;
this.modifyBtn.Text = "修改";
System.Windows.Forms.ComboBox expr_35E = this.partnameComboBox;
point = new System.Drawing.Point(88, 48);
expr_35E.Location = point;
this.partnameComboBox.Name = "partnameComboBox";
System.Windows.Forms.ComboBox expr_389 = this.partnameComboBox;
size = new System.Drawing.Size(144, 20);
expr_389.Size = size;
this.partnameComboBox.TabIndex = 6;
// The combo starts with the same caption as Label1. This is not a file name, so partNums and
// partHeight find no file for it.
this.partnameComboBox.Text = "工件名称";
System.Windows.Forms.TextBox expr_3AF = this.savepathTextBox;
point = new System.Drawing.Point(88, 160);
expr_3AF.Location = point;
this.savepathTextBox.Name = "savepathTextBox";
System.Windows.Forms.TextBox expr_3DA = this.savepathTextBox;
size = new System.Drawing.Size(216, 21);
expr_3DA.Size = size;
this.savepathTextBox.TabIndex = 8;
System.Windows.Forms.Button expr_406 = this.Button1;
point = new System.Drawing.Point(312, 160);
expr_406.Location = point;
this.Button1.Name = "Button1";
System.Windows.Forms.Button expr_428 = this.Button1;
size = new System.Drawing.Size(64, 24);
expr_428.Size = size;
this.Button1.TabIndex = 2;
this.Button1.Text = "浏览";
System.Windows.Forms.Label expr_475 = this.Label4;
point = new System.Drawing.Point(16, 16);
expr_475.Location = point;
this.Label4.Name = "Label4";
System.Windows.Forms.Label expr_49C = this.Label4;
size = new System.Drawing.Size(56, 16);
expr_49C.Size = size;
this.Label4.TabIndex = 0;
this.Label4.Text = "工件目录";
System.Windows.Forms.TextBox expr_4E3 = this.partpathTextBox;
point = new System.Drawing.Point(88, 16);
expr_4E3.Location = point;
this.partpathTextBox.Name = "partpathTextBox";
System.Windows.Forms.TextBox expr_50E = this.partpathTextBox;
size = new System.Drawing.Size(320, 21);
expr_50E.Size = size;
this.partpathTextBox.TabIndex = 8;
System.Windows.Forms.Label expr_53A = this.Label5;
point = new System.Drawing.Point(16, 162);
expr_53A.Location = point;
this.Label5.Name = "Label5";
System.Windows.Forms.Label expr_561 = this.Label5;
size = new System.Drawing.Size(56, 16);
expr_561.Size = size;
this.Label5.TabIndex = 3;
this.Label5.Text = "保存目录";
// The thickness is display-only; no handler writes it back to the file.
this.heightTextBox.Enabled = false;
System.Windows.Forms.TextBox expr_5AC = this.heightTextBox;
point = new System.Drawing.Point(296, 48);
expr_5AC.Location = point;
this.heightTextBox.Name = "heightTextBox";
System.Windows.Forms.TextBox expr_5D7 = this.heightTextBox;
size = new System.Drawing.Size(48, 21);
expr_5D7.Size = size;
this.heightTextBox.TabIndex = 10;
System.Windows.Forms.Label expr_603 = this.Label6;
point = new System.Drawing.Point(248, 52);
expr_603.Location = point;
this.Label6.Name = "Label6";
System.Windows.Forms.Label expr_62A = this.Label6;
size = new System.Drawing.Size(48, 16);
expr_62A.Size = size;
this.Label6.TabIndex = 9;
this.Label6.Text = "板厚：";
System.Windows.Forms.Label expr_667 = this.Label7;
point = new System.Drawing.Point(351, 48);
expr_667.Location = point;
this.Label7.Name = "Label7";
System.Windows.Forms.Label expr_68E = this.Label7;
size = new System.Drawing.Size(24, 16);
expr_68E.Size = size;
this.Label7.TabIndex = 11;
this.Label7.Text = "mm";
// MoveLabel is a pop-up for paths too long to read in their boxes. It starts hidden, and the
// MouseMove and MouseLeave handlers move, show and hide it.
this.MoveLabel.BackColor = System.Drawing.Color.Khaki;
this.MoveLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
System.Windows.Forms.Label expr_6D9 = this.MoveLabel;
point = new System.Drawing.Point(224, 80);
expr_6D9.Location = point;
this.MoveLabel.Name = "MoveLabel";
System.Windows.Forms.Label expr_704 = this.MoveLabel;
size = new System.Drawing.Size(80, 16);
expr_704.Size = size;
this.MoveLabel.TabIndex = 12;
this.MoveLabel.Visible = false;
System.Windows.Forms.Button expr_741 = this.updataPartBtn;
point = new System.Drawing.Point(392, 48);
expr_741.Location = point;
this.updataPartBtn.Name = "updataPartBtn";
System.Windows.Forms.Button expr_76C = this.updataPartBtn;
size = new System.Drawing.Size(88, 24);
expr_76C.Size = size;
this.updataPartBtn.TabIndex = 13;
this.updataPartBtn.Text = "更新工件";
System.Windows.Forms.Label expr_7B1 = this.Label8;
point = new System.Drawing.Point(336, 80);
expr_7B1.Location = point;
this.Label8.Name = "Label8";
System.Windows.Forms.Label expr_7DA = this.Label8;
size = new System.Drawing.Size(144, 16);
expr_7DA.Size = size;
this.Label8.TabIndex = 14;
// AutoScaleBaseSize is the font cell size the layout values above were set for; the form scales
// from it.
changecountsForm expr_800 = this;
size = new System.Drawing.Size(6, 14);
expr_800.AutoScaleBaseSize = size;
changecountsForm expr_820 = this;
size = new System.Drawing.Size(490, 198);
expr_820.ClientSize = size;
this.Controls.Add(this.Label8);
this.Controls.Add(this.updataPartBtn);
this.Controls.Add(this.MoveLabel);
this.Controls.Add(this.Label7);
this.Controls.Add(this.heightTextBox);
this.Controls.Add(this.savepathTextBox);
this.Controls.Add(this.oldcountsTextBox);
this.Controls.Add(this.newcountsTextBox);
this.Controls.Add(this.partpathTextBox);
this.Controls.Add(this.Label6);
this.Controls.Add(this.partnameComboBox);
this.Controls.Add(this.modifyBtn);
this.Controls.Add(this.Label2);
this.Controls.Add(this.browserBtn);
this.Controls.Add(this.Label1);
this.Controls.Add(this.Label3);
this.Controls.Add(this.Button1);
this.Controls.Add(this.Label4);
this.Controls.Add(this.Label5);
// A fixed single border stops the user from resizing the form, so the absolute positions above
// stay valid.
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
this.Icon = (System.Drawing.Icon)manager.GetObject("$this.Icon");
this.Name = "changecountsForm";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = "改变工件属性";
this.ResumeLayout(false);
this.PerformLayout();
}
/// <summary>
/// Choosing a folder sets both paths to it, so the save folder matches the part folder until
/// Button1 changes it.
/// </summary>
private void browserBtn_Click (object sender, System.EventArgs e) {
   if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK) {
      partpathTextBox.Text = FolderBrowserDialog1.SelectedPath;
      savepathTextBox.Text = FolderBrowserDialog1.SelectedPath;
      // The list is rebuilt from the new folder before the combo text is reset.
      initPARTnameComboBox(partpathTextBox.Text);
      // When this changes the combo text, TextChanged runs and looks up the caption as a file
      // name.
      partnameComboBox.Text = "工件名称";
   }
}
/// <summary>
/// Nothing happens when the named file does not exist; no message is shown.
/// </summary>
private void modifyBtn_Click (object sender, System.EventArgs e) {
   string partfilename ;
   double nums;
   byte[] t = new byte[9];
   if (System.Environment.UserName != commfuncModule.userName) {
   }
   // Only the part folder is trimmed; the combo text is used as it stands, so spaces around a name
   // give a different path.
   partfilename = Strings.Trim(partpathTextBox.Text) + "\\" + partnameComboBox.Text + ".pt";
   if (File.Exists(partfilename)) {
      // Val reads the leading number and ignores the rest: "12abc" gives 12, and an empty box
      // gives 0.
      nums = Conversion.Val(newcountsTextBox.Text);
      // modiPartNums returns false only when the file is missing, and that was checked just above.
      if (false == modiPartNums(partfilename,nums))
         Interaction.MsgBox("更改数量失败！");

      // The save folder is created when missing so that the copy below has a target.
      if (!Directory.Exists(savepathTextBox.Text))
         Directory.CreateDirectory(savepathTextBox.Text);
      // The trimmed paths are compared as plain, case-sensitive strings. When they match, the file
      // was already changed in place and is not copied onto itself; otherwise the copy overwrites
      // any file of that name.
      if (Strings.Trim(savepathTextBox.Text) != Strings.Trim(partpathTextBox.Text))
         File.Copy(partfilename , savepathTextBox.Text + "\\" + partnameComboBox.Text + ".pt" , true);

      // Both folders are saved only after a change to an existing file, so the constructor
      // restores them next time.
      commfuncModule.writeXml (commfuncModule.configFileName , "partpath" , partpathTextBox.Text);
      commfuncModule.writeXml (commfuncModule.configFileName , "savepath" , savepathTextBox.Text);
      partnameComboBox.Focus();
   }
}
/// <summary>
/// Overwrites the 8 bytes at offset 144 with nums in reversed byte order and returns true. It
/// returns false only when the file does not exist.
/// </summary>
private bool modiPartNums (string partfilename , double nums) {
   FileStream pfile_tmp;
   bool flag;
   BinaryReader r;
   byte[] tmp_filelen = new byte[9];

   flag = false;
   if (File.Exists(partfilename)) {
      // FileMode.Open with no access argument opens the file for reading and writing. Opening
      // throws if another process holds the file.
      pfile_tmp = new FileStream (partfilename , FileMode.Open);
      BinaryWriter w = new BinaryWriter(pfile_tmp);
      r = new BinaryReader (pfile_tmp);

      // BinaryWriter writes the double little-endian. For 1.0 the bytes are 00 00 00 00 00 00 F0
      // 3F.
      w.Seek (144 , SeekOrigin.Begin);
      w.Write (nums);

      // Reads those 8 bytes back, storing the first byte in slot 7 and the last in slot 0.
      pfile_tmp.Seek (144 , SeekOrigin.Begin);
      tmp_filelen[7] = r.ReadByte();
      tmp_filelen[6] = r.ReadByte();
      tmp_filelen[5] = r.ReadByte();
      tmp_filelen[4] = r.ReadByte();
      tmp_filelen[3] = r.ReadByte();
      tmp_filelen[2] = r.ReadByte();
      tmp_filelen[1] = r.ReadByte();
      tmp_filelen[0] = r.ReadByte();
      // Writing slots 0 to 7 puts the bytes back reversed. For 1.0 the file then holds 3F F0 00 00
      // 00 00 00 00, the order partNums expects.
      w.Seek (144 , SeekOrigin.Begin);
      w.Write(tmp_filelen[0]);
      w.Write(tmp_filelen[1]);
      w.Write(tmp_filelen[2]);
      w.Write(tmp_filelen[3]);
      w.Write(tmp_filelen[4]);
      w.Write(tmp_filelen[5]);
      w.Write(tmp_filelen[6]);
      w.Write(tmp_filelen[7]);

      // Closing the reader and writer also closes the shared stream; the later Close call on the
      // stream has no further effect.
      r.Close();
      w.Close();
      pfile_tmp.Close();
      flag = true;
   }
   return flag ;
}
/// <summary>
/// Returns the double at offset 144, or -1 when the file is missing. A file shorter than 152 bytes
/// makes ReadByte throw EndOfStreamException, which reaches the caller.
/// </summary>
private double partNums (string partfilename) {
   FileStream fsTemp_t;
   FileStream file;
   double nums;
   BinaryReader rTemp;
   BinaryReader r ;
   byte[] tmp_filelen = new byte[9];

   // -1 means "no file". Callers cannot tell it from a file that actually stores -1.
   nums = -1;
   if (File.Exists(partfilename)) {
      // "num.tmp" is created or truncated in the current working directory. It is only scratch
      // space for turning the reversed bytes into a double.
      fsTemp_t = new FileStream("num.tmp" , FileMode.Create);
      file = null;
      try {
      file = new FileStream (partfilename , FileMode.Open);
      BinaryWriter wTemp = new BinaryWriter(fsTemp_t);
      rTemp = new BinaryReader(fsTemp_t);
      r = new BinaryReader (file);

      // The bytes are read in file order and stored reversed, so slot 0 gets the last byte, 00 for
      // the 1.0 example.
      file.Seek (144 , SeekOrigin.Begin);
      tmp_filelen[7] = r.ReadByte();
      tmp_filelen[6] = r.ReadByte();
      tmp_filelen[5] = r.ReadByte();
      tmp_filelen[4] = r.ReadByte();
      tmp_filelen[3] = r.ReadByte();
      tmp_filelen[2] = r.ReadByte();
      tmp_filelen[1] = r.ReadByte();
      tmp_filelen[0] = r.ReadByte();

      // Writes slots 0 to 7 to the scratch file, rebuilding the little-endian layout that
      // BinaryReader expects.
      wTemp.Seek (0 , SeekOrigin.Begin);
      wTemp.Write(tmp_filelen[0]);
      wTemp.Write(tmp_filelen[1]);
      wTemp.Write(tmp_filelen[2]);
      wTemp.Write(tmp_filelen[3]);
      wTemp.Write(tmp_filelen[4]);
      wTemp.Write(tmp_filelen[5]);
      wTemp.Write(tmp_filelen[6]);
      wTemp.Write(tmp_filelen[7]);
      fsTemp_t.Seek (0 , SeekOrigin.Begin);
      // Rewinding and reading 8 bytes gives the stored value; for file bytes 3F F0 00 00 00 00 00
      // 00 this yields 1.0.
      nums = rTemp.ReadDouble();

      r.Close();
      rTemp.Close();
      wTemp.Close();
      fsTemp_t.Close();
      file.Close();
      } finally {
         fsTemp_t.Close();
         if (file != null)
            file.Close();
      }
   }
   return nums ;
}
/// <summary>
/// Same steps as partNums, but reads the 8 reversed bytes at offset 128. It shares the "num.tmp"
/// scratch file, which works because the calls run one after the other.
/// </summary>
private double partHeight (string partfilename) {
   FileStream fsTemp_t;
   FileStream file;
   double h;
   BinaryReader rTemp;
   BinaryReader r ;
   byte[] tmp_filelen = new byte[9];

   h = -1;
   if (File.Exists(partfilename)) {
      fsTemp_t = new FileStream("num.tmp" , FileMode.Create);
      file = null;
      try {
      file = new FileStream (partfilename , FileMode.Open);
      BinaryWriter wTemp = new BinaryWriter(fsTemp_t);
      rTemp = new BinaryReader(fsTemp_t);
      r = new BinaryReader (file);

      file.Seek (128 , SeekOrigin.Begin);
      tmp_filelen[7] = r.ReadByte();
      tmp_filelen[6] = r.ReadByte();
      tmp_filelen[5] = r.ReadByte();
      tmp_filelen[4] = r.ReadByte();
      tmp_filelen[3] = r.ReadByte();
      tmp_filelen[2] = r.ReadByte();
      tmp_filelen[1] = r.ReadByte();
      tmp_filelen[0] = r.ReadByte();

      wTemp.Seek (0 , SeekOrigin.Begin);
      wTemp.Write(tmp_filelen[0]);
      wTemp.Write(tmp_filelen[1]);
      wTemp.Write(tmp_filelen[2]);
      wTemp.Write(tmp_filelen[3]);
      wTemp.Write(tmp_filelen[4]);
      wTemp.Write(tmp_filelen[5]);
      wTemp.Write(tmp_filelen[6]);
      wTemp.Write(tmp_filelen[7]);
      fsTemp_t.Seek (0 , SeekOrigin.Begin);
      h = rTemp.ReadDouble();

      r.Close();
      rTemp.Close();
      wTemp.Close();
      fsTemp_t.Close();
      file.Close();
      } finally {
         fsTemp_t.Close();
         if (file != null)
            file.Close();
      }
   }
   return h ;
} 
/// <summary>
/// Runs on every change to the combo text, including each typed character. Each change rebuilds the
/// path and reads the file again.
/// </summary>
private void partnameComboBox_TextChanged (object sender, System.EventArgs e) {
   double nums ;
   string partname ;
   partname = Strings.Trim(partpathTextBox.Text) + "\\" + partnameComboBox.Text + ".pt";
   // For a name with no file, both count boxes show -1.
   nums = partNums(partname);
   // Str puts a leading space before non-negative numbers (1.5 gives " 1.5"), and Trim removes it.
   oldcountsTextBox.Text = Strings.Trim(Conversion.Str(nums));
   newcountsTextBox.Text = Strings.Trim(Conversion.Str(nums));

   nums = partHeight(partname);
   heightTextBox.Text = Strings.Trim(Conversion.Str(nums));
   // The time label changes only when a thickness was read. Otherwise it keeps the time of the
   // last file found.
   if (nums != -1) {
      // label8 上一次修改时间
      Label8.Text = Conversions.ToString(Directory.GetLastWriteTime(partname).Date) + Conversion.Str(Directory.GetLastWriteTime(partname).Hour) + ":" + Strings.Trim(Conversion.Str(Directory.GetLastWriteTime(partname).Minute));
   }
}
/// <summary>
/// Changes only the save folder. It is written to the config only when modifyBtn_Click succeeds.
/// </summary>
private void Button1_Click (object sender, System.EventArgs e) {
   if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK) {
      savepathTextBox.Text = FolderBrowserDialog1.SelectedPath;
   }
}
/// <summary>
/// When commfuncModule.EnterToObject returns true for this key event, all text in the new-count box
/// is selected, so typing replaces it.
/// </summary>
private void partnameComboBox_KeyUp (object sender, System.Windows.Forms.KeyEventArgs e) {
   if (commfuncModule.EnterToObject(newcountsTextBox , e))
      newcountsTextBox.SelectAll();
}
/// <summary>
/// Shows the full part path in MoveLabel only when it is longer than 30 characters. The label sits
/// 20 pixels below the box.
/// </summary>
private void partpathTextBox_MouseMove (object sender, System.Windows.Forms.MouseEventArgs e) {
   if (partpathTextBox.Text.Length > 30) {
      MoveLabel.Text = partpathTextBox.Text;
      MoveLabel.Left = 1;
      MoveLabel.Top = partpathTextBox.Top + 20;
      // Width uses about 7 pixels per character: a 40-character path gives 280 pixels.
      MoveLabel.Width = partpathTextBox.Text.Length * 7;
      MoveLabel.Visible = true;
   }
}
private void partpathTextBox_MouseLeave (object sender, System.EventArgs e) {
   this.MoveLabel.Visible = false;
}
private void savepathTextBox_MouseMove (object sender, System.Windows.Forms.MouseEventArgs e) {
   if (savepathTextBox.Text.Length > 30) {
      MoveLabel.Text = savepathTextBox.Text;
      MoveLabel.Left = 1;
      // For the save path the label sits 15 pixels above the box rather than below it.
      MoveLabel.Top = savepathTextBox.Top - 15;
      MoveLabel.Width = savepathTextBox.Text.Length * 7;
      MoveLabel.Visible = true;
   }
}
private void savepathTextBox_MouseLeave (object sender, System.EventArgs e) {
   this.MoveLabel.Visible = false;
}
/// <summary>
/// Copies the main .pt file over every same-named file in the immediate subfolders of the part
/// folder. Each copy keeps the count it had before, and each update goes into show, which is
/// displayed once at the end.
/// </summary>
[MethodImpl(MethodImplOptions.NoOptimization|MethodImplOptions.NoInlining)]private void updataPartBtn_Click (object sender, System.EventArgs e) {
   string oldpath ;
   string[] tmppath;
   commfuncModule.myInfo show = new commfuncModule.myInfo();
   // An empty part folder stops here, before GetDirectories would be called on it.
   if (string.IsNullOrEmpty(partpathTextBox.Text))
      return;
   // Only direct subfolders are visited; deeper levels are not searched.
   tmppath = Directory.GetDirectories(partpathTextBox.Text);
   string newpartname = Strings.Trim(partpathTextBox.Text) + "\\" + partnameComboBox.Text + ".pt";
   double l_nums ;
   foreach (string path in tmppath) {
      oldpath = path + "\\" + partnameComboBox.Text + ".pt";
      if (File.Exists(oldpath)) {
         // The count is read before the copy, because the copy replaces it with the main file's
         // count.
         l_nums = partNums(oldpath);
         // FileCopy overwrites oldpath with the main file, so every other field of that file now
         // matches the main file.
         Microsoft.VisualBasic.FileSystem.FileCopy(newpartname,oldpath);
         // Restores the saved count. For example, if sub\x.pt held 5 and the main x.pt holds 9,
         // sub\x.pt ends with the main file's data and a count of 5.
         if (modiPartNums(oldpath , l_nums)) {
            show.add("更新："+oldpath+"："+Conversion.Str(l_nums));
         }
      }
   }
   // Shows the collected lines in one go; if no subfolder had the file, nothing was added first.
   show.display();
   partnameComboBox.Focus();
}
   }
}
