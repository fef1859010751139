/*
 * Batch-processes every DWG file in a directory tree, handling subfolders before the folder's own
 * files, through the shared AutoCAD instance cadApp and the shared cadDoc field. The three
 * dwgs2dxfs variants clean up each drawing and save it as an AutoCAD 2004 DXF beside the source.
 * Variants _1 and _2 also recolour the linework into one red outline and green inner contours,
 * while _0 passes the drawing to adjustDrawing. The two check-drawing variants replace the
 * drawing's frame with a scaled template block, fill in its title fields, and save a DWG copy with
 * an "_fc" suffix. Every variant steps the progress bar once per folder, counts successes in
 * totals, shows each file in the status bar and pumps the message loop.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using System.Drawing.Drawing2D;
using Microsoft.VisualBasic;

namespace mibevex
{
    using static commfuncModule;

	public partial class mainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Only paths with no space anywhere are processed, because GetFiles returns full paths and
        /// the test runs on the whole path, not just the file name. bChangEllipse is passed on
        /// unchanged to every subfolder.
        /// </summary>
        private void dwgs2dxfs_2(string path, bool bChangEllipse)
        {
            // This runs once per recursive call, so the bar advances once per folder, not once per
            // file; the check at the end wraps it back to zero.
            PgressBar.PerformStep();
            string[] files;
            int i;
            AutoCAD.AcadBlock acadBlk;
            AutoCAD.AcadEntity ent;
            Int32 idx;
            myContour[] contours;
            bool bold;
            int n;
            string[] childDirs = Directory.GetDirectories(path);
            foreach (string childDir in childDirs)
            {
                dwgs2dxfs_2(childDir, bChangEllipse);
            }
            files = Directory.GetFiles(path);
            foreach (string filename in files)
            {
                if (((filename.ToUpper().EndsWith(".DWG")) && (filename.IndexOf(" ") < 0)))
                {
                    cadDoc = null;
                    try
                    {
                        cadDoc = cadApp.Documents.Open(filename);
                        acadBlk = cadDoc.Blocks.Item(0);
                        // The selection set is created on each newly opened document and is not
                        // used again in this method.
                        cadDoc.SelectionSets.Add("mycontour");
                        cadApp.ZoomExtents();
                        clear_nopart_explode(cadDoc);
                        if (bChangEllipse)
                            converEllipses(cadDoc);

                        // Slot 0 is never used because idx is incremented before each pass, so the
                        // first contour is contours[1]. A drawing needing more than 6000 passes
                        // raises IndexOutOfRangeException, which the catch records as a failed
                        // file.
                        contours = new myContour[6001];
                        idx = 0;
                        do
                        {
                            idx = idx + 1;
                            contours[idx] = new myContour();
                            // Each pass hands only the first non-red entity to CloseIt. True ends
                            // the scan; false throws an exception with an empty message, which is
                            // logged as the path followed by a bare colon.
                            for (i = 0; i <= (acadBlk.Count - 1); i++)
                            {
                                ent = acadBlk.Item(i);
                                if (ent.color != AutoCAD.ACAD_COLOR.acRed)
                                {
                                    if (contours[idx].CloseIt(ent, cadDoc))
                                        break;
                                    else
                                        throw new Exception("");
                                }

                            }
                            // Passes repeat until every non-red entity left in the block has
                            // EntType cadUn. Red entities are skipped by both scans.
                            bold = true;
                            for (i = 0; i <= (acadBlk.Count - 1); i++)
                            {
                                ent = acadBlk.Item(i);
                                if ((ent.color != AutoCAD.ACAD_COLOR.acRed) && (mylineType.cadUn != EntType(ent)))
                                {
                                    bold = false;
                                    break;
                                }
                            }
                        } while (!(bold));
                        // Only the longest contour ends up as OutLine. n holds the current
                        // longest; when a longer one appears, the old holder is demoted. For
                        // lengths 5, 9 and 3, contour 1 starts as OutLine, 9 > 5 makes 1 InLine
                        // and 2 OutLine, and 3 < 9 makes 3 InLine. Because the test is strict, on
                        // a tie the earlier contour keeps OutLine.
                        contours[1].type = mycontourType.OutLine;
                        n = 1;
                        for (i = 1; i <= (idx - 1); i++)
                        {
                            if (contours[n].length < contours[i + 1].length)
                            {
                                contours[n].type = mycontourType.InLine;
                                contours[i + 1].type = mycontourType.OutLine;
                                n = i + 1;
                            }
                            else
                            {
                                contours[i + 1].type = mycontourType.InLine;
                            }
                        }
                        // Inner contours turn green and the outline red. Each slot is cleared
                        // after recolouring so the contour objects are not held once the file is
                        // finished.
                        for (i = 1; i <= idx; i++)
                        {
                            if (contours[i].type == mycontourType.InLine)
                            {
                                contours[i].changeColor(AutoCAD.ACAD_COLOR.acGreen, cadDoc);
                            }
                            else if (contours[i].type == mycontourType.OutLine)
                            {
                                contours[i].changeColor(AutoCAD.ACAD_COLOR.acRed, cadDoc);
                            }
                            contours[i] = null;
                        }
                        cadApp.ZoomExtents();
                        // totals is only reached when no step above threw.
                        totals = (short)(totals + 1);
                    }
                    catch (Exception ex)
                    {
                        // Failed paths go into efilestr at position enums and into eInfo with the
                        // exception text. Processing then continues with the next file.
                        efilestr[enums] = filename;
                        enums = enums + 1;
                        eInfo.add(filename + ":" + ex.Message);
                    }
                    // Substring drops the 4-character ".dwg"; SaveAs then adds its own DXF
                    // extension. cadDoc is null if Open threw.
                    if (cadDoc != null)
                    {
                        // The save sits outside the try/catch, so a drawing that failed part-way
                        // is still written as DXF. The finally block closes the document even if
                        // SaveAs throws, but that exception still leaves this method.
                        try
                        {
                            cadDoc.SaveAs(filename.Substring(0, filename.Length - 4), AutoCAD.AcSaveAsType.ac2004_dxf);
                        }
                        finally
                        {
                            cadDoc.Close(false);
                        }
                    }

                    StatusBarPanel1.Text = filename;
                    // DoEvents lets the status bar and progress bar repaint during the long batch.
                    Application.DoEvents();
                }
            }
            // This resets the bar when it is full, so later folders start a new cycle.
            if ((PgressBar.Value == PgressBar.Maximum))
            {
                PgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Unlike dwgs2dxfs_2, there is no space filter, no ellipse option and no call to
        /// clear_nopart_explode. Cleanup and contour building are done inline, and contours grow
        /// through AddEnt rather than CloseIt.
        /// </summary>
        private void dwgs2dxfs_1(string path)
        {
            PgressBar.PerformStep();
            string[] files;
            int i;
            AutoCAD.AcadBlock acadBlk;
            AutoCAD.AcadEntity ent;
            AutoCAD.AcadAcCmColor cor, gCor;
            Int32 idx;
            myContour[] contours;
            bool bold;
            bool added;
            int n;
            string[] childDirs = Directory.GetDirectories(path);
            foreach (string childDir in childDirs)
            {
                dwgs2dxfs_1(childDir);
            }
            files = Directory.GetFiles(path);
            foreach (string filename in files)
            {
                if ((filename.ToUpper().EndsWith(".DWG")))
                {
                    cadDoc = null;
                    try
                    {
                        cadDoc = cadApp.Documents.Open(filename);
                        acadBlk = cadDoc.Blocks.Item(0);
                        i = 0;
                        do
                        {


                            // Everything not on layer "0", and every raster image, is deleted.
                            // After a deletion the index is set to -1 so the scan restarts at 0,
                            // because the remaining items shift down. A block that is empty when
                            // opened makes Item(0) throw, which is reported as a failure.
                            if (((acadBlk.Item(i).Layer != "0") || (acadBlk.Item(i).ObjectName == "AcDbRasterImage")))
                            {

                                acadBlk.Item(i).Delete();
                                i = -1;
                            }
                            i = i + 1;
                        } while (i != acadBlk.Count);
                        cadApp.ZoomExtents();
                        contours = new myContour[6001];
                        acadBlk = cadDoc.Blocks.Item(0);
                        i = 0;
                        do
                        {
                            ent = acadBlk.Item(i);
                            // Only cor's Red component is used later, and SetRGB sets it to 255.
                            // The contour loops below therefore skip any entity whose true-colour
                            // red is 255, whatever its green and blue values.
                            cor = ent.TrueColor;
                            gCor = ent.TrueColor;
                            cor.SetRGB(255, 0, 0);
                            gCor.SetRGB(0, 255, 0);
                            // Each lightweight polyline on layer "0" is exploded into its segments
                            // and then deleted. The scan restarts from the start so the new
                            // segments are visited too.
                            if (((ent.ObjectName == "AcDbPolyline") && (ent.Layer == "0")))
                            {
                                ((AutoCAD.AcadLWPolyline)ent).Explode();
                                ent.Delete();
                                i = -1;
                            }
                            i = i + 1;
                        } while (i != acadBlk.Count);
                        idx = 0;
                        do
                        {
                            idx = idx + 1;
                            contours[idx] = new myContour();
                            added = false;
                            // The inner loop stops as soon as AddEnt accepts one entity or the
                            // contour reports itself closed.
                            do
                            {
                                for (i = 0; i <= (acadBlk.Count - 1); i++)
                                {
                                    ent = acadBlk.Item(i);
                                    if ((ent.TrueColor.Red != cor.Red))
                                    {
                                        if (contours[idx].AddEnt(ent))
                                        {
                                            added = true;
                                            break;
                                        }

                                    }
                                }
                            } while (!added && !(contours[idx].isClosed));
                            bold = true;
                            for (i = 0; i <= (acadBlk.Count - 1); i++)
                            {
                                ent = acadBlk.Item(i);
                                if ((ent.TrueColor.Red != cor.Red) && (mylineType.cadUn != EntType(ent)))
                                {
                                    bold = false;
                                    break;
                                }
                            }
                        } while (!(bold));
                        contours[1].type = mycontourType.OutLine;
                        n = 1;
                        for (i = 1; i <= (idx - 1); i++)
                        {
                            if (contours[n].length < contours[i + 1].length)
                            {
                                contours[n].type = mycontourType.InLine;
                                contours[i + 1].type = mycontourType.OutLine;
                                n = i + 1;
                            }
                            else
                            {
                                contours[i + 1].type = mycontourType.InLine;
                            }
                        }
                        for (i = 1; i <= idx; i++)
                        {
                            if (contours[i].type == mycontourType.InLine)
                            {
                                contours[i].changeColor(AutoCAD.ACAD_COLOR.acGreen, cadDoc);
                            }
                            else if (contours[i].type == mycontourType.OutLine)
                            {
                                contours[i].changeColor(AutoCAD.ACAD_COLOR.acRed, cadDoc);
                            }
                            contours[i] = null;
                        }
                        cadApp.ZoomExtents();
                        // Here the save is inside the try, so a drawing that fails is closed
                        // without writing any DXF.
                        cadDoc.SaveAs(filename.Substring(0, filename.Length - 4), AutoCAD.AcSaveAsType.ac2004_dxf);
                        totals = (short)(totals + 1);
                    }
                    catch (Exception ex)
                    {
                        // A critical message box opens for each failure and halts the batch until
                        // it is dismissed.
                        Interaction.MsgBox("转换  " + filename + "  失败！！！" + ex.ToString(), MsgBoxStyle.Critical);
                    }
                    // Close(false) throws away unsaved changes; only the SaveAs output is written.
                    if (cadDoc != null)
                        cadDoc.Close(false);
                    StatusBarPanel1.Text = filename;
                    Application.DoEvents();
                }
            }
            if ((PgressBar.Value == PgressBar.Maximum))
            {
                PgressBar.Value = 0;
            }
        }

        /// <summary>
        /// This variant does cleanup and zoom, then leaves the rest to adjustDrawing. A false
        /// result is treated as a failure and recorded in efilestr.
        /// </summary>
        private void dwgs2dxfs_0(string path)
        {
            PgressBar.PerformStep();
            string[] files;
            string[] childDirs = Directory.GetDirectories(path);
            foreach (string childDir in childDirs)
            {
                dwgs2dxfs_0(childDir);
            }
            files = Directory.GetFiles(path);
            foreach (string filename in files)
            {
                if ((filename.ToUpper().EndsWith(".DWG")))
                {
                    cadDoc = null;
                    try
                    {
                        cadDoc = cadApp.Documents.Open(filename);
                        clear_nopart_explode(cadDoc);
                        cadApp.ZoomExtents();
                        if (!adjustDrawing(cadDoc))
                        {
                            throw new Exception("");
                        }
                        totals = (short)(totals + 1);
                    }
                    catch (Exception ex)
                    {
                        efilestr[enums] = filename;
                        enums = enums + 1;
                    }
                    if (cadDoc != null)
                    {
                        // This runs even when adjustDrawing returned false or threw, so failed
                        // drawings are still saved as DXF. It is outside the try, so an exception
                        // here leaves the method.
                        cadDoc.SaveAs(filename.Substring(0, filename.Length - 4), AutoCAD.AcSaveAsType.ac2004_dxf);
                        cadDoc.Close(false);
                    }
                    StatusBarPanel1.Text = filename;
                    Application.DoEvents();
                }
            }
            if ((PgressBar.Value == PgressBar.Maximum))
            {
                PgressBar.Value = 0;
            }
        }

        /// <summary>
        /// modelfile is the drawing inserted as the new frame; it is passed unchanged to every
        /// subfolder.
        /// </summary>
        private void dwgs2firstcheckdwgs(string path, string modelfile)
        {
            PgressBar.PerformStep();
            string str;
            string[] files;
            Int16 eCount;
            string[] arr;
            string[] childDirs = Directory.GetDirectories(path);
            foreach (string childDir in childDirs)
            {
                dwgs2firstcheckdwgs(childDir, modelfile);
            }
            files = Directory.GetFiles(path);
            foreach (string filename in files)
            {
                // IndexOf <= 0 skips "_fc" outputs from earlier runs, but a name that starts with
                // "_fc" is still processed.
                if ((filename.ToUpper().EndsWith(".DWG") && (Path.GetFileName(filename).IndexOf("_fc") <= 0)))
                {
                    cadDoc = null;
                    try
                    {
                        cadDoc = cadApp.Documents.Open(filename);
                        eCount = 0;
                        AutoCAD.AcadBlock acadBlk = cadDoc.Blocks.Item(0);
                        double[] pmax = new double[3] { 0, 0, 0 };
                        double[] pmin = new double[3] { 0, 0, 0 };
                        double[] pmax1 = new double[3] { 0, 0, 0 };
                        double[] pmin1 = new double[3] { 0, 0, 0 };
                        // Among polylines on layer "框架", the first one's bounds are stored. The
                        // second replaces them only if its minimum X is larger, and the scan then
                        // stops, so the rightmost of the first two frames is used. If none are
                        // found, every bound stays 0.
                        for (int i = 0; i <= acadBlk.Count - 1; i++)
                        {
                            var ent = acadBlk.Item(i);
                            if (((ent.ObjectName == "AcDbPolyline") && (ent.Layer == "框架")))
                            {
                                eCount = (Int16)(eCount + 1);
                                object minPt, maxPt;
                                ent.GetBoundingBox(out minPt, out maxPt);
                                pmin1 = (double[])minPt;
                                pmax1 = (double[])maxPt;
                                if ((eCount > 1))
                                {
                                    if ((pmin[0] < pmin1[0]))
                                    {
                                        pmax[0] = pmax1[0];
                                        pmax[1] = pmax1[1];
                                        pmin[0] = pmin1[0];
                                        pmin[1] = pmin1[1];
                                    }
                                    break;
                                }
                                else
                                {
                                    pmax[0] = pmax1[0];
                                    pmax[1] = pmax1[1];
                                    pmin[0] = pmin1[0];
                                    pmin[1] = pmin1[1];
                                }
                            }
                        }
                        double k;
                        // The frame height scales the template, which is taken to be 1400 units
                        // tall. For a frame from y = 0 to 2800, k = 2. If no frame was found, k is
                        // 0.
                        k = (pmax[1] - pmin[1]) / 1400;
                        acadBlk = cadDoc.Blocks.Item(0);
                        int i1 = 0;
                        do
                        {


                            // Frame entities on layers "框架" and "图框" are deleted with the same
                            // restart-from-zero scan, and before the template is inserted. The
                            // template's own pieces may use those layers, so doing this after
                            // insertion would delete them.
                            if (((acadBlk.Item(i1).Layer == "框架") || (acadBlk.Item(i1).Layer == "图框")))
                            {
                                acadBlk.Item(i1).Delete();
                                i1 = -1;
                            }
                            i1 = i1 + 1;
                        } while (i1 != acadBlk.Count);
                        cadApp.ZoomExtents();
                        pmin[0] = pmin[0] - 0;
                        // The insertion point moves up by one eighth of the frame height, so in
                        // the 0 to 2800 example it lands at y = 350.
                        pmin[1] = pmin[1] + (pmax[1] - pmin[1]) / 8;
                        // Exploding leaves the template's parts in model space, and deleting the
                        // block reference afterwards avoids a duplicate copy.
                        var acadEnt = cadDoc.ModelSpace.InsertBlock(pmin, modelfile, k, k, k, 0);
                        acadEnt.Explode();
                        acadEnt.Delete();
                        acadBlk = cadDoc.Blocks.Item(0);
                        arr = filename.Split('\\', '/');
                        // The template placeholder is replaced by the file name without its
                        // four-character extension.
                        replaceAllText("xxxxxxxxx", arr[arr.Length - 1].Substring(0, arr[arr.Length - 1].Length - 4), cadDoc);
                        cadApp.ZoomExtents();
                        // The "_fc" suffix marks the output, and the filter above skips such files
                        // on later runs.
                        str = filename.Substring(0, filename.Length - 4) + "_fc";
                        cadDoc.SaveAs(str, AutoCAD.AcSaveAsType.ac2004_dwg);
                        totals = (short)(totals + 1);
                    }
                    catch (Exception ex)
                    {
                        Interaction.MsgBox("转换  " + filename + "  失败！！！" + ex.ToString(), MsgBoxStyle.Critical);
                    }
                    if (cadDoc != null)
                        cadDoc.Close(false);
                    StatusBarPanel1.Text = filename;
                    Application.DoEvents();
                }
            }
            if ((PgressBar.Value == PgressBar.Maximum))
            {
                PgressBar.Value = 0;
            }
        }
        /// <summary>
        /// Returns the text of the first MText on layer "框架" that contains "mm" after its first
        /// character, or an empty string if there is none.
        /// </summary>
        private string findmm(AutoCAD.AcadDocument cadDoc)
        {
            var acadBlk = cadDoc.Blocks.Item(0);
            for (int i = 0; i <= acadBlk.Count - 1; i++)
            {
                var ent = acadBlk.Item(i);

                if ((ent.ObjectName == "AcDbMText" && ent.Layer == "框架"))
                {
                    var texts = ((AutoCAD.AcadMText)ent).TextString;
                    if (texts.IndexOf("mm") > 0)
                    {
                        return texts;

                    }

                }
            }
            return "";

        }
        /// <summary>
        /// This method works like dwgs2firstcheckdwgs, but it also carries title-block values from
        /// an existing table on layer "框架" into the inserted template.
        /// </summary>
        private void dwgs2btcheckdwgs(string path, string modelfile)
        {
            PgressBar.PerformStep();
            string str;
            string[] files;
            Int16 eCount;
            string[] arr;
            // These values are emptied for each file, so a file without a table takes none of the
            // previous file's values.
            string hth = "", drawname = "", gjtm = "", mater = "";
            double k;
            AutoCAD.AcadTable t=null;
            string[] childDirs = Directory.GetDirectories(path);
            foreach (string childDir in childDirs)
            {
                dwgs2btcheckdwgs(childDir, modelfile);
            }
            files = Directory.GetFiles(path);
            foreach (string filename in files)
            {
                if ((filename.ToUpper().EndsWith(".DWG") && (Path.GetFileName(filename).IndexOf("_fc") <= 0)))
                {
                    cadDoc = null;
                    hth = drawname = gjtm = mater = "";
                    try
                    {
                        cadDoc = cadApp.Documents.Open(filename);
                        eCount = 0;
                        AutoCAD.AcadBlock acadBlk = cadDoc.Blocks.Item(0);
                        double[] pmax = new double[3] { 0, 0, 0 };
                        double[] pmin = new double[3] { 0, 0, 0 };
                        double[] pmax1 = new double[3] { 0, 0, 0 };
                        double[] pmin1 = new double[3] { 0, 0, 0 };
                        for (int i = 0; i <= acadBlk.Count - 1; i++)
                        {
                            var ent = acadBlk.Item(i);

                            // If several tables qualify, the last one read wins. The break in the
                            // polyline branch ends the scan, so a table placed after the second
                            // frame polyline is never read.
                            if ((ent.ObjectName == "AcDbTable" && ent.Layer == "框架"))
                            {
                                t = (AutoCAD.AcadTable)ent;
                                hth = t.GetText(1, 1);
                                drawname = t.GetText(2, 6);
                                mater = t.GetText(2, 3);
                                gjtm = t.GetText(1, 5);
                            }
                            else if ((ent.ObjectName.IndexOf("Polyline") > 0) && (ent.Layer == "框架"))
                            {
                                eCount = (Int16)(eCount + 1);
                                object minPt, maxPt;
                                ent.GetBoundingBox(out minPt, out maxPt);
                                pmin1 = (double[])minPt;
                                pmax1 = (double[])maxPt;

                                if ((eCount > 1))
                                {
                                    if ((pmin[0] < pmin1[0]))
                                    {
                                        pmax[0] = pmax1[0];
                                        pmax[1] = pmax1[1];
                                        pmin[0] = pmin1[0];
                                        pmin[1] = pmin1[1];
                                    }
                                    break;
                                }
                                else
                                {
                                    pmax[0] = pmax1[0];
                                    pmax[1] = pmax1[1];
                                    pmin[0] = pmin1[0];
                                    pmin[1] = pmin1[1];
                                }
                            }
                        }
                        // The template is taken to be 3175 units tall and is enlarged by 1.1. For
                        // a frame 3175 high, k = 1.1, and the insertion point moves right by
                        // 1171.5 and up by 839.3.
                        k = (pmax[1] - pmin[1]) / 3175*1.1;//1.1是缩放比
                        pmin[0] = pmin[0] + (1065) * k;
                        pmin[1] = pmin[1] + (763) * k;
                        // findmm must run before the frame layer is deleted, because the MText it
                        // reads is on that layer.
                        string mm = findmm(cadDoc);
                        acadBlk = cadDoc.Blocks.Item(0);
                        int i1 = 0;
                        do
                        {


                            if (((acadBlk.Item(i1).Layer == "框架") || (acadBlk.Item(i1).Layer == "图框")))
                            {
                                acadBlk.Item(i1).Delete();
                                i1 = -1;
                            }
                            i1 = i1 + 1;
                        } while (i1 != acadBlk.Count);
                        var acadEnt = cadDoc.ModelSpace.InsertBlock(pmin, modelfile, k, k, k, 0);
                        acadEnt.Explode();
                        acadEnt.Delete();
                        acadBlk = cadDoc.Blocks.Item(0);

                        bool fl = false;

                        for (int i = 0; i <= acadBlk.Count - 1; i++)
                        {
                            var ent = acadBlk.Item(i);

                            if ((ent.ObjectName == "AcDbTable" && ent.Layer == "框架"))
                            {
                                t = (AutoCAD.AcadTable)ent;
                                // The inserted template's table is found by the marker "合同号" in
                                // its cell (0,0). Its target cells differ from the source cells
                                // read above.
                                if (t.GetText(0, 0).IndexOf("合同号") >= 0)
                                {
                                    fl = true;
                                    break;
                                }

                            }
                        }
                        if (fl)
                        {
                            t.SetText(0, 5, hth);
                            t.SetText(0, 7, drawname);
                            t.SetText(1, 3, mater);
                            t.SetText(1, 5, gjtm);
                        }
                        else
                        {
                            // When no template table is found, text placeholders are replaced
                            // instead. drawnum falls back to the file name without its extension,
                            // and the other fields are left as they are when empty.
                            if (hth != "")
                            {
                                replaceAllText("drawnum", hth, cadDoc);
                            }
                            else
                            {
                                arr = filename.Split('\\', '/');

                                replaceAllText("drawnum", arr[arr.Length - 1].Substring(0, arr[arr.Length - 1].Length - 4), cadDoc);

                            }
                            if (drawname != "")
                            {
                                replaceAllText("drawname", drawname, cadDoc);
                            }
                            if (mater != "")
                            {
                                replaceAllText("mater", mater, cadDoc);
                            }
                            if (gjtm != "")
                            {
                                replaceAllText("xxmm", gjtm, cadDoc);
                            }
                            else
                            {
                                // If the table gave no value, the MText found by findmm is used.
                                // If that is also empty, "xxmm" stays in the drawing.
                                gjtm = mm;
                                if (gjtm != "")
                                {
                                    replaceAllText("xxmm", gjtm, cadDoc);
                                }
                            }
                        }
                        cadApp.ZoomExtents();
                        // Only successful files are saved, as DWG with the "_fc" suffix;
                        // Close(false) then discards any further changes.
                        str = filename.Substring(0, filename.Length - 4) + "_fc";
                        cadDoc.SaveAs(str, AutoCAD.AcSaveAsType.ac2004_dwg);
                        totals = (short)(totals + 1);
                    }
                    catch (Exception ex)
                    {
                        Interaction.MsgBox("转换  " + filename + "  失败！！！" + ex.ToString(), MsgBoxStyle.Critical);
                    }
                    if (cadDoc != null)
                        cadDoc.Close(false);
                    StatusBarPanel1.Text = filename;
                    Application.DoEvents();
                }
            }
            if ((PgressBar.Value == PgressBar.Maximum))
            {
                PgressBar.Value = 0;
            }
        }
    }
}
