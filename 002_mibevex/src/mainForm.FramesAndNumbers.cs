/*
 * Four recursive batch routines walk a folder tree and process every DWG file through the shared
 * AutoCAD objects cadApp and cadDoc. addPrename2dwgs prefixes file names and writes the new name
 * into the title table. DrawDwgsNum counts drawings whose title table holds a given text.
 * addmodelframe2dwgs inserts a frame block where none exists and fills its cells, and
 * delmodelframeOfdwgs removes frame entities. Each routine opens a file, edits the first block in
 * the Blocks collection, saves in acR18_dwg format, closes without saving again and adds one to
 * the shared totals counter, so cadApp must already exist when they run. The remaining handlers
 * open modal tool dialogs or run a one-off circle conversion.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using AutoCAD;

namespace mibevex
{
	public partial class mainForm : System.Windows.Forms.Form
	{
		#region
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.NoOptimization)]
		private void addPrename2dwgs(string path,string preName) 
		{ 
			//对path所在的文件夹中的所有DWG文件在前缀给予preName,并更新图框中件号
		   PgressBar.PerformStep() ;

		   System.String [] d=Directory.GetDirectories(path);
		   System.String f;
		   foreach (string v in d) 
		   { 
        
			   addPrename2dwgs(v, preName); 
		   } 
		   System.String dwgsName ;
		   string[] fList=Directory.GetFiles(path);
		   foreach(string file in fList)
		   {
			   string fp=file;
			   if(fp.ToUpper().EndsWith(".DWG"))
			   {
				   cadDoc=null;
				   try
				   {
					   // The last path segment minus its four-character extension is the bare
					   // drawing name.
					   string[] fullpath = fp.Split('\\', '/');
					   dwgsName=fullpath[fullpath.Length-1].Substring(0,fullpath[fullpath.Length-1].Length-4);
				       f=Path.GetDirectoryName(fp);
				       // Prefixed names longer than 20 characters are reported through the catch
				       // and the drawing is neither renamed nor opened.
				       if((preName+dwgsName).Length>20)throw (new Exception("文件名超长:"+f+"\\"+preName+dwgsName+".dwg"));
				       // The rename happens before the drawing is opened, so fp and dwgsName must
				       // be switched to the new name for the open, the table text and the save.
				       Microsoft.VisualBasic.FileSystem.Rename(fp,f+"\\"+preName+dwgsName+".dwg");
				       fp=f+"\\"+preName+dwgsName+".dwg";
					   dwgsName=preName+dwgsName;

					   cadDoc=cadApp.Documents.Open(fp,Type.Missing,Type.Missing); 
                  
					   cadApp.ZoomExtents() ;
                  
					   #region 在框架中添加图号
					   AcadBlock blk;
					   AcadEntity objEn;
					   // Each entity in the block is scanned, and a table counts as the title
					   // table only if it is an AcDbTable on layer 框架 whose cell (1,0) contains
					   // 图号. Every such table gets the new name in cell (1,1).
					   blk=(AcadBlock)cadDoc.Blocks.Item(0);
					   for(int i=0;i<= blk.Count-1 ;i++)
					   {
						   objEn= (AcadEntity)blk.Item(i) ;
						   // The non-short-circuit & evaluates both comparisons for every entity.
						   if(
							   objEn.ObjectName.CompareTo("AcDbTable")==0 
							   & objEn.Layer.CompareTo("框架")==0
							   )
						   {
							   AcadTable dwgsobjf=(AcadTable)objEn;
							   if(dwgsobjf.GetText(1,0).IndexOf("图号")>=0)
							   {
								   dwgsobjf.SetText(1,1,dwgsName);
							   }
						   }
					   }
					   #endregion
                  
					   cadApp.ZoomExtents();
                  
					   cadDoc.SaveAs(fp,AcSaveAsType.acR18_dwg,Type.Missing) ;
					   totals=(short)(totals+1);
				   }
				   catch(Exception e) 
				   {
					   Interaction.MsgBox("转换  "+fp+"  失败！！！"+e.Message,MsgBoxStyle.Critical,null);
				   }
				   finally
				   {
					   // Closing with false discards nothing useful here, because SaveAs has
					   // already written the file. Closing in finally keeps a failed file from
					   // staying open in AutoCAD.
					   if(cadDoc!=null)cadDoc.Close(false,Type.Missing);
				   }
				   StatusBarPanel1.Text=fp;
				   // DoEvents lets the status text and progress bar repaint while the long batch
				   // runs on the UI thread.
				   Application.DoEvents();
			   }
		   }
		   // Once the bar reaches its maximum it wraps to zero, so deep trees with more folders
		   // than the maximum keep animating.
		   if(PgressBar.Value==PgressBar.Maximum)
			   PgressBar.Value=0; 
		} 
		/// <summary>
		/// Nothing is written to disk: drawings are opened, inspected and closed. totals rises by
		/// one per drawing whose frame table has tecName somewhere in cell (2,1), however many
		/// tables match.
		/// </summary>
		private void DrawDwgsNum(string path,string tecName) 
		{ 
			//统计path所在的文件夹中图框已注上工号的DWG文件
			PgressBar.PerformStep() ;
		   System.String [] d=Directory.GetDirectories(path);
		   foreach (string v in d) 
		   { 
        
			   DrawDwgsNum(v, tecName); 
		   } 
		   string[] fList=Directory.GetFiles(path);
		   foreach(string fp in fList)
		   {
			   if(fp.ToUpper().EndsWith(".DWG"))
			   {
				   cadDoc=null;
				   try
				   {
					   cadDoc=cadApp.Documents.Open(fp,Type.Missing,Type.Missing); 
                  
					   cadApp.ZoomExtents() ;
                  
					   #region 看看是否已经加到工号上(前提是图框块中已有件号属性)
					   // The flag is reset for each file, so one match counts only that drawing.
					   bool ifthepg=false;
					   AcadBlock blk;
					   AcadEntity objEn;
					   blk=(AcadBlock)cadDoc.Blocks.Item(0);
					   for(int i=0;i<= blk.Count-1 ;i++)
					   {
						   objEn= (AcadEntity)blk.Item(i) ;
						   if(
							   objEn.ObjectName.CompareTo("AcDbTable")==0 
							   & objEn.Layer.CompareTo("框架")==0
							   )
						   {
							   AcadTable dwgsobjf=(AcadTable)objEn;
							   if(dwgsobjf.GetText(2,1).IndexOf(tecName)>=0)
							   {
								   ifthepg=true;
							   }
						   }
					   }
					   if(ifthepg)totals=(short)(totals+1);
					   #endregion
				   }
				   catch(Exception e) 
				   {
					   Interaction.MsgBox("文件 "+fp+"  有问题！！！"+e.Message,MsgBoxStyle.Critical,null);
				   }
				   finally
				   {
					   if(cadDoc!=null)cadDoc.Close(false,Type.Missing);
				   }
				   StatusBarPanel1.Text=tecName+" " +fp;
				   Application.DoEvents();
			   }
		   }
		   if(PgressBar.Value==PgressBar.Maximum)
			   PgressBar.Value=0; 
		} 
		/// <summary>
		/// For each drawing it measures the extents and may enlarge dimension text. If no title
		/// table with 图号 exists, it inserts modelframefile scaled to fit, then fills the table
		/// cells with name, date, count, thickness and Material.
		/// </summary>
		private void addmodelframe2dwgs(string path,string modelframefile,string Material) 
		{ 
		   double[] extmi=new double[3];
		   double[] extmax=new double[3];
		   
		   //对path所在的文件夹中的所有DWG文件用modelframefile中的图框替换件号为空的图框
			PgressBar.PerformStep() ;
		   System.String [] d=Directory.GetDirectories(path);
		   foreach (string v in d) 
		   { 
			   addmodelframe2dwgs(v, modelframefile,Material); 
		   } 
		   double frameWidth;
		   string[] tmparry;
		   string[] fList=Directory.GetFiles(path);
		   foreach(string fp in fList)
		   {
			   if(fp.ToUpper().EndsWith(".DWG"))
			   {
				   cadDoc=null;
				   try
				   {
                   cadDoc=cadApp.Documents.Open(fp,Type.Missing,Type.Missing); 
                  
                   cadApp.ZoomExtents() ;
                   extmi=(double[])cadDoc.GetVariable("extmin");
                   extmax=(double[])cadDoc.GetVariable("extmax");
                   // frameWidth is the larger of the extents' width and height.
                   if(extmax[0]-extmi[0]>extmax[1]-extmi[1])
                      frameWidth=extmax[0]-extmi[0];
                   else
                      frameWidth=extmax[1]-extmi[1];
                  
                   bool ifthepg=false;//看看是否已经加上件号
                   #region 检查图框，没有则插入
                   AcadBlock blk;
                   AcadDimension dwgDe;
                   AcadEntity objEn;
                   blk=(AcadBlock)cadDoc.Blocks.Item(0);
                   for(int i=0;i<= blk.Count-1 ;i++)
                   {
                       objEn= (AcadEntity)blk.Item(i) ;
                       // Once a title table has been found, later tables fail this test and fall
                       // to the dimension branch, which their object name does not match.
                       if(objEn.ObjectName.CompareTo("AcDbTable")==0 
                        & objEn.Layer.CompareTo("框架")==0 
                        &!ifthepg)
                       {
                           AcadTable dwgsobjf=(AcadTable)objEn;
                           if(dwgsobjf.GetText(1,0).IndexOf("图号")>=0)
                           {
                               ifthepg=true;
                           }
                       }
                       else if
                           (
                            objEn.ObjectName.IndexOf("Dimension")>0
                            &objEn.Layer.CompareTo("biaozhu")==0
                           ) 
                       {
                           dwgDe=(AcadDimension)objEn;
                           // Example: frameWidth 1212.4 with TextHeight 10 gives a ratio of
                           // 121.24, which is above 60. Math.Round gives 1212, the long division
                           // 1212/60 gives 20, and 20 becomes the new text height.
                           if(frameWidth/dwgDe.TextHeight>60
                            & commfuncModule.g_adjustDim
                            )
                               dwgDe.TextHeight=(long)Math.Round(frameWidth)/60;
                       }
                   }
                   if(!ifthepg)
                   {
                       
                       // The frame block is scaled by the larger of width/606 and height/390 so
                       // that it covers the extents on both axes. A 1212 by 390 drawing gives kx 2
                       // and ky 1, so the scale is 2.
                       double kx=(extmax[0]-extmi[0])/606.0;
                       double ky=(extmax[1]-extmi[1])/390.0;
                       double scaValue;
                       if(kx>ky)
                          scaValue=kx;
                       else
                          scaValue=ky;
                       // The block is inserted at the lower-left extent point. It is then exploded
                       // through late binding and the reference is deleted, so only its loose
                       // entities, including the table, remain in the drawing.
                       objEn=(AcadEntity)((AcadModelSpace)cadDoc.ModelSpace).InsertBlock(extmi,modelframefile,scaValue,scaValue,scaValue,0d,Type.Missing);
                       NewLateBinding.LateCall(objEn,null,"explode",new object[]{},null,null,null,true);
                       objEn.Delete();
                   }                   
                   #endregion

                   #region 按书签加上文字信息
                   AcadTable dwgsobjfrm=null;
                   // A second scan is needed because the table may only now exist after the
                   // explode. The !ifthepg term stops reassignment, so dwgsobjfrm ends on the
                   // matching table.
                   ifthepg=false;
                   blk=(AcadBlock)cadDoc.Blocks.Item(0);
                   for(int i=0;i<= blk.Count-1 ;i++)
                   {
                       objEn= (AcadEntity)blk.Item(i) ;
                       if(objEn.ObjectName.CompareTo("AcDbTable")==0
                           & objEn.Layer.CompareTo("框架")==0
                           &!ifthepg
                           )
                       {
                           dwgsobjfrm=(AcadTable)objEn;
                           if(dwgsobjfrm.GetText(1,0).IndexOf("图号")>=0)
                           {
                               ifthepg=true;
                           }
                       }
                   }
                   #endregion
                   if(ifthepg)
                   {
                       // The date is the last two year digits, then month and day without leading
                       // zeros, joined by slashes.
                       string dwgMakeDate=DateTime.Today.Year.ToString().Substring(2,2)+"/"+DateTime.Today.Month.ToString()+"/"+DateTime.Today.Day.ToString();
                       tmparry=fp.Split('\\', '/');
                       double dwgsPltThk=0;
                       // Path segments are searched from the file name back toward the root. The
                       // first segment ending in "mm" supplies the thickness, so a folder named
                       // 12mm yields 12. If no segment matches, the thickness stays 0.
                       for(int i=(tmparry.Length-1);i>=0;i--)
                       {
                           if(tmparry[i].EndsWith("mm"))
                           {
                               try
                               {
                                   dwgsPltThk=Conversion.Val(tmparry[i]);
                                   break;
                               }
                               catch (Exception e)
                               {
                                   // If parsing throws, the user is asked for the thickness, with
                                   // "0" as the default answer.
                                   dwgsPltThk=Conversion.Val(Interaction.InputBox("工件的厚度是多少mm？ "+tmparry[i],""+0+"","",-1,-1));
                                   break;
                               }
                           }
                       }
                       // Cell (1,1) gets the file name without its extension, cell (3,5) the date,
                       // cell (2,5) the count "1", cell (1,5) the thickness with "mm" appended,
                       // and cell (2,3) the material.
                       dwgsobjfrm.SetText(1,1,tmparry[tmparry.Length-1].Substring(0,tmparry[tmparry.Length-1].Length-4));
                       dwgsobjfrm.SetText(3,5,dwgMakeDate);
                       dwgsobjfrm.SetText(2,5,"1");
                       // Str puts a sign space before positive numbers, and Trim removes it before
                       // "mm" is appended.
                       dwgsobjfrm.SetText(1,5,Conversion.Str(dwgsPltThk).Trim()+"mm");
                       dwgsobjfrm.SetText(2,3,Material);    
                   }
                   cadApp.ZoomExtents() ;
                  cadDoc.SaveAs(fp,AcSaveAsType.acR18_dwg,Type.Missing) ;
                  // Drawings without a title table are still saved and counted.
                  totals=(short)(totals+1);
               } 
               catch(Exception e) 
               {
                   Interaction.MsgBox("转换  "+fp+"  失败！！！"+e.ToString(),MsgBoxStyle.Critical,null);
               } 
               finally
               {
                   if(cadDoc!=null)cadDoc.Close(false,Type.Missing);
               }
               StatusBarPanel1.Text=fp ;
               Application.DoEvents();
		   }
		   }
		   if(PgressBar.Value==PgressBar.Maximum)
			   PgressBar.Value=0; 
		} 
		private void delmodelframeOfdwgs(string path) 
		{ 
			//删除path所在的文件夹中的所有DWG文件的图框
			PgressBar.PerformStep();

			string [] d=Directory.GetDirectories(path);
			foreach (string v in d) 
			{ 
        
				delmodelframeOfdwgs(v); 
			}            
           
			AcadBlock blk;
			AcadEntity dwgsobe;
			string[] fList=Directory.GetFiles(path);
			foreach(string fp in fList)
			{
				if(fp.ToUpper().EndsWith(".DWG"))
				{
					cadDoc=null;
					try
					{
						cadDoc=cadApp.Documents.Open(fp,Type.Missing,Type.Missing); 

						cadApp.ZoomExtents() ;
						blk=(AcadBlock)cadDoc.Blocks.Item(0);
						// The loop runs backward, so deleting an entity does not shift the indices
						// still to be visited.
						for(int i=blk.Count-1;i>=0;i--)
						{
							dwgsobe=(AcadEntity)blk.Item(i);
							// The match is by substring, so any layer whose name contains 框架 or 图框
							// loses all its entities.
							if(dwgsobe.Layer.IndexOf("框架")>=0
								|dwgsobe.Layer.IndexOf("图框")>=0
								)
								dwgsobe.Delete();
						}
						cadApp.ZoomExtents();
						cadDoc.SaveAs(fp,AcSaveAsType.acR18_dwg,Type.Missing) ;
						totals=(short)(totals+1);
					}
					catch(Exception e) 
					{
						Interaction.MsgBox("转换  "+fp+"  失败！！！"+e.ToString(),MsgBoxStyle.Critical,null);
					} 
					finally
					{
						if(cadDoc!=null)cadDoc.Close(false,Type.Missing); 
					}
					StatusBarPanel1.Text=fp ;
					Application.DoEvents();
				}
			}
			if(PgressBar.Value==PgressBar.Maximum)
				PgressBar.Value=0; 
		} 
		#endregion

		/// <summary>
		/// Like the other menu handlers below, it shows its tool form modally and disposes it once
		/// the dialog closes.
		/// </summary>
		private void cutsheetMenuItem_Click(object sender, System.EventArgs e)
		{
			Form ms=new cutplateForm();
			ms.ShowDialog();
			ms.Dispose();
		}

		private void fcDrawMenuItem_Click(object sender, System.EventArgs e)
		{
			Form ms=new printfcDrawForm();
			ms.ShowDialog();
			ms.Dispose();
		}

		private void scoreMenuItem_Click(object sender, System.EventArgs e)
		{
			Form ms=new scoreForm();
			ms.ShowDialog();
			ms.Dispose();
		}

		private void circleSawMenuItem_Click(object sender, System.EventArgs e)
		{
			Form ms=new cirSawForm();
			ms.ShowDialog();
			ms.Dispose();
		}

		private void circle2circleMenuItem_Click(object sender, System.EventArgs e)
		{
			this.OpenFileDialog1.Title="请选择要转换的CAD文件";
			// If the file dialog is cancelled, nothing happens. Otherwise both diameters are read
			// with Val, so blank or cancelled input becomes 0.
			if(this.OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK )
			{
				double fromcir=Conversion.Val(Interaction.InputBox("请输入需要转换的圆的直径：","","",-1,-1));
				double tocir=Conversion.Val(Interaction.InputBox("请输入转换后的新圆的直径：","","",-1,-1));
				// A new AutoCAD instance replaces whatever cadApp held before and is made visible
				// so the user can see the converted drawing.
				cadApp=new AcadApplicationClass();
				cadApp.Visible=true;
				cadDoc=cadApp.Documents.Open(this.OpenFileDialog1.FileName,Type.Missing,Type.Missing); 
				cadApp.ZoomExtents() ;

				// The value returned by circle2Circle is reported as the number of converted
				// circles. The regen command sent first redraws the drawing before the message is
				// echoed in the command line.
				long i=commfuncModule.circle2Circle(cadDoc,fromcir,tocir);
				cadDoc.SendCommand("re ");
				cadDoc.SendCommand("共转换了<"+i.ToString()+">个圆，它们目前都处在<临时圆>图层上！");
			}

		}

		private void cirployBtn_Click(object sender, System.EventArgs e)
		{
			Form ms=new cirPloyForm();
			ms.ShowDialog();
			ms.Dispose();
		}

		private void cirSaw2MenuItem_Click(object sender, System.EventArgs e)
		{
			Form ms=new cirSaw2Form();
			ms.ShowDialog();
			ms.Dispose();
		}
	}
}
