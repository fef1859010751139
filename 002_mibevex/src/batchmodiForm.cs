/*
 * Edits a count stored as an eight-byte double at byte offset 144 of the .pt files in one folder.
 * The folder path is read from and saved to the config file under the "partpath" key, and the
 * folder's .pt names fill the combo box. Choosing or typing a name reads that file's count into
 * both count boxes. The modify button writes the new count into every .pt file in the folder, not
 * just the selected one. The file holds the value's bytes in the reverse order from what
 * BinaryReader and BinaryWriter use, so reads and writes both flip the eight bytes.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace mibevex
{
	[DesignerGenerated]
	public class batchmodiForm : Form
	{
		private IContainer components;

		[AccessedThroughProperty("oldcountsTextBox")]
		private TextBox _oldcountsTextBox;

		[AccessedThroughProperty("newcountsTextBox")]
		private TextBox _newcountsTextBox;

		[AccessedThroughProperty("partpathTextBox")]
		private TextBox _partpathTextBox;

		[AccessedThroughProperty("partnameComboBox")]
		private ComboBox _partnameComboBox;

		[AccessedThroughProperty("modifyBtn")]
		private Button _modifyBtn;

		[AccessedThroughProperty("Label2")]
		private Label _Label2;

		[AccessedThroughProperty("browserBtn")]
		private Button _browserBtn;

		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		[AccessedThroughProperty("Label3")]
		private Label _Label3;

		[AccessedThroughProperty("FolderBrowserDialog1")]
		private FolderBrowserDialog _FolderBrowserDialog1;

		[AccessedThroughProperty("Label4")]
		private Label _Label4;

		/// <summary>
		/// Lists the folder's .pt files, sorted by full path and without their extension, as combo
		/// box items. Subfolders are not searched.
		/// </summary>
		public void initPARTnameComboBox(string pathname)
		{
			// An empty path returns before the Clear call, so any earlier items stay in the list.
			if (Operators.CompareString(pathname, "", false) == 0)
			{
				return;
			}
			string[] files = Directory.GetFiles(pathname);
			Array.Sort<string>(files);
			partnameComboBox.Items.Clear();
			string[] array = files;
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				// The match is case-sensitive, so a file named "A.PT" is left out.
				if (text.EndsWith(".pt"))
				{
					text = Path.GetFileName(text);
					// Drops the last three characters, ".pt", so "gear.pt" becomes "gear". The
					// handler adds the extension back when it rebuilds the path.
					partnameComboBox.Items.Add(text.Substring(0, checked(text.Length - 3)));
				}
			}
		}

		public batchmodiForm()
		{
			// Must run first, because it creates the controls the next two lines use.
			InitializeComponent();
			partpathTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "partpath");
			initPARTnameComboBox(partpathTextBox.Text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal virtual TextBox oldcountsTextBox
		{
			get
			{
				return _oldcountsTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_oldcountsTextBox = value;
			}
		}

		internal virtual TextBox newcountsTextBox
		{
			get
			{
				return _newcountsTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_newcountsTextBox = value;
			}
		}

		internal virtual TextBox partpathTextBox
		{
			get
			{
				return _partpathTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_partpathTextBox = value;
			}
		}

		internal virtual ComboBox partnameComboBox
		{
			get
			{
				return _partnameComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Unhooks the handler from the old combo box before hooking it to the new one, so
				// replacing the control never leaves two subscriptions.
				EventHandler value2 = partnameComboBox_TextChanged;
				if (_partnameComboBox != null)
				{
					_partnameComboBox.TextChanged -= value2;
				}
				_partnameComboBox = value;
				if (_partnameComboBox != null)
				{
					_partnameComboBox.TextChanged += value2;
				}
			}
		}

		internal virtual Button modifyBtn
		{
			get
			{
				return _modifyBtn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = modifyBtn_Click;
				if (_modifyBtn != null)
				{
					_modifyBtn.Click -= value2;
				}
				_modifyBtn = value;
				if (_modifyBtn != null)
				{
					_modifyBtn.Click += value2;
				}
			}
		}

		internal virtual Label Label2
		{
			get
			{
				return _Label2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}

		internal virtual Button browserBtn
		{
			get
			{
				return _browserBtn;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value2 = browserBtn_Click;
				if (_browserBtn != null)
				{
					_browserBtn.Click -= value2;
				}
				_browserBtn = value;
				if (_browserBtn != null)
				{
					_browserBtn.Click += value2;
				}
			}
		}

		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		internal virtual Label Label3
		{
			get
			{
				return _Label3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}

		internal virtual FolderBrowserDialog FolderBrowserDialog1
		{
			get
			{
				return _FolderBrowserDialog1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_FolderBrowserDialog1 = value;
			}
		}

		internal virtual Label Label4
		{
			get
			{
				return _Label4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label4 = value;
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			oldcountsTextBox = new System.Windows.Forms.TextBox();
			newcountsTextBox = new System.Windows.Forms.TextBox();
			partpathTextBox = new System.Windows.Forms.TextBox();
			partnameComboBox = new System.Windows.Forms.ComboBox();
			modifyBtn = new System.Windows.Forms.Button();
			Label2 = new System.Windows.Forms.Label();
			browserBtn = new System.Windows.Forms.Button();
			Label1 = new System.Windows.Forms.Label();
			Label3 = new System.Windows.Forms.Label();
			FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			Label4 = new System.Windows.Forms.Label();
			SuspendLayout();
			oldcountsTextBox.Enabled = false;
			oldcountsTextBox.Location = new System.Drawing.Point(88, 88);
			oldcountsTextBox.Name = "oldcountsTextBox";
			oldcountsTextBox.Size = new System.Drawing.Size(120, 21);
			oldcountsTextBox.TabIndex = 17;
			newcountsTextBox.Location = new System.Drawing.Point(88, 128);
			newcountsTextBox.Name = "newcountsTextBox";
			newcountsTextBox.Size = new System.Drawing.Size(120, 21);
			newcountsTextBox.TabIndex = 11;
			partpathTextBox.Enabled = false;
			partpathTextBox.Location = new System.Drawing.Point(88, 16);
			partpathTextBox.Name = "partpathTextBox";
			partpathTextBox.Size = new System.Drawing.Size(216, 21);
			partpathTextBox.TabIndex = 21;
			partnameComboBox.Location = new System.Drawing.Point(88, 48);
			partnameComboBox.Name = "partnameComboBox";
			partnameComboBox.Size = new System.Drawing.Size(144, 20);
			partnameComboBox.TabIndex = 19;
			partnameComboBox.Text = "工件名称";
			modifyBtn.Location = new System.Drawing.Point(288, 104);
			modifyBtn.Name = "modifyBtn";
			modifyBtn.Size = new System.Drawing.Size(88, 48);
			modifyBtn.TabIndex = 18;
			modifyBtn.Text = "批量修改";
			Label2.Location = new System.Drawing.Point(16, 88);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(72, 16);
			Label2.TabIndex = 16;
			Label2.Text = "原来的数量";
			browserBtn.Location = new System.Drawing.Point(312, 16);
			browserBtn.Name = "browserBtn";
			browserBtn.Size = new System.Drawing.Size(55, 24);
			browserBtn.TabIndex = 12;
			browserBtn.Text = "浏览";
			Label1.Location = new System.Drawing.Point(16, 48);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(56, 16);
			Label1.TabIndex = 9;
			Label1.Text = "工件名称";
			Label3.Location = new System.Drawing.Point(16, 128);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(72, 16);
			Label3.TabIndex = 15;
			Label3.Text = "修改后数量";
			Label4.Location = new System.Drawing.Point(16, 16);
			Label4.Name = "Label4";
			Label4.Size = new System.Drawing.Size(56, 16);
			Label4.TabIndex = 10;
			Label4.Text = "工件目录";
			AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			ClientSize = new System.Drawing.Size(408, 158);
			Controls.Add(oldcountsTextBox);
			Controls.Add(newcountsTextBox);
			Controls.Add(partpathTextBox);
			Controls.Add(partnameComboBox);
			Controls.Add(modifyBtn);
			Controls.Add(Label2);
			Controls.Add(browserBtn);
			Controls.Add(Label1);
			Controls.Add(Label3);
			Controls.Add(Label4);
			Name = "batchmodiForm";
			Text = "批量修改";
			ResumeLayout(false);
			PerformLayout();
		}

		private void browserBtn_Click(object sender, EventArgs e)
		{
			// A cancelled dialog changes nothing, and the config file is not touched.
			if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				partpathTextBox.Text = FolderBrowserDialog1.SelectedPath;
				initPARTnameComboBox(partpathTextBox.Text);
				commfuncModule.writeXml(commfuncModule.configFileName, "partpath", partpathTextBox.Text);
				// Resetting the text to the placeholder raises TextChanged, so the handler looks
				// for a file named after the placeholder.
				partnameComboBox.Text = "工件名称";
			}
		}

		/// <summary>
		/// Runs on every text change, both typing and selection. It only acts once the text names
		/// an existing .pt file in the folder, so partial names do nothing.
		/// </summary>
		private void partnameComboBox_TextChanged(object sender, EventArgs e)
		{
			string text = Strings.Trim(partpathTextBox.Text) + "\\" + partnameComboBox.Text + ".pt";
			if (File.Exists(text))
			{
				// "num.tmp" is relative, so it is created in the current working directory. It
				// serves as a scratch buffer where the flipped bytes are read back as a double.
				FileStream input = new FileStream("num.tmp", FileMode.Create);
				FileStream input2 = null;
				try
				{
				input2 = new FileStream(text, FileMode.Open);
				BinaryWriter binaryWriter = new BinaryWriter(input);
				BinaryReader binaryReader = new BinaryReader(input);
				BinaryReader binaryReader2 = new BinaryReader(input2);
				// Reads the eight bytes at offset 144 into the array in reverse order. For
				// example, file bytes 3F F0 00 00 00 00 00 00 become 00 00 00 00 00 00 F0 3F,
				// which ReadDouble turns into 1.0.
				input2.Seek(144L, SeekOrigin.Begin);
				byte[] array = new byte[9];
				array[7] = binaryReader2.ReadByte();
				array[6] = binaryReader2.ReadByte();
				array[5] = binaryReader2.ReadByte();
				array[4] = binaryReader2.ReadByte();
				array[3] = binaryReader2.ReadByte();
				array[2] = binaryReader2.ReadByte();
				array[1] = binaryReader2.ReadByte();
				array[0] = binaryReader2.ReadByte();
				binaryWriter.Seek(0, SeekOrigin.Begin);
				binaryWriter.Write(array[0]);
				binaryWriter.Write(array[1]);
				binaryWriter.Write(array[2]);
				binaryWriter.Write(array[3]);
				binaryWriter.Write(array[4]);
				binaryWriter.Write(array[5]);
				binaryWriter.Write(array[6]);
				binaryWriter.Write(array[7]);
				input.Seek(0L, SeekOrigin.Begin);
				double num = binaryReader.ReadDouble();
				binaryReader2.Close();
				binaryReader.Close();
				binaryWriter.Close();
				input.Close();
				input2.Close();
				// Str puts a leading space before non-negative numbers, so 5 becomes " 5" and Trim
				// removes it. Both boxes start with the same value, so the new count defaults to
				// the old one.
				oldcountsTextBox.Text = Strings.Trim(Conversion.Str(num));
				newcountsTextBox.Text = Strings.Trim(Conversion.Str(num));
				}
				finally
				{
					input.Close();
					if (input2 != null)
					{
						input2.Close();
					}
				}
			}
		}

		private void modifyBtn_Click(object sender, EventArgs e)
		{
			// Anything other than OK in the confirmation box stops before any file is opened.
			if (Interaction.MsgBox("确实要改变所选目录内的全部工件的数量吗？", MsgBoxStyle.OkCancel, null) != MsgBoxResult.Ok)
			{
				return;
			}
			if (Operators.CompareString(partpathTextBox.Text, "", false) == 0)
			{
				return;
			}
			string[] files = Directory.GetFiles(partpathTextBox.Text);
			string[] array = files;
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				byte[] array2 = new byte[9];
				if (text.EndsWith(".pt"))
				{
					FileStream input = new FileStream(text, FileMode.Open);
					BinaryWriter binaryWriter = new BinaryWriter(input);
					BinaryReader binaryReader = new BinaryReader(input);
					binaryWriter.Seek(144, SeekOrigin.Begin);
					// Val reads the leading number of the text, so "12abc" gives 12 and empty text
					// gives 0. The result is a double and is written in the writer's byte order.
					binaryWriter.Write(Conversion.Val(newcountsTextBox.Text));
					// Reads the eight bytes just written back in reverse order, then writes them
					// again at 144. The file then holds the same byte order that the TextChanged
					// handler expects when it reads.
					input.Seek(144L, SeekOrigin.Begin);
					array2[7] = binaryReader.ReadByte();
					array2[6] = binaryReader.ReadByte();
					array2[5] = binaryReader.ReadByte();
					array2[4] = binaryReader.ReadByte();
					array2[3] = binaryReader.ReadByte();
					array2[2] = binaryReader.ReadByte();
					array2[1] = binaryReader.ReadByte();
					array2[0] = binaryReader.ReadByte();
					binaryWriter.Seek(144, SeekOrigin.Begin);
					binaryWriter.Write(array2[0]);
					binaryWriter.Write(array2[1]);
					binaryWriter.Write(array2[2]);
					binaryWriter.Write(array2[3]);
					binaryWriter.Write(array2[4]);
					binaryWriter.Write(array2[5]);
					binaryWriter.Write(array2[6]);
					binaryWriter.Write(array2[7]);
					binaryReader.Close();
					binaryWriter.Close();
					input.Close();
				}
			}
			// Returns focus to the combo box after every .pt file in the folder has been
			// rewritten.
			partnameComboBox.Focus();
		}
	}
}
