/*
 * Batch and single-drawing tools for the main form, driving an AutoCAD COM instance kept in the
 * shared cadApp and cadDoc fields. Most menu items open a modal dialog, wait for it to close, and
 * dispose it. The recursive walkers share one pattern: recurse into subfolders, handle matching
 * files, and step PgressBar while writing the current name to StatusBarPanel1. They record
 * failures in efilestr, enums and eInfo, and successes in totals. The contour routines split
 * layer-0 polylines and group entities into myContour objects, which are classed by length as one
 * outline and inner lines before being written to XML or recoloured and saved as DXF.
 * savedxfMenuItem_Click needs cadDoc opened first, and the batch walkers need cadApp already
 * running.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using AutoCAD;

namespace mibevex
{
	public partial class mainForm : System.Windows.Forms.Form
	{
#region 自动计算重量功能
        /// <summary>
        /// Uses the same calWeight that pTextBox_KeyUp runs on every key release, so the weight can
        /// also be refreshed on demand.
        /// </summary>
        private void Button1_Click_1(System.Object sender, System.EventArgs e)
		{
            calWeight();

        }

        #endregion


        #region 圆钛半径计算软件
        private void expBtn_Click(System.Object sender, System.EventArgs e)
        {

           // ShowDialog blocks until the dialog closes, and a form shown this way is not disposed
           // on close, so Dispose is called right after. The other menu handlers repeat this
           // pattern.
           System.Windows.Forms.Form yt = new yuantaiForm();
            yt.ShowDialog();
            yt.Dispose();

        }

        private void deltmpMenu_Click(System.Object sender, System.EventArgs e)
		{
			string str;
			// An empty config value leaves the folder browser at its own default start folder.
			string defaultpath = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
			if (Operators.CompareString(defaultpath, "", false) != 0)
			{
				FolderBrowserDialog1.SelectedPath = defaultpath;
			}
			if (FolderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The extension is typed without its dot, and "bak" is offered as the default.
				str = Interaction.InputBox("请输入要删除文件的扩展名：", "谨慎操作", "bak", -1, -1);
				// Nothing is deleted unless the user answers Yes to a prompt naming both the
				// folder and the pattern.
				if (Interaction.MsgBox("确实要删除目录 " + FolderBrowserDialog1.SelectedPath + " 中的所有 *." + str + " 文件吗?", MsgBoxStyle.YesNo, null) == MsgBoxResult.Yes)
				{
					PgressBar.Visible = true;
					this.DelDirTmpFile(FolderBrowserDialog1.SelectedPath, str);
					PgressBar.Visible = false;
					StatusBarPanel1.Text = "   No best, only better";
				}
			}
		}

		/// <summary>
		/// Works depth first, finishing every subfolder before deleting this folder's matching
		/// files, and steps the bar once per folder visited. File system errors are not caught
		/// here.
		/// </summary>
		private void DelDirTmpFile(string path, string ext)
		{
			string[] strDirs;
			string strDir;
			string[] strFiles;
			string strFile;
			strDirs = Directory.GetDirectories(path);
			PgressBar.PerformStep();
			foreach (string strDir_loopVariable in strDirs)
			{
				strDir = strDir_loopVariable;
				this.DelDirTmpFile(strDir, ext);
			}
			strFiles = Directory.GetFiles(path);
			foreach (string strFile_loopVariable in strFiles)
			{
				strFile = strFile_loopVariable;
				// The match is a case-sensitive suffix test, so ext "bak" removes "a.bak" but
				// leaves "a.BAK" and "a.bak1".
				if (strFile.EndsWith("." + ext))
				{
					File.Delete(strFile);
					StatusBarPanel1.Text = strFile;
					// DoEvents lets the status text repaint during a long delete.
					System.Windows.Forms.Application.DoEvents();
				}
			}
			// PerformStep stops at Maximum, so resetting to 0 keeps the bar cycling on deep folder
			// trees.
			if (PgressBar.Value == PgressBar.Maximum)
			{
				PgressBar.Value = 0;
			}
		}

		private void yuantaiMenu_Click(System.Object sender, System.EventArgs e)
		{
          
			System.Windows.Forms.Form yt = new yuantaiForm();

            yt.ShowDialog();
            yt.Dispose();

        }
		#endregion

		private void convCADMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			AutoCAD.AcadAcCmColor oldLayerColor;
			AutoCAD.AcadBlock mblock;
			AutoCAD.AcadEntity ent;
			int i;
			commfuncModule.myContour[] contours = new commfuncModule.myContour[51];
			int nPath;
			bool b;
			bool enumOk;
			int oldCounts;
			if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					// Reuses the running instance and restores it from minimized. If touching it
					// throws, the catch starts a fresh instance instead.
					cadApp.Visible = true;
					commfuncModule.SendMessage(checked((int)cadApp.HWND), commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_RESTORE, 0);
				}
				catch (System.Exception exp)
				{
					ProjectData.SetProjectError(exp);
					cadApp = new AutoCAD.AcadApplicationClass();
					cadApp.Visible = true;
					ProjectData.ClearProjectError();
				}
                try
                {
					cadDoc = cadApp.Documents.Open(OpenFileDialog1.FileName, Missing.Value, Missing.Value);

					mblock = cadDoc.Blocks.Item(0);
					i = 0;
					// After each split-and-delete, i goes back to -1 so the scan restarts at 0 on
					// the shifted collection. The loop ends when i reaches Count, and an empty
					// block makes Item(0) throw into the catch below.
					do
					{
						ent = mblock.Item(i);
						// Only oldLayerColor.Red, set to 255 here, is read later: entities whose
						// red component is 255 are skipped when contours are gathered.
						oldLayerColor = ent.TrueColor;
						oldLayerColor.SetRGB(255, 0, 0);
						if (Operators.CompareString(ent.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(ent.Layer, "0", false) == 0)
						{
							NewLateBinding.LateCall(ent, null, "Explode", new object[0], null, null, null, true);
							ent.Delete();
							i = -1;
						}

						checked { ++i; }
					} while (!(i == mblock.Count));


					// Contours are stored from index 1 and slot 0 is never used, so the array of
					// 51 holds at most 50 contours. A drawing with more contours runs past the
					// end, and the exception is reported by the catch below.
					nPath = 0;
					do
					{
						checked { ++nPath; }
						contours[nPath] = new commfuncModule.myContour();
						// The inner scan offers each unskipped entity to AddEnt. An accepted
						// entity ends the pass at once, and otherwise the pass repeats only while
						// the contour is open and counts grew.
						do
						{
							enumOk = false;
							oldCounts = contours[nPath].counts;
							int loopTo = checked(mblock.Count - 1);
							for (i = 0; i <= loopTo; i++)
							{
								ent = mblock.Item(i);
								if (!(ent.TrueColor.Red == oldLayerColor.Red))
								{
									if (contours[nPath].AddEnt(ent))
									{
										enumOk = true;
										break;
									}
								}
							}
						} while (!enumOk && !contours[nPath].isClosed && contours[nPath].counts > oldCounts);

						// b stays true only if every entity has red 255 or is cadUn. Any other
						// entity starts another contour, so the outer loop relies on handled
						// entities ending up with red 255.
						b = true;
						int loopTo1 = checked(mblock.Count - 1);
						for (i = 0; i <= loopTo1; i++)
						{
							ent = mblock.Item(i);
							if (!(ent.TrueColor.Red == oldLayerColor.Red) & !(commfuncModule.EntType(ent) == commfuncModule.mylineType.cadUn))
							{
								b = false;
								break;
							}
						}
					} while (!b);
					// Keeps a running maximum by length, so only the longest contour stays OutLine
					// and a tie keeps the earlier one. For lengths 10, 30 and 20, contour 1 ends
					// InLine, contour 2 OutLine and contour 3 InLine.
					contours[1].type = commfuncModule.mycontourType.OutLine;
					int YseW = 1;
					int loopTo2 = checked(nPath - 1);
					for (i = 1; i <= loopTo2; i++)
					{
						if (contours[YseW].length < contours[checked(i + 1)].length)
						{
							contours[YseW].type = commfuncModule.mycontourType.InLine;
							contours[checked(i + 1)].type = commfuncModule.mycontourType.OutLine;
							YseW = checked(i + 1);
						}
						else
						{
							contours[checked(i + 1)].type = commfuncModule.mycontourType.InLine;
						}
					}

					cadApp.ZoomExtents();
                    commfuncModule.SendMessage(checked((int)cadApp.HWND), commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
					SaveFileDialog1.DefaultExt = "xml";
					if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						// Contours are passed from index 1 with their count nPath. Cancelling the
						// dialog writes nothing.
						commfuncModule.outputPlatesXML(SaveFileDialog1.FileName, contours, nPath);
					}
					//删除臨時内存中的紀錄
					int loopTo3 = nPath;
					// Drops the contour references once the XML step is done or skipped.
					for (i = 1; i <= loopTo3; i++)
					{
						contours[i] = null;
					}
				}
				catch (System.Exception exp)
                {
					// Any failure, including a contour overflow, is reported to the user here.
					ProjectData.SetProjectError(exp);
					Interaction.MsgBox("转换失败！！！" + exp.ToString(), MsgBoxStyle.Critical, null);
					ProjectData.ClearProjectError();
                }
            }

		}

		/// <summary>
		/// Opens the same remnantForm as remnantMenuItem_Click.
		/// </summary>
		private void findmetalMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form findmetal = new remnantForm();
            findmetal.ShowDialog();
            findmetal.Dispose();
		}

		private void transpgMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form transprog = new transprogram();
            transprog.ShowDialog();
            transprog.Dispose();
        
		}

		/// <summary>
		/// The four KeyUp handlers chain the fields lTextBox, wTextBox, hTextBox, pTextBox and
		/// weightTextBox. When EnterToObject returns true for the key event, the next box's text is
		/// selected.
		/// </summary>
		private void lTextBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (commfuncModule.EnterToObject(wTextBox, e))
			{
				wTextBox.SelectAll();
			}
		}

		private void wTextBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (commfuncModule.EnterToObject(hTextBox, e))
			{
				hTextBox.SelectAll();
			}
		}

		private void pTextBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.calWeight();
			if (commfuncModule.EnterToObject(weightTextBox, e))
			{
				weightTextBox.SelectAll();
			}
		}

		private void hTextBox_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (commfuncModule.EnterToObject(pTextBox, e))
			{
				pTextBox.SelectAll();
			}
		}

		private void authorMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form author = new authorForm();
            author.ShowDialog();
            author.Dispose();
		}

		private void fellowMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form fellow = new fellowForm();
            fellow.ShowDialog();
            fellow.Dispose();
		}

		private void remnantMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form remnant = new remnantForm();
            remnant.ShowDialog();
            remnant.Dispose();

        }

		private void countsMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form changecounts = new changecountsForm();
            changecounts.ShowDialog();
            changecounts.Dispose();
        }

		private void productsMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form products = new productsForm();
            products.ShowDialog();
            products.Dispose();

        }

		private void flangeMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form flange = new flangeForm();
            flange.ShowDialog();
            flange.Dispose();
        }

		private void batchmodiMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form batchmodi = new batchmodiForm();
            batchmodi.ShowDialog();
            batchmodi.Dispose();
        }

		private void rectcontiMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form rectconti = new rectcontiForm();
            rectconti.ShowDialog();
            rectconti.Dispose();

        }

		private void MetalsBookMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// Starts the external program minimized with focus and does not wait for it to exit.
			Interaction.Shell("E:\\MetalsBook\\MetalsBook.exe", AppWinStyle.MinimizedFocus, false, -1);
		}

		private void MetalratioMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form metalratio = new metalratioForm();
            metalratio.ShowDialog();
            metalratio.Dispose();
        }

		/// <summary>
		/// Unlike convCADMenuItem_Click, this always starts a new application instance. The opened
		/// document stays in cadDoc for savedxfMenuItem_Click.
		/// </summary>
		private void opencadMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            try
            {
				if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					cadApp = new AutoCAD.AcadApplicationClass();
					cadApp.Visible = true;
					cadDoc = cadApp.Documents.Open(OpenFileDialog1.FileName, Missing.Value, Missing.Value);
					cadApp.ZoomExtents();

				}
			}
			catch (System.Exception exp)
            {
				ProjectData.SetProjectError(exp);
				Interaction.MsgBox("打开失败！！！" + exp.ToString(), MsgBoxStyle.Critical, null);
				ProjectData.ClearProjectError();

            }
            


		}

		private void savedxfMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			try
			{

				AutoCAD.AcadBlock mblock;
				string docName;
				int i;
				AutoCAD.AcadAcCmColor oldLayerColor;
				AutoCAD.AcadAcCmColor blackcolor;
				AutoCAD.AcadEntity ent;
				commfuncModule.myContour[] contours;
				int nPath;
				bool b;
				bool enumOk;
				int oldCounts;
				int YseW;
				// Works on whatever cadDoc holds. If no drawing was opened, the exception lands in
				// the catch below.
				mblock = cadDoc.Blocks.Item(0);
				i = 0;
				// Deletes every entity not on layer 0 and every raster image, restarting from
				// index 0 after each deletion. The | evaluates both tests.
				do
				{
					if (!(Operators.CompareString(mblock.Item(i).Layer, "0", false) == 0) | (Operators.CompareString(mblock.Item(i).ObjectName, "AcDbRasterImage", false) == 0))
					{
						mblock.Item(i).Delete();
						i = -1;
					}
					checked { ++i; }
				} while (!(i == mblock.Count));
				cadApp.ZoomExtents();
				//删除线条

				contours = new commfuncModule.myContour[6001];
				mblock = cadDoc.Blocks.Item(0);
				i = 0;
				do
				{
					ent = mblock.Item(i);
					blackcolor = ent.TrueColor;
					oldLayerColor = ent.TrueColor;
					// Only blackcolor.Red, now 255, is read later as the skip marker, just as in
					// convCADMenuItem_Click.
					blackcolor.SetRGB(255, 0, 0);
					oldLayerColor.SetRGB(0, 255, 0);
					if (Operators.CompareString(ent.ObjectName, "AcDbPolyline", false) == 0 & Operators.CompareString(ent.Layer, "0", false) == 0)
					{
						NewLateBinding.LateCall(ent, null, "Explode", new object[0], null, null, null, true);
						ent.Delete();
						i = -1;
					}
					checked { ++i; }
				} while (!(i == mblock.Count));

				nPath = 0;
				do
				{
					checked { ++nPath; }
					contours[nPath] = new commfuncModule.myContour();
					do
					{
						enumOk = false;
						oldCounts = contours[nPath].counts;
						int loopTo = checked(mblock.Count - 1);
						for (i = 0; i <= loopTo; i++)
						{
							ent = mblock.Item(i);
							if (!(ent.TrueColor.Red == blackcolor.Red))
							{
								if (contours[nPath].AddEnt(ent))
								{
									enumOk = true;
									break;
								}
							}
						}

					} while (!enumOk && !contours[nPath].isClosed && contours[nPath].counts > oldCounts);
					b = true;
					int loopTo1 = checked(mblock.Count - 1);
					for (i = 0; i <= loopTo1; i++)
					{
						ent = mblock.Item(i);
						if (!(ent.TrueColor.Red == blackcolor.Red) & !(commfuncModule.EntType(ent) == commfuncModule.mylineType.cadUn))
						{
							b = false;
							break;
						}
					}
				} while (!b);
				contours[1].type = commfuncModule.mycontourType.OutLine;
				YseW = 1;
				int loopTo2 = checked(nPath - 1);
				for (i = 1; i <= loopTo2; i++)
				{
					if (contours[YseW].length < contours[checked(i + 1)].length)
					{
						contours[YseW].type = commfuncModule.mycontourType.InLine;
						contours[checked(i + 1)].type = commfuncModule.mycontourType.OutLine;
						YseW = checked(i + 1);
					}
					else
					{
						contours[checked(i + 1)].type = commfuncModule.mycontourType.InLine;
					}
				}
				int loopTo3 = nPath;
				for (i = 1; i <= loopTo3; i++)
				{
					// Inner lines are recoloured green and the outline red, then each reference is
					// released.
					if (contours[i].type == commfuncModule.mycontourType.InLine)
					{
						contours[i].changeColor(AutoCAD.ACAD_COLOR.acGreen, cadDoc);
					}
					else if (contours[i].type == commfuncModule.mycontourType.OutLine)
					{
						contours[i].changeColor(AutoCAD.ACAD_COLOR.acRed, cadDoc);
					}
					contours[i] = null;
				}
				cadApp.ZoomExtents();
				commfuncModule.SendMessage(checked((int)cadApp.HWND), commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MINIMIZE, 0);
				// Cuts the last four characters on the assumption of a three-letter extension, so
				// "plate.dwg" becomes "plate", and saves in the 2004 DXF format beside the source.
				docName = cadDoc.Path + "\\" + cadDoc.Name.Substring(0, checked(cadDoc.Name.Length - 4));
				cadDoc.SaveAs(docName, AutoCAD.AcSaveAsType.ac2004_dxf, Missing.Value);
				Interaction.MsgBox("转换成功！", MsgBoxStyle.Information, null);
			}
			catch (System.Exception exp)
			{
				ProjectData.SetProjectError(exp);
				Interaction.MsgBox("转换失败！！！" + exp.ToString(), MsgBoxStyle.Critical, null);
				ProjectData.ClearProjectError();
			}
		}

		private void lLabel_Click(System.Object sender, System.EventArgs e)
		{
            // Toggles between the tall height of 443 and the short height of 243, and keeps the
            // shared flag in step.
            if (commfuncModule.mainFormIsSmall)
            {
                this.Height = 443;
                commfuncModule.mainFormIsSmall = false;

            }
            else
            {
                this.Height = 243;
                commfuncModule.mainFormIsSmall = true;
            }

            if (commfuncModule.oHwnd)
            {
                // When the flag is set and the named window is found, the main form hides, the
                // tray icon appears, and oaForm runs modally before the main form returns. The
                // icon is not hidden again here.
                if (commfuncModule.myFindWindow(commfuncModule.mainwndName, null, 0) > 0)
                {
					
					this.Hide();	//mainform
					NotifyIcon1.Visible = true;
					oaForm oaf = new oaForm();
                    oaf.ShowDialog();
                    oaf.Dispose();
                    this.Show();
				}
            }
            else
            {
                return;
            }
        }

		/// <summary>
		/// Counts the non-cadUn entities, turns all entities into regions, and deletes the
		/// originals. It colours the largest region red and the rest green, then explodes and
		/// deletes every region. It returns true only if the layer-0 non-cadUn count afterwards
		/// equals the starting count. At least one region must result, or regs[0] is read empty.
		/// </summary>
		private bool adjustDrawing(AutoCAD.AcadDocument cadDoc)
		{
			bool adjustDrawingRet = default(bool);
			AutoCAD.AcadBlock mblock;
			AutoCAD.AcadRegion[] regs = default(AutoCAD.AcadRegion[]);
			AutoCAD.AcadObject[] objs = default(AutoCAD.AcadObject[]);
			int m, n, a;
			int n1 = 0;
			mblock = cadDoc.Blocks.Item(0);
			// CopyArray on a null source just yields a fresh array with one slot per entity.
			objs = (AutoCAD.AcadObject[])Utils.CopyArray(objs, new AutoCAD.AcadObject[checked(mblock.Count - 1 + 1)]);
			a = mblock.Count;
			checked
			{
				int loopTo = mblock.Count - 1;
				for (m = 0; m <= loopTo; m++)
				{
					objs[m] = (AutoCAD.AcadObject)mblock.Item(m);
					if (commfuncModule.EntType(mblock.Item(m)) != commfuncModule.mylineType.cadUn)
					{
						n1 = n1 + 1;
					}
				}
				cadDoc.ModelSpace.AddRegion(objs);
				int loopTo1 = a - 1;
				for (m = 0; m <= loopTo1; m++)
				{
					objs[m].Delete();
				}
				regs = (AutoCAD.AcadRegion[])Utils.CopyArray(regs, new AutoCAD.AcadRegion[mblock.Count - 1 + 1]);
				a = 0;
				int loopTo2 = mblock.Count - 1;
				for (m = 0; m <= loopTo2; m++)
				{
					if (Operators.CompareString(mblock.Item(m).ObjectName, "AcDbRegion", false) == 0)
					{
						regs[a] = (AutoCAD.AcadRegion)mblock.Item(m);
						regs[a].Layer = "0";
						regs[a].color = AutoCAD.ACAD_COLOR.acGreen;
						a = a + 1;
					}
				}
				n = 0;
				int loopTo3 = a - 2;
				// The index of the largest area is tracked, and ties keep the earlier region. For
				// areas 5, 12 and 8, n ends at 1.
				for (m = 0; m <= loopTo3; m++)
				{
					if (regs[m + 1].Area > regs[n].Area)
					{
						n = m + 1;
					}
				}
				regs[n].color = AutoCAD.ACAD_COLOR.acRed;
				int loopTo4 = a - 1;
				for (m = 0; m <= loopTo4; m++)
				{
					regs[m].Explode();
					regs[m].Delete();
				}
				a = 0;
				int loopTo5 = mblock.Count - 1;
				for (m = 0; m <= loopTo5; m++)
				{
					if (Operators.CompareString(mblock.Item(m).Layer, "0", false) == 0 & !(commfuncModule.EntType(mblock.Item(m)) == commfuncModule.mylineType.cadUn))
					{
						a = a + 1;
					}
				}
			}
			if (n1 == a)
			{
				adjustDrawingRet = true;
			}
			return adjustDrawingRet;
		}

		/// <summary>
		/// Opens every DWG under path and exports it through the JPGOUT command, optionally
		/// cleaning it and recording its size first. Each document is closed without saving.
		/// </summary>
		private void dwgsTojpgs(string path, bool bDelDim, bool bDelObject)
		{
			AutoCAD.AcadBlock mblock;
			string[] dirs;
			string strDir;
			string[] files;
			string fName;
			double[] lt = new double[4];
			double[] rb = new double[4];
			PgressBar.PerformStep();
			dirs = Directory.GetDirectories(path);
			foreach (string strDir_loopVariable in dirs)
			{
				strDir = strDir_loopVariable;
				this.dwgsTojpgs(strDir, bDelDim, bDelObject);
			}
			files = Directory.GetFiles(path);
			foreach (string fName_loopVariable in files)
			{
				fName = fName_loopVariable;
				// The space test covers the full path, so a folder name with a space skips every
				// drawing inside it.
				if (fName.ToUpper().EndsWith(".DWG") & fName.IndexOf(" ") < 0)
				{
                    try
                    {
						// Clearing cadDoc before Open means a failed Open leaves it null, and the
						// Close below is then skipped.
						cadDoc = null;
						cadDoc = cadApp.Documents.Open(fName, Missing.Value, Missing.Value);
						// The size is applied only when both configured dimensions are positive.
						if (commfuncModule.m_jpgHeight > 0 & commfuncModule.m_jpgWidth > 0)
						{
							cadDoc.Height = commfuncModule.m_jpgHeight;
							cadDoc.Width = commfuncModule.m_jpgWidth;
						}

						mblock = cadDoc.Blocks.Item(0);
						cadApp.ZoomExtents();

						//如果选中，进行钢板图自动文字删除
						if (bDelObject)
						{
							commfuncModule.clear_nonpart(cadDoc, bDelDim);
							commfuncModule.getBound(cadDoc, ref lt, ref rb);
							// Each size line is written as name/width/height. Str pads positive
							// numbers with a leading space, which Trim removes. With lt[0]=20.5
							// and rb[0]=120.5, the width becomes "100".
							jpgSizeInfo.add(fName + "/" + Strings.Trim(Conversion.Str(rb[0] - lt[0])) + "/" + Strings.Trim(Conversion.Str(rb[1] - lt[1])));
						}
						cadApp.ZoomExtents();

						// The trailing newline and space each submit the command like Enter.
						cadDoc.SendCommand("z e\n");
						cadDoc.SendCommand("jpgout \n");
						totals = checked((short)(totals + 1));
					}
					catch (System.Exception exp)
					{
						ProjectData.SetProjectError(exp);
						// efilestr, enums and eInfo collect failures across the whole recursive
						// run, while totals counts successes.
						efilestr[enums] = fName;
						enums = checked(enums + 1);
						eInfo.add(fName + ":" + exp.Message);
						ProjectData.ClearProjectError();
					}
					if (cadDoc != null)
					{
						cadDoc.Close(false, Missing.Value);
					}
					StatusBarPanel1.Text = fName;
					System.Windows.Forms.Application.DoEvents();
				}
			}
			if (PgressBar.Value == PgressBar.Maximum)
			{
				PgressBar.Value = 0;
			}
		}

		/// <summary>
		/// For each DWG, every remaining non-red, non-cadUn entity becomes its own contour through
		/// CloseIt. The longest contour is coloured red as the outline and the rest green, then the
		/// drawing is saved as DXF beside the source.
		/// </summary>
		private void dwgs2dxfs_3(string path, bool bChangEllipse)
		{
			PgressBar.PerformStep();
			AutoCAD.AcadBlock mblock;
			string[] dirs;
			string strDir;
			string[] files;
			string fName;
			int i;
			AutoCAD.AcadEntity ent;
			int nPath;
			commfuncModule.myContour[] contours;
			int YseW;
			dirs = Directory.GetDirectories(path);
			foreach (string strDir_loopVariable in dirs)
			{
				strDir = strDir_loopVariable;
				this.dwgs2dxfs_3(strDir, bChangEllipse);
			}
			files = Directory.GetFiles(path);
			foreach (string fName_loopVariable in files)
			{
				fName = fName_loopVariable;
				if (fName.ToUpper().EndsWith(".DWG") & fName.IndexOf(" ") < 0)
				{
					try
					{
						cadDoc = null;
						cadDoc = cadApp.Documents.Open(fName, Missing.Value, Missing.Value);
						mblock = cadDoc.Blocks.Item(0);
						cadDoc.SelectionSets.Add("mycontour");
						cadApp.ZoomExtents();

						commfuncModule.clear_nopart_explode(cadDoc);
						if (bChangEllipse)
						{
							commfuncModule.converEllipses(cadDoc);
						}

						nPath = 0;
						// Index 0 is unused, leaving room for 6000 contours.
						contours = new commfuncModule.myContour[6001];
						// The bound is fixed before the loop, so entities added during CloseIt are
						// not visited.
						int loopTo = checked(mblock.Count - 1);
						checked
						{
							for (i = 0; i <= loopTo; i++)
							{
								ent = mblock.Item(i);
								if (!(ent.color == AutoCAD.ACAD_COLOR.acRed) & !(commfuncModule.EntType(ent) == commfuncModule.mylineType.cadUn))
								{
									nPath = nPath + 1;
									contours[nPath] = new commfuncModule.myContour();
									// A failed CloseIt throws, so the file is logged as an error.
									// If no entity qualifies, contours[1] is null and also ends in
									// the catch.
									if (!contours[nPath].CloseIt(ent, cadDoc))
									{
										throw new System.Exception("");
									}
								}
							}
							contours[1].type = commfuncModule.mycontourType.OutLine;
							YseW = 1;
							int loopTo1 = nPath - 1;
							for (i = 1; i <= loopTo1; i++)
							{
								if (contours[YseW].length < contours[i + 1].length)
								{
									contours[YseW].type = commfuncModule.mycontourType.InLine;
									contours[i + 1].type = commfuncModule.mycontourType.OutLine;
									YseW = i + 1;
								}
								else
								{
									contours[i + 1].type = commfuncModule.mycontourType.InLine;
								}
							}
							int loopTo2 = nPath;
							for (i = 1; i <= loopTo2; i++)
							{
								if (contours[i].type == commfuncModule.mycontourType.InLine)
								{
									contours[i].changeColor(AutoCAD.ACAD_COLOR.acGreen, cadDoc);
								}
								else if (contours[i].type == commfuncModule.mycontourType.OutLine)
								{
									contours[i].changeColor(AutoCAD.ACAD_COLOR.acRed, cadDoc);
								}
								contours[i] = null;
							}
							cadApp.ZoomExtents();
						}
						totals = checked((short)(totals + 1));
					}
					catch (System.Exception exp)
					{
						ProjectData.SetProjectError(exp);
						efilestr[enums] = fName;
						enums = checked(enums + 1);
						eInfo.add(fName + ":" + exp.Message);
						ProjectData.ClearProjectError();
					}

					if (cadDoc != null)
					{
						// The save runs whenever a document is open, including after an exception,
						// so a drawing that failed midway is still written in its current state.
						// "part.dwg" is saved as "part".
						cadDoc.SaveAs(fName.Substring(0, checked(fName.Length - 4)), AutoCAD.AcSaveAsType.ac2004_dxf, Missing.Value);
						cadDoc.Close(false, Missing.Value);
					}
					StatusBarPanel1.Text = fName;
					System.Windows.Forms.Application.DoEvents();
				}
			}
			if (PgressBar.Value == PgressBar.Maximum)
			{
				PgressBar.Value = 0;
			}
		}

	}
}
