/*
 * Menu, button and key handlers of the main form, most of which batch-process AutoCAD drawings
 * through COM automation. A batch handler asks for a folder and, where needed, a template path
 * kept in the XML config. It then starts a new AutoCAD instance into the shared cadApp field,
 * resets the shared totals (and enums) counters, and hands the folder to a recursive walker. The
 * walker opens each drawing into the shared cadDoc, edits it, saves a copy, closes it, steps
 * PgressBar once per directory and shows the current file in the status bar. The handler then
 * closes or minimizes AutoCAD and reports the count, while other handlers open modal dialogs,
 * toggle form state, rename files or build text lists in tmp.txt.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using AutoCAD;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace mibevex
{
	public partial class mainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stamps each matching drawing in path with the template modelfile and saves the result
		/// next to the source with "_fc" appended to its name; totals counts only the files that
		/// got through without an exception.
		/// </summary>
		private void dwgs2btcheckdwgs_1(string path,string modelfile)
		{
            AcadBlock blk;
			AcadEntity bentity;
			string subDir;
			string [] subDirs;
			string fileName;
			string[] files;
			string sfilename;
			short cntss;
			int i;
			object pointLow, pointTop;
			double[] lowPt = new double[3];
			double[] topPt = new double[3];
			double[] P2 = new double[3];
			string sst;
			double dds;
			double[] P1 = new double[3];
			// One progress step per directory visit; at the end the bar is set back to 0 once it
			// has reached Maximum, so later steps can go on.
			PgressBar.PerformStep();
			subDirs = Directory.GetDirectories(path);
			Exception ex;
			// Subfolders are handed to dwgs2firstcheckdwgs with the same template, not back into
			// this method, so only files directly in path are stamped here.
			foreach (string tempLoopVar_subDir in subDirs) {
				subDir = tempLoopVar_subDir;
				dwgs2firstcheckdwgs(subDir,modelfile);
			}
			files = Directory.GetFiles(path);
			foreach (string tempLoopVar_fileName in files) {
				fileName = tempLoopVar_fileName;
				// Takes DWG files whose name has no "_fc" after its first character, so outputs
				// such as "A1_fc.dwg" are not stamped again.
				if (fileName.ToUpper().EndsWith(".DWG")  &  (Path.GetFileName(fileName).IndexOf("_fc")) <= 0) {
					// Cleared first so the Close after the try acts only on a document opened for
					// this file.
					cadDoc = null;
					try {
						cadDoc = cadApp.Documents.Open(fileName,System.Reflection.Missing.Value,System.Reflection.Missing.Value);
						cntss = 0;
						P1 = new double[3];
						P2 = new double[3];
						// Finds the frame: polylines on layer "框架", where ObjectName must contain
						// "Polyline" after its first character, as in "AcDbPolyline".
						blk = cadDoc.Blocks.Item(0);
						for (i = 0; i <= blk.Count - 1; i++) {
							bentity = blk.Item(i);
							if ((bentity.ObjectName.IndexOf("Polyline") > 0)  &  (string.Compare(bentity.Layer, "框架") == 0)) {
								cntss = (short) (cntss + 1);
								bentity.GetBoundingBox(out pointLow, out pointTop);
								topPt = (double[]) pointTop;
								lowPt = (double[]) pointLow;
								// Only the first two matches count: on the second, its box
								// replaces the first only if its lower-left X is larger, and
								// either way the scan stops. With no match, P1 and P2 stay at
								// zero.
								if(cntss > 1  )
								{
									if (!(P1[0] < lowPt[0])) {
										break;
									}
									P2[0] = topPt[0];
									P2[1] = topPt[1];
									P1[0] = lowPt[0];
									P1[1] = lowPt[1];
									break;
								}
								P2[0] = topPt[0];
								P2[1] = topPt[1];
								P1[0] = lowPt[0];
								P1[1] = lowPt[1];
							}
						}
						
						// dds is frame height / 3175 * 1.1: a height of 3175 gives 1.1, which then
						// moves the insert point by 1065*1.1 = 1171.5 in X and 763*1.1 = 839.3 in
						// Y from the frame's lower-left corner.
						dds = (P2[1] - P1[1]) / 3175 * 1.1;
						P1[0] += 1065  * dds;
						P1[1] += 763  * dds;
						// findmm reads the drawing before the frame layers are deleted below; its
						// result fills the "xxmm" text once the template is placed.
						sst = findmm(cadDoc);
						blk = cadDoc.Blocks.Item(0);
						i = 0;
						// Deletes every entity on layers "框架" and "图框". After a delete the index
						// restarts at 0 (set to -1, then incremented) because the collection has
						// shrunk and shifted; the loop ends when the index reaches the current
						// Count.
						do {
							if ((string.Compare(blk.Item(i).Layer, "框架") == 0)  |  (string.Compare(blk.Item(i).Layer, "图框") == 0)) {
								blk.Item(i).Delete();
								i = -1;
							}
							i++;
						} while (i != blk.Count);
						// Inserts the template file as a block at the shifted P1 with uniform
						// scale dds and no rotation, then explodes the reference through a
						// late-bound call and deletes it, leaving only its separate entities in
						// the drawing.
						bentity = (AcadEntity) cadDoc.ModelSpace.InsertBlock(P1,modelfile,dds,dds,dds,0,System.Reflection.Missing.Value);
						{
						  var withBlock = bentity;
						  withBlock.GetType().InvokeMember("explode", System.Reflection.BindingFlags.InvokeMethod, null, withBlock, new object[]{});
						  withBlock.Delete();
						}
						blk = cadDoc.Blocks.Item(0);
						   // drawnum gets the file name without its last four characters, so
						   // "C:\d\A12.dwg" gives "A12"; "xxmm" is replaced only when findmm
						   // returned a non-empty string.
						   string[] getfile = fileName.Split('\\', '/');
						   commfuncModule.replaceAllText("drawnum", getfile[getfile.Length - 1].Substring(0, getfile[getfile.Length - 1].Length - 4), cadDoc);
						   if(string.Compare(sst, "") > 0){
						   commfuncModule.replaceAllText("xxmm", sst, cadDoc);
						   }
					
						cadApp.ZoomExtents();
						// The copy goes under the source path without its extension plus "_fc", in
						// DWG 2004 format; the source file itself is not saved.
						sfilename = fileName.Substring(0, fileName.Length - 4) + "_fc";
						cadDoc.SaveAs(sfilename,AcSaveAsType.ac2004_dwg,System.Reflection.Missing.Value);
					
						totals = (short) (totals + 1);
					} catch (Exception ex2) {
						ex = ex2;
						Interaction.MsgBox("转换  " + fileName + "  失败！！！" + ex.ToString(), MsgBoxStyle.Critical);
					}
					if (cadDoc != null) {
						cadDoc.Close(false,System.Reflection.Missing.Value);
					}
					StatusBarPanel1.Text = fileName;
					// DoEvents lets the status bar repaint and the form respond while the batch
					// runs.
					System.Windows.Forms.Application.DoEvents();
				}
			}
			if (PgressBar.Value == PgressBar.Maximum) {
				PgressBar.Value = 0;
			}
		}
		/// <summary>
		/// Batch-converts a chosen folder through dwgs2dxfs_2 or, once forMenuItem_Click has set
		/// hsCloseIt, dwgs2dxfs_3, passing whether elliptical arcs are also to be split into
		/// circular arcs.
		/// </summary>
		private void dwgs2dxfsMenuItem_Click(object sender, System.EventArgs e)
		{
            // enums counts the entries a run leaves in efilestr, which the summary below reads; it
            // is reset before each run.
            enums = 0;
            bool iselpse = false;
            string fname;
            if(Interaction.MsgBox("是否同时将椭圆弧分段为圆弧？", MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
            {
               iselpse = true;
            }
            // The last folder used is remembered under "defaultdrawpath" and written back only
            // after the user confirms a folder.
            fname = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
            if (!string.IsNullOrEmpty(fname))
            {
                FolderBrowserDialog1.SelectedPath = fname;
            }
            
			if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);

				// A fresh AutoCAD instance is started for every run and kept in cadApp, which the
				// walkers and the summary code below use.
				cadApp = new AcadApplicationClass();
				cadApp.Visible = true;
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
				PgressBar.Visible = true;
				totals = 0;
                if(commfuncModule.hsCloseIt)
                {
                   dwgs2dxfs_3(FolderBrowserDialog1.SelectedPath,iselpse);
                }else{
                  dwgs2dxfs_2(FolderBrowserDialog1.SelectedPath,iselpse);
                }
				PgressBar.Visible = false;
				StatusBarPanel1.Text = "   No best, only better";
				// The summary goes to tmp.txt in the current working directory and is then opened
				// in Notepad; the finally block closes the writer even if reopening a .dxf file
				// throws.
				StreamWriter SC = new StreamWriter("tmp.txt");
				try {
				SC.WriteLine("共成功转换CAD图纸文件：" + Conversion.Str(totals) + " 个！");
                // Files listed in efilestr are reopened as their .dxf counterparts, where one was written,
                // so they can be checked by hand. With no such files, a different system command is sent
                // to the CAD window instead.
                if(enums > 0)
                {
                SC.WriteLine("下列 " + Conversion.Str(enums)+ " 个文件转化失败！");
                for(int j= 0;j<=enums - 1 ;j++)
                {
                   SC.WriteLine(efilestr[j]);
                   if (File.Exists(Path.ChangeExtension(efilestr[j], ".dxf")))
                      cadDoc = cadApp.Documents.Open(Path.ChangeExtension(efilestr[j], ".dxf"),System.Reflection.Missing.Value,System.Reflection.Missing.Value);
                }
                } else {
                    commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
                }
				} finally {
                SC.Close();
				}
                Interaction.Shell("notepad tmp.txt", AppWinStyle.NormalFocus, false, -1);
                // The messages collected in eInfo are shown, then cleared so the next run starts
                // empty.
                eInfo.display();
			    eInfo.Clear();
			}
		}
		/// <summary>
		/// Each dialog handler here shows its form modally and disposes of it once it is closed.
		/// </summary>
		private void partcountsMenuItem_Click(object sender, System.EventArgs e)
		{
			Form partForm = new partcountsForm();
			partForm.ShowDialog();
			partForm.Dispose();
		}
		/// <summary>
		/// Recomputes the flange rate and focuses the rate box with its text selected for the next
		/// entry.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			calFlangeRate();
			rateTextBox.Focus();
			rateTextBox.SelectAll();
		}
		/// <summary>
		/// outD, IND and rate boxes form an Enter cycle: outD moves to IND, IND to rate (running
		/// calFlangeRate), rate back to outD; the target's text is selected whenever EnterToObject
		/// returns true.
		/// </summary>
		private void outDTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (commfuncModule.EnterToObject(INDTextBox, e)) {
				INDTextBox.SelectAll();
			}
		}
		private void INDTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (commfuncModule.EnterToObject(rateTextBox, e)) {
				calFlangeRate();
				rateTextBox.SelectAll();
			}
		}
		private void rateTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (commfuncModule.EnterToObject(outDTextBox, e)) {
				outDTextBox.SelectAll();
			}
		}
		/// <summary>
		/// Toggles the form between 443 and 243 pixels high, keeping the shared mainFormIsSmall
		/// flag in step, then puts the progress bar 3 pixels below the status bar's top so it stays
		/// over it.
		/// </summary>
		private void PictureBox1_Click(object sender, System.EventArgs e)
		{
			if (commfuncModule.mainFormIsSmall) {
				this.Height = 443;
				commfuncModule.mainFormIsSmall = false;
			} else {
				this.Height = 243;
				commfuncModule.mainFormIsSmall = true;
			}
			PgressBar.Top = StatusBar1.Top + 3;
		}
		private void partsPlanMenuItem_Click(object sender, System.EventArgs e)
		{
			Form partsPForm = new partsPlanForm();
			partsPForm.ShowDialog();
			partsPForm.Dispose();
		}
		private void modinameMenuItem_Click(object sender, System.EventArgs e)
		{
			//对钢印号不正确不完整的文件改名
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                modifilename(FolderBrowserDialog1.SelectedPath);
            }
		}
        /// <summary>
        /// Recursively offers to replace the letters o and O in file names with the digit 0. A
        /// rename is a copy then a delete; File.Copy without overwrite throws if the new name
        /// already exists, and the original is then kept.
        /// </summary>
        private void modifilename(string path)
        {
            string subDir;
            string[] subDirs;
            string fileName;
            string[] files;
            string[] strs, strs2;
            string sname,sptids;
            short cnt;

            subDirs = Directory.GetDirectories(path);
            foreach (string tempLoopVar_subDir in subDirs)
            {
                subDir = tempLoopVar_subDir;
                modifilename(subDir);
            }
            files = Directory.GetFiles(path);
            foreach (string tempLoopVar_fileName in files)
            {
                fileName = tempLoopVar_fileName;
                strs = fileName.Split('\\', '/');
                sname = strs[strs.Length - 1];
                // The name holds an 'o' exactly when the split yields more than one piece; the
                // prompt rejoins the pieces with "  o  " so each one stands out: "Ao12o.dwg" shows
                // as "A  o  12  o  .dwg".
                strs2 = sname.Split('o');
                if (strs2.Length > 1)
                {
                    sptids = strs2[0];
                    for (cnt = 1; cnt <= strs2.Length - 1; cnt = (short) unchecked(cnt + 1))
                    {
                        sptids = sptids + "  o  " + strs2[cnt];
                    }
                    if (Interaction.MsgBox("是否将" + fileName.Substring(0, fileName.Length - strs[strs.Length - 1].Length) + sptids + "中的小 o 用 数字0 替换？", MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
                    {
                        sptids = strs[strs.Length - 1];
                        // Every 'o' in the name, extension included, becomes "0": "Ao12o.dwg"
                        // becomes "A0120.dwg".
                        sptids = sptids.Replace("o",Conversions.ToString(0));
                        sptids = fileName.Substring(0, fileName.Length - strs[strs.Length - 1].Length) + sptids;
                        File.Copy(fileName, sptids);
                        File.Delete(fileName);
                    }
                }
            }
            // The folder is listed again so the uppercase pass sees the files under the names the
            // first pass gave them.
            files = Directory.GetFiles(path);
            foreach (string tempLoopVar_fileName in files)
            {
                fileName = tempLoopVar_fileName;
                strs = fileName.Split('\\', '/');
                sname = strs[strs.Length - 1];
                strs2 = sname.Split('O');
                if (strs2.Length > 1)
                {
                    sptids = strs2[0];
                    for (cnt = 1; cnt <= strs2.Length - 1; cnt = (short)unchecked(cnt + 1))
                    {
                        sptids = sptids + "  O  " + strs2[cnt];
                    }
                    if (Interaction.MsgBox("是否将" + fileName.Substring(0, fileName.Length - strs[strs.Length - 1].Length) + sptids + "中的大 O 用 数字0 替换？", MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
                    {
                        sptids = strs[strs.Length - 1];
                        sptids = sptids.Replace("O", Conversions.ToString(0));
                        sptids = fileName.Substring(0, fileName.Length - strs[strs.Length - 1].Length) + sptids;
                        File.Copy(fileName, sptids);
                        File.Delete(fileName);
                    }
                }
            }
        }
		/// <summary>
		/// Enter in the weight box moves on to the l box and selects its text.
		/// </summary>
		private void weightTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (commfuncModule.EnterToObject(lTextBox, e)) {
				lTextBox.SelectAll();
			}
		}
		private void datumsMenuItem_Click(object sender, System.EventArgs e)
		{
            Form diamForm;

            diamForm =  new datumForm();
			diamForm.ShowDialog();
			diamForm.Dispose();
		}
		private void returnMenuItem_Click(object sender, System.EventArgs e)
		{
            Form backForm = new returnForm();
			backForm.ShowDialog();
			backForm.Dispose();
		}
		private void newplanMenuItem_Click(object sender, System.EventArgs e)
		{
            Form viewForm = new newplanForm();
			viewForm.ShowDialog();
			viewForm.Dispose();
		}
		/// <summary>
		/// After flowerForm closes, each call flips the visibility of five menu items and the oHwnd
		/// flag, so two calls restore them; hsCloseIt and dMode are only ever set true, which makes
		/// dwgs2dxfsMenuItem_Click use dwgs2dxfs_3 from then on.
		/// </summary>
		private void forMenuItem_Click(object sender, System.EventArgs e)
		{
            Form sicForm = new flowerForm();
            sicForm.ShowDialog();
            sicForm.Dispose();
            circleSawMenuItem.Visible = !(circleSawMenuItem.Visible);
            circle2circleMenuItem.Visible = !(circle2circleMenuItem.Visible);
            cirSaw2MenuItem.Visible = !(cirSaw2MenuItem.Visible);
            clearlinesMenuItem.Visible = !(clearlinesMenuItem.Visible);
            linkMenuItem.Visible = !(linkMenuItem.Visible);
            commfuncModule.oHwnd = !(commfuncModule.oHwnd );
            commfuncModule.hsCloseIt = true;
            commfuncModule.dMode = true;
		}
		private void listprintMenuItem_Click(object sender, System.EventArgs e)
		{
			Form printForm = new listprintForm();
			printForm.ShowDialog();
			printForm.Dispose();
		}
		private void jobprintMenuItem_Click(object sender, System.EventArgs e)
		{
			Form pprintForm = new printDrawForm();
			pprintForm.ShowDialog();
			pprintForm.Dispose();
		}
		/// <summary>
		/// Stamps first-check drawings: the template path comes from "modelfile" and is asked for
		/// only when that file is missing; cancelling that prompt ends the command before AutoCAD
		/// starts.
		/// </summary>
		private void converfirstcheckMenuItem_Click(object sender, System.EventArgs e)
		{
            string fname;

            fname = commfuncModule.readXml(commfuncModule.configFileName, "modelfile");
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!(File.Exists(fname)))
                {
                    OpenFileDialog1.Title = "请选择首检图纸模板文件";
                    if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        fname = OpenFileDialog1.FileName;
                        commfuncModule.writeXml(commfuncModule.configFileName, "modelfile", fname);
                    }
                    else
                    {
                        OpenFileDialog1.Title = "";
                        return;
                    }
                    OpenFileDialog1.Title = "";
                }
                cadApp = new AcadApplicationClass();
                cadApp.Visible = true;
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
                PgressBar.Visible = true;
                totals = 0;
                dwgs2firstcheckdwgs(FolderBrowserDialog1.SelectedPath, fname);
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
                PgressBar.Visible = false;
                StatusBarPanel1.Text = "   No best, only better";
                Interaction.MsgBox("共转换CAD图纸文件：" + Conversion.Str(totals) + " 个！", MsgBoxStyle.OkOnly);
            }
		}
		private void printfirstcheckMenuItem_Click(object sender, System.EventArgs e)
		{
			Form dpf2 = new printDrawForm();
			dpf2.ShowDialog();
			dpf2.Dispose();
		}
		private void fclistprintMenuItem_Click(object sender, System.EventArgs e)
		{
			Form plf2 = new listprintForm();
			plf2.ShowDialog();
			plf2.Dispose();
		}
		private void infoDrawsMenuItem_Click_1(object sender, System.EventArgs e)
		{
			Form idf2 = new DrawsForm();
			idf2.ShowDialog();
			idf2.Dispose();
		}
		private void noinfoDrawsMenuItem_Click(object sender, System.EventArgs e)
		{
			Form nidf2 = new noinfoDrawsForm();
			nidf2.ShowDialog();
			nidf2.Dispose();
		}
		/// <summary>
		/// Removes, from one opened drawing, the entities on layer "钢板" whose colour is ByBlock.
		/// The scan runs from the last index down so a delete never shifts an entity still to be
		/// visited; the drawing is left open in AutoCAD, and nothing here saves it.
		/// </summary>
		private void delwhitelineMenuItem_Click(object sender, System.EventArgs e)
		{
            AcadBlock blk;

            string linayers;
            ACAD_COLOR ecolors;
            int icount;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                cadApp = new AcadApplicationClass();
                cadApp.Visible = true;
                cadDoc = cadApp.Documents.Open(OpenFileDialog1.FileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                cadApp.ZoomExtents();
                blk = cadDoc.Blocks.Item(0);
                for (icount = blk.Count - 1; icount >= 0; icount--)
                {
                    linayers = blk.Item(icount).Layer;
                    ecolors = blk.Item(icount).color;
                    if (string.Compare(blk.Item(icount).Layer, "钢板") == 0 & blk.Item(icount).color == ACAD_COLOR.acByBlock)
                    {
                        blk.Item(icount).Delete();
                    }
                }
            }
		}
		/// <summary>
		/// Converts ellipses in every DWG under a folder and writes each as DXF; since ellipse2arcs
		/// lists every processed file in efilestr, "Yes" reopens all of them as .dxf files and "No"
		/// closes AutoCAD.
		/// </summary>
		private void elli2arcMenuItem_Click(object sender, System.EventArgs e)
		{
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                cadApp = new AcadApplicationClass();
                cadApp.Visible = true;
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                PgressBar.Visible = true;
                enums = 0;
                totals = 0;
                ellipse2arcs(FolderBrowserDialog1.SelectedPath);
                PgressBar.Visible = false;
                StatusBarPanel1.Text = "   No best, only better";
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
                if (Interaction.MsgBox("共转换CAD图纸文件：" + Conversion.Str(totals) + " 个！" + "\r\n" + "是否打开这些图纸？" , MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
                {

                    commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
                    for (int j = 0; j <= enums - 1; j++)
                    {
                        cadDoc = cadApp.Documents.Open(Path.ChangeExtension(efilestr[j], ".dxf"), System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    }
                }else
                {
                   commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
                }
            }
		}
        /// <summary>
        /// Recursive like the other walkers, but it takes every DWG file, and counts each one in
        /// both totals and enums, recording its path in efilestr.
        /// </summary>
        private void ellipse2arcs(string path)
        {
            AcadBlock blk;

            PgressBar.PerformStep();
            string subDir;
            string[] subDirs;
            string fileName;
            string[] files;
            subDirs = Directory.GetDirectories(path);
            foreach (string tempLoopVar_subDir in subDirs)
            {
                subDir = tempLoopVar_subDir;
                ellipse2arcs(subDir);
            }
            files = Directory.GetFiles(path);
            foreach (string tempLoopVar_fileName in files)
            {
                fileName = tempLoopVar_fileName;
                if (fileName.ToUpper().EndsWith(".DWG"))
                {
                    cadDoc = cadApp.Documents.Open(fileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

                    blk = cadDoc.Blocks.Item(0);
                    cadApp.ZoomExtents();
                    commfuncModule.converEllipses(cadDoc);
                    totals = (short)(totals + 1);
                    efilestr[enums] = fileName;
                    enums = enums + 1;
                    // Saved in DXF 2004 format under the path without ".dwg";
                    // elli2arcMenuItem_Click later opens the same path with ".dxf" through
                    // Path.ChangeExtension.
                    cadDoc.SaveAs(fileName.Substring(0, fileName.Length - 4), AcSaveAsType.ac2004_dxf, System.Reflection.Missing.Value);
                    cadDoc.Close(false, System.Reflection.Missing.Value);
                    StatusBarPanel1.Text = fileName;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            if (PgressBar.Value == PgressBar.Maximum)
            {
                PgressBar.Value = 0;
            }
        }
		/// <summary>
		/// Reads the lines of a text file, trims each, and writes to tmp.txt every line, then every
		/// ordered pair, then every ordered triple, repeats included: 3 lines give 3 + 9 + 27 = 39
		/// output lines, so output grows with the cube of the input.
		/// </summary>
		private void comboMenuItem_Click(object sender, System.EventArgs e)
		{
            int i, j, k;
            int cnt = 0;
            // The line buffer starts with room for 101 lines and grows as needed.
            string[] sst = new string[101];

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                
                TextReader tr = File.OpenText(OpenFileDialog1.FileName);
                StreamWriter txtwr = File.CreateText("tmp.txt");
                
                while (tr.Peek() != -1)
                {
                    if (cnt == sst.Length)
                    {
                        // Capacity doubles whenever the buffer is full: 101, 202, 404 and so on.
                        Array.Resize(ref sst, sst.Length * 2);
                    }
                    sst[cnt] = Strings.Trim(tr.ReadLine());
                    cnt++;
                }
                for (i = 0; i <= cnt - 1; i++)
                {
                    txtwr.WriteLine(sst[i]);
                }
                for (i = 0; i <= cnt - 1; i++)
                {
                    for (j = 0; j <= cnt - 1; j++)
                    {
                        txtwr.WriteLine(sst[i] + sst[j]);
                    }
                }
                for (i = 0; i <= cnt - 1; i++)
                {
                    for (j = 0; j <= cnt - 1; j++)
                    {
                        for (k = 0; k <= cnt - 1; k++)
                        {
                            txtwr.WriteLine(sst[i] + sst[j] + sst[k]);
                        }
                    }
                }
                tr.Close();
                txtwr.Close();
                Interaction.Shell("notepad tmp.txt", AppWinStyle.NormalFocus, false, -1);
            }


		}
		/// <summary>
		/// Minimizing hides the form and shows the tray icon in its place; NotifyIcon1_Click
		/// reverses this.
		/// </summary>
		private void mainForm_Resize(object sender, System.EventArgs e)
		{
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
				NotifyIcon1.Visible = true;
			}
		}
		private void NotifyIcon1_Click(object sender, System.EventArgs e)
		{
            // Clicking the tray icon restores the form and hides the icon again. The state is set
            // before showing, so a Resize raised by Show no longer sees the form minimized.
            WindowState = FormWindowState.Normal;
            this.Show();
			NotifyIcon1.Visible = false;
		}
		/// <summary>
		/// The upload dialog opens only when myOAName is set; otherwise a message is shown and the
		/// handler returns, as uploadfileMenuItem_Click also does.
		/// </summary>
		private void ftpuploadMenuItem_Click(object sender, System.EventArgs e)
		{
            if (string.IsNullOrEmpty(commfuncModule.myOAName))
            {
                Interaction.MsgBox("您没有通过网络验证！无法使用此功能！", MsgBoxStyle.OkOnly);
                return ;
            }
            Form upForm = new uploadparts();
            upForm.ShowDialog(); ;
            upForm.Dispose();
		}
		/// <summary>
		/// Same flow as converfirstcheckMenuItem_Click, but with the template kept under
		/// "btmodelfile" and the folder handed to dwgs2btcheckdwgs; AutoCAD is closed with SC_CLOSE
		/// afterwards.
		/// </summary>
		private void convBTcheckdrawMenuItem_Click(object sender, System.EventArgs e)
		{
            string fname ;
            fname = commfuncModule.readXml(commfuncModule.configFileName, "btmodelfile");
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!(File.Exists(fname)))
                {
                    OpenFileDialog1.Title = "请选择百超质检图纸模板文件";
                    if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        fname = OpenFileDialog1.FileName;
                        commfuncModule.writeXml(commfuncModule.configFileName, "btmodelfile", fname);
                    }
                    else
                    {
                        OpenFileDialog1.Title = "";
                        return;
                    }
                   OpenFileDialog1.Title = "";
                }
                cadApp = new AcadApplicationClass();
                cadApp.Visible = true;
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
                PgressBar.Visible = true;
                totals = 0;
                dwgs2btcheckdwgs(FolderBrowserDialog1.SelectedPath, fname);
                
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
                PgressBar.Visible = false;
                StatusBarPanel1.Text = "   No best, only better";
                Interaction.MsgBox("共转换CAD图纸文件：" + Conversion.Str(totals) + " 个！", MsgBoxStyle.OkOnly);
            }
		}
		private void loginOAMenuItem_Click(object sender, System.EventArgs e)
		{
            Process.Start("http://" + commfuncModule.readXml(commfuncModule.configFileName, "serverip"));
		}
		private void mloginOAMenuItem_Click(object sender, System.EventArgs e)
		{
            Process.Start("http://" + commfuncModule.readXml(commfuncModule.configFileName, "serverip"));
		}
		private void uploadfileMenuItem_Click(object sender, System.EventArgs e)
		{
            if (string.IsNullOrEmpty(commfuncModule.myOAName))
            {
                Interaction.MsgBox("您没有通过网络验证！无法使用此功能！", MsgBoxStyle.OkOnly);
                return ;
            }
            Form upfileForm = new uploadfileForm();
            upfileForm.ShowDialog(); ;
            upfileForm.Dispose();
		}
		/// <summary>
		/// Opens one drawing and runs replaceHatchCircle on it; nothing here saves or closes it.
		/// </summary>
		private void reHatchCirMenuItem_Click(object sender, System.EventArgs e)
		{
			if (OpenFileDialog1.ShowDialog() == DialogResult.OK) {
                cadApp = new AcadApplicationClass();
                cadApp.Visible = true;
                cadDoc = cadApp.Documents.Open(OpenFileDialog1.FileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                cadApp.ZoomExtents();
			    commfuncModule.replaceHatchCircle(cadDoc);
			}
		}

		/// <summary>
		/// Adds the frame template from "modelframefile" to the drawings in a folder, passing the
		/// entered material text on to addmodelframe2dwgs. g_adjustDim is set true only when the
		/// user answers No to skipping dimension adjustment, and every exit path resets it to
		/// false, so it holds for this run only.
		/// </summary>
		private void addmodleframeMenuItem_Click(object sender, System.EventArgs e)
		{
            string cz, fname, fpath;
            cz = Microsoft.VisualBasic.Interaction.InputBox("请输入材质：", "", "");

            fname = commfuncModule.readXml(commfuncModule.configFileName, "modelframefile");
            fpath = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
            if (!string.IsNullOrEmpty(fpath))
            {
                FolderBrowserDialog1.SelectedPath = fpath;
            }
            if (Interaction.MsgBox("不需要自动调整标注的大小？ ", MsgBoxStyle.YesNo) == MsgBoxResult.No)
            {
                commfuncModule.g_adjustDim = true;
            }

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!(File.Exists(fname)))
                {
                    OpenFileDialog1.Title = "请选择图纸模板文件";
                    if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        fname = OpenFileDialog1.FileName;
                        commfuncModule.writeXml(commfuncModule.configFileName, "modelframefile", fname);
                    }
                    else
                    {
                        OpenFileDialog1.Title = "";
                        commfuncModule.g_adjustDim = false;
                        return;
                    }
                    OpenFileDialog1.Title = "";
                }
                // The folder is remembered only once the template is settled, so cancelling the
                // template prompt leaves "defaultdrawpath" unchanged.
                commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);

                cadApp = new AcadApplicationClass();
                cadApp.Visible = true;
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);
                PgressBar.Visible = true;
                totals = 0;
                addmodelframe2dwgs(FolderBrowserDialog1.SelectedPath, fname, cz);

                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
                PgressBar.Visible = false;
                StatusBarPanel1.Text = "   No best, only better";
                Interaction.MsgBox("共转换CAD图纸文件：" + Conversion.Str(totals) + " 个！", MsgBoxStyle.OkOnly);
            }
            commfuncModule.g_adjustDim = false;
		}


	}
}
