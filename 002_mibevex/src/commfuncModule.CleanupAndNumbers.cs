/*
 * Prepares the entities of the document's first block, Blocks.Item(0), using only the AutoCAD COM
 * object model. It explodes block references, regions and polylines, deletes entities not on layer
 * "0" along with images and dimension-like objects, dissolves groups, recolours what remains,
 * computes a bounding box and turns ellipses into three-point arcs sent as command strings. Each
 * cleanup pass scans the block into an array first and then explodes or deletes, so the live
 * collection is never changed while it is being indexed. A separate set of helpers posts small
 * form requests over HTTP and returns the decoded reply. The last two helpers rewrite MText
 * strings.
 */
#pragma warning disable 1591

using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace mibevex
{
    internal partial class commfuncModule
    {
        /// <summary>
        /// Runs three passes in a fixed order: block references, then regions, then polylines, each
        /// limited to layer "0". Pieces created by an earlier pass are visible to the later scans,
        /// so a region that comes out of an exploded block is exploded again in the second pass.
        /// </summary>
        static public void clear_explode(AutoCAD.AcadDocument cadDoc)
        {
            var aBlock = cadDoc.Blocks.Item(0);
            AutoCAD.AcadEntity[] AcadEntityArray = null;
            // The array is sized to the current entity count because at most every entity can
            // match; it is resized before each later pass because exploding adds entities.
            Array.Resize(ref AcadEntityArray, aBlock.Count - 1 + 1);
            int j = 0, i;
            var loopTo = aBlock.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                // The non-short-circuit & still reads Layer even when the type test fails; the
                // result is the same as with &&.
                if (aBlock.Item(i).ObjectName == "AcDbBlockReference" & aBlock.Item(i).Layer == "0")
                {
                    AcadEntityArray[j] = aBlock.Item(i);

                    j += 1;
                }
            }
            var loopTo1 = j - 1;
            for (i = 0; i <= loopTo1; i++)
            {
                // Explode is invoked late-bound and its return value is discarded; the new pieces
                // land in the block itself, and the source entity is then deleted so the geometry
                // is not duplicated.
                NewLateBinding.LateCall(AcadEntityArray[i], null, "explode", new object[0], null, null, null, true);
                AcadEntityArray[i].Delete();
            }

            Array.Resize(ref AcadEntityArray, aBlock.Count - 1 + 1);
            j = 0;
            var loopTo2 = aBlock.Count - 1;
            for (i = 0; i <= loopTo2; i++)
            {
                if (aBlock.Item(i).ObjectName == "AcDbRegion" & aBlock.Item(i).Layer == "0")
                {
                    AcadEntityArray[j] = aBlock.Item(i);

                    j += 1;
                }
            }
            var loopTo3 = j - 1;
            for (i = 0; i <= loopTo3; i++)
            {
                NewLateBinding.LateCall(AcadEntityArray[i], null, "explode", new object[0], null, null, null, true);
                AcadEntityArray[i].Delete();
            }

            Array.Resize(ref AcadEntityArray, aBlock.Count - 1 + 1);
            j = 0;
            var loopTo4 = aBlock.Count - 1;

            {
                for (i = 0; i <= loopTo4; i++)
                {
                    // IndexOf > 0 matches any type name that contains "Polyline" after its first
                    // character, so "AcDbPolyline" (index 4) and the 2d/3d polyline names all
                    // qualify.
                    if (aBlock.Item(i).ObjectName.IndexOf("Polyline") > 0 & aBlock.Item(i).Layer == "0")
                    {
                        AcadEntityArray[j] = aBlock.Item(i);

                        j += 1;
                    }
                }

            }
            var loopTo5 = j - 1;
            for (i = 0; i <= loopTo5; i++)
            {
                NewLateBinding.LateCall(AcadEntityArray[i], null, "Explode", new object[0], null, null, null, true);
                AcadEntityArray[i].Delete();
            }
        }

        /// <summary>
        /// Both arrays receive the first matching entity's own bounding-box arrays and are then
        /// widened in place. For example, boxes (0,0)-(10,5) followed by (-2,3)-(8,12) give pld
        /// (-2,0) and pru (10,12). If nothing matches, or an exception is swallowed, the caller's
        /// arrays are left as they were or are only partly updated.
        /// </summary>
        static public void getBound(AutoCAD.AcadDocument cadDoc, ref double[] pld, ref double[] pru)
        {
            bool isFirstPoint;
            AutoCAD.AcadBlock aBlock;
            int i;
            object ptldObj, ptruObj;
            try
            {
                aBlock = cadDoc.Blocks.Item(0);
                isFirstPoint = true;
                var loopTo = aBlock.Count - 1;
                for (i = 0; i <= loopTo; i++)
                {
                    // Only lines, circles, arcs and lightweight polylines on layer "0" count
                    // towards the bounds; text, dimensions and other types are ignored.
                    if (aBlock.Item(i).Layer == "0" & (aBlock.Item(i).ObjectName == "AcDbLine" | aBlock.Item(i).ObjectName == "AcDbCircle" | aBlock.Item(i).ObjectName == "AcDbArc" | aBlock.Item(i).ObjectName == "AcDbPolyline"))
                    {
                        aBlock.Item(i).GetBoundingBox(out ptldObj, out ptruObj);
                        if (isFirstPoint)
                        {
                            pld = (double[])ptldObj;
                            pru = (double[])ptruObj;
                            isFirstPoint = false;
                        }
                        else
                        {
                            // Only X and Y are compared, so any Z value keeps whatever the first
                            // matching box held.
                            if ((double)pld.GetValue(0) > ((double[])ptldObj)[0])
                                pld[0] = ((double[])ptldObj)[0];
                            if ((double)pld.GetValue(1) > ((double[])ptldObj)[1])
                                pld[1] = ((double[])ptldObj)[1];
                            if ((double)pru.GetValue(0) < ((double[])ptruObj)[0])
                                pru[0] = ((double[])ptruObj)[0];
                            if ((double)pru.GetValue(1) < ((double[])ptruObj)[1])
                                pru[1] = ((double[])ptruObj)[1];
                        }
                    }
                }
            }
            catch
            {
            }
        }

        static public void clear_nonpart(AutoCAD.AcadDocument cadDoc, bool bDelDim)
        {
            var aBlock = cadDoc.Blocks.Item(0);
            AutoCAD.AcadEntity[] AcadEntityArray = null;
            Array.Resize(ref AcadEntityArray, aBlock.Count - 1 + 1);
            int i = 0, j;
            var loopTo = aBlock.Count - 1;
            for (j = 0; j <= loopTo; j++)
            {
                // Because & and | bind tighter than &&, this reads as (off layer 0 | raster |
                // "Dimension" | "Definition") && (bDelDim | name lacks "Dimension"). With bDelDim
                // false, any entity whose type name contains "Dimension" is kept even on another
                // layer; with it true, every entity that matches the first group is deleted.
                if (aBlock.Item(j).Layer != "0" | aBlock.Item(j).ObjectName == "AcDbRasterImage" | aBlock.Item(j).ObjectName.IndexOf("Dimension") > 0 | aBlock.Item(j).ObjectName.IndexOf("Definition") > 0 && bDelDim | aBlock.Item(j).ObjectName.IndexOf("Dimension") < 0)
                {
                    AcadEntityArray[i] = aBlock.Item(j);

                    i += 1;
                }
            }
            var loopTo1 = i - 1;
            for (j = 0; j <= loopTo1; j++)
                AcadEntityArray[j].Delete();

            // Groups are walked from the last index down because each Delete shrinks the
            // collection and would shift the indices still to be visited.
            i = cadDoc.Groups.Count;
            for (j = i - 1; j >= 0; j -= 1)
            {
                var g = cadDoc.Groups.Item(j);
                int k;
                // The shared array is reused and sized to exactly the group's member count, since
                // RemoveItems takes the whole array. Members are taken out of the group before the
                // group object is deleted, so the entities themselves survive.
                Array.Resize(ref AcadEntityArray, g.Count - 1 + 1);
                var loopTo2 = g.Count - 1;
                for (k = 0; k <= loopTo2; k++)
                    AcadEntityArray[k] = g.Item(k);
                // For an empty group the array has length zero and RemoveItems is skipped; the
                // group is still deleted.
                if (g.Count > 0)
                    g.RemoveItems(AcadEntityArray);
                g.Delete();
            }
            // Recolouring runs last so that it covers only the entities that survived the
            // deletions.
            var loopTo3 = aBlock.Count - 1;
            for (j = 0; j <= loopTo3; j++)
                aBlock.Item(j).color = AutoCAD.ACAD_COLOR.acWhite;
        }

        /// <summary>
        /// Same passes as clear_explode combined with the clean-up from clear_nonpart, in this
        /// order: explode block references, delete non-part entities, explode regions, dissolve
        /// groups, explode polylines, recolour white. Deletion comes right after the block
        /// references are exploded, so pieces that land on other layers are removed too.
        /// </summary>
        static public void clear_nopart_explode(AutoCAD.AcadDocument cadDoc)
        {
            var aBlock = cadDoc.Blocks.Item(0);
            AutoCAD.AcadEntity[] AcadEntityArray = null;
            Array.Resize(ref AcadEntityArray, aBlock.Count - 1 + 1);
            int j = 0, i;
            var loopTo = aBlock.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                if (aBlock.Item(i).ObjectName == "AcDbBlockReference" & aBlock.Item(i).Layer == "0")
                {
                    AcadEntityArray[j] = aBlock.Item(i);
                    j += 1;
                }
            }
            var loopTo1 = j - 1;

            {
                for (i = 0; i <= loopTo1; i++)
                {
                    NewLateBinding.LateCall(AcadEntityArray[i], null, "explode", new object[0], null, null, null, true);
                    AcadEntityArray[i].Delete();
                }
            }

            Array.Resize(ref AcadEntityArray, aBlock.Count - 1 + 1);
            j = 0;
            var loopTo2 = aBlock.Count - 1;
            for (i = 0; i <= loopTo2; i++)
            {
                // Unlike clear_nonpart, this test has no flag, so an entity whose type name
                // contains "Dimension" after the first character is always deleted.
                if (aBlock.Item(i).Layer != "0" | aBlock.Item(i).ObjectName == "AcDbRasterImage" | aBlock.Item(i).ObjectName.IndexOf("Dimension") > 0 | aBlock.Item(i).ObjectName.IndexOf("Definition") > 0)
                {
                    AcadEntityArray[j] = aBlock.Item(i);
                    j += 1;
                }
            }
            var loopTo3 = j - 1;
            for (i = 0; i <= loopTo3; i++)
                AcadEntityArray[i].Delete();

            Array.Resize(ref AcadEntityArray, aBlock.Count - 1 + 1);
            j = 0;
            var loopTo4 = aBlock.Count - 1;
            for (i = 0; i <= loopTo4; i++)
            {
                if (aBlock.Item(i).ObjectName == "AcDbRegion" & aBlock.Item(i).Layer == "0")
                {
                    AcadEntityArray[j] = aBlock.Item(i);
                    j += 1;
                }
            }
            var loopTo5 = j - 1;
            for (i = 0; i <= loopTo5; i++)
            {
                NewLateBinding.LateCall(AcadEntityArray[i], null, "explode", new object[0], null, null, null, true);
                AcadEntityArray[i].Delete();
            }

            i = cadDoc.Groups.Count;
            for (i = i - 1; i >= 0; i -= 1)
            {
                var g = cadDoc.Groups.Item(i);
                int k;
                Array.Resize(ref AcadEntityArray, g.Count - 1 + 1);
                var loopTo6 = g.Count - 1;
                for (k = 0; k <= loopTo6; k++)
                    AcadEntityArray[k] = g.Item(k);
                if (g.Count > 0)
                    g.RemoveItems(AcadEntityArray);
                g.Delete();
            }
            Array.Resize(ref AcadEntityArray, aBlock.Count - 1 + 1);
            j = 0;
            var loopTo7 = aBlock.Count - 1;

            {
                for (i = 0; i <= loopTo7; i++)
                {
                    if (aBlock.Item(i).ObjectName.IndexOf("Polyline") > 0 & aBlock.Item(i).Layer == "0")
                    {
                        AcadEntityArray[j] = aBlock.Item(i);
                        j += 1;
                    }
                }
            }
            var loopTo8 = j - 1;
            for (i = 0; i <= loopTo8; i++)
            {
                NewLateBinding.LateCall(AcadEntityArray[i], null, "Explode", new object[0], null, null, null, true);
                AcadEntityArray[i].Delete();
            }
            var loopTo9 = aBlock.Count - 1;

            {
                for (i = 0; i <= loopTo9; i++)
                    aBlock.Item(i).color = AutoCAD.ACAD_COLOR.acWhite;
            }
        }

        /// <summary>
        /// Sets the active layer to the first layer before any commands run, so the arcs drawn by
        /// SendCommand go there. Each ellipse on layer "0" is replaced by a chain of three-point
        /// arcs, and the source ellipses are deleted only after all of them have been processed.
        /// </summary>
        static public void converEllipses(AutoCAD.AcadDocument cadDoc)
        {
            AutoCAD.AcadBlock aBlock;
            EllipseArc myEllipseArc = new EllipseArc();
            cadDoc.ActiveLayer = cadDoc.Layers.Item(0);
            aBlock = cadDoc.Blocks.Item(0);
            AutoCAD.AcadEntity[] AcadEntityArray = null;
            Array.Resize(ref AcadEntityArray, aBlock.Count - 1 + 1);
            int iDiv, i, j, k = 0;
            var loopTo = aBlock.Count - 1;
            for (j = 0; j <= loopTo; j++)
            {
                if (aBlock.Item(j).ObjectName == "AcDbEllipse" & aBlock.Item(j).Layer == "0")
                {
                    myEllipseArc.setEllipsePara((AutoCAD.AcadEllipse)aBlock.Item(j));
                    iDiv = myEllipseArc.divideSegments();
                    // This allocation is replaced at once by the array that getSegmentsPoints
                    // returns, so that call alone decides the length.
                    var ptArr = new double[2 * iDiv + 3];
                    ptArr = myEllipseArc.getSegmentsPoints();
                    // Each iteration consumes three points (six values) starting at index 4*i, so
                    // neighbouring arcs share an end point. For iDiv = 4 the bound is round(1) =
                    // 1: arc 0 uses indices 0-5 and arc 1 uses indices 4-9. Math.Round rounds
                    // halves to even, so iDiv = 3 gives a bound of 0 and therefore one arc.
                    var loopTo1 = (int)Math.Round(iDiv / 2d - 1d);
                    {
                        for (i = 0; i <= loopTo1; i++)
                        {
                            string finalstr = "arc ";
                            // Conversion.Str always writes a period as the decimal separator and
                            // puts a leading space before non-negative numbers; Trim removes that
                            // space so the text forms a valid "x,y" pair.
                            finalstr += Strings.Trim(Conversion.Str(ptArr[4 * i])) + ",";
                            finalstr += Strings.Trim(Conversion.Str(ptArr[4 * i + 1])) + " ";
                            finalstr += Strings.Trim(Conversion.Str(ptArr[4 * i + 2])) + ",";
                            finalstr += Strings.Trim(Conversion.Str(ptArr[4 * i + 3])) + " ";
                            finalstr += Strings.Trim(Conversion.Str(ptArr[4 * i + 4])) + ",";
                            finalstr += Strings.Trim(Conversion.Str(ptArr[4 * i + 5])) + " ";
                            // The trailing space after the last point acts as Enter and completes
                            // the ARC prompt for the third point.
                            cadDoc.SendCommand(finalstr);
                        }
                    }
                    AcadEntityArray[k] = aBlock.Item(j);

                    k += 1;
                }
            }
            var loopTo2 = k - 1;
            for (i = 0; i <= loopTo2; i++)
                AcadEntityArray[i].Delete();
        }

        /// <summary>
        /// Reads the server address from the config file under "serverip". An empty value shows a
        /// message box and returns "", with no request made. Otherwise a fixed form body is POSTed,
        /// and the reply bytes are decoded with the system default code page and returned
        /// untrimmed.
        /// </summary>
        static public String getBTQnum()
        {
            String r = "";

            var myClient = new System.Net.WebClient();
            {
                var withBlock = myClient;
                String accessurl;
                accessurl = readXml(configFileName, "serverip");
                if (accessurl == "")
                {
                    Interaction.MsgBox("验证失败，请重新启动程序！", MsgBoxStyle.OkOnly);
                }
                else
                {
                    withBlock.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    byte[] postArr = System.Text.Encoding.ASCII.GetBytes("myvbclient=myvbclient");
                    try
                    {
                        byte[] responseArray = withBlock.UploadData("http://" + accessurl + "/btqnum.asp", "POST", postArr);
                        // Encoding.Default is the system ANSI code page on .NET Framework, so the
                        // text the server sends must use that code page to decode correctly.
                        r = System.Text.Encoding.Default.GetString(responseArray);
                    }
                    catch (Exception ex)
                    {
                        // On a network or HTTP failure the full exception text is shown to the
                        // user and r stays "".
                        Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly);
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Same request pattern as getBTQnum but against getlistnum.asp with a fixed query
        /// parameter; it returns the raw decoded reply, or "" after showing a message.
        /// </summary>
        static public String getListnum()
        {
            String r = "";

            var myClient = new System.Net.WebClient();
            {
                var withBlock = myClient;
                String accessurl;
                accessurl = readXml(configFileName, "serverip");
                if (accessurl == "")
                {
                    Interaction.MsgBox("验证失败，请重新启动程序！", MsgBoxStyle.OkOnly);
                }
                else
                {
                    withBlock.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    byte[] postArr = System.Text.Encoding.ASCII.GetBytes("myvbclient=myvbclient");
                    try
                    {
                        byte[] responseArray = withBlock.UploadData("http://" + accessurl + "/getlistnum.asp?para=1", "POST", postArr);
                        r = System.Text.Encoding.Default.GetString(responseArray);
                    }
                    catch (Exception ex)
                    {
                        Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly);
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Same request pattern as getBTQnum but against otherqnum.asp; it returns the raw decoded
        /// reply, or "" after showing a message.
        /// </summary>
        static public String getOtherQnum()
        {
            String r = "";

            var myClient = new System.Net.WebClient();
            {
                var withBlock = myClient;
                String accessurl;
                accessurl = readXml(configFileName, "serverip");
                if (accessurl == "")
                {
                    Interaction.MsgBox("验证失败，请重新启动程序！", MsgBoxStyle.OkOnly);
                }
                else
                {
                    withBlock.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    byte[] postArr = System.Text.Encoding.ASCII.GetBytes("myvbclient=myvbclient");
                    try
                    {
                        byte[] responseArray = withBlock.UploadData("http://" + accessurl + "/otherqnum.asp?para=1", "POST", postArr);
                        r = System.Text.Encoding.Default.GetString(responseArray);
                    }
                    catch (Exception ex)
                    {
                        Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly);
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Unlike the other request helpers, this uses a fixed host instead of the config value,
        /// sends netUserName as the "un" form field, trims the reply and fails silently. Callers
        /// therefore cannot tell a failed request from an empty reply.
        /// </summary>
        static public String getCertifyCode()
        {
            String r = "";

            var myClient = new System.Net.WebClient();
            {
                var withBlock = myClient;
                String accessurl;
                accessurl = "certserver.example";
                withBlock.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                // netUserName is appended without URL encoding, so characters such as '&' or '='
                // in it change how the form body is parsed.
                byte[] postArr = System.Text.Encoding.ASCII.GetBytes("un=" + netUserName);
                try
                {
                    byte[] responseArray = withBlock.UploadData("http://" + accessurl + "/aduipcert.php?para=1", "POST", postArr);
                    r = Strings.Trim(System.Text.Encoding.Default.GetString(responseArray));
                }
                catch (Exception)
                {
                    r = "";
                }
            }

            return r;
        }

        /// <summary>
        /// Looks for the first occurrence of oldstr and acts only when the character just before it
        /// is ';', which ends an MText formatting code such as "{\fArial;". Everything from oldstr
        /// to the end is replaced by newstr plus "}". For example, "{\fArial;OLD}" with OLD→NEW
        /// becomes "{\fArial;NEW}". Text after oldstr, including further format groups, is dropped.
        /// </summary>
        static public void replaceAllText(String oldstr, String newstr, AutoCAD.AcadEntity cadTextEnt)
        {
            int index;
            String tempstr;
            try
            {
                tempstr = Conversions.ToString(NewLateBinding.LateGet(cadTextEnt, null, "textstring", new object[0], null, null, null));
                index = tempstr.IndexOf(oldstr);
                // index > 0 also excludes a not-found result (-1) and an empty oldstr, for which
                // IndexOf returns 0; in both cases the text is left unchanged.
                if (index > 0 && tempstr.Substring(index - 1, 1) == ";")
                {
                    NewLateBinding.LateSet(cadTextEnt, null, "TextString", new object[] { tempstr.Substring(0, index) + newstr + "}" }, null, null);
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Scans the block for MText entities only and applies the same ';'-prefix rule as the
        /// single-entity overload. It returns right after the first replacement, so later matches
        /// are untouched. There is no try/catch here, so late-binding failures reach the caller.
        /// </summary>
        static public void replaceAllText(String oldstr, String newstr, AutoCAD.AcadDocument cadDoc)
        {
            var aBlock = cadDoc.Blocks.Item(0);
            int i;
            int index;
            String tempstr;
            var loopTo = aBlock.Count - 1;
            for (i = 0; i <= loopTo; i++)
            {
                if (aBlock.Item(i).ObjectName == "AcDbMText")
                {
                    tempstr = Conversions.ToString(NewLateBinding.LateGet(aBlock.Item(i), null, "textstring", new object[0], null, null, null));
                    index = tempstr.IndexOf(oldstr);
                    if (index > 0 && tempstr.Substring(index - 1, 1) == ";")
                    {
                        NewLateBinding.LateSetComplex(aBlock.Item(i), null, "TextString", new object[] { tempstr.Substring(0, index) + newstr + "}" }, null, null, false, true);
                        return;
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
