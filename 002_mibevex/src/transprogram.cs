/*
 * A Windows form that copies cutting-program files from a source folder to a destination folder,
 * either unchanged or rewritten line by line into another dialect chosen in pattenComboBox. The
 * constructor loads both folders from the config file through commfuncModule and fills
 * ncfileComboBox with the files whose extension matches extComboBox. The copy button builds source
 * and destination paths from those boxes and hands them to one converter or to copyNCfile; the
 * time-copy button does the same for every file last written on the picked date. Each converter
 * checks its input, writes a fixed header, rewrites the body, and on reaching the end opens the
 * result in Notepad. After each copy-button press, delAutofile removes two named files from the
 * root of the destination drive.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace mibevex
{
    /// <summary>
    /// Keeps no conversion state between calls except totals and isNormal; each converter takes
    /// full paths and opens and closes its own reader and writer.
    /// </summary>
    public class transprogram : System.Windows.Forms.Form
    {
	protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Count reported by timecopyBtn_Click. It is reset to zero there and raised once per
        /// date-matched file; copyNCfile lowers it whenever a source is missing or the destination
        /// folder is not found.
        /// </summary>
        private short totals;
        /// <summary>
        /// True while the form is at its normal height with the parameter group out of view;
        /// pattenComboBox_SelectedIndexChanged flips it each time it doubles or halves the height,
        /// so the two changes stay paired.
        /// </summary>
        private bool isNormal;

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button dstBtn;
		internal System.Windows.Forms.Button srcBtn;
		internal System.Windows.Forms.TextBox dstdirTextBox;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.TextBox srcdirTextBox;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
		internal System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
		internal System.Windows.Forms.ComboBox ncfileComboBox;
		internal System.Windows.Forms.ComboBox pattenComboBox;
		internal System.Windows.Forms.DateTimePicker DateTimePicker1;
		internal System.Windows.Forms.Button timecopyBtn;
		internal System.Windows.Forms.Button copyBtn;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.ComboBox cutmodeComboBox;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.TextBox DCodeTextBox;
		internal System.Windows.Forms.TextBox speedTextBox;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.ComboBox extComboBox;
		
		/// <summary>
		/// Refills ncfileComboBox with the bare names of files in the source folder whose name ends
		/// in a dot plus extComboBox's text. Both sides are upper-cased first, so "A.NC" and "a.nc"
		/// both match "nc".
		/// </summary>
		public void initNCfileComboBox()
		{
            // An empty or missing folder returns before Clear, so the list keeps whatever it held
            // before.
            if ((srcdirTextBox.Text == "") | !Directory.Exists(srcdirTextBox.Text))
			{
				return;
			}
			string srcName;
			string[] fileNames = Directory.GetFiles(srcdirTextBox.Text);
			//准备按文件名排序
			Array.Sort(fileNames);

			ncfileComboBox.Items.Clear();

            foreach (string item in fileNames) {
                srcName = item;
				if (srcName.ToUpper().EndsWith("." + this.extComboBox.Text.ToUpper()))
				{
					// Only the file name goes into the list; every caller puts the source folder
					// back in front of it.
					srcName = Path.GetFileName(srcName);
					ncfileComboBox.Items.Add(srcName);
				}
			}
		}

		#region 程序格式转换
		/// <summary>
		/// Rewrites a program whose first line is the exact header checked below into the output
		/// dialect with plasma settings: a fixed header and O0001, numbered rapid moves, M07/M08
		/// turned into M17/M18, compensation starts and ends merged with their G01 lines, comment
		/// and empty lines dropped, and a closing %. Any exception thrown inside the loop,
		/// including a refused lead length, is shown in a box and closes the partly written output,
		/// which Notepad then still opens.
		/// </summary>
		public void Messer2KoikePlasma(string srcName, string dstName)
		{
			int iN;
			string []oraCodes = new string[6];
			string strLine;
			string X_Coords;
			string Y_Coords;

			if (!File.Exists(srcName))
			{
				Interaction.MsgBox("程序文件不存在！", MsgBoxStyle.OkOnly, null);
				ncfileComboBox.Focus();
				ncfileComboBox.SelectAll();
				return;
			}
			TextReader srcFile = File.OpenText(srcName);
			// The trimmed first line is compared case-sensitively. This read consumes it and the
			// reader is never reopened, so the loop below starts at the second line.
			if (String.Compare(Strings.Trim(srcFile.ReadLine()), "(PP_NAME=\t  PP_KSExplorer.dll)", false) != 0)
			{
				srcFile.Close();
				Interaction.MsgBox("不支持的文件格式，请先转化为 KSExplorer 格式！", MsgBoxStyle.OkOnly, null);
				return;
			}
			System.IO.StreamWriter dstFile;
			// Only a missing directory is caught here, after the source reader is closed; other
			// errors from CreateText leave the method.
			try
			{
				dstFile = File.CreateText(dstName);
			}
			catch (System.IO.DirectoryNotFoundException ex)
			{
				srcFile.Close();
				Interaction.MsgBox("请插入目标盘！" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				return;
			}
			dstFile.Write("(This ncfile was translated by SteelCal)\r\n");
			dstFile.Write("(Source file was created by OmniWin CADNest!)\r\n");
			dstFile.Write("(CB)\r\n");
			dstFile.Write("(KAP   )\r\n");
			dstFile.Write("(0     ,0        ,0        ,0      )\r\n");
			dstFile.Write("O0001\r\n");
			// Sequence number for rapid moves: the first G00 becomes N10 and each later one takes
			// the next integer.
			iN = 10;
			oraCodes[0] = "";
			oraCodes[1] = "";
			oraCodes[2] = "";
			oraCodes[3] = "";
			oraCodes[4] = "";
			try
			{
				// The loop walks the file through a five-line window. oraCodes[2] is the line
				// being written, [0] and [1] are the two lines before it, and [3] and [4] are the
				// two lines after it. A branch that merges a neighbouring line into its output
				// sets that slot to "", so the line is not written again when it shifts into [2].
				// After the last line is read, the loop runs on until [3] and [4] have been through [2].
				do
				{
					oraCodes[0] = oraCodes[1];
					oraCodes[1] = oraCodes[2];
					oraCodes[2] = oraCodes[3];
					oraCodes[3] = oraCodes[4];
					// Once the file is exhausted, ReadLine returns null, which Strings.Trim turns
					// into "", so the draining passes feed blanks into the window.
					oraCodes[4] = Strings.Trim(srcFile.ReadLine());
					if (String.Compare(oraCodes[2], "G91", false) == 0)
					{
						// Only a line that is exactly G91 gains G92X0Y0; other lines starting with
						// G91 fall through to the last branch.
						dstFile.Write("G91G92X0Y0\r\n");
					}
					else if (oraCodes[2].StartsWith("G00"))
					{
						// Conversion.Str puts a leading space before a positive number, hence the
						// Trim. All spaces in the move are then removed, so "G00 X10 Y5" with iN
						// at 10 becomes "N10G00X10Y5".
						strLine = "N" + Strings.Trim(Conversion.Str(iN)) + oraCodes[2];
						strLine = strLine.Replace(" ", "");
						dstFile.Write(strLine + "\r\n");
						iN++;
					}
					else if (String.Compare(oraCodes[2], "M07", false) == 0)
					{
						// M07 becomes M17 unless the line before it is G41 or G42.
						if ((string.Compare(oraCodes[1], "G41", false) == 0) | (string.Compare(oraCodes[1], "G42", false) == 0))
						{
						}
						else
						{
							dstFile.Write("M17\r\n");
						}
					}
					else if (String.Compare(oraCodes[2], "M08", false) == 0)
					{
						// When G40 follows, M08 is not written here because the G40 branch writes
						// M18 after its merged line.
						if (String.Compare(oraCodes[3], "G40", false) != 0)
						{
							dstFile.Write("M18\r\n");
						}
					}
					else if ((String.Compare(oraCodes[2], "G41", false) == 0) | (String.Compare(oraCodes[2], "G42", false) == 0))
					{
						// Case of G41/G42, then M07, then G01: M17 goes out first and the G01 is
						// appended to the compensation line. For example G41, M07, "G01 X10 Y5"
						// give "M17", "G41G01X10Y5F1D00" and "F2".
						if (String.Compare(oraCodes[3], "M07", false) == 0 & oraCodes[4].StartsWith("G01"))
						{
							// The lead-in length is the straight distance built from the G01's X
							// and Y words. X30 Y40 gives exactly 50 and passes; X40 Y40 gives
							// about 56.6 and asks the user whether to go on.
							X_Coords = commfuncModule.FindInteger(oraCodes[4], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[4], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 50)
							{
								if (Interaction.MsgBox("引入线太长,是否继续转换？\r\n" + oraCodes[3] + "\r\n" + oraCodes[4], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									// Answering No throws, which leaves the loop and lands in the
									// catch at the end of the method.
									throw (new Exception("引入线太长,转换中断"));
								}
							}
							dstFile.Write("M17\r\n");
							oraCodes[3] = "";
							strLine = oraCodes[2] + oraCodes[4] + "F1D00\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							dstFile.Write("F2\r\n");
							oraCodes[4] = "";
						}
						else if (oraCodes[3].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[3], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[3], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 50)
							{
								if (Interaction.MsgBox("引入线太长,是否继续转换？\r\n" + oraCodes[2] + "\r\n" + oraCodes[3], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引入线太长，转换中断"));
								}
							}
							strLine = oraCodes[2] + oraCodes[3] + "F1D00\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							dstFile.Write("F2\r\n");
							oraCodes[3] = "";
						}
						else
						{
							// Any other line after G41/G42 stops the conversion, showing both
							// following lines in the message.
							throw (new Exception("非法G41,G42代码！\r\n" + oraCodes[3] + "\r\n" + oraCodes[4]));
						}
					}
					else if (String.Compare(oraCodes[2], "G40", false) == 0)
					{
						// Case of G01, then M08, then G40: the held-back G01 is written after G40
						// on one line, followed by M18. For example "G01 X-5 Y0", M08, G40 give
						// "G40G01X-5Y0" and "M18".
						if (String.Compare(oraCodes[1], "M08", false) == 0 & oraCodes[0].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[0], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[0], "Y");
							// The lead-out limit is 20, tighter than the 50 used for lead-ins; X-5
							// Y0 measures 5 and passes without a prompt.
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 20)
							{
								if (Interaction.MsgBox("引出线太长,是否继续转换？\r\n" + oraCodes[0] + "\r\n" + oraCodes[1], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引出线太长,转换中断"));
								}
							}
							strLine = oraCodes[2] + oraCodes[0] + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							// Clearing the slots behind keeps those lines from being matched again
							// as look-behind by the lines that follow.
							oraCodes[0] = "";
							dstFile.Write("M18\r\n");
							oraCodes[1] = "";
						}
						else if (oraCodes[1].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[1], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[1], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 20)
							{
								if (Interaction.MsgBox("引出线太长,是否继续转换？\r\n" + oraCodes[2] + "\r\n" + oraCodes[3], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引出线太长，转换中断"));
								}
							}
							strLine = oraCodes[2] + oraCodes[1] + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							oraCodes[1] = "";
						}
						else
						{
							// A G40 with no G01 just before it, directly or past an M08, stops the
							// conversion.
							throw (new Exception("非法G40代码！\r\n" + oraCodes[3] + "\r\n" + oraCodes[4]));
						}
					}
					else if (oraCodes[2].StartsWith("G01"))
					{
						// A G01 is held back when G40 follows it, directly or after M08, because
						// the G40 branch writes it merged with G40.
						if (!(string.Compare(oraCodes[3], "M08", false) == 0 & string.Compare(oraCodes[4], "G40", false) == 0 | string.Compare(oraCodes[3], "G40", false) == 0))
						{
							strLine = oraCodes[2] + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
						}
					}
					else if (!((string.Compare(oraCodes[2], "", false) == 0) | oraCodes[2].StartsWith("(")))
					{
						strLine = oraCodes[2] + "\r\n";
						strLine = strLine.Replace(" ", "");
						dstFile.Write(strLine);
					}
				} while (srcFile.Peek() != -1 | String.Compare(oraCodes[3] + oraCodes[4], "", false) != 0);
				if (!((string.Compare(oraCodes[3], "", false) == 0) | oraCodes[3].StartsWith("(")))
				{
					strLine = oraCodes[3] + "\r\n";
					strLine = strLine.Replace(" ", "");
					dstFile.Write(strLine);
				}
				if (!((string.Compare(oraCodes[4], "", false) == 0) | oraCodes[4].StartsWith("(")))
				{
					strLine = oraCodes[4] + "\r\n";
					strLine = strLine.Replace(" ", "");
					dstFile.Write(strLine);
				}
				// The closing % is written only when the loop finishes without an exception.
				dstFile.Write("%\r\n");
				dstFile.Close();
			}
			catch (Exception ex)
			{
				// On failure the partial output is closed and left on disk, not deleted.
				Interaction.MsgBox( ex.ToString(), MsgBoxStyle.OkOnly,null);
				dstFile.Close();
			}
			srcFile.Close();
			// Notepad is started without waiting, both on success and after a caught failure.
			Interaction.Shell("notepad \"" + dstName + "\"", AppWinStyle.NormalFocus, false, -1);
        }
		/// <summary>
		/// Same five-line rewrite as Messer2KoikePlasma, for a program that opens with G21, G91 and
		/// G99X1Y0I0J0. It differs in two ways: merged compensation starts end in the add code from
		/// the speed and D-code boxes instead of F1D00 and get no F2 line, and the G99 line is kept
		/// as a comment.
		/// </summary>
		public void Dock2KoikeFlame(string srcName, string dstName)
		{
			int iN;
			string []oraCodes = new string[6];
			string strLine;
			string X_Coords;
			string Y_Coords;
			string strAddcode;

			// The add code is built from the speed box and the D-code box. For example, speed 300
			// and D05 give "F300D05". Both boxes are read before any file check; an empty box or
			// text that is not a number is refused without a message, as D16 is below.
			if (!Information.IsNumeric(this.speedTextBox.Text) || !Information.IsNumeric(Strings.Mid(this.DCodeTextBox.Text, 2)))
			{
				return;
			}
			iN = Conversions.ToInteger(this.speedTextBox.Text);
			strAddcode = "F" + Strings.Trim(Conversion.Str(iN));
			// This Substring only runs after the numeric check has already refused empty text, on
			// which it would throw.
			if (String.Compare(this.DCodeTextBox.Text.Substring(0, 1), "D", false) != 0)
			{
				return;
			}
			iN = Conversions.ToInteger(this.DCodeTextBox.Text.Substring(1, this.DCodeTextBox.Text.Length - 1));
			// D numbers above 15 are refused without a message; D00 to D15 pass.
			if (iN > 15)
			{
				return;
			}
			// The D-code text is appended as typed after trimming, so "D5" gives "F300D5" while
			// "D05" gives "F300D05".
			strAddcode = strAddcode + Strings.Trim(this.DCodeTextBox.Text);
			if (!File.Exists(srcName))
			{
				Interaction.MsgBox("程序文件不存在！", MsgBoxStyle.OkOnly, null);
				ncfileComboBox.Focus();
				ncfileComboBox.SelectAll();
				return;
			}
			DateTime dt = Directory.GetLastWriteTime(srcName);
			if (dt.Date.Year > 2011)
			{
				Interaction.MsgBox("文件格式可能有问题！", MsgBoxStyle.OkOnly, null);
				return;
			}
			TextReader srcFile = File.OpenText(srcName);
			// All three reads run because | does not short-circuit; the first three trimmed lines
			// must match exactly and in this order.
			if (String.Compare(Strings.Trim(srcFile.ReadLine()), "G21", false) != 0 | string.Compare(Strings.Trim(srcFile.ReadLine()), "G91", false) != 0 | string.Compare(Strings.Trim(srcFile.ReadLine()), "G99X1Y0I0J0", false) != 0)
			{
				srcFile.Close();
				Interaction.MsgBox("不支持的文件格式！", MsgBoxStyle.OkOnly, null);
				return;
			}
			//准备开始操作
			System.IO.StreamWriter dstFile;
			try{
				dstFile = File.CreateText(dstName);
			}
			catch (System.IO.DirectoryNotFoundException ex)
			{
				srcFile.Close();
				Interaction.MsgBox("请插入目标盘！" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				return;
			}
			dstFile.Write("(This ncfile was translated by SteelCal)\r\n");
			dstFile.Write("(Source file was created by Dockyard!)\r\n");
			dstFile.Write("(CB)\r\n");
			dstFile.Write("(KAP   )\r\n");
			dstFile.Write("(0     ,0        ,0        ,0      )\r\n");
			dstFile.Write("O0002\r\n");
			iN = 10;
			oraCodes[0] = "";
			oraCodes[1] = "";
			oraCodes[2] = "";
			oraCodes[3] = "";
			oraCodes[4] = "";
			// Reopening rewinds to the start, so the three header lines also pass through the
			// window: G21 is written as is, G91 becomes G91G92X0Y0, and the G99 line is commented
			// out.
			srcFile.Close();
			srcFile = File.OpenText(srcName);
			try
			{
				do
				{
					oraCodes[0] = oraCodes[1];
					oraCodes[1] = oraCodes[2];
					oraCodes[2] = oraCodes[3];
					oraCodes[3] = oraCodes[4];
					oraCodes[4] = Strings.Trim(srcFile.ReadLine());
					if (String.Compare(oraCodes[2], "G91", false) == 0)
					{
						dstFile.Write("G91G92X0Y0\r\n");
					}
					else if (String.Compare(oraCodes[2], "G99X1Y0I0J0", false) == 0)
					{
						dstFile.Write("(G99X1Y0I0J0 )\r\n");
					}
					else if (oraCodes[2].StartsWith("G00"))
					{
						// Numbered like Messer2KoikePlasma, starting at N10 after the header has
						// reset iN.
						strLine = "N" + Strings.Trim(Conversion.Str(iN)) + oraCodes[2];
						strLine = strLine.Replace(" ", "");
						dstFile.Write(strLine + "\r\n");
						iN++;
					}
					else if (String.Compare(oraCodes[2], "M07", false) == 0)
					{
						// M07/M08 handling is the same as in Messer2KoikePlasma: M17/M18 are
						// written unless a neighbouring G41/G42 or G40 branch writes them.
						if ((string.Compare(oraCodes[1], "G41", false) == 0) | (string.Compare(oraCodes[1], "G42", false) == 0))
						{
						}
						else
						{
							dstFile.Write("M17\r\n");
						}
					}
					else if (String.Compare(oraCodes[2], "M08", false) == 0)
					{
						if (String.Compare(oraCodes[3], "G40", false) != 0)
						{
							dstFile.Write("M18\r\n");
						}
					}
					else if ((String.Compare(oraCodes[2], "G41", false) == 0) | (String.Compare(oraCodes[2], "G42", false) == 0))
					{
						if (String.Compare(oraCodes[3], "M07", false) == 0 & oraCodes[4].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[4], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[4], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 50)
							{
								if (Interaction.MsgBox("引入线太长,是否继续转换？\r\n" + oraCodes[3] + "\r\n" + oraCodes[4], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引入线太长,转换中断"));
								}
							}
							dstFile.Write("M17\r\n");
							oraCodes[3] = "";
							// With speed 300 and D05, the lines G41, M07, "G01 X10 Y5" give "M17"
							// and "G41G01X10Y5F300D05".
							strLine = oraCodes[2] + oraCodes[4] + strAddcode + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							oraCodes[4] = "";
						}
						else if (oraCodes[3].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[3], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[3], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 50)
							{
								if (Interaction.MsgBox("引入线太长,是否继续转换？\r\n" + oraCodes[2] + "\r\n" + oraCodes[3], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引入线太长，转换中断"));
								}
							}
							// Without M07 in between, the add code is still appended, for example
							// "G42G01X0Y8F300D05".
							strLine = oraCodes[2] + oraCodes[3] + strAddcode + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							oraCodes[3] = "";
						}
						else
						{
							throw (new Exception("非法G41,G42代码！\r\n" + oraCodes[3] + "\r\n" + oraCodes[4]));
						}
					}
					else if (String.Compare(oraCodes[2], "G40", false) == 0)
					{
						// Lead-out handling matches Messer2KoikePlasma: the G01 before M08 and G40
						// is merged after G40 and followed by M18, with the same limit of 20.
						if (String.Compare(oraCodes[1], "M08", false) == 0 & oraCodes[0].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[0], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[0], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 20)
							{
								if (Interaction.MsgBox("引出线太长,是否继续转换？\r\n" + oraCodes[0] + "\r\n" + oraCodes[1], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引出线太长,转换中断"));
								}
							}
							strLine = oraCodes[2] + oraCodes[0] + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							oraCodes[0] = "";
							dstFile.Write("M18\r\n");
							oraCodes[1] = "";
						}
						else if (oraCodes[1].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[1], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[1], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 20)
							{
								if (Interaction.MsgBox("引出线太长,是否继续转换？\r\n" + oraCodes[2] + "\r\n" + oraCodes[3], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引出线太长，转换中断"));
								}
							}
							strLine = oraCodes[2] + oraCodes[1] + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							oraCodes[1] = "";
						}
						else
						{
							throw (new Exception("非法G40代码！\r\n" + oraCodes[3] + "\r\n" + oraCodes[4]));
						}
					}
					else if (oraCodes[2].StartsWith("G01"))
					{
						if (!(string.Compare(oraCodes[3], "M08", false) == 0 & string.Compare(oraCodes[4], "G40", false) == 0 | string.Compare(oraCodes[3], "G40", false) == 0))
						{
							strLine = oraCodes[2] + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
						}
					}
					else if (!((string.Compare(oraCodes[2], "", false) == 0) | oraCodes[2].StartsWith("(")))
					{
						strLine = oraCodes[2] + "\r\n";
						strLine = strLine.Replace(" ", "");
						dstFile.Write(strLine);
					}
				} while (srcFile.Peek() != -1 | String.Compare(oraCodes[3] + oraCodes[4], "", false) != 0);
				if (!((string.Compare(oraCodes[3], "", false) == 0) | oraCodes[3].StartsWith("(")))
				{
					strLine = oraCodes[3] + "\r\n";
					strLine = strLine.Replace(" ", "");
					dstFile.Write(strLine);
				}
				if (!((string.Compare(oraCodes[4], "", false) == 0) | oraCodes[4].StartsWith("(")))
				{
					strLine = oraCodes[4] + "\r\n";
					strLine = strLine.Replace(" ", "");
					dstFile.Write(strLine);
				}
				dstFile.Write("%\r\n");
				dstFile.Close();
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
				dstFile.Close();
			}
			srcFile.Close();
			Interaction.Shell("notepad \"" + dstName + "\"", AppWinStyle.NormalFocus, false, -1);
		}
		/// <summary>
		/// Combines Dock2KoikeFlame's input checks and header with Messer2KoikePlasma's F1D00 and
		/// F2 lead-in output. The speed and D-code boxes are not read, so it runs with them empty.
		/// </summary>
		public void Dock2KoikePlasma(string srcName, string dstName)
		{
			int iN;
			string []oraCodes = new string[6];
			string strLine;
			string X_Coords;
			string Y_Coords;

			if (!File.Exists(srcName))
			{
				Interaction.MsgBox("程序文件不存在！", MsgBoxStyle.OkOnly, null);
				ncfileComboBox.Focus();
				ncfileComboBox.SelectAll();
				return;
			}
			DateTime dt = Directory.GetLastWriteTime(srcName);
			if (dt.Date.Year > 2011)
			{
				Interaction.MsgBox("文件格式可能有问题！", MsgBoxStyle.OkOnly, null);
				return;
			}
			TextReader srcFile = File.OpenText(srcName);
			if (String.Compare(Strings.Trim(srcFile.ReadLine()), "G21", false) != 0 | string.Compare(Strings.Trim(srcFile.ReadLine()), "G91", false) != 0 | string.Compare(Strings.Trim(srcFile.ReadLine()), "G99X1Y0I0J0", false) != 0)
			{
				srcFile.Close();
				Interaction.MsgBox("不支持的文件格式！", MsgBoxStyle.OkOnly, null);
				return;
			}
			//准备开始操作
			System.IO.StreamWriter dstFile;
			try{
				dstFile = File.CreateText(dstName);
			}
			catch (System.IO.DirectoryNotFoundException ex)
			{
				srcFile.Close();
				Interaction.MsgBox("请插入目标盘！" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				return;
			}
			dstFile.Write("(This ncfile was translated by SteelCal)\r\n");
			dstFile.Write("(Source file was created by Dockyard!)\r\n");
			dstFile.Write("(CB)\r\n");
			dstFile.Write("(KAP   )\r\n");
			dstFile.Write("(0     ,0        ,0        ,0      )\r\n");
			dstFile.Write("O0002\r\n");
			iN = 10;
			oraCodes[0] = "";
			oraCodes[1] = "";
			oraCodes[2] = "";
			oraCodes[3] = "";
			oraCodes[4] = "";
			srcFile.Close();
			// Reopened so the header lines go through the window, as in Dock2KoikeFlame.
			srcFile = File.OpenText(srcName);
			try
			{
				do
				{
					oraCodes[0] = oraCodes[1];
					oraCodes[1] = oraCodes[2];
					oraCodes[2] = oraCodes[3];
					oraCodes[3] = oraCodes[4];
					oraCodes[4] = Strings.Trim(srcFile.ReadLine());
					if (String.Compare(oraCodes[2], "G91", false) == 0)
					{
						dstFile.Write("G91G92X0Y0\r\n");
					}
					else if (String.Compare(oraCodes[2], "G99X1Y0I0J0", false) == 0)
					{
						dstFile.Write("(G99X1Y0I0J0 )\r\n");
					}
					else if (oraCodes[2].StartsWith("G00"))
					{
						strLine = "N" + Strings.Trim(Conversion.Str(iN)) + oraCodes[2];
						strLine = strLine.Replace(" ", "");
						dstFile.Write(strLine + "\r\n");
						iN++;
					}
					else if (String.Compare(oraCodes[2], "M07", false) == 0)
					{
						if ((string.Compare(oraCodes[1], "G41", false) == 0) | (string.Compare(oraCodes[1], "G42", false) == 0))
						{
						}
						else
						{
							dstFile.Write("M17\r\n");
						}
					}
					else if (String.Compare(oraCodes[2], "M08", false) == 0)
					{
						if (String.Compare(oraCodes[3], "G40", false) != 0)
						{
							dstFile.Write("M18\r\n");
						}
					}
					else if ((String.Compare(oraCodes[2], "G41", false) == 0) | (String.Compare(oraCodes[2], "G42", false) == 0))
					{
						if (String.Compare(oraCodes[3], "M07", false) == 0 & oraCodes[4].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[4], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[4], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 50)
							{
								if (Interaction.MsgBox("引入线太长,是否继续转换？\r\n" + oraCodes[3] + "\r\n" + oraCodes[4], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引入线太长,转换中断"));
								}
							}
							dstFile.Write("M17\r\n");
							oraCodes[3] = "";
							// Plasma lead-ins end with F1D00 and get a separate F2 line, as in
							// Messer2KoikePlasma.
							strLine = oraCodes[2] + oraCodes[4] + "F1D00\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							dstFile.Write("F2\r\n");
							oraCodes[4] = "";
						}
						else if (oraCodes[3].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[3], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[3], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 50)
							{
								if (Interaction.MsgBox("引入线太长,是否继续转换？\r\n" + oraCodes[2] + "\r\n" + oraCodes[3], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引入线太长，转换中断"));
								}
							}
							strLine = oraCodes[2] + oraCodes[3] + "F1D00\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							dstFile.Write("F2\r\n");
							oraCodes[3] = "";
						}
						else
						{
							throw (new Exception("非法G41,G42代码！\r\n" + oraCodes[3] + "\r\n" + oraCodes[4]));
						}
					}
					else if (String.Compare(oraCodes[2], "G40", false) == 0)
					{
						if (String.Compare(oraCodes[1], "M08", false) == 0 & oraCodes[0].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[0], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[0], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 20)
							{
								if (Interaction.MsgBox("引出线太长,是否继续转换？\r\n" + oraCodes[0] + "\r\n" + oraCodes[1], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引出线太长,转换中断"));
								}
							}
							strLine = oraCodes[2] + oraCodes[0] + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							oraCodes[0] = "";
							dstFile.Write("M18\r\n");
							oraCodes[1] = "";
						}
						else if (oraCodes[1].StartsWith("G01"))
						{
							X_Coords = commfuncModule.FindInteger(oraCodes[1], "X");
							Y_Coords = commfuncModule.FindInteger(oraCodes[1], "Y");
							if (Math.Sqrt(Conversion.Val(X_Coords) * Conversion.Val(X_Coords) + Conversion.Val(Y_Coords) * Conversion.Val(Y_Coords)) > 20)
							{
								if (Interaction.MsgBox("引出线太长,是否继续转换？\r\n" + oraCodes[2] + "\r\n" + oraCodes[3], MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
								{
									throw (new Exception("引出线太长，转换中断"));
								}
							}
							strLine = oraCodes[2] + oraCodes[1] + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
							oraCodes[1] = "";
						}
						else
						{
							throw (new Exception("非法G40代码！\r\n" + oraCodes[3] + "\r\n" + oraCodes[4]));
						}
					}
					else if (oraCodes[2].StartsWith("G01"))
					{
						if (!(string.Compare(oraCodes[3], "M08", false) == 0 & string.Compare(oraCodes[4], "G40", false) == 0 | string.Compare(oraCodes[3], "G40", false) == 0))
						{
							strLine = oraCodes[2] + "\r\n";
							strLine = strLine.Replace(" ", "");
							dstFile.Write(strLine);
						}
					}
					else if (!((string.Compare(oraCodes[2], "", false) == 0) | oraCodes[2].StartsWith("(")))
					{
						strLine = oraCodes[2] + "\r\n";
						strLine = strLine.Replace(" ", "");
						dstFile.Write(strLine);
					}
				} while (srcFile.Peek() != -1 | String.Compare(oraCodes[3] + oraCodes[4], "", false) != 0);
				if (!((string.Compare(oraCodes[3], "", false) == 0) | oraCodes[3].StartsWith("(")))
				{
					strLine = oraCodes[3] + "\r\n";
					strLine = strLine.Replace(" ", "");
					dstFile.Write(strLine);
				}
				if (!((string.Compare(oraCodes[4], "", false) == 0) | oraCodes[4].StartsWith("(")))
				{
					strLine = oraCodes[4] + "\r\n";
					strLine = strLine.Replace(" ", "");
					dstFile.Write(strLine);
				}
				dstFile.Write("%\r\n");
				dstFile.Close();
			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
				dstFile.Close();
			}
			srcFile.Close();
			Interaction.Shell("notepad \"" + dstName + "\"", AppWinStyle.NormalFocus, false, -1);
		}
		/// <summary>
		/// Copies a program line by line, turning M17/M18 into M07/M08, or into M09/M10 when
		/// isPowder is set. It splits G41/G42 lines into the command, an optional feed line and the
		/// remaining words, and moves G40 onto its own line after the move it started. It looks at
		/// one line at a time, with no window, and has no catch around the loop.
		/// </summary>
		public void Koike2Messer(string srcName, string dstName, bool isPowder)
		{
			string strLine;
			string strCommand;
			string strD;
            string strF;

			if (!System.IO.File.Exists(srcName))
			{
				Interaction.MsgBox("程序文件不存在！", MsgBoxStyle.OkOnly, null);
				ncfileComboBox.Focus();
				ncfileComboBox.SelectAll();
				return;
			}
			// The source must contain ".nc" after its first character. Every ".nc" in the
			// destination path becomes ".los", so "part.nc" is written as "part.los".
			if (srcName.IndexOf(".nc") > 0)
			{
				if (dstName.IndexOf(".nc") > 0)
				{
					dstName = dstName.Replace(".nc", ".los");
				}
			}
			else
			{
				Interaction.MsgBox("源程序不是Koike格式，请核实！" , MsgBoxStyle.OkOnly, null);
				return;
			}
			TextReader srcFile = File.OpenText(srcName);
			System.IO.StreamWriter dstFile;
			try
			{
				dstFile = File.CreateText(dstName);
			}
			catch (System.IO.DirectoryNotFoundException ex)
			{
				Interaction.MsgBox("请插入目标盘！" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				srcFile.Close();
				return;
			}
			dstFile.Write("(This ncfile was translated by SteelCal)\r\n");
			dstFile.Write("(Source file was created by KAP8030!)\r\n");
			do
			{
				strLine = Strings.Trim(srcFile.ReadLine());
				// IndexOf finds M17 anywhere in the line and Replace changes every occurrence, so
				// "N20M17" becomes "N20M07" without powder.
				if (strLine.IndexOf("M17") >= 0)
				{
					if (isPowder)
					{
						strLine = strLine.Replace("M17", "M09");
					}
					else
					{
						strLine = strLine.Replace("M17", "M07");
					}
					dstFile.Write(strLine + "\r\n");
				}
				else if (strLine.IndexOf("M18") >= 0)
				{
					if (isPowder)
					{
						strLine = strLine.Replace("M18", "M10");
					}
					else
					{
						strLine = strLine.Replace("M18", "M08");
					}
					dstFile.Write(strLine + "\r\n");
				}
				else if (strLine.StartsWith("G41") | strLine.StartsWith("G42"))
				{
                    // The first three characters are the command; the rest of the line is worked
                    // on without them.
                    strCommand = strLine.Substring(0, 3);
					strLine = strLine.Remove(0, 3);
					if (strLine.IndexOf("D") >= 0)
					{
						strD = commfuncModule.FindMaxSubStr(strLine , "D");
                        // The removal starts at the first D and takes as many characters as the
                        // returned text holds.
                        strLine = strLine.Remove(strLine.IndexOf("D"), Strings.Len(strD));
                        if (String.Compare(strD.Substring(1, 1), "0", false) == 0)
                        {
                            strD = strD.Remove(1,1);
                        }
                        if (strD.Equals("D0"))
                        {
                            strD = "";
                        }
					}
					// The command goes out alone, ahead of the feed and the move.
					dstFile.Write(strCommand + "\r\n");
					if (strLine.IndexOf("F") >= 0)
					{
						strF = commfuncModule.FindMaxSubStr(strLine, "F");
                        strLine = strLine.Remove(strLine.IndexOf("F"), Strings.Len(strF));
						// F1 and F2 are dropped here; any other feed word gets its own line before
						// the move.
						if (!(strF.Equals("F1") | strF.Equals("F2")))
						{
							dstFile.Write(strF + "\r\n");
						}
					}
					dstFile.Write(strLine + "\r\n");
				}
				else if (strLine.StartsWith("F"))
				{
					// A standalone F1 or F2 line is kept only as a comment; other feed lines pass
					// through.
					if(!(strLine.Equals("F1")|strLine.Equals("F2")))
					{
						dstFile.Write(strLine + "\r\n");
					}
					else
					{
						dstFile.Write("(" + strLine + ")\r\n");
					}
				}
				else if (strLine.StartsWith("G40"))
				{
					// The move after G40 is written first and G40 follows on its own line, the
					// reverse of the merge made by the window-based converters.
					strLine = strLine.Remove(0, 3);
					dstFile.Write(strLine + "\r\n");
					dstFile.Write("G40\r\n");
				}
                else if (string.Compare(strLine, "M03", false) == 0 | strLine.StartsWith("O"))
				{
					dstFile.Write("(" + strLine + ")\r\n");
                }
                else if(string.Compare(strLine,"",false) != 0)
                {
					dstFile.Write(strLine + "\r\n");
                }
			} while (srcFile.Peek() != -1);
			srcFile.Close();
			dstFile.Close();
			Interaction.Shell("notepad \"" + dstName + "\"", AppWinStyle.NormalFocus, false, -1);
		}
		public void Koike2YX44(string srcName, string dstName)
		{
			string strLine;
			string strCommand;
			string strD;
			string strTemp;
			string strF;
			
			if (!System.IO.File.Exists(srcName))
			{
				Interaction.MsgBox("程序文件不存在！", MsgBoxStyle.OkOnly, null);
				ncfileComboBox.Focus();
				ncfileComboBox.SelectAll();
				return;
			}
			if (srcName.IndexOf(".nc") > 0)
			{
				if (dstName.IndexOf(".nc") > 0)
				{
					dstName = dstName.Replace(".nc", ".los");
				}
			}
			else
			{
				Interaction.MsgBox("源程序不是Koike格式，请核实！", MsgBoxStyle.OkOnly, null);
				return;
			}
			TextReader srcFile = File.OpenText(srcName);
			System.IO.StreamWriter dstFile;
			try
			{
				dstFile = File.CreateText(dstName);
			}
			catch (System.IO.DirectoryNotFoundException ex)
			{
				Interaction.MsgBox("请插入目标盘！" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				srcFile.Close();
				return;
			}
			dstFile.Write("(This ncfile was translated by SteelCal)\r\n");
			dstFile.Write("(Source file was created by KAP8030!)\r\n");
			do
			{
				strLine = Strings.Trim(srcFile.ReadLine());
				// Each Replace hits every occurrence, so "G01X10Y5" becomes "G01 X10 Y5". This
				// runs before any line is classified, so the spaced text is what the branches
				// below test and write.
				if (strLine.IndexOf("X") >= 0)
				{
					strLine = strLine.Replace("X", " X");
				}
				if (strLine.IndexOf("Y") >= 0)
				{
					strLine = strLine.Replace("Y", " Y");
				}
				if (strLine.IndexOf("I") >= 0)
				{
					strLine = strLine.Replace("I", " I");
				}
				if (strLine.IndexOf("J") >= 0)
				{
					strLine = strLine.Replace("J", " J");
				}
				// Any line holding M17 or M18 anywhere is dropped.
				if (strLine.IndexOf("M17") >= 0)
				{
				}
				else if (strLine.IndexOf("M18") >= 0)
				{
				}
				else if (strLine.StartsWith("G41") | strLine.StartsWith("G42"))
				{
					strCommand = strLine.Substring(0, 3);
					strLine = strLine.Remove(0, 3);
					if (strLine.IndexOf("D") >= 0)
					{
						strD = commfuncModule.FindMaxSubStr(strLine, "D");
                        strLine = strLine.Remove(strLine.IndexOf("D"), Strings.Len(strD));
						if (String.Compare(strD.Substring(1, 1), "0", false) == 0)
						{
							strD = strD.Remove(1, 1);
						}
						if (strD.Equals("D0"))
						{
							strD = "";
						}
					}
					dstFile.Write(strCommand + "\r\n");
					// Output order is the command, then M07, then the move with its D and F words
					// removed.
					dstFile.Write("M07\r\n");
					if (strLine.IndexOf("F") >= 0)
					{
						strF = commfuncModule.FindMaxSubStr(strLine, "F");
                        strLine = strLine.Remove(strLine.IndexOf("F"), Strings.Len(strF));
					}
					// The removed D and F words are not written anywhere.
					dstFile.Write(strLine + "\r\n");
				}
				else if (strLine.StartsWith("("))
				{
				}
				else if (strLine.StartsWith("G91G92"))
				{
					dstFile.Write("G91\r\n");
				}
				else if (strLine.StartsWith("F"))
				{
				}
				else if (strLine.StartsWith("G40"))
				{
					// The move after G40 comes first, then M08 and G40 on separate lines.
					strLine = strLine.Remove(0, 3);
					dstFile.Write(strLine + "\r\n");
					dstFile.Write("M08\r\n");
					dstFile.Write("G40\r\n");
				}
				else if (string.Compare(strLine, "M03", false) == 0)
				{
				}
				else if (string.Compare(strLine, "%", false) == 0)
				{
				}
				else if (strLine.StartsWith("O"))
				{
					// The O line is replaced by a machine-number comment and a steel-size comment
					// with fixed values.
					dstFile.Write("(Machine_Number=44)\r\n");
					dstFile.Write("(Steel X8000.00 Y2000.00)\r\n");
				}
				else if (strLine.IndexOf("N") >= 0)
				{
					strTemp = commfuncModule.FindMaxSubStr(strLine, "N");
                    strLine = strLine.Remove(strLine.IndexOf("N"), Strings.Len(strTemp));
                    if (String.Compare(strLine, "", false) != 0)
                    {
                        dstFile.Write(strLine + "\r\n");
                    }
				}
				else if (String.Compare(strLine, "", false) != 0)
				{
					dstFile.Write(strLine + "\r\n");
                }
			} while (srcFile.Peek() != -1);
			srcFile.Close();
			dstFile.Close();
			Interaction.Shell("notepad \"" + dstName + "\"", AppWinStyle.NormalFocus, false, -1);
		}
		/// <summary>
		/// Same rewrite as Koike2YX44, except that X and Y are renamed U and V with a leading
		/// space, the header comment carries machine number 43, and the O line also adds "G92 U0
		/// V0".
		/// </summary>
		public void Koike2YX43(string srcName, string dstName)
		{
			string strLine;
			string strCommand;
			string strD;
			string strTemp;
			
			if (!System.IO.File.Exists(srcName))
			{
				Interaction.MsgBox("程序文件不存在！", MsgBoxStyle.OkOnly, null);
				ncfileComboBox.Focus();
				ncfileComboBox.SelectAll();
				return;
			}
			if (srcName.IndexOf(".nc") > 0)
			{
				if (dstName.IndexOf(".nc") > 0)
				{
					dstName = dstName.Replace(".nc", ".los");
				}
			}
			else
			{
				Interaction.MsgBox("源程序不是Koike格式，请核实！" , MsgBoxStyle.OkOnly, null);
				return;
			}
			TextReader srcFile = File.OpenText(srcName);
			System.IO.StreamWriter dstFile;
			try
			{
				dstFile = File.CreateText(dstName);
			}
			catch (System.IO.DirectoryNotFoundException ex)
			{
				Interaction.MsgBox("请插入目标盘！" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				srcFile.Close();
				return;
			}
			dstFile.Write("(This ncfile was translated by SteelCal)\r\n");
			dstFile.Write("(Source file was created by KAP8030!)\r\n");
			do
			{
				strLine = Strings.Trim(srcFile.ReadLine());
				if (strLine.IndexOf("X") >= 0)
				{
					// Every X becomes " U" and every Y becomes " V", so "G01X10Y5" becomes "G01
					// U10 V5".
					strLine = strLine.Replace("X", " U");
				}
				if (strLine.IndexOf("Y") >= 0)
				{
					strLine = strLine.Replace("Y", " V");
				}
				if (strLine.IndexOf("I") >= 0)
				{
					strLine = strLine.Replace("I", " I");
				}
				if (strLine.IndexOf("J") >= 0)
				{
					strLine = strLine.Replace("J", " J");
				}
				if (strLine.IndexOf("M17") >= 0)
				{
				}
				else if (strLine.IndexOf("M18") >= 0)
				{
				}
				else if (strLine.StartsWith("G41") | strLine.StartsWith("G42"))
				{
					strCommand = strLine.Substring(0, 3);
					strLine = strLine.Remove(0, 3);
					if (strLine.IndexOf("D") >= 0)
					{
						strD = commfuncModule.FindMaxSubStr(strLine, "D");
                        strLine = strLine.Remove(strLine.IndexOf("D"), Strings.Len(strD));
						if (String.Compare(strD.Substring(1, 1), "0", false) == 0)
						{
							strD = strD.Remove(1, 1);
						}
						if (strD.Equals("D0"))
						{
							strD = "";
						}
					}
					dstFile.Write(strCommand + "\r\n");
					dstFile.Write("M07\r\n");
					if (strLine.IndexOf("F") >= 0)
					{
						strTemp = commfuncModule.FindMaxSubStr(strLine, "F");
                        strLine = strLine.Remove(strLine.IndexOf("F"), Strings.Len(strTemp));
					}
					dstFile.Write(strLine + "\r\n");
				}
				else if (strLine.StartsWith("("))
				{
				}
				else if (strLine.StartsWith("G91G92"))
				{
					dstFile.Write("G91\r\n");
				}
				else if (strLine.StartsWith("F"))
				{
				}
				else if (strLine.StartsWith("G40"))
				{
					strLine = strLine.Remove(0, 3);
					dstFile.Write(strLine + "\r\n");
					dstFile.Write("M08\r\n");
					dstFile.Write("G40\r\n");
				}
				else if (string.Compare(strLine, "M03", false) == 0)
				{
				}
				else if (string.Compare(strLine, "%", false) == 0)
				{
				}
				else if (strLine.StartsWith("O"))
				{
					dstFile.Write("(Machine_Number=43)\r\n");
					dstFile.Write("(Steel X8000.00 Y2000.00)\r\n");
					dstFile.Write("G92 U0 V0\r\n");
				}
				else if (strLine.IndexOf("N") >= 0)
				{
					strTemp = commfuncModule.FindMaxSubStr(strLine, "N");
                    strLine = strLine.Remove(strLine.IndexOf("N"), Strings.Len(strTemp));
                    if (String.Compare(strLine, "", false) != 0)
                    {
                        dstFile.Write(strLine + "\r\n");
                    }
				}
				else if (String.Compare(strLine, "", false) != 0)
				{
					dstFile.Write(strLine + "\r\n");
				}
			} while (srcFile.Peek() != -1);
			srcFile.Close();
			dstFile.Close();
			Interaction.Shell("notepad \"" + dstName + "\"", AppWinStyle.NormalFocus, false, -1);
		}
		/// <summary>
		/// Same rewrite as Koike2YX44, except that the O line is replaced by a single "G99 X1 Y0 I0
		/// J0" line with no header comments.
		/// </summary>
		public void Koike2YX99(string srcName, string dstName)
		{
			string strLine;
			string strCommand;
			string strD;
			string strTemp;
			string strF;
			
			if (!System.IO.File.Exists(srcName))
			{
				Interaction.MsgBox("程序文件不存在！", MsgBoxStyle.OkOnly, null);
				ncfileComboBox.Focus();
				ncfileComboBox.SelectAll();
				return;
			}
			if (srcName.IndexOf(".nc") > 0)
			{
				if (dstName.IndexOf(".nc") > 0)
				{
					dstName = dstName.Replace(".nc", ".los");
				}
			}
			else
			{
				Interaction.MsgBox("源程序不是Koike格式，请核实！", MsgBoxStyle.OkOnly, null);
				return;
			}
			TextReader srcFile = File.OpenText(srcName);
			System.IO.StreamWriter dstFile;
			try
			{
				dstFile = File.CreateText(dstName);
			}
			catch (System.IO.DirectoryNotFoundException ex)
			{
				Interaction.MsgBox("请插入目标盘！" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				srcFile.Close();
				return;
			}
			dstFile.Write("(This ncfile was translated by SteelCal)\r\n");
			dstFile.Write("(Source file was created by KAP8030!)\r\n");
			do
			{
				strLine = Strings.Trim(srcFile.ReadLine());
				if (strLine.IndexOf("X") >= 0)
				{
					strLine = strLine.Replace("X", " X");
				}
				if (strLine.IndexOf("Y") >= 0)
				{
					strLine = strLine.Replace("Y", " Y");
				}
				if (strLine.IndexOf("I") >= 0)
				{
					strLine = strLine.Replace("I", " I");
				}
				if (strLine.IndexOf("J") >= 0)
				{
					strLine = strLine.Replace("J", " J");
				}
				if (strLine.IndexOf("M17") >= 0)
				{
				}
				else if (strLine.IndexOf("M18") >= 0)
				{
				}
				else if (strLine.StartsWith("G41") | strLine.StartsWith("G42"))
				{
					strCommand = strLine.Substring(0, 3);
					strLine = strLine.Remove(0, 3);
					if (strLine.IndexOf("D") >= 0)
					{
						strD = commfuncModule.FindMaxSubStr(strLine , "D");
						strLine = strLine.Remove(strLine.IndexOf("D"), Strings.Len(strD));
						if (String.Compare(strD.Substring(1 , 1) , "0" , false) == 0)
						{
							strD = strD.Remove(1 , 1);
						}
						if (strD.Equals("D0"))
						{
							strD = "";
						}
					}
					dstFile.Write(strCommand + "\r\n");
					dstFile.Write("M07\r\n");
					if (strLine.IndexOf("F") >= 0)
					{
						strF = commfuncModule.FindMaxSubStr(strLine , "F");
                        strLine = strLine.Remove(strLine.IndexOf("F"), Strings.Len(strF));
					}
					dstFile.Write(strLine + "\r\n");
				}
				else if (strLine.StartsWith("("))
				{
				}
				else if (strLine.StartsWith("G91G92"))
				{
					dstFile.Write("G91\r\n");
				}
				else if (strLine.StartsWith("F"))
				{
				}
				else if (strLine.StartsWith("G40"))
				{
					strLine = strLine.Remove(0, 3);
					dstFile.Write(strLine + "\r\n");
					dstFile.Write("M08\r\n");
					dstFile.Write("G40\r\n");
				}
				else if (string.Compare(strLine, "M03", false) == 0)
				{
				}
				else if (string.Compare(strLine, "%", false) == 0)
				{
				}
				else if (strLine.StartsWith("O"))
				{
					dstFile.Write("G99 X1 Y0 I0 J0\r\n");
				}
				else if (strLine.IndexOf("N") >= 0)
				{
					strTemp = commfuncModule.FindMaxSubStr(strLine, "N");
                    strLine = strLine.Remove(strLine.IndexOf("N"), Strings.Len(strTemp));
                    if (String.Compare(strLine, "", false) != 0)
                    {
                        dstFile.Write(strLine + "\r\n");
                    }
				}
				else if (String.Compare(strLine, "", false) != 0)
				{
					dstFile.Write(strLine + "\r\n");
                }
			} while (srcFile.Peek() != -1);
			srcFile.Close();
			dstFile.Close();
			Interaction.Shell("notepad \"" + dstName + "\"", AppWinStyle.NormalFocus, false, -1);
		}
		#endregion
		
		/// <summary>
		/// Copies one file unchanged. Equal source and destination paths return at once and leave
		/// totals alone; a missing source or a missing destination folder lowers totals by one.
		/// </summary>
		public void copyNCfile(string srcName , string dstName)
		{
			if (String.Compare(srcName , dstName , false) == 0)
			{
				return;
			}
			copyBtn.Focus();
			if (!System.IO.File.Exists(srcName))
			{
				Interaction.MsgBox("程序文件不存在！" , MsgBoxStyle.OkOnly, null);
				ncfileComboBox.Focus();
				ncfileComboBox.SelectAll();
				totals--;
				return;
			}
			try
			{
				// Only DirectoryNotFoundException is caught; other errors from FileCopy leave the
				// method.
				Microsoft.VisualBasic.FileSystem.FileCopy(srcName, dstName);
				ncfileComboBox.Focus();
				ncfileComboBox.SelectAll();
			}
			catch (DirectoryNotFoundException ex)
			{
				Interaction.MsgBox("请插入目标盘！" + ex.ToString(), MsgBoxStyle.OkOnly, null);
				totals--;
				return;
			}
		}
		/// <summary>
		/// Deletes two fixed paths on the drive named by the first character of dstdirTextBox, when
		/// they exist; "E:\out" gives "E:\autorun.inf". Each deletion has its own try, so an error
		/// on the first, or an empty destination text, does not stop the second, and all errors are
		/// ignored.
		/// </summary>
		public void delAutofile()
		{
			string strTemp;
			try{
				strTemp = dstdirTextBox.Text.Substring(0, 1) + ":\\RECYCLER\\lcass.exe";
                if (File.Exists(strTemp))
                {
                    File.Delete(strTemp);
                }
			}
			catch(Exception ex)
			{}
			try{
				strTemp = dstdirTextBox.Text.Substring(0, 1) + ":\\autorun.inf";
                if (File.Exists(strTemp))
                {
                    File.Delete(strTemp);
                }
			}
			catch(Exception ex)
			{}
		}

		/// <summary>
		/// isNormal starts true to match the designer layout, where the parameter group sits below
		/// the visible client area. The saved folders are loaded before initNCfileComboBox runs,
		/// since it reads srcdirTextBox.
		/// </summary>
		public transprogram()
		{
			this.isNormal = true;
			InitializeComponent();
			srcdirTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "ncpath");
			dstdirTextBox.Text = commfuncModule.readXml(commfuncModule.configFileName, "dstncpath");
			initNCfileComboBox();
		}

		/// <summary>
		/// Client height is 136 while GroupBox1 starts at y 139, so the parameter group stays out
		/// of view until pattenComboBox_SelectedIndexChanged doubles the form height.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(transprogram));
			this.dstBtn = new System.Windows.Forms.Button();
			this.srcBtn = new System.Windows.Forms.Button();
			this.copyBtn = new System.Windows.Forms.Button();
			this.dstdirTextBox = new System.Windows.Forms.TextBox();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.srcdirTextBox = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.ncfileComboBox = new System.Windows.Forms.ComboBox();
			this.pattenComboBox = new System.Windows.Forms.ComboBox();
			this.DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.timecopyBtn = new System.Windows.Forms.Button();
			this.extComboBox = new System.Windows.Forms.ComboBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.DCodeTextBox = new System.Windows.Forms.TextBox();
			this.speedTextBox = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.cutmodeComboBox = new System.Windows.Forms.ComboBox();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// dstBtn
			//
			this.dstBtn.Location = new System.Drawing.Point(430, 61);
			this.dstBtn.Name = "dstBtn";
			this.dstBtn.Size = new System.Drawing.Size(55, 26);
			this.dstBtn.TabIndex = 21;
			this.dstBtn.Text = "浏览";
			this.dstBtn.Click += new System.EventHandler(this.dstBtn_Click);
			//
			// srcBtn
			//
			this.srcBtn.Location = new System.Drawing.Point(344, 21);
			this.srcBtn.Name = "srcBtn";
			this.srcBtn.Size = new System.Drawing.Size(56, 24);
			this.srcBtn.TabIndex = 20;
			this.srcBtn.Text = "浏览";
			this.srcBtn.Click += new System.EventHandler(this.srcBtn_Click);
			//
			// copyBtn
			//
			this.copyBtn.Location = new System.Drawing.Point(504, 52);
			this.copyBtn.Name = "copyBtn";
			this.copyBtn.Size = new System.Drawing.Size(80, 41);
			this.copyBtn.TabIndex = 18;
			this.copyBtn.Text = "拷贝(&C)";
			this.copyBtn.Click += new System.EventHandler(this.copyBtn_Click);
			//
			// dstdirTextBox
			//
			this.dstdirTextBox.Location = new System.Drawing.Point(298, 61);
			this.dstdirTextBox.Name = "dstdirTextBox";
			this.dstdirTextBox.Size = new System.Drawing.Size(121, 21);
			this.dstdirTextBox.TabIndex = 17;
			this.dstdirTextBox.Text = "\\\\";
			//
			// Label8
			//
			this.Label8.Location = new System.Drawing.Point(272, 65);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(24, 16);
			this.Label8.TabIndex = 16;
			this.Label8.Text = "到";
			//
			// Label7
			//
			this.Label7.Location = new System.Drawing.Point(16, 65);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(32, 16);
			this.Label7.TabIndex = 14;
			this.Label7.Text = "拷贝";
			//
			// srcdirTextBox
			//
			this.srcdirTextBox.Location = new System.Drawing.Point(48, 21);
			this.srcdirTextBox.Name = "srcdirTextBox";
			this.srcdirTextBox.Size = new System.Drawing.Size(288, 21);
			this.srcdirTextBox.TabIndex = 13;
			//
			// Label6
			//
			this.Label6.Location = new System.Drawing.Point(16, 21);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(24, 16);
			this.Label6.TabIndex = 12;
			this.Label6.Text = "从";
			//
			// OpenFileDialog1
			//
			this.OpenFileDialog1.RestoreDirectory = true;
			//
			// ncfileComboBox
			//
			this.ncfileComboBox.Location = new System.Drawing.Point(48, 61);
			this.ncfileComboBox.MaxDropDownItems = 12;
			this.ncfileComboBox.Name = "ncfileComboBox";
			this.ncfileComboBox.Size = new System.Drawing.Size(168, 20);
			this.ncfileComboBox.TabIndex = 1;
			this.ncfileComboBox.Text = "nc程序";
			this.ncfileComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ncfileComboBox_KeyUp);
			//
			// pattenComboBox
			//
			this.pattenComboBox.Items.AddRange(new object[] {
				"Koike2Messer",
				"Koike2MesserPowder",
				"Messer2KoikePlasma",
				"Dock2Koike",
				"Koike2YX44",
				"Koike2YX43",
				"Koike2YX99",
				"不转换"});
			this.pattenComboBox.Location = new System.Drawing.Point(424, 21);
			this.pattenComboBox.Name = "pattenComboBox";
			this.pattenComboBox.Size = new System.Drawing.Size(136, 20);
			this.pattenComboBox.TabIndex = 22;
			this.pattenComboBox.Text = "不转换";
			this.pattenComboBox.SelectedIndexChanged += new System.EventHandler(this.pattenComboBox_SelectedIndexChanged);
			//
			// DateTimePicker1
			//
			this.DateTimePicker1.Location = new System.Drawing.Point(48, 104);
			this.DateTimePicker1.Name = "DateTimePicker1";
			this.DateTimePicker1.Size = new System.Drawing.Size(168, 21);
			this.DateTimePicker1.TabIndex = 23;
			//
			// timecopyBtn
			//
			this.timecopyBtn.Location = new System.Drawing.Point(264, 104);
			this.timecopyBtn.Name = "timecopyBtn";
			this.timecopyBtn.Size = new System.Drawing.Size(104, 24);
			this.timecopyBtn.TabIndex = 18;
			this.timecopyBtn.Text = "按时间拷贝(&C)";
			this.timecopyBtn.Click += new System.EventHandler(this.timecopyBtn_Click);
			//
			// extComboBox
			//
			this.extComboBox.Items.AddRange(new object[] {
				"nc",
				"los",
				"txt"});
			this.extComboBox.Location = new System.Drawing.Point(216, 61);
			this.extComboBox.Name = "extComboBox";
			this.extComboBox.Size = new System.Drawing.Size(56, 20);
			this.extComboBox.TabIndex = 24;
			this.extComboBox.Text = "nc";
			this.extComboBox.SelectedIndexChanged += new System.EventHandler(this.extComboBox_SelectedIndexChanged);
			//
			// GroupBox1
			//
			this.GroupBox1.Controls.Add(this.Label5);
			this.GroupBox1.Controls.Add(this.Label4);
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.DCodeTextBox);
			this.GroupBox1.Controls.Add(this.speedTextBox);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.cutmodeComboBox);
			this.GroupBox1.Location = new System.Drawing.Point(20, 139);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(563, 143);
			this.GroupBox1.TabIndex = 25;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "参数设置";
			//
			// Label5
			//
			this.Label5.BackColor = System.Drawing.Color.Gold;
			this.Label5.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Label5.ForeColor = System.Drawing.Color.Black;
			this.Label5.Location = new System.Drawing.Point(30, 100);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(304, 31);
			this.Label5.TabIndex = 5;
			this.Label5.Text = "以上为必填项，需要正确填写！";
			//
			// Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(156, 65);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(329, 12);
			this.Label4.TabIndex = 5;
			this.Label4.Text = "---小池火焰对应于不同板厚的D代码，形如\"D05\"、\"D01\"等等";
			//
			// Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(27, 63);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(47, 12);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "D代码：";
			//
			// DCodeTextBox
			//
			this.DCodeTextBox.BackColor = System.Drawing.Color.Gold;
			this.DCodeTextBox.Location = new System.Drawing.Point(78, 61);
			this.DCodeTextBox.Name = "DCodeTextBox";
			this.DCodeTextBox.Size = new System.Drawing.Size(57, 21);
			this.DCodeTextBox.TabIndex = 3;
			//
			// speedTextBox
			//
			this.speedTextBox.BackColor = System.Drawing.Color.Gold;
			this.speedTextBox.Location = new System.Drawing.Point(259, 21);
			this.speedTextBox.Name = "speedTextBox";
			this.speedTextBox.Size = new System.Drawing.Size(57, 21);
			this.speedTextBox.TabIndex = 3;
			//
			// Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(322, 23);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(197, 12);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "mm/min   ---形如\"300\"、\"450\"等等";
			//
			// Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(209, 23);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(41, 12);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "速度：";
			//
			// cutmodeComboBox
			//
			this.cutmodeComboBox.FormattingEnabled = true;
			this.cutmodeComboBox.Items.AddRange(new object[] {
				"Flame",
				"Plasma"});
			this.cutmodeComboBox.Location = new System.Drawing.Point(30, 21);
			this.cutmodeComboBox.Name = "cutmodeComboBox";
			this.cutmodeComboBox.Size = new System.Drawing.Size(141, 20);
			this.cutmodeComboBox.TabIndex = 1;
			this.cutmodeComboBox.Text = "转换后的切割方式：";
			this.cutmodeComboBox.SelectedIndexChanged += new System.EventHandler(this.cutmodeComboBox_SelectedIndexChanged);
			//
			// transprogram
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(600, 136);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.extComboBox);
			this.Controls.Add(this.DateTimePicker1);
			this.Controls.Add(this.pattenComboBox);
			this.Controls.Add(this.ncfileComboBox);
			this.Controls.Add(this.dstBtn);
			this.Controls.Add(this.srcBtn);
			this.Controls.Add(this.dstdirTextBox);
			this.Controls.Add(this.srcdirTextBox);
			this.Controls.Add(this.copyBtn);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.timecopyBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "transprogram";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "程序传递";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// A chosen source folder is saved to the config under ncpath at once and the file list is
		/// refilled; a cancelled dialog changes nothing.
		/// </summary>
		private void srcBtn_Click(System.Object sender, System.EventArgs e)
		{
			if (this.FolderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				srcdirTextBox.Text = this.FolderBrowserDialog1.SelectedPath;
				commfuncModule.writeXml(commfuncModule.configFileName,"ncpath",srcdirTextBox.Text);
				initNCfileComboBox();
			}
		}

		/// <summary>
		/// Only the text is set here; copyBtn_Click and timecopyBtn_Click save the destination to
		/// the config.
		/// </summary>
		private void dstBtn_Click(System.Object sender, System.EventArgs e)
		{
			if (this.FolderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.dstdirTextBox.Text = this.FolderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary>
		/// Sends the selected file to the method whose name matches pattenComboBox's text exactly.
		/// Text that matches no pattern copies nothing but still reaches delAutofile.
		/// </summary>
		private void copyBtn_Click(System.Object sender, System.EventArgs e)
		{
			commfuncModule.writeXml(commfuncModule.configFileName, "dstncpath", dstdirTextBox.Text);
            if (String.Compare(pattenComboBox.Text, "Koike2Messer", false) == 0)
            {
                // The destination keeps the source name; Koike2Messer swaps its ".nc" for ".los"
                // itself.
                Koike2Messer(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text, false);
			}
			else if (String.Compare(pattenComboBox.Text, "Koike2MesserPowder", false) == 0)
			{
                Koike2Messer(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text, true);
			}
			else if (String.Compare(pattenComboBox.Text, "Messer2KoikePlasma", false) == 0)
            {
                // The new name drops as many trailing characters as the extension has and adds the
                // target one: "part.los" with extension "los" gives "part." plus "nc", which is
                // "part.nc".
                Messer2KoikePlasma(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text.Substring(0, this.ncfileComboBox.Text.Length - extComboBox.Text.Length) + "nc");
			}
			else if (String.Compare(pattenComboBox.Text, "Koike2YX44", false) == 0)
			{
                Koike2YX44(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text.Substring(0, this.ncfileComboBox.Text.Length - extComboBox.Text.Length) + "cnc");
			}
			else if (String.Compare(pattenComboBox.Text, "Koike2YX43", false) == 0)
			{
                Koike2YX43(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text.Substring(0, this.ncfileComboBox.Text.Length - extComboBox.Text.Length) + "cnc");
			}
			else if (String.Compare(pattenComboBox.Text, "Koike2YX99", false) == 0)
			{
                Koike2YX99(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text.Substring(0, this.ncfileComboBox.Text.Length - extComboBox.Text.Length) + "txt");
			}
			else if (String.Compare(pattenComboBox.Text, "Dock2Koike", false) == 0)
			{
				// With Dock2Koike selected but no cut mode chosen, neither converter runs.
				if (String.Compare(cutmodeComboBox.Text, "Flame", false) == 0)
				{
                    Dock2KoikeFlame(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text.Substring(0, this.ncfileComboBox.Text.Length - extComboBox.Text.Length) + "nc");
				}
				else if (String.Compare(cutmodeComboBox.Text, "Plasma", false) == 0)
				{
                    Dock2KoikePlasma(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text.Substring(0, this.ncfileComboBox.Text.Length - extComboBox.Text.Length) + "nc");
				}
            }
            else if (String.Compare(pattenComboBox.Text, "不转换", false) == 0)
            {
                copyNCfile(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text);
            }
			// Runs after every dispatch, whether or not a file was written.
			delAutofile();
        }

		private void ncfileComboBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter copies the typed name with the current extension added on both sides.
			if (e.KeyCode == Keys.Return)
			{
				// This path never converts, whatever pattern is selected.
				this.copyNCfile(srcdirTextBox.Text + "\\" + this.ncfileComboBox.Text + "." + extComboBox.Text, dstdirTextBox.Text + "\\" + this.ncfileComboBox.Text + "." + extComboBox.Text);
			}
		}

		/// <summary>
		/// Handles every file in the source folder with the current extension whose last-write day
		/// equals the picked date, then reports totals. Only Koike2Messer, Koike2MesserPowder,
		/// Messer2KoikePlasma and the no-conversion pattern act on each file; any other pattern
		/// counts the file without converting it.
		/// </summary>
		private void timecopyBtn_Click(System.Object sender, System.EventArgs e)
		{
			if ((srcdirTextBox.Text == "") | !Directory.Exists(srcdirTextBox.Text))
			{
				return;
			}
			commfuncModule.writeXml(commfuncModule.configFileName, "dstncpath", dstdirTextBox.Text);
			totals = 0;
			string fileName;
			string fileNameWithoutExt;
			string[] fileNames = Directory.GetFiles(srcdirTextBox.Text);
			
			foreach(string item in fileNames)
			{
                fileName = item; //文件名
                if (fileName.ToUpper().EndsWith("." + extComboBox.Text.ToUpper()))
                {
                    DateTime lastWriteTime = Directory.GetLastWriteTime(fileName);
                    // The picker's text is parsed back to a date at midnight and compared with the
                    // file's write time stripped to its date.
                    if (DateTime.Compare(lastWriteTime.Date, Conversions.ToDate(DateTimePicker1.Text)) == 0)
                    {
				        // Holds the bare file name with its extension, for example "a.nc", which
				        // gives "a.los" for the two Koike2Messer patterns.
				        fileNameWithoutExt = Path.GetFileName(fileName);
                        if (String.Compare(pattenComboBox.Text, "Koike2Messer", false) == 0)
                        {
                            // Each converter call ends by opening its own Notepad window, so many
                            // matching files give many windows.
                            Koike2Messer(fileName, dstdirTextBox.Text + "\\" + fileNameWithoutExt.Substring(0, fileNameWithoutExt.Length - extComboBox.Text.Length) + "los", false);
					    }
					    else if (String.Compare(pattenComboBox.Text, "Koike2MesserPowder", false) == 0)
					    {
                            Koike2Messer(fileName, dstdirTextBox.Text + "\\" + fileNameWithoutExt.Substring(0, fileNameWithoutExt.Length - extComboBox.Text.Length) + "los", true);
					    }
                        else if (String.Compare(pattenComboBox.Text, "Messer2KoikePlasma", false) == 0)
                        {
                            Messer2KoikePlasma(fileName, dstdirTextBox.Text + "\\" + fileNameWithoutExt.Substring(0, fileNameWithoutExt.Length - extComboBox.Text.Length) + "nc");
                        }
                        else if (String.Compare(pattenComboBox.Text, "不转换", false) == 0)
                        {
                            copyNCfile(fileName, dstdirTextBox.Text + "\\" + fileNameWithoutExt);
                        }

                        // For nc files, a companion file with .nts in place of .nc is also copied
                        // unchanged. When it is missing, copyNCfile lowers totals and the
                        // increment below cancels that, so three matching files with one missing
                        // companion report 2.
                        if (String.Compare(extComboBox.Text.ToUpper(), "NC", false) == 0)
                        {
                            fileName = fileName.Replace(".nc", ".nts");
                            fileNameWithoutExt = fileNameWithoutExt.Replace(".nc", ".nts");
                            copyNCfile(fileName, dstdirTextBox.Text + "\\" + fileNameWithoutExt);
                        }
					    // Counted even when the pattern matched none of the branches above.
					    totals++;
                    }
                }
            }
			Interaction.MsgBox("共copy成功 " + Conversion.Str(totals) + " 个 " + extComboBox.Text + " 文件!", MsgBoxStyle.OkOnly, null);
		}

		/// <summary>
		/// Changing the extension refills the file list with the new filter.
		/// </summary>
		private void extComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			initNCfileComboBox();
		}

		/// <summary>
		/// Switching to Dock2Koike from the normal state doubles the height to bring the parameter
		/// group into view and clears the speed, D-code and cut-mode prompt. Switching away halves
		/// it back. isNormal guards both steps, so picking the same kind twice does not double or
		/// halve again; a height of 170 becomes 340 and then 170.
		/// </summary>
		private void pattenComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (String.Compare(pattenComboBox.Text , "Dock2Koike" , false) == 0 & this.isNormal)
			{
				this.isNormal = false;
				this.Height = 2 * this.Height;
                speedTextBox.Text = "";
                DCodeTextBox.Text = "";
				cutmodeComboBox.Text = "转换后的切割方式：";
			}
			else if (!(String.Compare(pattenComboBox.Text , "Dock2Koike" , false) == 0) & !this.isNormal)
			{
				this.isNormal = true;
				this.Height = (int)(Math.Round(this.Height / 2.0d));
			}
		}

		/// <summary>
		/// Plasma clears and disables the speed and D-code boxes and gives them the combo box's
		/// background; Flame re-enables them and restores the gold background without refilling
		/// them. Dock2KoikePlasma does not read these boxes, while Dock2KoikeFlame returns without
		/// a message when they are empty.
		/// </summary>
		private void cutmodeComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (String.Compare(cutmodeComboBox.Text , "Plasma" , false) == 0)
			{
				speedTextBox.Text = "";
                DCodeTextBox.Text = "";
                speedTextBox.Enabled = false;
                DCodeTextBox.Enabled = false;
                speedTextBox.BackColor = cutmodeComboBox.BackColor;
                DCodeTextBox.BackColor = cutmodeComboBox.BackColor;
			}
			else if (String.Compare(cutmodeComboBox.Text , "Flame" , false) == 0)
			{
                speedTextBox.Enabled = true;
                DCodeTextBox.Enabled = true;
                speedTextBox.BackColor = Color.Gold;
                DCodeTextBox.BackColor = Color.Gold;
			}
		}
    }
}
