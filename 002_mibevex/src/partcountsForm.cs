/*
 * Lets the user pick nesting files (.nts or .xml), shows them ticked in a checked list, lists the
 * parts of the selected file in a combo box, and writes a per-part quantity report to tmp.txt. The
 * ntsfiles paths keep the same order as the list items, so a list index is used directly as a path
 * index. The other handlers do nothing until files have been chosen. Parts come from
 * commfuncModule as "name:quantity" strings.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace mibevex
{
	public class partcountsForm : Form
	{
		/// <summary>
		/// Full paths of the chosen files, matched by index to ntsfilesCheckedListBox items. It is
		/// set to null before the dialog opens, so cancelling leaves it null even though the list
		/// keeps its old items.
		/// </summary>
		private string[] ntsfiles;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.CheckedListBox ntsfilesCheckedListBox;
		internal System.Windows.Forms.Button selectfilesBtn;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
		internal System.Windows.Forms.ComboBox partsComboBox;
		internal System.Windows.Forms.Button reportBtn;
		
		public partcountsForm()
		{
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(partcountsForm));
			this.ntsfilesCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.selectfilesBtn = new System.Windows.Forms.Button();
			this.partsComboBox = new System.Windows.Forms.ComboBox();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.reportBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ntsfilesCheckedListBox
			// 
			this.ntsfilesCheckedListBox.Location = new System.Drawing.Point(24, 16);
			this.ntsfilesCheckedListBox.Name = "ntsfilesCheckedListBox";
			this.ntsfilesCheckedListBox.Size = new System.Drawing.Size(184, 100);
			this.ntsfilesCheckedListBox.TabIndex = 0;
			this.ntsfilesCheckedListBox.SelectedValueChanged += new System.EventHandler(this.ntsfilesCheckedListBox_SelectedValueChanged);
			// 
			// selectfilesBtn
			// 
			this.selectfilesBtn.Location = new System.Drawing.Point(237, 16);
			this.selectfilesBtn.Name = "selectfilesBtn";
			this.selectfilesBtn.Size = new System.Drawing.Size(80, 56);
			this.selectfilesBtn.TabIndex = 1;
			this.selectfilesBtn.Text = "选择文件";
			this.selectfilesBtn.Click += new System.EventHandler(this.selectfilesBtn_Click);
			// 
			// partsComboBox
			// 
			this.partsComboBox.Location = new System.Drawing.Point(24, 136);
			this.partsComboBox.MaxDropDownItems = 15;
			this.partsComboBox.Name = "partsComboBox";
			this.partsComboBox.Size = new System.Drawing.Size(184, 20);
			this.partsComboBox.TabIndex = 3;
			this.partsComboBox.Text = "工件列表";
			// 
			// OpenFileDialog1
			// 
			this.OpenFileDialog1.Filter = "套料文件(*.nts;*.xml)|*.nts;*.xml";
			this.OpenFileDialog1.Multiselect = true;
			this.OpenFileDialog1.Title = "选择套料文件";
			// 
			// reportBtn
			// 
			this.reportBtn.Location = new System.Drawing.Point(237, 120);
			this.reportBtn.Name = "reportBtn";
			this.reportBtn.Size = new System.Drawing.Size(80, 40);
			this.reportBtn.TabIndex = 5;
			this.reportBtn.Text = "统计报表";
			this.reportBtn.Click += new System.EventHandler(this.reportBtn_Click);
			// 
			// partcountsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(344, 168);
			this.Controls.Add(this.reportBtn);
			this.Controls.Add(this.partsComboBox);
			this.Controls.Add(this.selectfilesBtn);
			this.Controls.Add(this.ntsfilesCheckedListBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "partcountsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "统计数量";
			this.ResumeLayout(false);
		}
		
		void selectfilesBtn_Click(object sender, EventArgs e)
		{
			OpenFileDialog1.InitialDirectory = commfuncModule.readXml(commfuncModule.configFileName, "ntspath");
			ntsfiles = null;
			if (OpenFileDialog1.ShowDialog() == DialogResult.OK)	{
				ntsfiles = OpenFileDialog1.FileNames;
				ntsfilesCheckedListBox.Items.Clear();
				foreach(string tmppath in OpenFileDialog1.FileNames){
					// Both separators are split so the last segment is the bare file name. Each
					// one is added already checked.
					var fnametmp = tmppath.Split('\\', '/');
					ntsfilesCheckedListBox.Items.Add(fnametmp[fnametmp.Length-1],true);
				}
			}
		}
		
		void ntsfilesCheckedListBox_SelectedValueChanged(object sender, EventArgs e)
		{
			partsComboBox.Items.Clear();
			// Guards against no selection or a list index past the paths array.
			if (ntsfiles == null || ntsfilesCheckedListBox.SelectedIndex < 0 || ntsfilesCheckedListBox.SelectedIndex >= ntsfiles.Length) {
				partsComboBox.Text = "工件列表";
				return;
			}
			// The reader is picked by extension, compared in upper case so ".xml" and ".XML" both
			// match.
			var tmp = ntsfiles[ntsfilesCheckedListBox.SelectedIndex].ToUpper().EndsWith(".XML") ? commfuncModule.readpartsFromXml(ntsfiles[ntsfilesCheckedListBox.SelectedIndex]) : commfuncModule.ReadPartsFromNts(ntsfiles[ntsfilesCheckedListBox.SelectedIndex]);
			foreach(string t in tmp){
				partsComboBox.Items.Add(t);
			}
			partsComboBox.Text = "工件列表";
		}
		
		/// <summary>
		/// Reads fixed records at offset 400 + 544*j. Each has a 128-byte zero-terminated name, in
		/// which a byte below 128 is one character and a higher byte pairs with the next into one
		/// code. It counts names whose last backslash segment equals partname. The loop stops after
		/// the first name not starting with "E:", though that name is still compared. It returns 0
		/// if the file is missing.
		/// </summary>
		int ReadPartFromNts(string filename, string partname){
			Byte[] b;
			int fcount = 0;
			string ch;
			FileStream fs = null;
			int i;
			int j = 0;
			BinaryReader br = null;
			if (File.Exists(filename)){
				fs = new FileStream(filename, FileMode.Open);
				br = new BinaryReader(fs);
				
				fcount = 0;
				do{
					// For j = 2 this seeks to 400 + 1088 = 1488.
					fs.Seek(400+544*j, SeekOrigin.Begin);
					j++;
					b = br.ReadBytes(128);
					i = 0;
					ch = "";
					while(b[i]!=0){
						if(b[i]<128){
							ch +=Microsoft.VisualBasic.Strings.Chr(b[i]);
							i++;
						}else{
							ch += Microsoft.VisualBasic.Strings.ChrW(b[i]*256+b[i+1]);
							i +=2;
						}
					}
					var tmps = ch.Split('\\');
					if(partname == tmps[tmps.Length-1] ){
						fcount++;
					}
				}while(ch.StartsWith("E:"));
				
				br.Close();
				fs.Close();
			}

			return fcount;
		}
		
		void reportBtn_Click(object sender, EventArgs e)
		{
			if (ntsfiles == null) {
				return;
			}
			StreamWriter fileW = new StreamWriter("tmp.txt");
			// Parallel arrays: partname, numbers and files at the same index describe one report
			// row.
			var partname = new string[1001];
			var numbers = new int[1001];
			int index;
			var files = new string[1001];
			int j = 0;
			bool gotit;
			string multi;
			index = 0;
			string[] partdetails;
			string[] tmparr;
			
			foreach(string x in ntsfiles){
				// Only the files left ticked in the list are counted.
				if(!ntsfilesCheckedListBox.GetItemChecked(Array.IndexOf(ntsfiles, x))){
					continue;
				}
				multi = x;
				if(multi.ToUpper().EndsWith(".XML")){
					partdetails = commfuncModule.readpartsFromXml(multi);
				}else{
					partdetails = commfuncModule.ReadPartsFromNts(multi);
				}
				
				string[] tmps = multi.Split('\\', '/');
				// j is fixed at the row count before this file. A name repeated within the same
				// file therefore becomes a new row instead of being merged.
				j = index;
				for(int i = 0; i<=partdetails.Length-1;i++){
					tmparr = partdetails[i].Split(':');
					gotit = false;
					
					for(int k=0;k<=j-1;k++){
						if(partname[k]== Microsoft.VisualBasic.Strings.Trim(tmparr[0])){
							// Val reads the leading number of the quantity text, so "3" adds 3,
							// and the sum is rounded to an int.
							numbers[k] = (int)Math.Round(numbers[k]+ Microsoft.VisualBasic.Conversion.Val(tmparr[1]));
							// Drops the last four characters, the ".nts" or ".xml" extension.
							files[k] = files[k]+" "+tmps[tmps.Length-1].Substring(0,tmps[tmps.Length-1].Length-4);
							gotit = true;
							// Only the first row of the part takes the count.
							break;
						}
					}
					if(!gotit){
						partname[index] = Microsoft.VisualBasic.Strings.Trim (tmparr[0]);
						numbers[index] = (int)Math.Round(Microsoft.VisualBasic.Conversion.Val(tmparr[1]));
						files[index] = tmps[tmps.Length-1].Substring(0,tmps[tmps.Length-1].Length-4);
						index ++;
					}
				}
				partdetails = null;
			}
			int m;
			char[] partNamechar;
			int chnCount;
			for (int i =0;i<=index-1;i++){
				fileW.Write(Microsoft.VisualBasic.Conversion.Str(i+1).PadLeft(4)+"："+partname[i]);
				partNamechar = partname[i].ToCharArray();
				chnCount = 0;
				for(m =0 ;m<=partNamechar.Length-1;m++){
					// Characters above 128 count as two columns so the dashes line up. A
					// 5-character ASCII name gives chnCount 5 and 26 dashes.
					if(partNamechar[m]>128){
						chnCount +=2;
					}else {
						chnCount +=1;
					}
				}
				for(m = 0;m<=30-chnCount;m++){
					fileW.Write("-");
				}
				fileW.WriteLine(Microsoft.VisualBasic.Conversion.Str(numbers[i]));
				fileW.WriteLine("    "+files[i]);
				fileW.WriteLine();
			}
			fileW.Close();
			// Opens the report in Notepad, using the relative path from the current directory.
			Microsoft.VisualBasic.Interaction.Shell("notepad tmp.txt",Microsoft.VisualBasic.AppWinStyle.NormalFocus);
		}

	}
}
