/*
 * Menu handlers on mainForm that drive AutoCAD through COM. One removes duplicate lines on layer 0
 * of a chosen drawing. One turns laser-cutting NC/LST programs in a folder into new drawings. One
 * walks a folder tree and runs commfuncModule.LinkGapIt, with a gap value the user enters, on the
 * layer-0 entities of every DWG. The handlers share the form's cadApp and cadDoc fields, and the
 * folder-based ones reuse a running AutoCAD when cadApp answers. linkMenuItem_Click resets the
 * enums and totals counters that linkgap fills during its walk, then reports them.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Data;

using Microsoft.VisualBasic;

namespace mibevex
{
	/// <summary>
	/// mainForm 的摘要说明。
	/// </summary>
	public partial class mainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens the chosen drawing in a new AutoCAD instance and deletes any layer-0 line that has
		/// a non-red twin with the same endpoints, in either direction.
		/// </summary>
		private void clearlinesMenuItem_Click(object sender, System.EventArgs e)
		{
			AutoCAD.AcadLine myLine;
			AutoCAD.AcadBlock myBlk;
			double []dLinepts, dLinenewpt1, dLinenewpt2;
            double difMinute;
			bool blFind;
			int i;
			int j;


			// Half-width of the crossing window around a start point, e.g. start (10,20) selects
			// the box (9.97,19.97) to (10.03,20.03).
			difMinute = 0.03;
			dLinepts = new double[3];
			dLinenewpt1 = new double[3];
			dLinenewpt2 = new double[3];
			dLinepts[2] = 0.0;
			dLinenewpt1[2] = 0.0;
			dLinenewpt2[2] = 0.0;
				
			OpenFileDialog1.Title = "请选择要清理的CAD文件";
			if(OpenFileDialog1.ShowDialog()!=DialogResult.OK)
			{
				return;
			}
			//启动对象，显示，打开文档，hobj
			cadApp=new AutoCAD.AcadApplicationClass();
			cadApp.Visible=true;
			cadDoc=cadApp.Documents.Open(OpenFileDialog1.FileName,Type.Missing,Type.Missing);
			cadApp.ZoomExtents();
			//设置选择集/创建
			AutoCAD.AcadSelectionSet tmpSelectionset;
			try
			{
				tmpSelectionset=cadDoc.SelectionSets.Item("mycontour");
			}
			catch
			{
				tmpSelectionset=cadDoc.SelectionSets.Add("mycontour");
			}

			blFind = false;
			myBlk = cadDoc.Blocks.Item(0);
			// Walks the first block backwards so deleting the current entity does not shift the
			// indices of entities still to visit.
			for(i=myBlk.Count-1;i>=0;i--)
			{
				try
				{
					if(myBlk.Item(i).Layer=="0" && myBlk.Item(i).ObjectName == "AcDbLine")
					{
						myLine=(AutoCAD.AcadLine)myBlk.Item(i);
						// Visited lines are turned red and only non-red lines count as matches, so
						// of two duplicates the first visited is deleted and the other survives
						// its own visit.
						myLine.color=AutoCAD.ACAD_COLOR.acRed;
						dLinepts[0]=((double[])myLine.StartPoint)[0];
						dLinepts[1]=((double[])myLine.StartPoint)[1];
						dLinenewpt1[0]=((double[])myLine.StartPoint)[0]-difMinute;
						dLinenewpt1[1]=((double[])myLine.StartPoint)[1]-difMinute;
						dLinenewpt2[0]=((double[])myLine.StartPoint)[0]+difMinute;
						dLinenewpt2[1]=((double[])myLine.StartPoint)[1]+difMinute;
						tmpSelectionset.Clear();
						tmpSelectionset.Select(AutoCAD.AcSelect.acSelectionSetCrossing,(object)dLinenewpt1,
							(object)dLinenewpt2,Type.Missing,Type.Missing);
						for(j=0;j<=tmpSelectionset.Count-1;j++)
						{
							if(tmpSelectionset.Item(j).ObjectName == "AcDbLine" && tmpSelectionset.Item(j).color!=AutoCAD.ACAD_COLOR.acRed)
							{
								// A match is either the same start and end points or the two
								// swapped, compared by commfuncModule.isEqual on x and y only.
								if((commfuncModule.isEqual(((double[])myLine.StartPoint)[0],((double[])myLine.StartPoint)[1],((double[])((AutoCAD.AcadLine)tmpSelectionset.Item(j)).StartPoint)[0],
									((double[])((AutoCAD.AcadLine)tmpSelectionset.Item(j)).StartPoint)[1]) && commfuncModule.isEqual(((double[])myLine.EndPoint)[0],((double[])myLine.EndPoint)[1],
									((double[])((AutoCAD.AcadLine)tmpSelectionset.Item(j)).EndPoint)[0],((double[])((AutoCAD.AcadLine)tmpSelectionset.Item(j)).EndPoint)[1])) ||
									(commfuncModule.isEqual(((double[])myLine.EndPoint)[0],((double[])myLine.EndPoint)[1],((double[])((AutoCAD.AcadLine)tmpSelectionset.Item(j)).StartPoint)[0],
									((double[])((AutoCAD.AcadLine)tmpSelectionset.Item(j)).StartPoint)[1]) && commfuncModule.isEqual(((double[])myLine.StartPoint)[0],((double[])myLine.StartPoint)[1],
									((double[])((AutoCAD.AcadLine)tmpSelectionset.Item(j)).EndPoint)[0],((double[])((AutoCAD.AcadLine)tmpSelectionset.Item(j)).EndPoint)[1])))
								{
									blFind=true;
									break;
								}
							}
						}
						// The current line is deleted and its match is kept, so one copy stays.
						if(blFind)
						{
							myLine.Delete();
							blFind=false;
						}
					}
				}
				catch(Exception err)
				{}
			}
		}

		private void divideCirMenuItem_Click(object sender, System.EventArgs e)
		{
			// Shows the dialog modally and disposes it once it closes.
			divideCirForm aForm = new divideCirForm();
			aForm.ShowDialog();
			aForm.Dispose();
		}

		/// <summary>
		/// Converts each .NC or .LST program in the chosen folder into a new drawing, saved in 2004
		/// DWG format under the program file's own path.
		/// </summary>
		private void abCADMenuItem_Click(object sender, System.EventArgs e)
		{
			AutoCAD.AcadText oText;
			AutoCAD.AcadCircle circ;
			AutoCAD.AcadArc arc = null;
			AutoCAD.AcadLine line;
			double[] StPt=new double[3];
			double[] EndPt=new double[3];
			double[] CenterPt=new double[3];
			double[] dpt=new double[3];
			double[] spos;
			double[] epos=new double[3];
			double arcBegAngle,arcEndAngle;
			string[] fileS;
			TextReader txtr;
			string []strsplit;
			string strp,strbuf;
			double dx,dy;
			bool blonseg, blontrigger;
			
			if(FolderBrowserDialog1.ShowDialog()!= DialogResult.OK)
				return;
			// Touching Visible throws if cadApp is unset or no longer running, and the catch then
			// starts a fresh AutoCAD.
			try
			{
				cadApp.Visible = true;
			}
			catch
			{
				cadApp = new AutoCAD.AcadApplicationClass();
				cadApp.Visible = true;
			}

			commfuncModule.SendMessage((int)cadApp.HWND,commfuncModule.WM_SYSCOMMAND ,commfuncModule.SC_MAXIMIZE ,0);
			cadApp.ActiveDocument.Close(Type.Missing,Type.Missing);

			fileS = Directory.GetFiles(FolderBrowserDialog1.SelectedPath);
			foreach(string tstr in fileS)
			{
				if(tstr.ToUpper().EndsWith(".NC") | tstr.ToUpper().EndsWith(".LST"))
				{
					txtr = File.OpenText(tstr);
					try
					{
					
					cadDoc = cadApp.Documents.Add("acadiso.dwt");
					CenterPt[0] = 0.0;
					CenterPt[1] = 0.0;
					CenterPt[2] = 0.0;
					arcBegAngle = 0.0;
					arcEndAngle = 0.0;
					// The current tool position starts at (1000,1000); every X/Y and I/J value is
					// read as an offset from it.
					dpt[0] = 1000;
					dpt[1] = 1000;
					while(true)
					{
						strbuf = Strings.Trim(txtr.ReadLine()).ToUpper();
						if(strbuf.IndexOf("MSG(")>=0 & strbuf.IndexOf("SUB-PROGRAM NO.")>=0)
						{
							strsplit = strbuf.Split(',');
							// Drops the last two characters of the second comma field, e.g. a
							// field of 5 characters keeps its first 3.
							strp = strsplit[1].Substring(0,strsplit[1].Length-2);
							cadDoc.Layers.Add("positing");
							cadDoc.Layers.Add("partname");
							blonseg = false;
							blontrigger = false;
							while(txtr.Peek()!=-1)
							{
								strbuf = Strings.Trim(txtr.ReadLine()).ToUpper();
								//处理
								if(strbuf.IndexOf("LASER_ON(1,")>=0)
								{
									blontrigger = false;
									blonseg = true;
								}
								else if(strbuf.IndexOf("LASER_ON(5,")>=0)
								{
									blontrigger = false;
									blonseg = true;
								}
								else if(strbuf.IndexOf("LASER_ON(9,")>=0)
								{
									blontrigger = false;
									blonseg = true;
								}
								else if(strbuf.IndexOf("LASER_ON(6,")>=0)
								{
									blonseg = false;
									blontrigger = true;
								}
								else if(strbuf.IndexOf("LASER_OFF")>=0)
								{
									blonseg = false;
									blontrigger = false;
								}
								else if(commfuncModule.isLine(strbuf))
								{
									StPt[0]=dpt[0];StPt[1]=dpt[1];
									// 0.0 is passed to FindFloatVal as the fallback for an axis.
									EndPt[0]= dpt[0] + commfuncModule.FindFloatVal(strbuf,"X",0.0);
									EndPt[1]= dpt[1] + commfuncModule.FindFloatVal(strbuf,"Y",0.0);
									if(!blontrigger)
									{
										line=cadDoc.ModelSpace.AddLine(StPt,EndPt);
										if(blonseg)
											line.color=AutoCAD.ACAD_COLOR.acRed;
										else
										{
											line.color=AutoCAD.ACAD_COLOR.acYellow;
											line.Layer = "positing";
										}
									}
									dpt[0] = EndPt[0];
									dpt[1] = EndPt[1];
								}
								else if(commfuncModule.isArc(strbuf))
								{
									dx = commfuncModule.FindFloatVal(strbuf,"I",0.0);
									dy = commfuncModule.FindFloatVal(strbuf,"J",0.0);
									CenterPt[0]=dpt[0]+dx;
									CenterPt[1]=dpt[1]+dy;
									// AutoCAD draws arcs counterclockwise from start angle to end
									// angle, so a G02 move swaps its ends and draws from the
									// target back to the current point.
									if(strbuf.IndexOf("G02")>=0)
									{
										EndPt[0]=dpt[0];
										EndPt[1]=dpt[1];
										StPt[0]= dpt[0] + commfuncModule.FindFloatVal(strbuf,"X",0.0);
										StPt[1]= dpt[1] + commfuncModule.FindFloatVal(strbuf,"Y",0.0);
										arcBegAngle = commfuncModule.CalAngle(StPt[0]-CenterPt[0],StPt[1]-CenterPt[1]);
										arcEndAngle = commfuncModule.CalAngle(EndPt[0]-CenterPt[0],EndPt[1]-CenterPt[1]);
										if(!blontrigger)
										{
											arc=cadDoc.ModelSpace.AddArc(CenterPt,Math.Sqrt(dx*dx+dy*dy),arcBegAngle,arcEndAngle);
											// Taking the next position from the drawn arc keeps
											// following moves attached to the arc's actual end.
											dpt[0] = ((double[])arc.StartPoint)[0];dpt[1] = ((double[])arc.StartPoint)[1];
										}
										else
										{
											dpt[0] = StPt[0];dpt[1] = StPt[1];
										}
									}
									else if(strbuf.IndexOf("G03")>=0)
									{
										StPt[0]=dpt[0];
										StPt[1]=dpt[1];
										EndPt[0]= dpt[0] + commfuncModule.FindFloatVal(strbuf,"X",0.0);
										EndPt[1]= dpt[1] + commfuncModule.FindFloatVal(strbuf,"Y",0.0);
										arcBegAngle = commfuncModule.CalAngle(StPt[0]-CenterPt[0],StPt[1]-CenterPt[1]);
										arcEndAngle = commfuncModule.CalAngle(EndPt[0]-CenterPt[0],EndPt[1]-CenterPt[1]);
										if(!blontrigger)
										{
											arc=cadDoc.ModelSpace.AddArc(CenterPt,Math.Sqrt(dx*dx+dy*dy),arcBegAngle,arcEndAngle);
											dpt[0] = ((double[])arc.EndPoint)[0];dpt[1] = ((double[])arc.EndPoint)[1];
										}
										else
										{
											dpt[0] = EndPt[0];dpt[1] = EndPt[1];
										}
									}
									if(!blontrigger)
									{
										if(blonseg)
											arc.color=AutoCAD.ACAD_COLOR.acRed;
										else
										{
											arc.color=AutoCAD.ACAD_COLOR.acYellow;
											arc.Layer = "positing";
										}

									}
								}
								else if(commfuncModule.isCir(strbuf))
								{
									// Full circle around the I/J centre; the current position is
									// not moved.
									dx = commfuncModule.FindFloatVal(strbuf,"I",0.0);
									dy = commfuncModule.FindFloatVal(strbuf,"J",0.0);
									CenterPt[0]=dpt[0]+dx;
									CenterPt[1]=dpt[1]+dy;
									if(!blontrigger)
									{
										circ = cadDoc.ModelSpace.AddCircle(CenterPt,Math.Sqrt(dx*dx+dy*dy));
										if(blonseg)
											circ.color=AutoCAD.ACAD_COLOR.acRed;
										else
										{
											circ.color=AutoCAD.ACAD_COLOR.acYellow;
											circ.Layer = "positing";
										}

									}
								}
								// M02 or STOP_TEXT ends the sub-program.
								if(strbuf.IndexOf("M02")>=0 | strbuf.IndexOf("STOP_TEXT")>=0)
									break;
							}

							cadApp.ZoomExtents();
							spos = (double[])cadDoc.GetVariable("extmin");
							epos = (double[])cadDoc.GetVariable("extmax");
							dpt [0] = spos[0];
							// Moves the start for any further sub-program below the labels, e.g.
							// extmin (0,0) and extmax (100,200) give y = -200*2/7 - 100 ≈ -157.1.
							dpt [1] = spos[1]*3/5-(epos[1]-spos[1])*2/7 - 100;
							EndPt[0]= spos[0];
							// Labels go below the drawing's extents at 1/7 and 2/7 of its height,
							// each 1/8 of that height tall, e.g. height 200 gives text 25 high at
							// y ≈ -28.6 and -57.1.
							EndPt[1]= spos[1]-(epos[1]-spos[1])/7;
							oText=cadDoc.ModelSpace.AddText(strp,EndPt,20);
							oText.Height = (epos[1]-spos[1])/8;
							oText.Layer = "partname";

							EndPt[0]= spos[0];
							EndPt[1]= spos[1]-(epos[1]-spos[1])*2/7;
							oText=cadDoc.ModelSpace.AddText("需要验证割缝补偿量！",EndPt,20);
							oText.Height = (epos[1]-spos[1])/8;
							oText.Layer = "partname";

							cadApp.ZoomExtents();
							// The trailing space submits the command on AutoCAD's command line.
							cadDoc.SendCommand("re ");
						}
						else if(strbuf.IndexOf("MSG(")>=0 & strbuf.IndexOf("MAIN PROGRAM NO.")>=0)
						{
							strsplit = strbuf.Split(',');
							strp = strsplit[1].Substring(0,strsplit[1].Length-2);
							// A main program is only skipped up to M30 or STOP_TEXT and draws
							// nothing.
							while(txtr.Peek()!=-1)
							{
								strbuf = Strings.Trim(txtr.ReadLine()).ToUpper();
								if(strbuf.IndexOf("M30")>=0 | strbuf.IndexOf("STOP_TEXT")>=0)
									break;
							}
						}
						if(txtr.Peek()==-1)
							break;
					}
					}
					finally
					{
						txtr.Close();
					}
					// The new drawing is saved and closed after the reader is released.
					cadDoc.SaveAs(tstr,AutoCAD.AcSaveAsType.ac2004_dwg,Type.Missing);
					cadDoc.Close(Type.Missing,Type.Missing);
				}
			}
		}



		private void linkMenuItem_Click(object sender, System.EventArgs e)
		{
			double gap;
			// VB Val reads the leading number of the input, so text that does not start with a
			// number gives 0.
			double gepval = Microsoft.VisualBasic.Conversion.Val(Microsoft.VisualBasic.Interaction.InputBox("请输入拟合间隙值：","","0.01",-1,-1));
			int i;
			StreamWriter strw;

			gap = gepval;
			enums=0;
			if(FolderBrowserDialog1.ShowDialog()!= DialogResult.OK)
				return;
			try
			{
				cadApp.Visible = true;
			}
			catch
			{
				cadApp = new AutoCAD.AcadApplicationClass();
				cadApp.Visible = true;
			}

			commfuncModule.SendMessage((int)cadApp.HWND,commfuncModule.WM_SYSCOMMAND ,commfuncModule.SC_MAXIMIZE ,0);
			PgressBar.Visible = true;
			totals=0;
			linkgap(FolderBrowserDialog1.SelectedPath,gap);
			PgressBar.Visible = false;
			StatusBarPanel1.Text = "   No best, only better";
			//输出errinfo
			using (strw = new StreamWriter("tmp.txt"))
			{
			strw.WriteLine("共处理CAD图纸文件："+Microsoft.VisualBasic.Conversion.Str(totals)+ " 个！");
			if(enums>0)
			{
				strw.WriteLine("下列 "+Conversion.Str(enums)+ " 个文件处理失败，仍然可能有问题！");
				for(i=0;i<=enums-1;i++)
				{
					strw.WriteLine(efilestr[i]);
					// Each failed drawing is reopened so it can be inspected; with no failures
					// AutoCAD is closed instead.
					cadDoc = cadApp.Documents.Open(efilestr[i],Type.Missing,Type.Missing);
				}
			}
			else
			{
				commfuncModule.SendMessage((int)cadApp.HWND,commfuncModule.WM_SYSCOMMAND ,commfuncModule.SC_CLOSE ,0);
			}
			strw.Close();
			}
			// Notepad is started without waiting, so the error window shows at the same time.
			Interaction.Shell("notepad tmp.txt",AppWinStyle.NormalFocus,false,-1);
			//显示err窗口
			eInfo.display();
			eInfo.Clear();
		}

		/// <summary>
		/// Recurses depth-first into subfolders before handling this folder's DWG files, stepping
		/// the progress bar once per folder and wrapping it back to 0 at its maximum.
		/// </summary>
		private void linkgap(string path, double gapval)
		{
			string[] subpath;
			string[] curpath;
			string afile;

			PgressBar.PerformStep();

			AutoCAD.AcadBlock myBlk;
			string dp;

			subpath = Directory.GetDirectories(path);
			foreach(string sp in subpath)
			{
				dp = sp;
				linkgap(dp,gapval);
			}

			curpath = Directory.GetFiles(path);
			foreach(string s in curpath)
			{
                afile = s;
				if(afile.ToUpper().EndsWith(".DWG"))
				{
					this.totals = (short) (this.totals+1);
					// Cleared first so a failed Open does not save and close the previous drawing
					// again.
					cadDoc = null;
					try
					{
						cadDoc = cadApp.Documents.Open(afile,Type.Missing,Type.Missing);
						myBlk = (AutoCAD.AcadBlock)cadDoc.Blocks.Item(0);
						cadDoc.SelectionSets.Add("mycontour");
						commfuncModule.clear_explode(cadDoc);
						cadApp.ZoomExtents();
						bool blGapOK = false;
						for(int i=0;i<=myBlk.Count-1;i++)
						{
							if(commfuncModule.EntType(myBlk.Item(i))!=commfuncModule.mylineType.cadUn & myBlk.Item(i).Layer=="0")
							{
								// A false result from LinkGapIt marks the drawing as failed,
								// despite the name blGapOK.
								if(!commfuncModule.LinkGapIt(myBlk.Item(i),gapval,cadDoc))
									blGapOK = true;
							}
						}
						cadApp.ZoomExtents();
						if(blGapOK == true)
						{
							// Thrown so the failure takes the same path as COM errors: recorded in
							// efilestr and eInfo.
							throw new Exception("仍然存在未处理的问题!");
						}
					}
					catch(Exception err)
					{
						efilestr[enums]=afile;
						enums = enums + 1; 
						this.eInfo.add(afile+":"+err.Message);
					}
					// A drawing that opened is saved and closed even when it failed.
					if(cadDoc != null)
					{
						cadDoc.Save();
						cadDoc.Close(true,Type.Missing);
					}
					this.StatusBarPanel1.Text = afile;
					// Lets the window repaint the status text and progress bar during the long
					// walk.
					System.Windows.Forms.Application.DoEvents();
				}
			}
			if(PgressBar.Value == PgressBar.Maximum)
				PgressBar.Value = 0;
		}
		private void closeprecisMenuItem_Click(object sender, System.EventArgs e)
		{
			// Shows the dialog modally and disposes it once it closes.
			PrecisionForm aForm = new PrecisionForm();
			aForm.ShowDialog();
			aForm.Dispose();
		}
	}
}
