/*
 * Menu handlers on the main form that drive AutoCAD through COM to turn NC programs into drawings
 * and to run batch jobs over a folder of drawings. The folder handlers follow one pattern:
 * preselect the folder stored under "defaultdrawpath", save the new choice, start or reuse AutoCAD
 * in cadApp, reset the form counters totals and enums, call a batch helper, then report the counts
 * read back from those fields. The NC handlers make one drawing per source file in cadDoc. They
 * fill it through a converter object or by parsing the program line by line, then save it beside
 * the source as a 2004-format DWG. The template items only write chosen file paths into the config
 * XML.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using AutoCAD;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;

namespace mibevex
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// For each .NC or .LST file in the chosen folder, draws it into a fresh drawing from
        /// acadiso.dwt through the converter and saves it beside the source with ".nest" appended,
        /// so "cut.nc" becomes "cut.nc.nest".
        /// </summary>
        private void nestCADMenuItem_Click(object sender, System.EventArgs e)
        {
            // One converter instance serves the whole folder. setCadDoc points it at each new
            // drawing, and Clear runs after every save, so the next file starts from a cleared
            // converter.
            commfuncModule.TrumpfNCPG ncpg = new commfuncModule.TrumpfNCPG();
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Reuses the running AutoCAD when cadApp still answers. If cadApp is null or its
                // COM server is gone, setting Visible throws, and the catch starts a new instance
                // instead.
                try
                {
                    cadApp.Visible = true;
                }
                catch (Exception exc)
                {
                    cadApp = new AcadApplicationClass();
                    cadApp.Visible = true;
                }

                // Maximizes the AutoCAD main window by sending the system command to its handle.
                // The drawing active at this point is then closed before the batch begins.
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                //暂时停止编辑的dwg
                ((IAcadDocument)cadApp.ActiveDocument).Close();

                // GetFiles lists only the top level of the folder, so files in subfolders are not
                // converted.
                string[] files = System.IO.Directory.GetFiles(FolderBrowserDialog1.SelectedPath);

                foreach (string file in files)
                {
                    // Upper-casing makes the extension test case-insensitive, so "a.nc" and
                    // "B.Lst" both qualify; other files are passed over.
                    if ((file.ToUpper().EndsWith(".NC")) | (file.ToUpper().EndsWith(".LST")))
                    {
                        cadDoc = cadApp.Documents.Add("acadiso.dwt");
                        ncpg.setCadDoc(cadDoc);

                        ncpg.DrawNestCAD(file);
                        // Zooming to extents before SaveAs stores the drawing with the whole nest
                        // in view.
                        cadApp.ZoomExtents();
                        ((IAcadDocument)cadDoc).SaveAs(file + ".nest",
                                                            AcSaveAsType.acR2004_dwg, System.Reflection.Missing.Value);
                        ((IAcadDocument)cadDoc).Close();
                        ncpg.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Asks for a prefix and a folder (starting from the stored default) and hands both to
        /// addPrename2dwgs in a new AutoCAD instance. The count shown at the end is whatever totals
        /// holds when that call returns.
        /// </summary>
        private void addPrenameMenuItem_Click(object sender, System.EventArgs e)
        {
            string prename;
            // InputBox returns an empty string both on Cancel and on an empty answer, and that
            // value is passed on as the prefix.
            prename = Interaction.InputBox("请输入前缀：", "", "", -1, -1);
            string str = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
            // An empty config value means no folder was stored, so the dialog keeps its previous
            // SelectedPath.
            if (str != "")
            {
                FolderBrowserDialog1.SelectedPath = str;
            }

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {

                //默认绘图路径   
                commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);

                // Unlike the nest handlers, this always starts a new AutoCAD instance rather than
                // reusing cadApp. That instance is closed with SC_CLOSE once the batch returns.
                cadApp = new AcadApplicationClass();
                cadApp.Visible = true;

                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                PgressBar.Visible = true;


                //转换  
                totals = 0;
                // totals is a form field shared with the batch helpers. It is zeroed just above
                // before each run and read afterwards for the message.
                addPrename2dwgs(FolderBrowserDialog1.SelectedPath, prename);
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
                PgressBar.Visible = false;
                StatusBarPanel1.Text = "   No best, only better";

                // Conversion.Str puts a leading space before a non-negative number, so 12 files
                // show as " 12".
                Interaction.MsgBox("共改变CAD图纸文件名：" + Conversion.Str(totals) + " 个！", MsgBoxStyle.OkOnly, null);
            }

        }

        /// <summary>
        /// Same flow as the prefix command, but it asks for a name, passes it to DrawDwgsNum and
        /// repeats it in the closing count message.
        /// </summary>
        private void drawnumMenuItem_Click(object sender, System.EventArgs e)
        {
            string strdwg;

            string zucename = Interaction.InputBox("请输入姓名：", "", "", -1, -1);

            //在此获取默认绘图路径
            strdwg = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");

            if (strdwg != "")
            {
                FolderBrowserDialog1.SelectedPath = strdwg;
            }

            // The folder is written back as the new default only after OK, so cancelling leaves
            // the stored path untouched.
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                //默认绘图路径   
                commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);

                cadApp = new AcadApplicationClass();
                cadApp.Visible = true;

                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                PgressBar.Visible = true;


                //总共转换 
                totals = 0;
                DrawDwgsNum(FolderBrowserDialog1.SelectedPath, zucename);
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
                PgressBar.Visible = false;
                StatusBarPanel1.Text = "   No best, only better";

                Interaction.MsgBox(zucename + " 共绘制CAD图纸文件：" + Conversion.Str(totals) + " 个！", MsgBoxStyle.OkOnly, null);
            }

        }


        /// <summary>
        /// Runs delmodelframeOfdwgs over a chosen folder, but only after a Yes/No prompt that names
        /// the folder.
        /// </summary>
        private void delModelframeMenuItem_Click(object sender, System.EventArgs e)
        {
            string strdwg;

            //在此获取默认绘图路径
            strdwg = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");

            if (strdwg != "")
            {
                FolderBrowserDialog1.SelectedPath = strdwg;
            }

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Answering No skips everything, including saving the folder as the default, so
                // the config is not changed.
                if (Interaction.MsgBox("确实要删除目录 " + FolderBrowserDialog1.SelectedPath + " 中的所有文件中的图框吗?", MsgBoxStyle.YesNo, null) == MsgBoxResult.Yes)
                {

                    //默认绘图路径   
                    commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);

                    cadApp = new AcadApplicationClass();
                    cadApp.Visible = true;

                    commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                    PgressBar.Visible = true;


                    //转换  
                    totals = 0;
                    delmodelframeOfdwgs(FolderBrowserDialog1.SelectedPath);
                    commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);
                    PgressBar.Visible = false;
                    StatusBarPanel1.Text = "   No best, only better";

                    Interaction.MsgBox("共转换CAD图纸文件：" + Conversion.Str(totals) + " 个！", MsgBoxStyle.OkOnly, null);
                }
            }

        }

        /// <summary>
        /// Exports each drawing in a folder as an image through dwgsTojpgs with the model
        /// background temporarily forced white. It then writes a report to tmp.txt, shows it in
        /// Notepad and saves the image size data as myJPGSIZE.xml in the folder.
        /// </summary>
        private void dwgs2jpgs_Click(object sender, System.EventArgs e)
        {
            int i;

            // checkPC gates the command. On false the user is told to upgrade and nothing else
            // runs.
            if (commfuncModule.checkPC() == false)
            {
                Interaction.MsgBox("请升级到最新版的程序！", MsgBoxStyle.Information, "易构套件");
                return;
            }

            // enums counts failed files and indexes efilestr. It is zeroed before the batch so the
            // report lists only this run's failures.
            enums = 0;

            string strdwg;

            bool bRmDim;

            //在此获取默认绘图路径
            strdwg = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");

            if (strdwg != "")
            {
                FolderBrowserDialog1.SelectedPath = strdwg;
            }

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                //默认绘图路径   
                commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);

                cadApp = new AcadApplicationClass();

                // The answer is taken before AutoCAD is made visible and goes to dwgsTojpgs as its
                // second argument.
                if (Interaction.MsgBox("删除尺寸标注？", MsgBoxStyle.YesNo, null) == MsgBoxResult.Yes)
                {
                    bRmDim = true;
                }
                else
                {
                    bRmDim = false;
                }

                cadApp.Visible = true;

                // The current background is kept so it can be restored after the export. Setting
                // 0xffffff makes model space white while the images are produced.
                uint savecolor = cadApp.Preferences.Display.GraphicsWinModelBackgrndColor;
                cadApp.Preferences.Display.GraphicsWinModelBackgrndColor = (uint)0xffffff;

                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                PgressBar.Visible = true;

                //转换

                totals = 0;
                dwgsTojpgs(FolderBrowserDialog1.SelectedPath, bRmDim, true);

                PgressBar.Visible = false;
                StatusBarPanel1.Text = "   No best, only better";

                // The saved colour is put back before AutoCAD may be closed below, so the instance
                // does not keep the white background.
                cadApp.Preferences.Display.GraphicsWinModelBackgrndColor = savecolor;

                // tmp.txt is a relative name, so it is written in the process's current directory.
                // Notepad is opened later with the same relative name.
                using (StreamWriter sw = new StreamWriter("tmp.txt"))
                {
                sw.WriteLine("共成功转换CAD图纸文件：" + Conversion.Str(totals) + " 个！");

                // With failures, each failed path is written and reopened in AutoCAD. For enums of
                // 2, efilestr[0] and efilestr[1] are both written and opened.
                if (enums > 0)
                {
                    sw.WriteLine("下列 " + Conversion.Str(enums) + " 个文件转化失败！");
                    for (i = 0; i <= (enums - 1); i++)
                    {
                        sw.WriteLine(efilestr[i]);
                        cadDoc = cadApp.Documents.Open(efilestr[i]);
                    }

                }
                else
                {
                    // AutoCAD is closed only when every file converted.
                    commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);

                }

                sw.Close();
                }

                // Shell is called with wait set to false, so Notepad opens and this method
                // continues at once to the error display and the XML save.
                Interaction.Shell("notepad tmp.txt", AppWinStyle.NormalFocus, false, -1);


                // eInfo and jpgSizeInfo are cleared right after use so their contents do not reach
                // the next run.
                eInfo.display();
                eInfo.Clear();

                // The size data is saved next to the exported drawings, e.g. folder "D:\dwg" gives
                // "D:\dwg\myJPGSIZE.xml".
                jpgSizeInfo.saveAs(FolderBrowserDialog1.SelectedPath + @"\myJPGSIZE.xml");
                jpgSizeInfo.Clear();
            }


        }


        /// <summary>
        /// Shows the image width/height dialog modally and disposes it afterwards. A form shown
        /// with ShowDialog is only hidden when it closes, not disposed.
        /// </summary>
        private void jpgWHMenuItem_Click(object sender, System.EventArgs e)
        {
            jpgWHForm jpf = new jpgWHForm();
            jpf.ShowDialog();
            jpf.Dispose();
        }

        /// <summary>
        /// Stores the chosen frame template path under config key "modelframefile". Cancel leaves
        /// the stored value as it was.
        /// </summary>
        private void setCADFrameModelMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog1.Title = "请选择图纸框模板文件";
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileadd = OpenFileDialog1.FileName;


                commfuncModule.writeXml(commfuncModule.configFileName, "modelframefile", fileadd);

            }
        }

        /// <summary>
        /// Same pattern as the frame template, writing the chosen file to config key "modelfile".
        /// </summary>
        private void setFCmodelMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog1.Title = "请选择首检图模板文件";
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileadd = OpenFileDialog1.FileName;


                commfuncModule.writeXml(commfuncModule.configFileName, "modelfile", fileadd);

            }
        }

        /// <summary>
        /// Same pattern again, writing the chosen file to config key "listmodelpath".
        /// </summary>
        private void setListFileModelMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog1.Title = "请选择明细表模板文件";
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileadd = OpenFileDialog1.FileName;


                commfuncModule.writeXml(commfuncModule.configFileName, "listmodelpath", fileadd);

            }
        }

        /// <summary>
        /// Same export flow as dwgs2jpgs_Click, but with no dimension prompt, both flags to
        /// dwgsTojpgs set to false, and no myJPGSIZE.xml written.
        /// </summary>
        private void dwgsTojpgs2_Click(object sender, System.EventArgs e)
        {
            if (commfuncModule.checkPC() == false)
            {
                Interaction.MsgBox("请升级到最新版的程序！", MsgBoxStyle.Information, "易构套件");
                return;
            }

            enums = 0;

            string strdwg;

            //在此获取默认绘图路径
            strdwg = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");

            if (strdwg != "")
            {
                FolderBrowserDialog1.SelectedPath = strdwg;
            }

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                //默认绘图路径   
                commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);

                cadApp = new AcadApplicationClass();

                cadApp.Visible = true;

                uint savecolor = cadApp.Preferences.Display.GraphicsWinModelBackgrndColor;
                cadApp.Preferences.Display.GraphicsWinModelBackgrndColor = (uint)0xffffff;

                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                PgressBar.Visible = true;

                //转换

                totals = 0;
                dwgsTojpgs(FolderBrowserDialog1.SelectedPath, false, false);

                PgressBar.Visible = false;
                StatusBarPanel1.Text = "   No best, only better";

                cadApp.Preferences.Display.GraphicsWinModelBackgrndColor = savecolor;

                using (StreamWriter sw = new StreamWriter("tmp.txt"))
                {
                sw.WriteLine("共成功转换CAD图纸文件：" + Conversion.Str(totals) + " 个！");

                if (enums > 0)
                {


                    sw.WriteLine("下列 " + Conversion.Str(enums) + " 个文件转化失败！");
                    for (int i = 0; i <= (enums - 1); i++)
                    {
                        sw.WriteLine(efilestr[i]);
                        cadDoc = cadApp.Documents.Open(efilestr[i]);
                    }

                }
                else
                {
                    commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_CLOSE, 0);

                }

                sw.Close();
                }

                Interaction.Shell("notepad tmp.txt", AppWinStyle.NormalFocus, false, -1);


                eInfo.display();
                eInfo.Clear();
            }
        }

        /// <summary>
        /// Turns each .NCP part program in a folder into a drawing. The file must start with a "%"
        /// line, and every Part block is traced as yellow lines and arcs and labelled with its part
        /// code. The result is saved next to the source with the extension changed to ".part".
        /// </summary>
        private void ByabCADMenuItem_Click(object sender, System.EventArgs e)
        {

            double[] startpnt = new double[3];
            double[] endpnt = new double[3];
            double[] centerpnt = new double[3] { 0, 0, 0 };

            // starta and enda hold the arc angles from CalAngle and go straight to AddArc.
            double starta = 0;
            double enda = 0;

            double[] nextcontpnt = new double[3] { 0, 0, 0 };

            double[] secondpnt = new double[3];

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string aline;
                commfuncModule.BystronicNCPG bcpg = new commfuncModule.BystronicNCPG();

                AcadArc arc1;
                AcadLine line1;


                StreamReader sr;
                string[] partstr;
                string PARTNAME;
                string PLANNAME;

                // Same reuse-or-start pattern as the nest handler. Unlike that handler, the active
                // drawing is not closed here.
                try
                {
                    cadApp.Visible = true;
                }
                catch (Exception exc)
                {
                    cadApp = new AcadApplicationClass();
                    cadApp.Visible = true;
                }
                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                string[] files = System.IO.Directory.GetFiles(FolderBrowserDialog1.SelectedPath);

                foreach (string file in files)
                {
                    if (file.ToUpper().EndsWith(".NCP"))
                    {
                        using (sr = new StreamReader(file, System.Text.Encoding.Default))
                        {

                        // Strings.Trim turns a null from an empty file into "". An empty file
                        // therefore fails the "%" test and is skipped, like any file whose first
                        // trimmed line is not exactly "%".
                        aline = Strings.Trim(sr.ReadLine());
                        if (aline != "%")
                        {
                            sr.Close();
                        }
                        else
                        {
                            // Each accepted file gets a fresh drawing, and the position, origin,
                            // centre and angles are reset to zero, so parts from the previous file
                            // do not shift this one.
                            cadDoc = cadApp.Documents.Add("acadiso.dwt");

                            centerpnt[0] = 0;
                            centerpnt[1] = 0;
                            centerpnt[2] = 0;

                            starta = 0;
                            enda = 0;

                            startpnt[0] = 0;
                            startpnt[1] = 0;
                            nextcontpnt[0] = 0;
                            nextcontpnt[1] = 0;


                            while (true)
                            {
                                aline = Strings.Trim(sr.ReadLine());

                                // A Part header starts a block. Splitting on the double quote
                                // makes partstr[1] the text inside the first pair of quotes, so
                                // (<Part PartCode="A12" ...) gives "A12".
                                if (aline.IndexOf("(<Part PartCode=") >= 0)
                                {
                                    // The parser object is cleared at the start of every part, not
                                    // once per file.
                                    bcpg.Clear();
                                    partstr = aline.Split('"');
                                    PARTNAME = partstr[1];


                                    ((IAcadLayers)cadDoc.Layers).Add("partname");

                                    while (true)
                                    {
                                        aline = Strings.Trim(sr.ReadLine());

                                        // Type 2 draws a line from the current position to X,Y
                                        // plus the origin and moves there. Type 1 moves without
                                        // drawing. Types 3 and 4 draw arcs about centre I,J plus
                                        // the origin. Any other type draws nothing but still
                                        // reaches the end-tag test.
                                        if (bcpg.getContourType(aline) == 2)
                                        {
                                            endpnt[0] = startpnt[0];
                                            endpnt[1] = startpnt[1];

                                            secondpnt[0] = bcpg.getValFromCode(aline, "X") + nextcontpnt[0];
                                            secondpnt[1] = bcpg.getValFromCode(aline, "Y") + nextcontpnt[1];

                                            line1 = ((IAcadModelSpace)cadDoc.ModelSpace).AddLine(endpnt, secondpnt);
                                            line1.color = ACAD_COLOR.acYellow;

                                            startpnt[0] = secondpnt[0];
                                            startpnt[1] = secondpnt[1];
                                        }
                                        else if (bcpg.getContourType(aline) == 1)
                                        {
                                            endpnt[0] = startpnt[0];
                                            endpnt[1] = startpnt[1];

                                            secondpnt[0] = bcpg.getValFromCode(aline, "X") + nextcontpnt[0];
                                            secondpnt[1] = bcpg.getValFromCode(aline, "Y") + nextcontpnt[1];

                                            startpnt[0] = secondpnt[0];
                                            startpnt[1] = secondpnt[1];
                                        }
                                        else if (bcpg.getContourType(aline) == 3)
                                        {
                                            centerpnt[0] = bcpg.getValFromCode(aline, "I") + nextcontpnt[0];
                                            centerpnt[1] = bcpg.getValFromCode(aline, "J") + nextcontpnt[1];

                                            secondpnt[0] = startpnt[0];
                                            secondpnt[1] = startpnt[1];

                                            endpnt[0] = bcpg.getValFromCode(aline, "X") + nextcontpnt[0];
                                            endpnt[1] = bcpg.getValFromCode(aline, "Y") + nextcontpnt[1];

                                            // AutoCAD sweeps an arc counterclockwise from its
                                            // start angle to its end angle. For type 3 the start
                                            // angle is taken at the target and the end angle at
                                            // the current point, which gives a clockwise path from
                                            // the current position to the target. The radius is
                                            // measured to the target.
                                            starta = commfuncModule.CalAngle((endpnt[0] - centerpnt[0]), (endpnt[1] - centerpnt[1]));
                                            enda = commfuncModule.CalAngle((secondpnt[0] - centerpnt[0]), (secondpnt[1] - centerpnt[1]));

                                            arc1 = ((IAcadModelSpace)cadDoc.ModelSpace).AddArc(centerpnt,
                                                System.Math.Sqrt((centerpnt[0] - endpnt[0]) * (centerpnt[0] - endpnt[0]) + (centerpnt[1] - endpnt[1]) * (centerpnt[1] - endpnt[1])),
                                                starta, enda);

                                            // The new position is read from the arc's StartPoint,
                                            // which for type 3 is the target as AutoCAD placed it
                                            // on the circle. The next segment then joins the arc
                                            // exactly even when X,Y lies slightly off the radius.
                                            startpnt[0] = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc1.StartPoint, new object[] { 0 }, null));
                                            startpnt[1] = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc1.StartPoint, new object[] { 1 }, null));

                                            arc1.color = ACAD_COLOR.acYellow;

                                        }
                                        else if (bcpg.getContourType(aline) == 4)
                                        {
                                            centerpnt[0] = bcpg.getValFromCode(aline, "I") + nextcontpnt[0];
                                            centerpnt[1] = bcpg.getValFromCode(aline, "J") + nextcontpnt[1];

                                            endpnt[0] = startpnt[0];
                                            endpnt[1] = startpnt[1];

                                            secondpnt[0] = bcpg.getValFromCode(aline, "X") + nextcontpnt[0];
                                            secondpnt[1] = bcpg.getValFromCode(aline, "Y") + nextcontpnt[1];

                                            // For type 4 the angles run from the current point to
                                            // the target, a counterclockwise sweep, and the radius
                                            // is measured to the current point.
                                            starta = commfuncModule.CalAngle((endpnt[0] - centerpnt[0]), (endpnt[1] - centerpnt[1]));
                                            enda = commfuncModule.CalAngle((secondpnt[0] - centerpnt[0]), (secondpnt[1] - centerpnt[1]));

                                            arc1 = ((IAcadModelSpace)cadDoc.ModelSpace).AddArc(centerpnt,
                                                System.Math.Sqrt((centerpnt[0] - endpnt[0]) * (centerpnt[0] - endpnt[0]) + (centerpnt[1] - endpnt[1]) * (centerpnt[1] - endpnt[1])),
                                                starta, enda);

                                            // Here the arc's EndPoint is the target, so it becomes
                                            // the new position.
                                            startpnt[0] = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc1.EndPoint, new object[] { 0 }, null));
                                            startpnt[1] = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc1.EndPoint, new object[] { 1 }, null));

                                            arc1.color = ACAD_COLOR.acYellow;
                                        }

                                        // The inner loop ends at the closing Part tag, or at the
                                        // end of the file when that tag is missing.
                                        if (aline.IndexOf("(</Part>)") >= 0 || sr.Peek() == -1)
                                        {
                                            break;
                                        }
                                    }


                                    // After a part is closed, the drawing extents extmin and
                                    // extmax cover every part drawn so far in this file.
                                    double[] ptlow = new double[3];
                                    double[] pthigh = new double[3];

                                    cadApp.ZoomExtents();
                                    //全屏显示缩放倍数

                                    //寻找所有实体中的最低点和最高点，通过这2个很容易定位最小包络线
                                    ptlow = (double[])cadDoc.GetVariable("extmin");
                                    pthigh = (double[])cadDoc.GetVariable("extmax");


                                    // The next origin is the top-left of the extents. The label is
                                    // written there with one eighth of the extents height, and the
                                    // origin then moves up by that height. For extents
                                    // (0,0)-(100,80), the text sits at (0,80) with height 10 and
                                    // the next part starts from (0,90), so parts stack upward.
                                    nextcontpnt[0] = ptlow[0];
                                    nextcontpnt[1] = pthigh[1];
                                    startpnt[0] = ptlow[0];
                                    startpnt[1] = pthigh[1];

                                    //整个零件绘制完后

                                    //沿着左上角

                                    AcadText tObj;

                                    // AddText gets 20.0 as a starting height, which the next line
                                    // replaces with the computed one.
                                    tObj = ((IAcadModelSpace)cadDoc.ModelSpace).AddText(PARTNAME, nextcontpnt, 20.0);

                                    tObj.Height = (pthigh[1] - ptlow[1]) / 8.0;
                                    // The label goes on the partname layer added when the Part
                                    // header was read.
                                    tObj.Layer = "partname";


                                    nextcontpnt[1] = nextcontpnt[1] + (pthigh[1] - ptlow[1]) / 8.0;
                                    startpnt[1] = startpnt[1] + (pthigh[1] - ptlow[1]) / 8.0;

                                    cadApp.ZoomExtents();

                                    // "re" is the standard alias for REGEN. The trailing space
                                    // ends the command as Enter would.
                                    cadDoc.SendCommand("re ");

                                }
                                else if (aline.IndexOf("(<Plan JobCode=") >= 0)
                                {
                                    partstr = aline.Split('"');
                                    PLANNAME = partstr[1];

                                }


                                // The outer loop stops at end of file. Lines outside Part blocks
                                // are read and passed over, except a Plan header, which sets
                                // PLANNAME.
                                if (sr.Peek() == -1)
                                {
                                    break;
                                }
                            }


                            sr.Close();

                            // aline is reused for the output path. ChangeExtension replaces the
                            // extension, so "job.ncp" is saved as "job.part" in 2004 DWG format.
                            aline = Path.ChangeExtension(file, ".part");

                            cadDoc.SaveAs(aline, AcSaveAsType.acR2004_dwg, System.Reflection.Missing.Value);
                            cadDoc.Close();
                        }
                        }
                    }

                }


            }

        }

        /// <summary>
        /// Same flow as nestCADMenuItem_Click, applied to .NCP files with the other converter
        /// class. The output name replaces the extension instead of appending to it, so "job.ncp"
        /// becomes "job.nest".
        /// </summary>
        private void BytCadNestMenuItem20_Click(object sender, System.EventArgs e)
        {


            commfuncModule.BystronicNCPG ncpg = new commfuncModule.BystronicNCPG();

            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string nc_str;

                try
                {
                    cadApp.Visible = true;
                }
                catch (Exception exc)
                {
                    cadApp = new AcadApplicationClass();
                    cadApp.Visible = true;
                }

                commfuncModule.SendMessage((int)cadApp.HWND, commfuncModule.WM_SYSCOMMAND, commfuncModule.SC_MAXIMIZE, 0);

                //暂时停止编辑的dwg
                ((IAcadDocument)cadApp.ActiveDocument).Close();

                string[] files = System.IO.Directory.GetFiles(FolderBrowserDialog1.SelectedPath);

                foreach (string file in files)
                {
                    if (file.ToUpper().EndsWith(".NCP"))
                    {
                        cadDoc = cadApp.Documents.Add("acadiso.dwt");
                        ncpg.setCadDoc(cadDoc);

                        ncpg.DrawNestCAD(file);
                        cadApp.ZoomExtents();
                        nc_str = Path.ChangeExtension(file, ".nest");
                        ((IAcadDocument)cadDoc).SaveAs(nc_str,
                                                            AcSaveAsType.acR2004_dwg, System.Reflection.Missing.Value);
                        ((IAcadDocument)cadDoc).Close();
                        ncpg.Clear();
                    }
                }

            }


        }

        private void NCtoMesserMenuItem20_Click(object sender, System.EventArgs e)
        {


        }
    }
}
