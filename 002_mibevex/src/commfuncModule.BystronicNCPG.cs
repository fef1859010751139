/*
 * Loads a laser-cutting NC program from an .NCP file and draws its nesting plan into an AutoCAD
 * document. getPartsFromNCP reads every part block into an ncPart, turning moves into line and arc
 * records relative to the part origin. DrawNestCAD then rereads the file, draws the sheet outline
 * and, for each placement move in the plan, looks the part up by subprogram number and has it draw
 * its segments shifted and rotated into model space. Parsing relies on modal state kept in the
 * BystronicNCPG instance: the last X, Y, I, J, L and C values and the current motion mode, which
 * init resets. setCadDoc must be called before drawing, because every ncPart draws through the one
 * static document.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using System.IO;

namespace mibevex
{
    internal partial class commfuncModule
    {
        /// <summary>
        /// Parser and plotter for one NC program; the parsed parts live in ncparts at indices 1 to
        /// partNums, and index 0 is left empty.
        /// </summary>
        public class BystronicNCPG
        {
            /// <summary>
            /// Geometry of one part subprogram: segments in the part's own coordinates, kept in
            /// file order, with linecounts serving as both the count and the next free slot in
            /// lines.
            /// </summary>
            public class ncPart
            {
                public string partName;
                /// <summary>
                /// Subprogram number read from the part's G28 block; plan placements find the part
                /// by this value through getPart.
                /// </summary>
                public int subNum;
                public int partcounts;
                public myline[] lines;
                public int linecounts;
                public ncPart()
                {
                    // Fixed capacity of 12001 segments; the add methods write at linecounts with
                    // no bounds check, so a part with more segments throws
                    // IndexOutOfRangeException.
                    lines = new myline[12001];
                    linecounts = 0;
                    partcounts = 0;
                }

                /// <summary>
                /// Nulls only the used slots 0 to linecounts-1, so the array keeps its capacity for
                /// reuse; with zero segments the loop does nothing.
                /// </summary>
                public void Clear()
                {
                    int loopTo = linecounts - 1;
                    for (int i = 0; i <= loopTo; i++)
                        lines[i] = null;
                    linecounts = 0;
                    partcounts = 0;
                }
                public void setSubNum(int i)
                {
                    subNum = i;
                }
                /// <summary>
                /// Stores a straight segment from (x1,y1) to (x2,y2); the cut type later decides
                /// its colour and layer, and only the line fields are set.
                /// </summary>
                public void addLine(myLaserCutType ct, double x1, double y1, double x2, double y2)
                {
                    lines[linecounts] = new myline();
                    lines[linecounts].type = mylineType.cadLine;
                    lines[linecounts].laserCutType = ct;
                    lines[linecounts].x1 = x1;
                    lines[linecounts].y1 = y1;
                    lines[linecounts].x2 = x2;
                    lines[linecounts].y2 = y2;
                    // Plain increment by one: the sum is done in double and rounded back, which
                    // for integer counts gives exactly linecounts+1.
                    linecounts = (int)Math.Round(unchecked(linecounts + 1d));
                }
                /// <summary>
                /// Stores an arc with its centre and the start and end angles that drawLines hands
                /// straight to AutoCAD's AddArc; the caller decides the direction by which angle it
                /// passes as start.
                /// </summary>
                public void addArc(myLaserCutType ct, double x1, double y1, double x2, double y2, double xc, double yc, double sa, double ea, bool cw)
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
                    // The radius is not passed in but taken as the distance from (x1,y1) to the
                    // centre; start (10,0) with centre (0,0) gives r = 10.
                    lines[linecounts].r = Math.Sqrt((x1 - xc) * (x1 - xc) + (y1 - yc) * (y1 - yc));
                    lines[linecounts].clockWise = cw;
                    linecounts = (int)Math.Round(unchecked(linecounts + 1d));
                }
                /// <summary>
                /// Stores a full circle; drawLines uses only the centre and radius, and the
                /// endpoint fields stay at zero.
                /// </summary>
                public void addCircle(myLaserCutType ct, double xc, double yc, double r)
                {
                    lines[linecounts] = new myline();
                    lines[linecounts].type = mylineType.cadCircle;
                    lines[linecounts].laserCutType = ct;
                    lines[linecounts].xc = xc;
                    lines[linecounts].yc = yc;
                    lines[linecounts].r = r;
                    linecounts = (int)Math.Round(unchecked(linecounts + 1d));
                }
                /// <summary>
                /// Adds each stored segment to the model space of cadDoc, shifted by (sx, sy),
                /// coloured and layered by its cut type, then rotated by rotAngle about (sx, sy),
                /// the part's insertion point. rotAngle goes straight to AutoCAD's Rotate and so is
                /// in radians; DrawNestCAD converts the plan's degrees before calling. Returns the
                /// insertion point as a three-element array with zero Z.
                /// </summary>
                public double[] drawLines(double rotAngle, double sx, double sy)
                {
                    double[] center = new double[3];
                    double[] p2 = new double[3];
                    double[] p1 = new double[3];
                    double[] rotP = new double[3];

                    // The rotation base is the insertion point, so a placed part turns about where
                    // its origin lands rather than about the drawing origin.
                    rotP[0] = sx;
                    rotP[1] = sy;
                    int loopTo = linecounts - 1;
                    for (int i = 0; i <= loopTo; i++)
                    {
                        // A line is skipped only when it is the first segment and a laser-off
                        // move. getPartsFromNCP starts each part at (0,0), so that first rapid is
                        // the travel from the part origin to the first cut and stays out of the
                        // drawing. Later laser-off moves are drawn on the positioning layer.
                        if ((lines[i].type == mylineType.cadLine) & (i > 0 | lines[i].laserCutType != myLaserCutType.laserOff))
                        {
                            p1[0] = lines[i].x1 + sx;
                            p1[1] = lines[i].y1 + sy;
                            p2[0] = lines[i].x2 + sx;
                            p2[1] = lines[i].y2 + sy;
                            var lineEnt = cadDoc.ModelSpace.AddLine(p1, p2);
                            lineEnt.color = lineColor(lines[i].laserCutType);
                            lineEnt.Layer = lineLayer(lines[i].laserCutType);
                            if (rotAngle != 0d)
                                lineEnt.Rotate(rotP, rotAngle);
                        }
                        else if (lines[i].type == mylineType.cadArc)
                        {
                            center[0] = lines[i].xc + sx;
                            center[1] = lines[i].yc + sy;
                            p1[0] = lines[i].x1 + sx;
                            p1[1] = lines[i].y1 + sy;
                            p2[0] = lines[i].x2 + sx;
                            p2[1] = lines[i].y2 + sy;
                            // AddArc draws counter-clockwise from startAngle to endAngle around
                            // the centre with the stored radius, so the arc's direction comes only
                            // from which angle getPartsFromNCP stored as start.
                            var arcEnt = cadDoc.ModelSpace.AddArc(center, lines[i].r, lines[i].startAngle, lines[i].endAngle);
                            arcEnt.color = lineColor(lines[i].laserCutType);
                            arcEnt.Layer = lineLayer(lines[i].laserCutType);
                            if (rotAngle != 0d)
                                arcEnt.Rotate(rotP, rotAngle);
                        }
                        else if (lines[i].type == mylineType.cadCircle)
                        {
                            center[0] = sx + lines[i].xc;
                            center[1] = sy + lines[i].yc;
                            var circleEnt = cadDoc.ModelSpace.AddCircle(center, lines[i].r);
                            circleEnt.color = lineColor(lines[i].laserCutType);
                            circleEnt.Layer = lineLayer(lines[i].laserCutType);
                            if (rotAngle != 0d)
                                circleEnt.Rotate(rotP, rotAngle);
                        }
                    }
                    return rotP;
                }
                /// <summary>
                /// Chooses the drawing layer for a cut type. Cut segments go on layer 0, which
                /// every AutoCAD drawing has. The other names match the layers DrawNestCAD creates
                /// before drawing, and any type outside the listed cases also lands on unkown.
                /// </summary>
                public string lineLayer(myLaserCutType ct)
                {
                    switch (ct)
                    {
                        case var @case when @case == myLaserCutType.laserCut:
                            {
                                return "0";
                            }

                        case var case1 when case1 == myLaserCutType.laserEngrave:
                            {
                                return "Engraving";
                            }

                        case var case2 when case2 == myLaserCutType.laserOff:
                            {
                                return "positioning";
                            }

                        case var case3 when case3 == myLaserCutType.laserVapour:
                            {
                                return "Vapouring";
                            }

                        case var case4 when case4 == myLaserCutType.laserUn:
                            {
                                return "unkown";
                            }

                        default:
                            {
                                return "unkown";
                            }
                    }

                }
                /// <summary>
                /// Chooses the colour for a cut type; a value outside the five listed cases leaves
                /// the switch and gets the zero value of ACAD_COLOR.
                /// </summary>
                public AutoCAD.ACAD_COLOR lineColor(myLaserCutType ct)
                {
                    switch (ct)
                    {
                        case var @case when @case == myLaserCutType.laserCut:
                            {
                                return AutoCAD.ACAD_COLOR.acRed;
                            }

                        case var case1 when case1 == myLaserCutType.laserEngrave:
                            {
                                return AutoCAD.ACAD_COLOR.acMagenta;
                            }

                        case var case2 when case2 == myLaserCutType.laserOff:
                            {
                                return AutoCAD.ACAD_COLOR.acYellow;
                            }

                        case var case3 when case3 == myLaserCutType.laserVapour:
                            {
                                return AutoCAD.ACAD_COLOR.acGreen;
                            }

                        case var case4 when case4 == myLaserCutType.laserUn:
                            {
                                return AutoCAD.ACAD_COLOR.acWhite;
                            }

                    }
                    return default(AutoCAD.ACAD_COLOR);
                }
            }

            /// <summary>
            /// Static, so every BystronicNCPG and every ncPart draws into the same document; it is
            /// set only through setCadDoc and must be set before DrawNestCAD or drawLines run.
            /// </summary>
            public static AutoCAD.AcadDocument cadDoc;
            /// <summary>
            /// Current motion mode: 0 other, 1 rapid/positioning, 2 linear, 3 G02, 4 G03. It
            /// persists across lines, so a line with X or Y but without a recognised G word keeps
            /// the previous mode.
            /// </summary>
            private int ContourMode;
            /// <summary>
            /// Last value seen for each address letter; getValFromCode returns these when a block
            /// omits the letter, which gives the modal behaviour of NC coordinates.
            /// </summary>
            private double Xval;
            private double Yval;
            private double Ival;
            private double Jval;
            private int Lval;
            private double Cval;
            /// <summary>
            /// True between a sheet block (G29) and G99 in the plan; only then do rapid blocks in
            /// the plan place parts.
            /// </summary>
            private bool bDrawMainProgram;
            /// <summary>
            /// Count of parsed parts, which is also the index of the last one in ncparts.
            /// </summary>
            public int partNums;
            public ncPart[] ncparts;

            /// <summary>
            /// Reads the number after letter c in block cs. If FindFloatStr yields nothing, the
            /// last stored value for that letter comes back, so G01 X10 Y5 followed by Y8 gives X =
            /// 10 and Y = 8. A found value is parsed with Conversion.Val, stored for later blocks
            /// and returned. Only X, Y, I, J, L and C are remembered; any other letter with no
            /// value returns -1.
            /// </summary>
            public double getValFromCode(string cs, string c)
            {
                string valstr = commfuncModule.FindFloatStr(cs, c);
                if (string.IsNullOrEmpty(valstr))
                {
                    if (c == "X")
                    {
                        return Xval;
                    }
                    else if (c == "Y")
                    {
                        return Yval;
                    }
                    else if (c == "I")
                    {
                        return Ival;
                    }
                    else if (c == "J")
                    {
                        return Jval;
                    }
                    else if (c == "L")
                    {
                        return Lval;
                    }
                    else if (c == "C")
                    {
                        return Cval;
                    }
                }
                else
                {
                    if (c == "X")
                    {
                        Xval = Conversion.Val(valstr);
                    }
                    else if (c == "Y")
                    {
                        Yval = Conversion.Val(valstr);
                    }
                    else if (c == "I")
                    {
                        Ival = Conversion.Val(valstr);
                    }
                    else if (c == "J")
                    {
                        Jval = Conversion.Val(valstr);
                    }
                    else if (c == "L")
                    {
                        // L is stored rounded to an integer, but the value returned below is the
                        // unrounded parse: 2.6 is stored as 3 and returned as 2.6.
                        Lval = (int)Math.Round(Conversion.Val(valstr));
                    }
                    else if (c == "C")
                    {
                        Cval = Conversion.Val(valstr);
                    }
                    return Conversion.Val(valstr);
                }
                return -1;
            }
            /// <summary>
            /// Classifies one block into a motion mode and stores it in ContourMode. The block is
            /// uppercased and tested in a fixed order where the first match wins: a block
            /// containing S anywhere is mode 0 before any G word is looked at, G01 or G1 is tested
            /// before G00 or G0, G03 before G02, and G52 counts as positioning. Any other G word
            /// gives 0. Calling it again on the same block gives the same result, which
            /// getPartsFromNCP depends on when it tests one block against several modes.
            /// </summary>
            public int getContourType(string ss)
            {
                ss = ss.ToUpper();
                if (ss.IndexOf("S", StringComparison.Ordinal) >= 0)
                {
                    ContourMode = 0;
                    return ContourMode;
                }
                else if (ss.IndexOf("G01", StringComparison.Ordinal) >= 0 | commfuncModule.FindMaxSubStr(ss, "G") == "G1")
                {
                    ContourMode = 2;
                    return ContourMode;
                }
                else if (ss.IndexOf("G00", StringComparison.Ordinal) >= 0 | commfuncModule.FindMaxSubStr(ss, "G") == "G0")
                {
                    ContourMode = 1;
                    return ContourMode;
                }
                else if (ss.IndexOf("G03", StringComparison.Ordinal) >= 0 | commfuncModule.FindMaxSubStr(ss, "G") == "G3")
                {
                    ContourMode = 4;
                    return ContourMode;
                }
                else if (ss.IndexOf("G02", StringComparison.Ordinal) >= 0 | commfuncModule.FindMaxSubStr(ss, "G") == "G2")
                {
                    ContourMode = 3;
                    return ContourMode;
                }
                else if (ss.IndexOf("G52", StringComparison.Ordinal) >= 0)
                { // 定位信息
                    ContourMode = 1;
                    return ContourMode;
                }
                else if (ss.IndexOf("G", StringComparison.Ordinal) >= 0)
                {
                    ContourMode = 0;
                    return ContourMode;
                }
                // A block with no G word keeps the previous mode (modal behaviour) when it carries a
                // coordinate; any other (M04, M05, a comment, a blank line) is no move.
                return ss.IndexOf("X", StringComparison.Ordinal) >= 0 | ss.IndexOf("Y", StringComparison.Ordinal) >= 0 ? ContourMode : 0;
            }
            /// <summary>
            /// Room for 300 parts; slot 0 is never used because parts are numbered from 1.
            /// </summary>
            public BystronicNCPG()
            {
                ncparts = new ncPart[301];
                partNums = 0;
            }
            /// <summary>
            /// Resets the modal letter values, the motion mode and the sheet flag; DrawNestCAD
            /// calls it after getPartsFromNCP so the plan is parsed without values left over from
            /// the last part.
            /// </summary>
            public void init()
            {
                ContourMode = 0;
                Xval = 0;
                Yval = 0;
                Ival = 0;
                Jval = 0;
                Lval = 0;
                Cval = 0;
                bDrawMainProgram = false;
            }
            /// <summary>
            /// Releases parts 1 to partNums and resets the parser state; the document reference in
            /// cadDoc is kept.
            /// </summary>
            public void Clear()
            {
                int loopTo = partNums;
                for (int i = 1; i <= loopTo; i++)
                    ncparts[i] = null;
                partNums = 0;
                init();
            }
            /// <summary>
            /// Linear search over parts 1 to partNums for a matching subprogram number; with
            /// duplicates the first part read wins, and null means no part carries that number.
            /// </summary>
            public ncPart getPart(int subnum)
            {
                int loopTo = partNums;
                for (int i = 1; i <= loopTo; i++)
                {
                    if (ncparts[i].subNum == subnum)
                    {
                        return ncparts[i];
                    }
                }
                return null;
            }

            /// <summary>
            /// Reads every part block of an .NCP file into ncparts, resetting the count but not
            /// calling init, so modal values from an earlier parse carry in. Returns false for any
            /// other extension or when the first line is not %, otherwise true once the file has
            /// been read, even if it held no parts. Each part runs from its (&lt;Part PartCode=
            /// line to (&lt;/Part&gt;) or end of file.
            /// </summary>
            public bool getPartsFromNCP(string ncfile)
            {
                string csline;
                double[] center = new double[3];
                myLaserCutType ct;
                double[] p2 = new double[3];
                double[] p1 = new double[3];
                var lp = new double[3];

                // The cut type is modal as well: it carries from block to block and from one part
                // into the next, starting as unknown.
                ct = myLaserCutType.laserUn;
                

                // The extension test ignores case because the name is uppercased first, so .ncp
                // also passes.
                if (ncfile.ToUpper().EndsWith(".NCP"))
                {
                    // 未转换格式时
                    using (var partReader = new StreamReader(ncfile, System.Text.Encoding.Default))
                    {
                        // The program must open with a % line; anything else is rejected before
                        // partNums is touched.
                        csline = Strings.Trim(partReader.ReadLine());
                        if (csline.Trim() != "%")
                        {
                            return false;
                        }
                        partNums = 0;
                        do
                        {
                            csline = Strings.Trim(partReader.ReadLine());
                            if (csline.IndexOf("(<Part PartCode=", StringComparison.Ordinal) >= 0)
                            {
                                // 每一个"前的字符串 
                                var str1 = csline.Split('"'); // 分割
                                // The part name is the text between the first pair of double
                                // quotes, so PartCode="A12" gives A12.
                                string pcode = str1[1];  // str(0)="(<Part PartCode="
                                                         // 每一个图元一个类的实例，
                                partNums = partNums + 1;
                                // A part with no G28 block keeps subNum 0.
                                ncparts[partNums] = new ncPart();
                                ncparts[partNums].partName = pcode;
                                // 提取绘图数据
                                p1[0] = 0;
                                p1[1] = 0;
                                p1[2] = 0;
                                double sa = 0;
                                var angle = 0D;
                                // Each part's geometry is relative to its own origin, so the pen
                                // starts at (0,0); drawLines later shifts this origin to the
                                // placement point.
                                lp[0] = 0;
                                lp[1] = 0;
                                do
                                {
                                    csline = Strings.Trim(partReader.ReadLine());
                                    // G28 carries the part's subprogram number in its L word.
                                    if (csline.IndexOf("G28", StringComparison.Ordinal) >= 0)
                                    {
                                        ncparts[partNums].setSubNum(Conversions.ToInteger(commfuncModule.FindInteger(csline, "L")));
                                    }
                                    else if (csline.IndexOf("M04", StringComparison.Ordinal) >= 0)
                                    {
                                        // M04 turns cutting on for the following moves; a rapid
                                        // block instead sets laser-off for its own move.
                                        ct = myLaserCutType.laserCut;
                                    }
                                    else if (getContourType(csline).Equals(1))
                                    {
                                        ct = myLaserCutType.laserOff;
                                    }
                                    // Rapid and linear moves both become lines from the last point
                                    // to the new X/Y; a missing coordinate keeps its modal value,
                                    // so Y20 after X10 Y0 records a vertical move to (10,20).
                                    if (getContourType(csline).Equals(2) | getContourType(csline).Equals(1))
                                    {
                                        p2[0] = lp[0];
                                        p2[1] = lp[1];
                                        p1[0] = getValFromCode(csline, "X");
                                        p1[1] = getValFromCode(csline, "Y");
                                        ncparts[partNums].addLine(ct, p2[0], p2[1], p1[0], p1[1]);
                                        lp[0] = p1[0];
                                        lp[1] = p1[1];
                                    }
                                    else if (getContourType(csline).Equals(3))
                                    {
                                        center[0] = getValFromCode(csline, "I");
                                        center[1] = getValFromCode(csline, "J");
                                        p1[0] = lp[0];
                                        p1[1] = lp[1];
                                        p2[0] = getValFromCode(csline, "X");
                                        p2[1] = getValFromCode(csline, "Y");
                                        angle = commfuncModule.CalAngle(p2[0] - center[0], p2[1] - center[1]);
                                        sa = commfuncModule.CalAngle(p1[0] - center[0], p1[1] - center[1]);
                                        ncparts[partNums].addArc(ct, p2[0], p2[1], p1[0], p1[1], center[0], center[1], angle, sa, true);
                                        lp[0] = p2[0];
                                        lp[1] = p2[1];
                                    }
                                    else if (getContourType(csline).Equals(4))
                                    {
                                        center[0] = getValFromCode(csline, "I");
                                        center[1] = getValFromCode(csline, "J");
                                        p2[0] = lp[0];
                                        p2[1] = lp[1];
                                        p1[0] = getValFromCode(csline, "X");
                                        p1[1] = getValFromCode(csline, "Y");
                                        angle = commfuncModule.CalAngle(p2[0] - center[0], p2[1] - center[1]);
                                        sa = commfuncModule.CalAngle(p1[0] - center[0], p1[1] - center[1]);
                                        ncparts[partNums].addArc(ct, p2[0], p2[1], p1[0], p1[1], center[0], center[1], angle, sa, false);
                                        lp[0] = p1[0];
                                        lp[1] = p1[1];
                                    }
                                    // M05 is tested after the block's move is recorded, so a move
                                    // in the same block as M05 keeps the previous cut type and
                                    // only later blocks are off.
                                    if (csline.IndexOf("M05", StringComparison.Ordinal) >= 0)
                                    {
                                        ct = myLaserCutType.laserOff;
                                    }
                                }
                                while (csline.IndexOf("(</Part>)", StringComparison.Ordinal) < 0 && partReader.Peek() != -1);
                            }
                        } while (partReader.Peek() != -1);
                        partReader.Close();
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Draws the whole nest. It parses the parts first and returns false if that fails,
            /// then rereads the file for the (&lt;Plan JobCode= section. Each G29 block draws the
            /// sheet and enables placement until G99, and each rapid block in between places the
            /// part whose subprogram number is the block's L, at its X/Y, turned by C degrees. Ends
            /// with a zoom to extents and returns true.
            /// </summary>
            public bool DrawNestCAD(string ncfile)
            {
                string csline;
                double[] curPos = { 0D, 0D };
                double angle;

                if (ncfile.ToUpper().EndsWith(".NCP"))
                {
                    // 未转换格式时
                    if (!getPartsFromNCP(ncfile))
                    {
                        return false;
                    }
                    using (var planReader = new StreamReader(ncfile, System.Text.Encoding.Default))
                    {
                        // Layer 0 exists in every drawing, so only the other four names used by
                        // lineLayer are created here.
                        cadDoc.Layers.Add("positioning");
                        cadDoc.Layers.Add("Vapouring");
                        cadDoc.Layers.Add("Engraving");
                        cadDoc.Layers.Add("unkown");

                        // Clears modal values left by part parsing, so a plan block without X or Y
                        // does not inherit a part's last coordinate.
                        init();
                        do
                        {
                            csline = Strings.Trim(planReader.ReadLine());
                            if (csline.IndexOf("(<Plan JobCode=", StringComparison.Ordinal) >= 0)
                            {
                                {
                                    
                                    do
                                    {
                                        csline = Strings.Trim(planReader.ReadLine());
                       
                                        if (csline.IndexOf("G29", StringComparison.Ordinal) >= 0)
                                        {
                                            // 板材
                                            bDrawMainProgram = true;
                                            double[] FormatSize = new double[3];
                                            var  YY = getValFromCode(csline, "Y");

                                            var xx = getValFromCode(csline, "X");
                                            // The sheet runs from the origin to (X, Y) and is
                                            // drawn through the command line. Conversion.Str
                                            // always writes a period as decimal separator and puts
                                            // a leading space before non-negative numbers, which
                                            // Strings.Trim removes, so the command receives text
                                            // such as 3000,1500.
                                            cadDoc.SendCommand("rectang\r0,0 \r" + Strings.Trim(Conversion.Str(xx)) + "," + Strings.Trim(Conversion.Str((double)YY)) + "\r");
                                            FormatSize[0] = 0;
                                            // The caption sits below the sheet with a text height
                                            // of one eighth of the sheet's Y size; for Y = 1500
                                            // the height is 187.5 and the insertion point is at y
                                            // = -197.5.
                                            FormatSize[1] = -10 - YY / 8;


                                            var ents = cadDoc.ModelSpace.AddText("排料图仅供参考！", FormatSize, (double)(YY) / 8);
                                            // Placed on the unkown layer, which was created above.
                                            ents.Layer = "unkown";
                                            

                                            // 缩放
                                            cadDoc.SendCommand("z\re\r");
                                        }
                                        else if (csline.IndexOf("G99", StringComparison.Ordinal) >= 0)
                                        {
                                            // 排料图只在开始绘制一次
                                            bDrawMainProgram = false;
                                        }
                                        else if (getContourType(csline).Equals(1) & bDrawMainProgram)
                                        {
                                            curPos[0] = getValFromCode(csline, "X");
                                            curPos[1] = getValFromCode(csline, "Y");
                                            // The plan gives C in degrees and drawLines needs
                                            // radians; C = 90 becomes π/2, a quarter turn
                                            // counter-clockwise about (X, Y).
                                            angle = getValFromCode(csline, "C") * Math.PI / 180;
                                            // The L value is printed and parsed back to an int; a
                                            // whole value such as 3 prints as 3 and parses, while
                                            // a fractional one throws FormatException.
                                            int subn = int.Parse(getValFromCode(csline, "L").ToString());
                                            ncPart cp = getPart(subn);
                                            // A placement whose subprogram number no parsed part
                                            // carries draws nothing.
                                            if (cp != null)
                                            {
                                                cp.drawLines(angle, curPos[0], curPos[1]);
                                                cadDoc.SendCommand("(+ 1 1)\r");
                                            }
                                        }
                                    }
                                    while (csline.IndexOf("(</Plan>)", StringComparison.Ordinal) < 0 && planReader.Peek() != -1);
                                }
                            }
                        }
                        while (planReader.Peek() != -1);
                        planReader.Close();
                        // Final zoom to extents so every placed part is in view.
                        cadDoc.SendCommand("z\re\r");
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Sets the static document, which every instance then shares.
            /// </summary>
            public void setCadDoc(AutoCAD.AcadDocument cd)
            {
                cadDoc = cd;
            }
        }

        /// <summary>
        /// One drawable segment. type decides which fields hold data: x1 to y2 for a line; those
        /// plus xc, yc, r, the two angles and clockWise for an arc from addArc; xc, yc and r for a
        /// circle.
        /// </summary>
        public class myline
        {
            public mylineType type;
            public myLaserCutType laserCutType;
            public double x1;
            public double y1;
            public double x2;
            public double y2;
            public double xc;
            public double yc;
            public double r;
            public double startAngle;
            public double endAngle;
            public bool clockWise;// 圆弧顺时针为真，用于镜像调整图形方向
            public double a;
            public double ad;
            public long id;
            /// <summary>
            /// Fills the record from an existing AutoCAD entity, chosen by its ObjectName, and
            /// keeps its ObjectID in id. Point properties come back as late-bound arrays, so each
            /// coordinate is read by index 0 or 1 and converted to double, and Z is ignored. An
            /// entity of any other type only updates id.
            /// </summary>
            public void setEnt(AutoCAD.AcadEntity ent)
            {
                id = ent.ObjectID;
                AutoCAD.AcadArc arc;
                AutoCAD.AcadCircle cir;
                if (ent.ObjectName == "AcDbArc")
                {
                    {
                        arc = (AutoCAD.AcadArc)ent;
                        x1 = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc.StartPoint, new object[] { 0 }, null));
                        y1 = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc.StartPoint, new object[] { 1 }, null));
                        x2 = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc.EndPoint, new object[] { 0 }, null));
                        y2 = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc.EndPoint, new object[] { 1 }, null));
                        xc = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc.Center, new object[] { 0 }, null));
                        yc = Conversions.ToDouble(NewLateBinding.LateIndexGet(arc.Center, new object[] { 1 }, null));
                        startAngle = arc.StartAngle;
                        endAngle = arc.EndAngle;
                        type = mylineType.cadArc;
                    }
                }
                else if (ent.ObjectName == "AcDbLine")
                {
                    x1 = Conversions.ToDouble(NewLateBinding.LateGet(ent, null, "startpoint", new object[] { 0 }, null, null, null));
                    y1 = Conversions.ToDouble(NewLateBinding.LateGet(ent, null, "startpoint", new object[] { 1 }, null, null, null));
                    x2 = Conversions.ToDouble(NewLateBinding.LateGet(ent, null, "EndPoint", new object[] { 0 }, null, null, null));
                    y2 = Conversions.ToDouble(NewLateBinding.LateGet(ent, null, "EndPoint", new object[] { 1 }, null, null, null));
                    type = mylineType.cadLine;
                }
                else if (ent.ObjectName == "AcDbCircle")
                {
                    cir = (AutoCAD.AcadCircle)ent;
                    xc = Conversions.ToDouble(NewLateBinding.LateIndexGet(cir.Center, new object[] { 0 }, null));
                    yc = Conversions.ToDouble(NewLateBinding.LateIndexGet(cir.Center, new object[] { 1 }, null));
                    type = mylineType.cadCircle;
                }
            }
        }

        public partial class EllipseArc
        {
            private double a;
            private double b;
            private double sinbeta;
            private double cosbeta;
            private double start_t;
            private double end_t;
            private double step_t;
            private int stepnums;
            private int t_Sign;
            private double wideangle;

            private double cx;
            private double cy;
        }
    }
}
