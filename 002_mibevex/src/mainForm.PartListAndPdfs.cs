/*
 * Drives AutoCAD and Excel through COM from the main form's menu and load handlers. The part-list
 * handler opens a drawing and explodes each top-level block reference to find a label text. It
 * counts the references by block name and writes that tally, plus the notes it selects, to a new
 * Excel sheet saved beside the drawing. The search handler zooms to the first top-level text that
 * equals a typed number. The batch handler starts one AutoCAD instance in the cadApp field; the
 * recursive dwgsTopdfs then opens, quick-saves and closes drawings under a folder, updating the
 * shared totals, enums, efilestr and eInfo that the handler reports afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using AutoCAD;

using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace mibevex
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Builds a part list from one chosen drawing. Each distinct block name gets a reference
        /// count and the label text found inside its first reference. Matching top-level notes are
        /// collected separately. Both go into a new, visible Excel workbook that is saved as the
        /// drawing path plus ".xls".
        /// </summary>
        private void getPartListMenuItem_Click(object sender, EventArgs e)
        {
                object sList;
                string sTxt;
                object sList2;
                string tmpStr = null;
                string FileName;
                // The block arrays start with room for 1001 distinct block names and grow when full.
                string[] blkStr = new string[1000 + 1];
                string[] blkNum2s = new string[1000 + 1];
                string[] blkFil = new string[1000 + 1];
                // This starts with room for 201 texts that contain both "板号" and "数切" and grows when full.
                string[] blkFil2str = new string[200 + 1];
                // Holds the index of the last used slot in blkFil2str, so -1 means no notes are
                // collected yet.
                int blkFil2num = -1;
                // Holds the index of the last used slot in the three parallel arrays blkStr,
                // blkNum2s and blkFil, which share one index per block name.
                int blkNum = -1;

                AutoCAD.AcadApplicationClass AcApp;
                AcadBlock cBlk;

                AcadBlockReference cBlkReference;

                AcadDocument cadDoc;

                AutoCAD.AcadEntity cEnti;

                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FileName = OpenFileDialog1.FileName;

                    // 创建一个Excel程序对象
                    commfuncModule.xlApp = (Microsoft.Office.Interop.Excel.Application)Interaction.CreateObject("Excel.Application", "");
                    // The workbook is shown and its first worksheet is activated, and every cell
                    // written below goes to that sheet.
                    commfuncModule.xlApp.Visible = true;
                    commfuncModule.xlBook = commfuncModule.xlApp.Workbooks.Add(Type.Missing);
                    commfuncModule.xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)commfuncModule.xlBook.Worksheets[1];
                    ((Microsoft.Office.Interop.Excel._Worksheet)commfuncModule.xlSheet).Activate();

                    // Both counters are reset to the empty state before scanning.
                    blkNum = 0 - 1;
                    blkFil2num = 0 - 1;


                    AcApp = new AutoCAD.AcadApplicationClass();
                    // Any exception from opening through writing the sheet quits this AutoCAD
                    // instance and is then rethrown to the caller.
                    try
                    {
                    AcApp.Visible = true;
                    commfuncModule.SendMessage((int)AcApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                    cadDoc = AcApp.Documents.Open(FileName);
                    AcApp.ZoomExtents();
                    // Only the entities of the first block-table entry are walked. Nested
                    // references are reached only by exploding the references found there.
                    cBlk = cadDoc.Blocks.Item(0);
                    // 先取得块和文字内容

                    for (int i = cBlk.Count - 1; i >= 0; i += -1)
                    {
                        // The walk runs from the last index down. Explode appends new entities,
                        // and deleting the current reference only shifts entries at or above i, so
                        // the lower indices still point at entities not yet visited.
                        if ((string.Compare(cBlk.Item(i).ObjectName, "AcDbBlockReference", false) == 0))
                        {
                            cBlkReference = (AcadBlockReference)cBlk.Item(i);
                            // Explode returns the pieces as new entities. The reference itself is
                            // deleted right after its name is read.
                            sList = cBlkReference.Explode();

                            tmpStr = cBlkReference.Name;
                            cBlkReference.Delete();
                            // sTxt starts empty, so a block with no matching text is recorded with
                            // an empty label.
                            sTxt = "";


                            //查找此块总体尺寸哪一行
                            foreach (AcadEntity cEntiCurrent in (System.Collections.IEnumerable)sList)
                            {
                                cEnti = cEntiCurrent;
                                // An entity counts as text when "Text" appears in its object name
                                // after the first character, as in "AcDbText" or "AcDbMText".
                                if (cEnti.ObjectName.IndexOf("Text") > 0)
                                {
                                    // A text qualifies when it contains "SL", "J0" or "P0". Each
                                    // later match overwrites sTxt, so the last qualifying text
                                    // across all levels wins.
                                    if (Conversions.ToBoolean(((Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cEnti, null, "TextString", new object[0], null, null, null), null, "IndexOf", new object[] {
												"SL"
											}, null, null, null), 0, false)) || Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cEnti, null, "TextString", new object[0], null, null, null), null, "IndexOf", new object[] {
												"J0"
											}, null, null, null), 0, false))) || Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cEnti, null, "TextString", new object[0], null, null, null), null, "IndexOf", new object[] {
												"P0"
											}, null, null, null), 0, false)))))
                                    {
                                        sTxt = Conversions.ToString(Conversions.ToString(NewLateBinding.LateGet(cEnti, null, "TextString", new object[0], null, null, null)));
                                    }
                                }
                                else if (Operators.CompareString(cEnti.ObjectName, "AcDbBlockReference", false) == 0)
                                {
                                    // A nested reference is exploded one level further. An
                                    // exception ends the scan of that level only, and the outer
                                    // loop goes on with the next piece.
                                    try
                                    {
                                        sList2 = NewLateBinding.LateGet(cEnti, null, "Explode", new object[0], null, null, null);
                                        foreach (AcadEntity cEnti2 in (System.Collections.IEnumerable)sList2)
                                        {
                                            if (cEnti2.ObjectName.IndexOf("Text") > 0)
                                            {
                                                if (Conversions.ToBoolean(((Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cEnti2, null, "textstring", new object[0], null, null, null), null, "indexof", new object[] {
														"SL"
													}, null, null, null), 0, false)) || Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cEnti2, null, "TextString", new object[0], null, null, null), null, "IndexOf", new object[] {
														"J0"
													}, null, null, null), 0, false))) || Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cEnti2, null, "TextString", new object[0], null, null, null), null, "IndexOf", new object[] {
														"P0"
													}, null, null, null), 0, false)))))
                                                {
                                                    sTxt = Conversions.ToString(Conversions.ToString(NewLateBinding.LateGet(cEnti2, null, "textstring", new object[0], null, null, null)));
                                                }
                                            }
                                            else if (Operators.CompareString(cEnti2.ObjectName, "AcDbBlockReference", false) == 0)
                                            {
                                                // This is the third and deepest level that is
                                                // searched. References found below it are deleted
                                                // without being exploded.
                                                try
                                                {
                                                    sList2 = NewLateBinding.LateGet(cEnti2, null, "Explode", new object[0], null, null, null);
                                                    foreach (AcadEntity cEnti3 in (System.Collections.IEnumerable)sList2)
                                                    {
                                                        if (cEnti3.ObjectName.IndexOf("Text") > 0)
                                                        {
                                                            if (Conversions.ToBoolean(((Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cEnti3, null, "textstring", new object[0], null, null, null), null, "indexof", new object[] {
																	"SL"
																}, null, null, null), 0, false)) || Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cEnti3, null, "TextString", new object[0], null, null, null), null, "IndexOf", new object[] {
																	"J0"
																}, null, null, null), 0, false))) || Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cEnti3, null, "TextString", new object[0], null, null, null), null, "IndexOf", new object[] {
																	"P0"
																}, null, null, null), 0, false)))))
                                                            {
                                                                sTxt = Conversions.ToString(Conversions.ToString(NewLateBinding.LateGet(cEnti3, null, "textstring", new object[0], null, null, null)));
                                                            }
                                                        }
                                                        // Each piece is deleted after it is inspected, so
                                                        // exploding does not leave stray geometry in the
                                                        // open document.
                                                        cEnti3.Delete();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    ProjectData.SetProjectError(ex);
                                                    Exception exp = ex;
                                                    ProjectData.ClearProjectError();
                                                }
                                            }
                                            cEnti2.Delete();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        Exception enet = ex;
                                        ProjectData.ClearProjectError();
                                    }
                                }
                                // The document loses both the reference and all of its pieces, but
                                // Close(false) below discards these edits, so the file on disk is
                                // unchanged.
                                cEnti.Delete();
                            }
                            //整理列表
                            int j1 = 0;
                            // A linear search runs over the names recorded so far. If there is no
                            // match, j1 ends at blkNum + 1. For example, with names at 0..2 and a
                            // new name, j1 becomes 3.
                            for (int j2 = blkNum; j1 <= j2; j1 += 1)
                            {
                                if ((string.Compare(blkStr[j1], tmpStr, false) == 0))
                                {
                                    // Counts are kept as strings and incremented through a double,
                                    // so "2" becomes "3".
                                    blkNum2s[j1] = Conversions.ToString((double)(Conversions.ToDouble(blkNum2s[j1]) + 1.0));
                                    break;
                                }
                            }
                            // A miss appends the name at slot j1 with count "1".
                            if (j1 > blkNum)
                            {
                                blkNum = j1;
                                if (blkNum >= blkStr.Length)
                                {
                                    Array.Resize(ref blkStr, blkStr.Length * 2);
                                    // The two companion arrays are resized to the new length of
                                    // blkStr, which keeps all three parallel.
                                    Array.Resize(ref blkNum2s, blkStr.Length);
                                    Array.Resize(ref blkFil, blkStr.Length);
                                }
                                blkStr[blkNum] = tmpStr;
                                blkNum2s[blkNum] = Conversions.ToString(1);
                                // The label is stored only for the first reference of a name;
                                // later references with the same name add to the count alone.
                                blkFil[blkNum] = commfuncModule.delNameFont(sTxt.Replace(" ", ""));

                            }
                        }
                        else if (cBlk.Item(i).ObjectName.IndexOf("Text") > 0)
                        {
                            // A top-level text is collected as a note only when it contains both
                            // "板号" and "数切". The order of the walk means notes are stored
                            // last-entity first.
                            if (Conversions.ToBoolean(Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cBlk.Item(i), null, "textstring", new object[0], null, null, null), null, "indexof", new object[] {
							"板号"
							}, null, null, null), 0, false)) && Conversions.ToBoolean(Operators.CompareObjectGreaterEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(cBlk.Item(i), null, "TextString", new object[0], null, null, null), null, "IndexOf", new object[] {
							"数切"
							}, null, null, null), 0, false))))
                            {
                                blkFil2num = blkFil2num + 1;
                                if (blkFil2num >= blkFil2str.Length)
                                    Array.Resize(ref blkFil2str, blkFil2str.Length * 2);
                                blkFil2str[blkFil2num] = Conversions.ToString(NewLateBinding.LateGet(cBlk.Item(i), null, "textstring", new object[0], null, null, null));
                            }
                        }
                    }
                    // Notes fill column 1 from row 2. For example, with two notes (blkFil2num =
                    // 1), they go in rows 2 and 3, the header row is row 4 and block rows start at
                    // row 5. With no notes, the header sits on row 2. Row 1 stays empty.
                    int j3= 0;
                    int j4 = blkFil2num;
                    for (int i = j3; i <= j4; i = checked(i + 1))
                    {
                        NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[i + 2, 1], null, "value", new object[] {
						commfuncModule.delNameFont(blkFil2str[i])
						}, null, null, false, true);
                    }
                    // The three header cells head the block name, count and label columns that
                    // follow.
                    NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[blkFil2num + 3, 1], null, "value", new object[] {
					"块号"
					}, null, null, false, true);
                    NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[blkFil2num + 3, 2], null, "value", new object[] {
					"数量"
					}, null, null, false, true);
                    NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[blkFil2num + 3, 3], null, "value", new object[] {
					"图号"
					}, null, null, false, true);

                    int j5 = 0;
                int j6 = blkNum;
                    for (int i = j5; i <= j6; i = checked(i + 1))
                    {
                        // Block i goes on row i + blkFil2num + 4, directly under the header row.
                        NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[i + blkFil2num + 4, 1], null, "value", new object[] {
						blkStr[i]
						}, null, null, false, true);
                        NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[i + blkFil2num + 4, 2], null, "value", new object[] {
						blkNum2s[i]
						}, null, null, false, true);
                        NewLateBinding.LateSetComplex(commfuncModule.xlSheet.Cells[i + blkFil2num + 4, 3], null, "value", new object[] {
						blkFil[i]
						}, null, null, false, true);
                    }

                    }
                    catch
                    {
                        // Quitting is attempted but any error from it is ignored, so the original
                        // exception is the one that propagates.
                        try { AcApp.Quit(); } catch { }
                        throw;
                    }
                    try
                    {
                        // The drawing is closed without saving, so the explodes and deletions made
                        // during the scan never reach the file. Errors while closing or quitting
                        // are swallowed.
                        cadDoc.Close(false);
                        AcApp.Quit();
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception enet2 = ex;
                        ProjectData.ClearProjectError();
                    }
                    // The sheet is saved next to the drawing, so "a.dwg" yields "a.dwg.xls".
                    commfuncModule.xlSheet.SaveAs(FileName + ".xls");
                }
        }

                /// <summary>
                /// Searches a chosen drawing for a top-level text equal to a typed number, ignoring
                /// spaces. It zooms the AutoCAD window to the first hit and reports the result in a
                /// message box. AutoCAD and the drawing are left open either way.
                /// </summary>
                private void findSubDrawingMenuItem22_Click(object sender, EventArgs e)
        {
            AcadApplicationClass AcApp;

            AcadBlock cBlk;
            AcadDocument cadDoc;

            AcadEntity cEnti;
            string fdnFiles = Interaction.InputBox("请输入需要查找的图号：", "", "");
            // Spaces are removed from the input so it can be compared with texts that also have
            // their spaces removed. An empty result, including a cancelled box, ends the search.
            fdnFiles = fdnFiles.Replace( " ","");

            if (Operators.CompareString(fdnFiles, "", false) == 0)
                return;


            OpenFileDialog1.Title = "请选择小样图";
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {

                AcApp = new AutoCAD.AcadApplicationClass();
                AcApp.Visible = true;
                commfuncModule.SendMessage((int)AcApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                cadDoc = AcApp.Documents.Open(OpenFileDialog1.FileName);
                AcApp.ZoomExtents();
                cBlk = cadDoc.Blocks.Item(0);
                PgressBar.Top = StatusBar1.Top + 3;
                PgressBar.Visible = true;
                // The bar's maximum is the entity count, and each step sets its value to Count -
                // i, which runs from 1 up to Count.
                PgressBar.Maximum = cBlk.Count;
                // 先取得块和文字内容
                for (int i =cBlk.Count - 1; i >= 0; i+= -1)
                {
                    Application.DoEvents();
                    PgressBar.Value =cBlk.Count - i;
                    
                    // Here "Text" may appear anywhere in the object name, including at the start.
                    if (cBlk.Item(i).ObjectName.IndexOf("Text") >= 0)
                    {

                            cEnti = cBlk.Item(i);
                            string tmpStr = Conversions.ToString(NewLateBinding.LateGet(cEnti, null, "textstring", new object[0], null, null, null));
                            tmpStr = tmpStr.Replace(" ", "");

                            // The comparison is exact and case-sensitive after both sides have
                            // their spaces removed.
                            if (Operators.CompareString(tmpStr, fdnFiles, false) == 0)
                            {
                                object obj1 = null;
                                object obj2 = null;

                                // The text's bounding corners become the zoom window, centring the
                                // view on the found number.
                                cEnti.GetBoundingBox(out obj1, out obj2);
                                AcApp.ZoomWindow(obj1, obj2);
                                PgressBar.Value= cBlk.Count;

                                Application.DoEvents();
                                Interaction.MsgBox("找到" + fdnFiles + "了！", MsgBoxStyle.OkOnly, null);
                                PgressBar.Visible = false;
                                return;
                            }
                    }
                }

                // This is reached only when no top-level text matched.
                Interaction.MsgBox("没有找到" + fdnFiles + "！", MsgBoxStyle.OkOnly, null);
                PgressBar.Visible = false;
            }
        }
        private void sysinfoMenuItem_Click(object sender, EventArgs e)
        {

            Interaction.MsgBox("邮箱：support@suite.example\r主页：http://www.suite.example", MsgBoxStyle.OkOnly, "易构平台套件");
        }


        /// <summary>
        /// Picks the limit date from the certification code. "UNCERTIFY" is tested first because it
        /// also contains "CERTIFY". A match must start after the code's first character, and with
        /// no match litDate keeps its value.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {

            string cs = commfuncModule.getCertifyCode();
            if (cs.ToUpper().IndexOf("UNCERTIFY") > 0)
                commfuncModule.litDate = commfuncModule.begDate;
            else if (cs.ToUpper().IndexOf("CERTIFY") > 0)
                commfuncModule.litDate = commfuncModule.lstDate;


        }

        /// <summary>
        /// Asks for a folder, starting at the one remembered in the config file, and stores the new
        /// choice there. It then quick-saves every eligible drawing under the folder in one shared
        /// AutoCAD instance. A count and the failed paths are written to tmp.txt, which is shown in
        /// Notepad.
        /// </summary>
        private void dwgs2pdfs_Click(object sender, EventArgs e)
        {

            // When checkPC reports false, nothing else runs.
            if (!commfuncModule.checkPC())
            {
                Interaction.MsgBox("请升级到最新版的程序！", MsgBoxStyle.Information, "易构套件");
                return;
            }

            // The failure counter is reset before the walk, and it also serves as the next free
            // slot in efilestr.
            enums = 0;

            String sDrawPath =commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
            if (Operators.CompareString(sDrawPath, "", false) != 0)
            {
                FolderBrowserDialog1.SelectedPath = sDrawPath;
            }

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);


                // cadApp is a form field, so the recursive dwgsTopdfs opens each drawing through
                // this one instance.
                cadApp = new AcadApplicationClass();
                cadApp.Visible = true;
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                PgressBar.Visible = true;
                totals = 0;
                // Both flags are false, so the walk opens and re-saves drawings without calling
                // clear_nonpart.
                dwgsTopdfs(this.FolderBrowserDialog1.SelectedPath, false, false);


                PgressBar.Visible = false;
                StatusBarPanel1.Text = "   No best, only better";
                // tmp.txt is created relative to the process's current working directory and is
                // overwritten on each run.
                StreamWriter sWriter = new StreamWriter("tmp.txt");
                sWriter.WriteLine("共成功转换CAD图纸文件：" + Conversion.Str(totals) + " 个！");

                if (enums > 0)
                {
                    sWriter.WriteLine("下列 " + Conversion.Str(enums) + " 个文件转化失败！");
                    int f = 0;
                    int t = enums - 1;
                    for (int i = f; i <= t; i++)
                        sWriter.WriteLine(efilestr[i]);
                }
                else
                {
                    // AutoCAD's window is sent a close command only when no file failed. After a
                    // failure it stays open.
                    commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
                }


                sWriter.Close();
                Interaction.Shell("notepad tmp.txt", AppWinStyle.NormalFocus, false, -1);

                //弹出错误信息窗口
                eInfo.display();
                // The collected errors are cleared after being shown, so the next run starts with
                // an empty list.
                eInfo.Clear();


            }
        }
        /// <summary>
        /// Walks a folder tree depth-first, handling subfolders before the folder's own files. Each
        /// eligible drawing is opened in cadApp, optionally passed to clear_nonpart, quick-saved
        /// and closed. Successes add to totals, and failures add to efilestr, enums and eInfo.
        /// </summary>
        private void dwgsTopdfs(string path, bool bDelDim, bool bDelObject)
        {

            string[] dirsInfo;
            string[] filesInfo;
            string oneFile;

            // The bar advances once per folder visited, not once per file.
            PgressBar.PerformStep();

            //修改目录下面的文件	   
            dirsInfo = Directory.GetDirectories(path);
            string dName;
            foreach (string tmpdn in dirsInfo)
            {
                dName = tmpdn;
                dwgsTopdfs(dName, bDelDim, bDelObject);
            }

            //修改当前目录下的所有文件
            filesInfo = Directory.GetFiles(path);
            foreach (string tmpfn in filesInfo)
            {
                oneFile = tmpfn;
                // Only files ending in ".DWG" in any case whose full path has no space are
                // handled. All other files are skipped silently.
                if (oneFile.ToUpper().EndsWith(".DWG") & (oneFile.IndexOf(" ") < 0))
                {
                    try
                    {
                        cadDoc = cadApp.Documents.Open(oneFile);

                        cadApp.ZoomExtents();

                        if (bDelObject)
                        {
                            commfuncModule.clear_nonpart(cadDoc, bDelDim);
                        }

                        // The pause after DoEvents leaves AutoCAD time to finish opening, zooming
                        // and any clearing before the save command is sent.
                        Application.DoEvents();
                        Thread.Sleep(2000);
                        // The save uses the qsave command and keeps the file's own name and
                        // format. The document is closed once the save has had its time.
                        cadDoc.SendCommand("qsave\n");
                        Application.DoEvents();
                        Thread.Sleep(2000);
                        cadDoc.Close(false);
                        totals = checked((short)(totals + 1));


                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception commonError = ex;
                        // A failure at any step records the path and its message and moves on to
                        // the next file, so one bad drawing does not stop the batch.
                        efilestr[enums] = oneFile;
                        enums = checked(enums + 1);
                        eInfo.add(oneFile + ":" + commonError.Message);
                        ProjectData.ClearProjectError();
                    }

                    StatusBarPanel1.Text = oneFile;
                    Application.DoEvents();
                }
            }

            // When the bar reaches its maximum it wraps to 0, so deep trees keep it cycling
            // instead of stopping full.
            if (PgressBar.Value == PgressBar.Maximum)
            {
                PgressBar.Value = 0;
            }


        }

    }
}
