/*
 * Issues date-based order numbers through a counter on a configured server, formats dates and
 * finds files, and turns laser nesting programs into AutoCAD drawings. FCDnum builds today's
 * yymmdd prefix and asks the server, through getGQnum, whether its counter belongs to today.
 * TrumpfNCPG.DrawNestCAD reads a program in one pass. Sub-program sections record each part's
 * geometry as relative moves in an ncPart. Later layout sections replay those parts at the current
 * pen position through drawLines into the static cadDoc, which setCadDoc must set before any
 * drawing. myInfo gathers text lines for a file or a Notepad window, and checkPC compares today
 * with litDate.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Net;
using System.IO;
using System.IO.Ports;
using System.Drawing.Printing;



namespace mibevex
{
    static partial class commfuncModule
    {
        /// <summary>
        /// Builds an order number "yymmdd-n": e.g. the third number on 5 March 2024 is "240305-3";
        /// "" when the server does not answer.
        /// </summary>
        public static string FCDnum()
        {
            // Conversion.Str puts a leading space before a positive number, so Trim is needed
            // before Right keeps the last two digits: 2024 gives " 2024", then "2024", then "24".
            string a = Strings.Right(Strings.Trim(Conversion.Str(DateAndTime.Now.Year)), 2);

            // Month and day are padded by hand to two digits so the prefix is always six
            // characters, e.g. March gives "03" and December "12".
            if ((DateAndTime.Now.Month) < 10)
            {
                a = a + "0" + Strings.Trim(Conversion.Str((DateAndTime.Now.Month)));
            }
            else
            {
                a = a + Strings.Trim(Conversion.Str((DateAndTime.Now.Month)));
            }

            if ((DateAndTime.Now.Day) < 10)
            {
                a = a + "0" + Strings.Trim(Conversion.Str((DateAndTime.Now.Day)));
            }
            else
            {
                a = a + Strings.Trim(Conversion.Str((DateAndTime.Now.Day)));
            }

            string b;
            // Query 2 returns the date the server counter belongs to; if it is today, the next
            // number is the server's count from query 1 plus one. A failed query (reported by
            // getGQnum) gives no number, rather than a new day's count or a count of 0.
            string day = getGQnum(2, "no");
            if (day == null)
            {
                return "";
            }
            // The comparison is binary and exact, so the reply only matches when it is exactly the
            // six-character prefix, with no extra spaces or line breaks.
            if (Operators.CompareString(day, a, false) == 0)
            {
                string count = getGQnum(1, "no");
                if (count == null)
                {
                    return "";
                }
                // Val reads the leading number of the reply and gives 0 for non-numeric text. A
                // reply of "2" yields "3", and a reply with no number yields "1".
                string c = Strings.Trim(Conversion.Str(Conversion.Val(count) + 1));
                a = a + "-" + c;
            }
            else
            {
                // On a new day the prefix is sent as datestr with query 4, and query 3 follows
                // once the number is built. The replies to both are ignored, so a failure here
                // still gives a number ending in "-1".
                getGQnum(4, a);
                a = a + "-1";
                getGQnum(3, "no");
            }
            b = a;
            return b;
        }

        
        /// <summary>
        /// Posts to otherotherqnum.asp on the server in the config file; returns the reply text, or
        /// null when no server is set or the request fails, after a message box.
        /// </summary>
        public static string getGQnum(short para, string datestr)
        {
            string functionReturnValue;
            functionReturnValue = null;
            // One WebClient per call. It is only used for the single POST below.
            var wc = new WebClient();
            
            // The server address comes from the serverip entry of the config file. An empty value
            // stops the call before any request is made.
            string mserver = readXml(configFileName, "serverip");
            if (Operators.CompareString(Conversions.ToString(mserver), "", false) == 0)
            {
                Interaction.MsgBox("验证失败，请重新启动程序！", MsgBoxStyle.OkOnly, null);
                return functionReturnValue;
            }


            // The form content type goes with the fixed body "myvbclient=myvbclient". The real
            // parameters, para and datestr, travel in the query string.
            wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            // Create the data object.
            byte[] postArray = System.Text.Encoding.ASCII.GetBytes("myvbclient=myvbclient");
            // Any failure of the upload, such as a refused connection or an HTTP error status, is
            // caught. The exception text is shown and null is returned, which FCDnum treats as no
            // answer.
            try
            {

                // Upload the data.
                byte[] responseArray = wc.UploadData("http://" + Conversions.ToString(mserver) + "/otherqnum.asp?para=" + Strings.Trim(Conversion.Str(para)) + "&datestr=" + datestr, "POST", postArray);
                // The reply bytes are decoded with the system's default ANSI code page, not a
                // charset sent by the server.
                functionReturnValue = System.Text.Encoding.Default.GetString(responseArray);
            }
            
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
            }
            return functionReturnValue;

        }

        /// <summary>
        /// Searches path and its subfolders depth-first for filename+ext, ignoring case; returns
        /// the full path of the first match, or "" (also for a folder that does not exist).
        /// </summary>
        public static string ExistFilename(string path, string filename, string ext)
        {
            string returnStr;
            if (!Directory.Exists(path))
                return "";
            // Files directly in this folder are checked before any subfolder, so a match near the
            // top wins over a deeper one.
            string[] files = Directory.GetFiles(path);
            string tst;
            foreach (string file in files)
            {
                // GetFiles returns paths built on the same path string, so the lowercase full
                // paths compare equal only for the exact name plus extension. "A.DXF" matches
                // filename "a" with ext ".dxf".
                if (file.ToLower().Equals(Path.Combine(path, filename + ext).ToLower()))
                    return file;
            }

            // Subfolders are searched recursively in the order GetDirectories returns them, and
            // the first non-empty result stops the search.
            string[] dirs = Directory.GetDirectories(path);
            foreach (string dir in dirs)
            {
                tst = ExistFilename(dir, filename, ext);
                if (Operators.CompareString(tst, "", false) != 0)
                    return tst;
            }
            returnStr = "";
            return returnStr;

        }

        /// <summary>
        /// Formats a date as "yy-mm-dd", e.g. 5 March 2024 gives "24-03-05". Substring(2, 2)
        /// expects a four-digit year, so a year below 1000 throws.
        /// </summary>
        public static string FormatDate2Eight(DateTime dt)
        {
            string returnStr;
            returnStr = Strings.Trim(Conversion.Str(dt.Year)).Substring(2, 2);
            if ((dt.Month) < 10)
            {
                returnStr = returnStr + "-0" + Strings.Trim(Conversion.Str(dt.Month));
            }
            else
            {
                returnStr = returnStr + "-" + Strings.Trim(Conversion.Str(dt.Month));
            }

            if ((dt.Day) < 10)
            {
                returnStr = returnStr + "-0" + Strings.Trim(Conversion.Str(dt.Day));
            }
            else
            {
                returnStr = returnStr + "-" + Strings.Trim(Conversion.Str(dt.Day));
            }

            return returnStr;
        }
        /// <summary>
        /// Same as FormatDate2Eight without dashes, e.g. 5 March 2024 gives "240305". checkPC
        /// relies on this fixed width so that string order matches date order.
        /// </summary>
        public static string FormatDate2Six(DateTime dt)
        {
            string returnStr;
            returnStr = Strings.Trim(Conversion.Str(dt.Year)).Substring(2, 2);
            if ((dt.Month) < 10)
            {
                returnStr = returnStr + "0" + Strings.Trim(Conversion.Str(dt.Month));
            }
            else
            {
                returnStr = returnStr + Strings.Trim(Conversion.Str(dt.Month));
            }

            if ((dt.Day) < 10)
            {
                returnStr = returnStr + "0" + Strings.Trim(Conversion.Str(dt.Day));
            }
            else
            {
                returnStr = returnStr + Strings.Trim(Conversion.Str(dt.Day));
            }

            return returnStr;
        }


        /// <summary>
        /// Returns the path segment that follows the first segment containing the marker text. For
        /// "D:/&lt;marker&gt;/C1/p.dxf" it returns "C1", and when the marker is only in the last
        /// segment it returns "".
        /// </summary>
        public static string GetClientName(string dirname)
        {
            if (dirname.IndexOf("客户图纸") < 0)
                return "";

            // Both separators are split on, so paths with backslashes, slashes or a mix work
            // alike.
            string[] strs = dirname.Split('\\', '/');
            int i;
            // The loop stops one short of the last segment so strs[i + 1] always exists.
            int loopTo = unchecked(strs.Length - 2);
            for (i = 0; i <= loopTo; i++)
            {
                if (strs[i].IndexOf("客户图纸") >= 0)
                {
                    return strs[i + 1];
                }
            }
            return "";
        }
        
        /// <summary>
        /// Builds a string from the fixed prefix "2104" and a random number. Randomize seeds VB's
        /// generator from the timer. The Random instance is not used.
        /// </summary>
        public static string getLitDate()
        {
            int rnum;
            string returnStr;
            var rnd = new Random();
            Microsoft.VisualBasic.VBMath.Randomize();
            // Rnd is in [0, 1), so (Rnd + 2) * 10 lies in [20, 30), and rounding gives 20 to 30.
            // For example, Rnd 0.46 gives 24.6, which rounds to 25, and the result is "210425".
            rnum = checked((int)Math.Round((double)((Microsoft.VisualBasic.VBMath.Rnd() + 2f) * 10)));
            returnStr = "2104" + Strings.Trim(Conversion.Str(rnum));
            return returnStr;
        }

        /// <summary>
        /// Returns false once today's yymmdd sorts after litDate as a binary string. The same day
        /// or earlier returns true.
        /// </summary>
        public static bool checkPC()
        {
            if (Operators.CompareString(FormatDate2Six(DateAndTime.Now), litDate, false) > 0)
                return false;
            return true;
        }

        /// <summary>
        /// Strips brace-wrapped text down to the pieces before any backslash code. Text without "{"
        /// comes back unchanged.
        /// </summary>
        public static string delNameFont(string nstr)
        {
            string rstr, sitem, sline;
            string[] items;
            string[] lines;
            rstr = "";
            if (nstr.IndexOf("{") >= 0)
            {
                // Splits on braces and NUL. Each piece is then split on ';' and every sub-piece
                // keeps only what precedes its first backslash.
                lines = nstr.Split('{', '}', '\0');
                foreach (string line in lines)
                {
                    sline = line;
                    items = sline.Split(';');
                    foreach (string item in items)
                    {
                        sitem = item;
                        // Reusing lines here does not disturb the outer foreach, which keeps
                        // enumerating the array it started with. Trace: "{\fArial;Name}" gives
                        // pieces "\fArial" and "Name". "\fArial" keeps "" and "Name" keeps "Name",
                        // so the result is "Name".
                        lines = sitem.Split('\\');
                        rstr = rstr + lines[0];

                    }
                }
            }
            else
                return nstr;
            return rstr;
        }

        /// <summary>
        /// Collects text lines in memory and writes them to a chosen file or shows them in Notepad.
        /// </summary>
        public class myInfo
        {
            /// <summary>
            /// es holds the entries and counts how many are valid. es stays null until the first
            /// add.
            /// </summary>
            private string[] es;
            private int counts;
            public myInfo()
            {
                counts = 0;
            }       //构造函数

            /// <summary>
            /// Only the count is reset. The next add resizes es to counts + 1, which drops the old
            /// entries.
            /// </summary>
            public void Clear()
            {
                counts = 0;
            }       //清除数据

            public void add(string s)  //添加数据

            {
                // CopyArray allocates a new array one longer and copies the old entries in. Each
                // add copies the whole list, so n adds cost on the order of n² copies.
                es = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(es, new string[checked(counts + 1)]);
                es[counts] = s;
                counts = checked(counts + 1);
            }

            /// <summary>
            /// Overwrites fn with the first counts entries, one per line. An empty list leaves an
            /// empty file.
            /// </summary>
            public void saveAs(string fn)  //保存文件

            {
                int i;
                StreamWriter tw = new StreamWriter(fn);
                int loopTo = unchecked(counts - 1);
                for (i = 0; i <= loopTo; i++)
                    tw.WriteLine(es[i]);
                tw.Close();
            }
            public void display()  //显示数据

            {
                int i;

                // The temporary file is created relative to the current working directory. It is
                // emptied even when there is nothing to show.
                var tw = new StreamWriter("errinfotmp.txt");
                if (counts < 1)
                {
                    tw.Close();
                    return;
                }
                int loopTo = unchecked(counts - 1);
                for (i = 0; i <= loopTo; i++)
                    tw.WriteLine(es[i]);
                tw.Close();
                // Notepad is started without waiting, so the file must not be deleted or rewritten
                // while it is open.
                Interaction.Shell("notepad errinfotmp.txt", AppWinStyle.NormalFocus);
            }
        }
        

        public partial class TrumpfNCPG
        {
            /// <summary>
            /// Static, so every TrumpfNCPG instance and every ncPart draws into the same document.
            /// setCadDoc must run before DrawNestCAD or drawLines.
            /// </summary>
            public static AutoCAD.AcadDocument cadDoc;
            public int partNums;
            public ncPart[] ncparts;
            public TrumpfNCPG()
            {
                // Part numbers from the file are used directly as indexes, so they must lie
                // between 0 and 300.
                ncparts = new ncPart[301];
                partNums = 0;
            }       //构造函数

            /// <summary>
            /// Nulls entries 1 to partNums and resets the count. partNums counts the sub-program
            /// sections read, which the file's part numbers need not match.
            /// </summary>
            public void Clear()
            {
                int i;
                int loopTo = partNums;
                for (i = 1; i <= loopTo; i++)
                    ncparts[i] = null;
                partNums = 0;
            }       //清除数据

            /// <summary>
            /// Returns false for a file not ending in .NC or .LST (ignoring case), or for one whose
            /// first line is not "BD". Otherwise it returns true after reading to the end of the
            /// file.
            /// </summary>
            public bool DrawNestCAD(string ncfile)
            {
                double[] startPoint;
                AutoCAD.AcadLine aLine;
                AutoCAD.AcadText aText;
                var aPoint = new double[3];
                myLaserCutType cutType;
                double endangle, rotAngle;
                var endPoint=new double[3];
                var eVectorH = new double[3];
                startPoint = new double[3];
                cutType = myLaserCutType.laserUn;

                string tmpstr;
                int ptnCnt = 0;

                if (ncfile.ToUpper().EndsWith(".NC") | ncfile.ToUpper().EndsWith(".LST"))
                {
                    using (TextReader tr = File.OpenText(ncfile))
                    {
                    aPoint[0] = 0;
                    aPoint[1] = 0;
                    aPoint[2] = 0;
                    string[] strings;
                    string line;

                    double startangle = 0;
                    endangle = 0;
                    rotAngle = 0;

                    line = Strings.Trim(tr.ReadLine()).ToUpper();
                    // Strings.Trim turns the null that ReadLine gives at end of file into "". A
                    // file holding only "BD" passes once through the loop below and returns true.
                    if (line.ToUpper().Trim() != "BD") return false;
                    do
                    {
                        // Each outer pass reads one line and only reacts to a MSG( header. Other
                        // lines between sections are skipped.
                        line = Strings.Trim(tr.ReadLine()).ToUpper();
                        if (Strings.InStr(line, "MSG(") > 0 & Strings.InStr(line, "SUB-PROGRAM NO.") > 0)
                        {
                            strings = line.Split(',');
                            // The part name is the second comma field minus its last two
                            // characters. A MSG( header without a comma throws here.
                            tmpstr = strings[1].Substring(0, strings[1].Length - 2);
                            do
                            {
                                line = Strings.Trim(tr.ReadLine()).ToUpper();
                                if (Strings.InStr(line, "(PART NUMBER:") > 0 | Strings.InStr(line, "(PARTNUMBER:") > 0)
                                {
                                    strings = line.Split(':');
                                    // The part-number field minus its last character is taken as
                                    // the index. An index of -1 is stored in slot 0.
                                    ptnCnt = Conversions.ToInteger(Conversion.Int(strings[1].Substring(0, strings[1].Length - 1)));
                                    if (ptnCnt == -1)
                                        ptnCnt = 0;
                                    // A new ncPart replaces any earlier part with the same number.
                                    // The name must be set here because the layout sections find
                                    // parts by searching for it.
                                    ncparts[ptnCnt] = new ncPart();
                                    ncparts[ptnCnt].partName = tmpstr;
                                }
                                else if (Strings.InStr(line, "LASER_ON(1,") > 0)
                                    cutType = myLaserCutType.laserCut;
                                else if (Strings.InStr(line, "LASER_ON(5,") > 0)
                                    cutType = myLaserCutType.laserCut;
                                else if (Strings.InStr(line, "LASER_ON(9,") > 0)
                                    cutType = myLaserCutType.laserCut;
                                else if (Strings.InStr(line, "LASER_ON(6,") > 0)
                                    cutType = myLaserCutType.laserVapour;
                                else if (Strings.InStr(line, "LASER_OFF") > 0)
                                    cutType = myLaserCutType.laserOff;
                                else if (commfuncModule.isLine(line))
                                {
                                    // Straight moves are stored from (0,0) to X,Y, so only the
                                    // displacement is kept. drawLines adds it to the current pen
                                    // position.
                                    ncparts[ptnCnt].addLine(cutType, 0, 0, commfuncModule.FindFloatVal(line, "X", 0.0), commfuncModule.FindFloatVal(line, "Y", 0.0));
                                }
                                else if (commfuncModule.isArc(line))
                                {

                                    aPoint[0] = commfuncModule.FindFloatVal(line, "I", 0.0);
                                    aPoint[1] = commfuncModule.FindFloatVal(line, "J", 0.0);
                                    // AutoCAD arcs run counterclockwise from start angle to end
                                    // angle. For G02, a clockwise move, the end point is stored
                                    // first and (0,0) second, so the arc is drawn reversed and
                                    // drawLines takes its StartPoint as the new pen position.
                                    if (line.IndexOf("G02") >= 0)
                                    {

                                        eVectorH[0] = 0;
                                        eVectorH[1] = 0;
                                        endPoint[0] = commfuncModule.FindFloatVal(line, "X", 0.0);
                                        endPoint[1] = commfuncModule.FindFloatVal(line, "Y", 0.0);
                                        startangle = CalAngle(endPoint[0] - aPoint[0], endPoint[1] - aPoint[1]);
                                        endangle = CalAngle(eVectorH[0] - aPoint[0], eVectorH[1] - aPoint[1]);
                                        ncparts[ptnCnt].addArc(cutType, endPoint[0], endPoint[1], eVectorH[0], eVectorH[1], aPoint[0], aPoint[1], startangle, endangle, true);
                                    }
                                    else if (line.IndexOf("G03") >= 0)
                                    {
                                        // G03 is already counterclockwise, so (0,0) comes first
                                        // and the end point second. The radius in addArc is then
                                        // sqrt(I² + J²), e.g. I=3, J=4 gives 5.
                                        endPoint[0] = 0;
                                        endPoint[1] = 0;
                                        eVectorH[0] = commfuncModule.FindFloatVal(line, "X", 0.0);
                                        eVectorH[1] = commfuncModule.FindFloatVal(line, "Y", 0.0);
                                        startangle = CalAngle(endPoint[0] - aPoint[0], endPoint[1] - aPoint[1]);
                                        endangle = CalAngle(eVectorH[0] - aPoint[0], eVectorH[1] - aPoint[1]);
                                        ncparts[ptnCnt].addArc(cutType, endPoint[0], endPoint[1], eVectorH[0], eVectorH[1], aPoint[0], aPoint[1], startangle, endangle, false);

                                    }
                                }
                                else if (commfuncModule.isCir(line))
                                {
                                    // A full circle starts and ends at the current position. The
                                    // radius is the distance to the centre, e.g. I=6, J=8 gives
                                    // r=10.
                                    aPoint[0] = commfuncModule.FindFloatVal(line, "I", 0.0);
                                    aPoint[1] = commfuncModule.FindFloatVal(line, "J", 0.0);

                                    ncparts[ptnCnt].addCircle(cutType, aPoint[0], aPoint[1], Math.Sqrt(aPoint[0] * aPoint[0] + aPoint[1] * aPoint[1]));

                                }
                            } while (Strings.InStr(line, "M02") <= 0 & Strings.InStr(line, "STOP_TEXT") <= 0 & tr.Peek() != -1);
                            // Counts each sub-program section once it ends at M02, STOP_TEXT or
                            // end of file.
                            partNums = checked(partNums + 1);
                        }
                        else if (Strings.InStr(line, "MSG(") > 0 & Strings.InStr(line, "1 SINGLE PARTS") > 0)
                        {
                            // The single-part layout works on part 0. The four layers are added
                            // before any entity is put on them.
                            ptnCnt = 0;
                            cadDoc.Layers.Add("positioning");
                            cadDoc.Layers.Add("Vapouring");
                            cadDoc.Layers.Add("Engraving");
                            cadDoc.Layers.Add("unkown");
                            startPoint[0] = 0;
                            startPoint[1] = 0;


                            do
                            {
                                line = Strings.Trim(tr.ReadLine()).ToUpper();
                                if (line.IndexOf("ROT") >= 0)
                                {
                                    // The rotation after "=" is in degrees and is kept in radians
                                    // for the following parts, e.g. 90 becomes π/2.
                                    rotAngle = commfuncModule.FindFloatVal(line, "=", 0.0) * Math.PI / 180;

                                }
                                else if (commfuncModule.isLine(line))
                                {
                                    // Positioning moves use X,Y as absolute sheet coordinates,
                                    // unlike the relative part geometry. They are drawn from the
                                    // pen position on the layer and colour of laserOff.
                                    object N_eVecterH = startPoint;
                                    eVectorH[0] = commfuncModule.FindFloatVal(line, "X", 0.0);
                                    eVectorH[1] = commfuncModule.FindFloatVal(line, "Y", 0.0);
                                    aLine = cadDoc.ModelSpace.AddLine(N_eVecterH, eVectorH);

                                    aLine.Layer = ncparts[ptnCnt].lineLayer(myLaserCutType.laserOff);
                                    aLine.color = ncparts[ptnCnt].lineColor(myLaserCutType.laserOff);
                                    // The clone keeps startPoint from following eVectorH, which is
                                    // overwritten by the next move.
                                    startPoint = (double[])eVectorH.Clone();
                                }

                                else if (line.IndexOf(ncparts[ptnCnt].partName) >= 0)
                                {
                                    // Any line that contains the current part's name places one
                                    // copy of that part. This requires the part to have been read
                                    // earlier in the file.
                                    ncparts[ptnCnt].partcounts = checked(ncparts[ptnCnt].partcounts + 1);
                                    // The part is drawn from the pen position, and its last drawn
                                    // point becomes the new pen position.
                                    startPoint = ncparts[ptnCnt].drawLines(rotAngle, startPoint[0], startPoint[1]);
                                    // Sends a zoom-extents command so the view follows the
                                    // drawing.
                                    cadDoc.SendCommand("z\re\r");

                                }
                                else if (Strings.InStr(line, "DIMENSION OF SHEET") > 0)
                                {
                                    var textPoint = new double[3];
                                    // Splitting on 'X' puts the first size after the first X and
                                    // the second after the next one. Fields " 3000 " and " 1500"
                                    // give sh=3000 and sw=1500.
                                    string[] strs = line.Split('X');

                                    double sw = Conversion.Val(strs[2]);
                                    double sh = Conversion.Val(strs[1]);
                                    strs = strs[0].Split(' ');
                                    double sl = Conversion.Val(strs[strs.Length - 3]);

                                    // Draws the sheet outline from 0,0 to sh,sw. With the values
                                    // above the corner is 3000,1500.
                                    cadDoc.SendCommand("rectang\r0,0 \r" + Conversions.ToString(Strings.Trim(Conversion.Str(sh))) + "," + Conversions.ToString(Strings.Trim(Conversion.Str(sw))) + "\r");
                                    textPoint[0] = 0;
                                    // The note goes below the sheet with height sw/8. For sw=1500
                                    // the height is 187.5 and the text sits at y=-197.5.
                                    textPoint[1] = -10 - sw / 8;
                                    aText = cadDoc.ModelSpace.AddText("单件排料图仅供参考！", textPoint, sw / 8);
                                    aText.Layer = "unkown";
                                }
                            }
                            while (Strings.InStr(line, "M30") <= 0 & Strings.InStr(line, "STOP_TEXT") <= 0 & tr.Peek() != -1);
                        }
                        else if (Strings.InStr(line, "MSG(") > 0 & Strings.InStr(line, "MAIN PROGRAM NO.") > 0)
                        {
                            // The main program starts at part 1. PART NUMBER lines switch to other
                            // parts before their names are searched for.
                            ptnCnt = 1;
                            cadDoc.Layers.Add("positioning");
                            cadDoc.Layers.Add("Vapouring");
                            cadDoc.Layers.Add("Engraving");
                            cadDoc.Layers.Add("unkown");
                            startPoint[0] = 0;
                            startPoint[1] = 0;


                            do
                            {
                                line = Strings.Trim(tr.ReadLine()).ToUpper();
                                if (line.IndexOf("ROT") >= 0)
                                {
                                    rotAngle = commfuncModule.FindFloatVal(line, "=", 0.0) * Math.PI / 180;

                                }
                                else if (Strings.InStr(line, "PART NUMBER:") > 0)
                                {
                                    // The index is the second-to-last space-separated token before
                                    // the first 'C'. Text ending in " 2 " before that 'C' selects
                                    // part 2.
                                    strings = line.Split('C');
                                    strings = strings[0].Split(' ');
                                    ptnCnt = Conversions.ToInteger(Conversion.Int(strings[strings.Length - 2]));
                                }
                                else if (commfuncModule.isLine(line))
                                {
                                    // Same absolute positioning move as in the single-part
                                    // section, including the clone that breaks the link to
                                    // eVectorH.
                                    object N_eVecterH = startPoint;
                                    eVectorH[0] = commfuncModule.FindFloatVal(line, "X", 0.0);
                                    eVectorH[1] = commfuncModule.FindFloatVal(line, "Y", 0.0);
                                    aLine = cadDoc.ModelSpace.AddLine(N_eVecterH, eVectorH);

                                    aLine.Layer = ncparts[ptnCnt].lineLayer(myLaserCutType.laserOff);
                                    aLine.color = ncparts[ptnCnt].lineColor(myLaserCutType.laserOff);
                                    startPoint = (double[])eVectorH.Clone();
                                }

                                else if (line.IndexOf(ncparts[ptnCnt].partName) >= 0)
                                {
                                    // Places one copy of the selected part at the pen position and
                                    // counts it.
                                    ncparts[ptnCnt].partcounts = checked(ncparts[ptnCnt].partcounts + 1);
                                    startPoint = ncparts[ptnCnt].drawLines(rotAngle, startPoint[0], startPoint[1]);
                                    cadDoc.SendCommand("z\re\r");

                                }
                                else if (Strings.InStr(line, "SHEET DIMENSIONS") > 0)
                                {
                                    var textPoint = new double[3];
                                    // The main program's sheet line is split the same way as in
                                    // the single-part section, with sizes after the first and
                                    // second X.
                                    string[] strs = line.Split('X');

                                    double sw = Conversion.Val(strs[2]);
                                    double sh = Conversion.Val(strs[1]);
                                    strs = strs[0].Split(' ');
                                    double sl = Conversion.Val(strs[strs.Length - 2]);

                                    cadDoc.SendCommand("rectang\r0,0 \r" + Conversions.ToString(Strings.Trim(Conversion.Str(sh))) + "," + Conversions.ToString(Strings.Trim(Conversion.Str(sw))) + "\r");
                                    textPoint[0] = 0;
                                    textPoint[1] = -10 - sw / 8;
                                    aText = cadDoc.ModelSpace.AddText("排料图仅供参考！", textPoint, sw / 8);
                                    aText.Layer = "unkown";
                                }
                            }
                            while (Strings.InStr(line, "M30") <= 0 & Strings.InStr(line, "STOP_TEXT") <= 0 & tr.Peek() != -1);
                        }

                    } while (tr.Peek() != -1);
                    // A file ends the read with true even if no section header was found.
                    tr.Close();
                    return true;
                    }
                }
                // Reached only when the extension is neither .NC nor .LST.
                return false;
            }


            /// <summary>
            /// Sets the static document for all instances, including the ncPart objects drawn
            /// through drawLines.
            /// </summary>
            public void setCadDoc(AutoCAD.AcadDocument cd)
            {
                TrumpfNCPG.cadDoc = cd;
            }
            public partial class ncPart
            {
                /// <summary>
                /// The name is matched as a substring of layout lines. A short name can also match
                /// unrelated lines.
                /// </summary>
                public string partName;
                public int partcounts;
                /// <summary>
                /// lines holds the recorded geometry in file order, and linecounts is the number of
                /// valid entries. The fixed capacity of 12001 is not checked before an add.
                /// </summary>
                public myline[] lines;
                public int linecounts;
                public ncPart()
                {
                    lines = new myline[12001];
                    linecounts = 0;
                    partcounts = 0;
                }               //构造函数

                /// <summary>
                /// Nulls the recorded entries and resets both counts. The array itself is kept for
                /// reuse.
                /// </summary>
                public void Clear()
                {
                    int i;
                    int loopTo = checked(linecounts - 1);
                    for (i = 0; i <= loopTo; i++)
                        lines[i] = null;
                    linecounts = 0;
                    partcounts = 0;
                }                   //清除数据
                /// <summary>
                /// Appends one straight segment. drawLines only uses its displacement x2-x1, y2-y1.
                /// </summary>
                public void addLine(myLaserCutType ct, double x1, double y1, double x2, double y2)  //添加直线

                {
                    // Each add writes at linecounts and then increments it, so entries stay
                    // contiguous from 0.
                    lines[linecounts] = new myline();
                    lines[linecounts].type = mylineType.cadLine;
                    lines[linecounts].laserCutType = ct;
                    lines[linecounts].x1 = x1;
                    lines[linecounts].y1 = y1;
                    lines[linecounts].x2 = x2;
                    lines[linecounts].y2 = y2;
                    linecounts = checked(linecounts + 1);
                }
                /// <summary>
                /// x1,y1 and x2,y2 are the counterclockwise start and end relative to the move's
                /// start point. sa and ea are the matching angles, and cw records that the
                /// endpoints were swapped.
                /// </summary>
                public void addArc(myLaserCutType ct, double x1, double y1, double x2, double y2, double xc, double yc, double sa, double ea, bool cw)  //添加圆弧
                {
                    lines[linecounts] = new myline();
                    lines[linecounts].type = mylineType.cadArc;
                    lines[linecounts].laserCutType = ct;
                    lines[linecounts].x1 = x1;
                    lines[linecounts].y1 = y1;
                    lines[linecounts].x2 = x2;
                    lines[linecounts].y2 = y2;
                    lines[linecounts].xc = xc;
                    lines[linecounts].yc = yc;
                    lines[linecounts].startAngle = sa;
                    lines[linecounts].endAngle = ea;
                    // The radius is taken from the first endpoint and the centre, so it follows
                    // whichever end the caller stored first.
                    lines[linecounts].r = Math.Sqrt((x1 - xc) * (x1 - xc) + (y1 - yc) * (y1 - yc));
                    lines[linecounts].clockWise = cw;

                    linecounts = checked(linecounts + 1);
                    //传入圆弧数据，添加到lines结构体数组中
                }
                /// <summary>
                /// Appends a full circle whose centre is relative to the pen position when it is
                /// drawn.
                /// </summary>
                public void addCircle(myLaserCutType ct, double xc, double yc, double r)  //添加圆
                {
                    lines[linecounts] = new myline();
                    lines[linecounts].type = mylineType.cadCircle;
                    lines[linecounts].laserCutType = ct;
                    lines[linecounts].xc = xc;
                    lines[linecounts].yc = yc;
                    lines[linecounts].r = r;
                    linecounts = checked(linecounts + 1);
                }
                /// <summary>
                /// Replays the entries from sx,sy, each starting where the previous one ended.
                /// Every entity is rotated about its own start point, so the whole outline turns by
                /// rotAngle. Returns the final pen position.
                /// </summary>
                public double[] drawLines(double rotAngle, double sx, double sy)  //绘制图形定义
                {
                    double[] returnPoint;
                    AutoCAD.AcadArc anArc;
                    AutoCAD.AcadCircle aCircle;
                    AutoCAD.AcadLine aLine;
                    var center = new double[3];
                    int i;
                    var eVectorH = new double[3];
                    var aVector = new double[3];
                    returnPoint = new double[3];
                    returnPoint[0] = sx;
                    returnPoint[1] = sy;
                    int loopTo = checked(linecounts - 1);
                    for (i = 0; i <= loopTo; i++)
                    {
                        // hsCloseIt is a module flag. While it is false, the view is zoomed to
                        // extents before each entity.
                        if (!commfuncModule.hsCloseIt)
                        {
                            TrumpfNCPG.cadDoc.SendCommand("z\re\r");
                        }
                        if (lines[i].type == mylineType.cadLine)
                        {
                            aVector[0] = returnPoint[0];
                            aVector[1] = returnPoint[1];
                            // The end is the pen position plus the stored displacement. From
                            // (5,5), a segment (0,0)-(10,0) ends at (15,5).
                            eVectorH[0] = lines[i].x2-lines[i].x1+ returnPoint[0];
                            eVectorH[1] = lines[i].y2-lines[i].y1 + returnPoint[1];
                            aLine = TrumpfNCPG.cadDoc.ModelSpace.AddLine(aVector, eVectorH);

                            aLine.color = lineColor(lines[i].laserCutType);
                            aLine.Layer = lineLayer(lines[i].laserCutType);
                            if (rotAngle != 0)
                            {
                                // Rotating about the segment's start keeps it attached to the
                                // previous entity. A 10-unit segment along X from (0,0) turned by
                                // π/2 ends at (0,10).
                                aLine.Rotate(returnPoint, rotAngle);
                            }

                            // The next entity starts at the rotated end point that AutoCAD
                            // reports, not at the unrotated one.
                            returnPoint = (double[])aLine.EndPoint;
                        }
                        else if (lines[i].type == mylineType.cadArc)
                        {
                            center[0] = lines[i].xc;
                            center[1] = lines[i].yc;
                            aVector[0] = returnPoint[0];
                            aVector[1] = returnPoint[1];
                            eVectorH[0] = lines[i].x2-lines[i].x1 +  returnPoint[0];
                            eVectorH[1] = lines[i].y2-lines[i].y1 + returnPoint[1];


                            // The stored centre is relative to the arc's start, so it is shifted
                            // by the pen position.
                            center[0] = returnPoint[0] + lines[i].xc;
                            center[1] = returnPoint[1] + lines[i].yc;
                            // The angles are the unrotated ones. The Rotate call below turns the
                            // finished arc about the pen position.
                            anArc = TrumpfNCPG.cadDoc.ModelSpace.AddArc(center, lines[i].r, lines[i].startAngle, lines[i].endAngle);
                            anArc.color = lineColor(lines[i].laserCutType);
                            anArc.Layer = lineLayer(lines[i].laserCutType);

                            if (rotAngle != 0)
                            {
                                anArc.Rotate(returnPoint, rotAngle);
                            }
                            // For an arc with swapped endpoints, the NC move ends at AutoCAD's
                            // start point. Otherwise it ends at the arc's end point.
                            if (lines[i].clockWise)
                            {
                                returnPoint[0] = Conversions.ToDouble(NewLateBinding.LateIndexGet(anArc.StartPoint, new object[] { 0 }, null));
                                returnPoint[1] = Conversions.ToDouble(NewLateBinding.LateIndexGet(anArc.StartPoint, new object[] { 1 }, null));
                            }
                            else
                            {
                                returnPoint[0] = Conversions.ToDouble(NewLateBinding.LateIndexGet(anArc.EndPoint, new object[] { 0 }, null));
                                returnPoint[1] = Conversions.ToDouble(NewLateBinding.LateIndexGet(anArc.EndPoint, new object[] { 1 }, null));
                            }
                        }                       //绘制圆弧
                        else if (lines[i].type == mylineType.cadCircle)
                        {
                            // The circle ends where it began, so the pen position is not changed.
                            center[0] = returnPoint[0] + lines[i].xc;
                            center[1] = returnPoint[1] + lines[i].yc;
                            aCircle = TrumpfNCPG.cadDoc.ModelSpace.AddCircle(center, lines[i].r);

                            aCircle.color = lineColor(lines[i].laserCutType);
                            aCircle.Layer = lineLayer(lines[i].laserCutType);
                            if (rotAngle != 0)
                            {
                                aCircle.Rotate(returnPoint, rotAngle);
                            }
                        }                       //绘制圆
                    }
                    // The same array may have been filled in place by arcs. The caller replaces
                    // its own start point with it.
                    return returnPoint;
                }

                /// <summary>
                /// Maps a cut type to a layer name. Cutting goes on layer "0", and unknown or
                /// unlisted types go on "unkown", one of the layers DrawNestCAD creates.
                /// </summary>
                public string lineLayer(myLaserCutType ct)
                {
                    if (ct == myLaserCutType.laserCut)
                        return "0";
                    else if (ct == myLaserCutType.laserEngrave)
                        return "Engraving";
                    else if (ct == myLaserCutType.laserOff)
                        return "positioning";
                    else if (ct == myLaserCutType.laserVapour)
                        return "Vapouring";
                    else if (ct == myLaserCutType.laserUn)
                        return "unkown";
                    else
                        return "unkown";
                }


            }
        }
    }
}
