/*
 * Gathers shared helpers and static state for the rest of the program: Win32 message constants and
 * interop declarations, window-lookup helpers, plane-geometry helpers, AutoCAD entity
 * classification, and a writer that turns closed contours into a nesting XML file. The three
 * window finders poll FindWindow/FindWindowEx at 200 ms steps and pump the message loop between
 * tries, so the calling UI stays responsive while it waits for another window to appear. isEqual
 * reads the shared tolerance field m_EQUPRECISION. outputPlatesXML calls contourType and reads
 * 1-based contour and line arrays. EntType and EntLength both branch on the entity's ObjectName
 * string.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;
using CADInterface = AutoCAD;

namespace mibevex
{
    static partial class commfuncModule
    {
        /// <summary>
        /// Standard Win32 message, command and memory constants, kept as plain ints to match the
        /// int-typed interop signatures below.
        /// </summary>
        public const int WM_USER = 0x400;
        public const int TB_PRESSBUTTON = (WM_USER + 3);
        public const int TB_GETBUTTON = (WM_USER + 23);
        public const int TB_BUTTONCOUNT = (WM_USER + 24);
        public const int TB_HIDEBUTTON = (WM_USER + 4);
        public const int TB_GETBUTTONTEXTA = (WM_USER + 45);
        public const int TB_AUTOSIZE = (WM_USER + 33);
        public const int WM_COMMAND = 0x111;
        public const int WM_SETTEXT = 0xC;
        public const int WM_LBUTTONDOWN = 0x201;
        public const int WM_LBUTTONUP = 0x202;
        public const int WM_RBUTTONDOWN = 0x204;
        public const int WM_RBUTTONUP = 0x205;
        public const int WM_PASTE = 0x302;
        public const int CB_ADDSTRING = 0x143;
        public const int MEM_COMMIT = 0x1000;
        public const int MEM_RESERVE = 0x2000;
        public const int MEM_RELEASE = 0x8000;
        public const int PAGE_READWRITE = 0x4;
        public const int PROCESS_VM_OPERATION = 0x8;
        public const int PROCESS_VM_READ = 0x10;
        public const int PROCESS_VM_WRITE = 0x20;
        public const int MAX_INT = -1;

        public static string metalSheetName = "原材料";
        public static string remnantSheetName = "余料";
        public static string metalResultSheetName = "原材料查询结果";
        public static string remnantResultSheetName = "余料查询结果";
        public static string numResultSheetName = "编号查询结果";
        public static string mainwndName = "新设计图 - FigDef8 Ver1";
        public static string useListSheetName = "用料信息";
        public static string totalSheetName = "汇总";
        public static string drawsSheetName = "统计表";
        public static bool oHwnd = false;

        public static bool mainFormIsSmall;

        public static string myOAName;
        /// <summary>
        /// Public static interop objects, so each caller in the program shares one Excel
        /// application, workbook and pair of worksheets rather than holding its own.
        /// </summary>
        public static Excel.Application xlApp;
        public static Excel.Workbook xlBook;
        public static Excel.Worksheet xlSheet;
        public static Excel.Worksheet xlResultSheet;

        public static double dim2PopRate = 70;

        public static string userName = "k";
        public static string domainName = "kk";
        public static string netUserName = "myvbcad2106";
        public static string litDate = "210601";
        public static string begDate = "210101";
        public static string lstDate = "900101";
        public static string configFileName = "steel.xml";

        public static string queryState = "";

        public static bool hsCloseIt = false;
        public static bool dMode = false;

        public static bool g_adjustDim = false;
        /// <summary>
        /// Tolerance used by isEqual: two coordinates count as equal only when they differ by
        /// strictly less than this.
        /// </summary>
        public static double m_PRECISIONLENGTH = 0.0000001;
        public static double m_EQUPRECISION = 0.0000001;
        
        public static int m_jpgWidth = 400;
        public static int m_jpgHeight = 330;

        /// <summary>
        /// Packs two 16-bit values into one 32-bit int, with the high word shifted up and the low
        /// word masked to 16 bits. Example: loWord 5 and hiWord 2 give 2 * 65536 | 5 = 131077, and
        /// loWord -1 is masked to 65535. Because the multiply is checked, a hiWord of 32768 or more
        /// overflows int and throws OverflowException instead of wrapping.
        /// </summary>
        public static int MakeDWORD(int loWord, int hiWord)
        {
            return checked((int)(hiWord * 65536) | (int)(loWord & 0xFFFF));
        }

        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MINIMIZE = 0xF020;
        public const int SC_MAXIMIZE = 0xF030;
        public const int SC_RESTORE = 0xF120;
        public const int SC_CLOSE = 0xF060;
        public const int WM_CLOSE = 0x10;

        [DllImport("user32", EntryPoint="FindWindowA", CharSet=CharSet.Ansi, ExactSpelling=true, SetLastError=true)]
        public extern static int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32", EntryPoint = "FindWindowExA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public extern static int FindWindowEx(int hWnd1, int hwnd2, string lpsz1, string lpsz2);

        /// <summary>
        /// VBByRefStr marshals the string by reference as an ANSI buffer, so a message that writes
        /// text into lParam can hand it back in the same variable.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessageA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public extern static int SendMessageStr(int hWnd, int wMsg, int wParam, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lParam);

        [DllImport("user32", EntryPoint = "SendMessageA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public extern static int SendMessage(int hWnd, int wMsg, int wParam, int lParam);

        [DllImport("user32", EntryPoint = "PostMessageA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public extern static int PostMessageStr(int hWnd, int wMsg, int wParam, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lParam);

        [DllImport("user32", EntryPoint = "PostMessageA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public extern static int PostMessage(int hWnd, int wMsg, int wParam, int lParam);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr VirtualAllocExPtr(int hProcess, int lpAddress, ref int dwSize, int flAllocationType, int flProtect);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int VirtualAllocEx(int hProcess, int lpAddress, ref int dwSize, int flAllocationType, int flProtect);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int VirtualFreeEx(int hProcess, int lpAddress, ref int dwSize, int dwFreeType);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int OpenProcess(int dwDesiredAccess, int bInheritHandle, int dwProcessId);

        [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public extern static int CloseHandle(int hObject);

        [DllImport("user32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public extern static int GetWindowThreadProcessId(int hWnd, ref int lpdwProcessId);

        /// <summary>
        /// Variant of ReadProcessMemory whose buffer is a TBBUTTON struct, so the bytes read fill
        /// the struct's fields directly.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "ReadProcessMemory", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int ReadProcessMemoryTB(int hProcess, int lpBaseAddress, ref TBBUTTON lpBuffer, int nSize, int lpNumberOfBytesWritten);

        [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int ReadProcessMemory(int hProcess, int lpBaseAddress, ref byte lpBuffer, int nSize, int lpNumberOfBytesWritten);

        [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int WriteProcessMemory(int hProcess, int lpBaseAddress, ref byte lpBuffer, int nSize, int lpNumberOfBytesWritten);

        [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int GetCurrentProcessId();

        /// <summary>
        /// Retrieves the coordinates of a window's client area. The client
        /// coordinates specify the upper-left and lower-right corners of the
        /// client area. Because client coordinates are relative to the upper-left
        /// corner of a window's client area, the coordinates of the upper-left
        /// corner are (0,0).
        /// </summary>
        /// <param name="hwnd">
        /// Identifies the window whose client coordinates are to be retrieved.
        /// </param>
        /// <param name="Rect">
        /// A RECT structure that receives the client coordinates. The left and
        /// top members are zero. The right and bottom members contain the
        /// width and height of the window.
        /// </param>
        /// <returns>
        /// If the function succeeds, the return value is nonzero.
        /// If the function fails, the return value is zero.
        /// Use the GetLastWin32Error() function to retrieve the extended error
        /// code.
        /// </returns>
        [DllImport("user32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public extern static int GetClientRect(int hwnd, ref RECT Rect);

        public const int CONTOURSECTION = 12000; // 加工信息块
        public const int MAXCONTOURS = 6000;
        public const int MAXLASERPARTS = 300;

        public const int PLASMACUT = 1;
        public const int FLAMECUT = 2;

        public const int UNDEF = 0;
        public const int POSLINE = 1;
        public const int CUTLINE = 2;
        public const int CWARC = 3;
        public const int UNCWARC = 4;
        public const int CIRCLE = 5;

        /// <summary>
        /// Polls for a top-level window until it appears or the attempts run out, returning its
        /// handle, or 0 if none was found. Note that FindWindow takes the class name first, the
        /// reverse of this method's parameter order.
        /// </summary>
        public static int myFindWindow(string wndName, string className, int delayTime)
        {
            int tempHwnd = 0;
            int i;
            // Number of extra attempts: delayTime 1000 gives j = 5, so the loop tries 6 times,
            // about 1.2 s in total. Math.Round rounds halves to even, so 100 ms gives 0 (one try)
            // and 300 ms gives 2 (three tries).
            int j = (int)Math.Round(delayTime / 200d);

            for (i = 0; i <= j; i++)
            {
                // The sleep comes before each lookup, so even a window that already exists costs
                // at least 200 ms.
                System.Threading.Thread.Sleep(200);
                tempHwnd = FindWindow(className, wndName);
                if (tempHwnd > 0)
                {
                    break;
                }
                Application.DoEvents();
            }
            return tempHwnd;
        }

        /// <summary>
        /// Walks down a chain of nested windows: level i is searched among the children of the
        /// window found at level i-1, starting from parentHwnd. ub is the number of levels used, so
        /// both arrays need at least ub entries. A level that isn't found within its time budget
        /// makes the whole call return 0, and ub of 0 also returns 0.
        /// </summary>
        public static int myFindChildWindow(int parentHwnd, string[] wndNames, string[] classNames, int ub, int delayTime)
        {
            int tempHwnd = default;
            int lastHwnd = parentHwnd;
            int i;
            int j;
            int k;
            for (i = 0; i <= (ub - 1); i++)
            {
                // Each level gets its own budget of round(delayTime / 200) + 1 tries.
                k = (int)Math.Round(delayTime / 200d);
                for (j = 0; j <= k; j++)
                {
                    tempHwnd = FindWindowEx(lastHwnd, 0, classNames[i], wndNames[i]);
                    if (tempHwnd > 0)
                    {
                        lastHwnd = tempHwnd;
                        // Forces the inner loop to end: for a non-negative delayTime, delayTime +
                        // 1 is always larger than k, so no further tries follow a hit.
                        j = delayTime + 1;
                    }
                    else
                    {
                        // Unlike myFindWindow, this loop tries first and sleeps only after a miss,
                        // so a window that is already present costs no wait.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(200);
                    }
                }
                if (tempHwnd == 0)
                {
                    return 0;
                }
            }
            return tempHwnd;
        }

        /// <summary>
        /// Returns the index-th child of parentHwnd that matches the class and title, counting from
        /// 1, by passing the last match as FindWindowEx's start-after handle. Example: with index
        /// 3, pass 1 starts from 0 and finds the first match, pass 2 starts after it, and pass 3
        /// returns the third. An index of 0 or less returns 0.
        /// </summary>
        public static int myFindBrotherWindow(int parentHwnd, int index, string wndName, string className, int delayTime)
        {
            int tempHwnd = 0;
            int k;

            int lastHwnd = 0;
            int i;

            for (i = 1; i <= index; i++)
            {
                for (k = 0; k <= (int)Math.Round(delayTime / 200d); k++)
                {
                    // lastHwnd changes only on a hit, so a pass that finds nothing leaves the next
                    // pass searching from the same point, and the method returns whatever the
                    // final pass found.
                    tempHwnd = FindWindowEx(parentHwnd, lastHwnd, className, wndName);
                    if (tempHwnd > 0)
                    {
                        lastHwnd = tempHwnd;
                        k = delayTime + 1;
                    }
                    else
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(200);
                    }
                }
            }
            return tempHwnd;
        }
        // ==============================================================
        // 功能 : 计算平面两点的距离
        // 输入 : x1, y1 - 第一点的坐标
        // x2, y2 - 第二点的坐标
        // 输出 : 到第二点的距离
        // ==============================================================
        public static double distanceTo(double x1, double y1, double x2, double y2)
        {
            // Example: (0,0) and (3,4) give sqrt(9 + 16) = 5.
            return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
        }

        /// <summary>
        /// Compares two points one axis at a time against m_EQUPRECISION rather than by their
        /// distance. Example: points 0.00000005 apart in x and equal in y are equal, while a
        /// difference of exactly 0.0000001 is not, since the test is strict.
        /// </summary>
        public static bool isEqual(double x1, double y1, double x2, double y2)
        {
            bool isEqual;
            if ((Math.Abs(x1 - x2) < m_EQUPRECISION) & (Math.Abs(y1 - y2) < m_EQUPRECISION))
            {
                isEqual = true;
            }
            else
            {
                isEqual = false;
            }
            return isEqual;
        }

        /// <summary>
        /// Maps the contour kind to the text that outputPlatesXML writes into each Contour's type
        /// attribute. Any value other than InLine or OutLine becomes "UNKNOWN".
        /// </summary>
        public static string contourType(mycontourType ct)
        {
            string contourType;
            if (ct == mycontourType.InLine)
            {
                contourType = "INLINE";
            }
            else if (ct == mycontourType.OutLine)
            {
                contourType = "OUTLINE";
            }
            else
            {
                contourType = "UNKNOWN";
            }
            return contourType;
        }

        /// <summary>
        /// Returns the angle of vector (x, y) from the positive x axis in [0, 2π). Math.Atan2
        /// yields (-π, π], so negative results are shifted by a full turn. Example: (0, -1) gives
        /// -π/2, which becomes 3π/2. (-1, 0) stays π, and (0, 0) gives 0.
        /// </summary>
        public static double CalAngle(double x, double y)
        {
            double rtnAngle;
            rtnAngle = Math.Atan2(y, x);
            if (rtnAngle < 0)
                rtnAngle = Math.PI * 2 + rtnAngle;
            return rtnAngle;
        }

        /// <summary>
        /// Writes the contours as one nesting XML document on a single plate, overwriting any
        /// existing file at xmlname. The header, speed table and plan parameters are fixed text,
        /// and only the Contour elements depend on the input. Both cts and each contour's lines
        /// array are read from index 1, so index 0 is never written, and cts must hold at least
        /// cts_nums + 1 entries.
        /// </summary>
        public static void outputPlatesXML(string xmlname, myContour[] cts, int cts_nums)
        {
            int i;
            int ii;
            int id;
            System.IO.StreamWriter sw = new System.IO.StreamWriter(xmlname);

            sw.Write("<Nest><ParamItem name='NESTNAME' value='NestPlan_1'/><ParamItem name='JOB' value=''/><ParamItem name='PROGRAMMER' value=''/><ParamItem name='CUSTOMER' value=''/><ParamItem name='NOTES' value=''/><ParamItem name='MACHINE' value='FF800-120A'/><ParamItem name='MATERIAL' value='4301'/><ParamItem name='SPEED' value='5000.000'/><ParamItem name='KERFWIDTH' value='1.000'/><ParamItem name='SLOPEDOWNINN' value='No'/><ParamItem name='SLOPEDOWNOUT' value='No'/><ParamItem name='RSPEEDNUM' value='20'/>");
            sw.Write("<ParamItem name='RSPEEDAREA1' value='755.0000'/><ParamItem name='RSPEEDF1' value='1.0000'/><ParamItem name='RSPEEDAREA2' value='707.0000'/><ParamItem name='RSPEEDF2' value='0.9800'/><ParamItem name='RSPEEDAREA3' value='661.0000'/><ParamItem name='RSPEEDF3' value='0.9500'/><ParamItem name='RSPEEDAREA4' value='616.0000'/><ParamItem name='RSPEEDF4' value='0.9100'/><ParamItem name='RSPEEDAREA5' value='573.0000'/><ParamItem name='RSPEEDF5' value='0.8800'/><ParamItem name='RSPEEDAREA6' value='531.0000'/><ParamItem name='RSPEEDF6' value='0.8700'/><ParamItem name='RSPEEDAREA7' value='491.0000'/><ParamItem name='RSPEEDF7' value='0.8600'/><ParamItem name='RSPEEDAREA8' value='453.0000'/><ParamItem name='RSPEEDF8' value='0.8600'/><ParamItem name='RSPEEDAREA9' value='416.0000'/><ParamItem name='RSPEEDF9' value='0.8500'/><ParamItem name='RSPEEDAREA10' value='380.0000'/><ParamItem name='RSPEEDF10' value='0.8500'/><ParamItem name='RSPEEDAREA11' value='347.0000'/><ParamItem name='RSPEEDF11' value='0.8400'/><ParamItem name='RSPEEDAREA12' value='314.0000'/><ParamItem name='RSPEEDF12' value='0.8400'/><ParamItem name='RSPEEDAREA13' value='284.0000'/><ParamItem name='RSPEEDF13' value='0.8300'/><ParamItem name='RSPEEDAREA14' value='255.0000'/><ParamItem name='RSPEEDF14' value='0.8300'/><ParamItem name='RSPEEDAREA15' value='227.0000'/><ParamItem name='RSPEEDF15' value='0.8200'/><ParamItem name='RSPEEDAREA16' value='201.0000'/><ParamItem name='RSPEEDF16' value='0.8200'/><ParamItem name='RSPEEDAREA17' value='177.0000'/><ParamItem name='RSPEEDF17' value='0.8100'/><ParamItem name='RSPEEDAREA18' value='154.0000'/><ParamItem name='RSPEEDF18' value='0.8000'/><ParamItem name='RSPEEDAREA19' value='133.0000'/><ParamItem name='RSPEEDF19' value='0.7900'/><ParamItem name='RSPEEDAREA20' value='114.0000'/><ParamItem name='RSPEEDF20' value='0.7800'/>");
            sw.Write("<Plan id='0'><Process><ParamItem name='PREMARK' value='No'/></Process><ParamItem name='THICKNESS' value='0.5'/><ParamItem name='THICKNESS_UNIT' value='MM'/><ParamItem name='TOOLPOS' value='LEFT'/>");
            sw.Write("<Plates><Plate id='1'>");

            id = 2;
            int loopTo = cts_nums;
            for (i = 1; i <= loopTo; i++)  // 每个轮廓
            {
                sw.Write("<Contour id='" + Conversion.Str(id).Trim() + "' useType='NORMAL' type='");
                id += 1;
                sw.Write(contourType(cts[i].type));
                // Every contour is written with form='CLOSE', whatever its lines are.
                sw.Write("' form='CLOSE'>");
                int loopTo1 = cts[i].counts;
                for (ii = 1; ii <= loopTo1; ii++) // 每条线条
                {
                    // Lines whose type is not a line, arc or circle write nothing, but their
                    // contour is still emitted.
                    if (cts[i].lines[ii].type == mylineType.cadLine)
                    {
                        sw.Write("<Line ");
                        // Each value is cut to 4 decimals by scaling by 10000, taking Int and
                        // scaling back. Int rounds down, so 1.23456 becomes 1.2345 and -1.23456
                        // becomes -1.2346. Conversion.Str puts a leading space before non-negative
                        // numbers and always uses '.' as the decimal point, which is why Trim
                        // follows.
                        sw.Write("x1='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].x1 * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("y1='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].y1 * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("x2='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].x2 * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("y2='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].y2 * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("id='" + Conversion.Str(id).Trim() + "'/>");
                        id += 1;
                    }
                    else if (cts[i].lines[ii].type == mylineType.cadArc)
                    {
                        sw.Write("<Arc ");
                        sw.Write("xc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].xc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("yc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].yc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("r='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].r * 10000d) / 10000d).Trim() + "' ");
                        // The arc's a and ad fields are converted from radians to degrees before
                        // the same 4-decimal cut, so π/2 is written as 90.
                        sw.Write("a='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].a * 180d / Math.PI * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("ad='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].ad * 180d / Math.PI * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("id='" + Conversion.Str(id).Trim() + "'/>");
                        id += 1;
                    }
                    else if (cts[i].lines[ii].type == mylineType.cadCircle)
                    {
                        // A full circle is written as four 90-degree arcs starting at 0, 90, 180
                        // and -90 degrees, all with the circle's center and radius, so it uses
                        // four ids.
                        sw.Write("<Arc ");
                        sw.Write("xc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].xc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("yc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].yc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("r='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].r * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("a='-0.0000' ");
                        sw.Write("ad='90.0000' ");
                        sw.Write("id='" + Conversion.Str(id).Trim() + "'/>");
                        id += 1;
                        sw.Write("<Arc ");
                        sw.Write("xc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].xc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("yc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].yc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("r='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].r * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("a='90.0000' ");
                        sw.Write("ad='90.0000' ");
                        sw.Write("id='" + Conversion.Str(id).Trim() + "'/>");
                        id += 1;
                        sw.Write("<Arc ");
                        sw.Write("xc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].xc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("yc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].yc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("r='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].r * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("a='180.0000' ");
                        sw.Write("ad='90.0000' ");
                        sw.Write("id='" + Conversion.Str(id).Trim() + "'/>");
                        id += 1;
                        sw.Write("<Arc ");
                        sw.Write("xc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].xc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("yc='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].yc * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("r='" + Conversion.Str(Conversion.Int(cts[i].lines[ii].r * 10000d) / 10000d).Trim() + "' ");
                        sw.Write("a='-90.0000' ");
                        sw.Write("ad='90.0000' ");
                        sw.Write("id='" + Conversion.Str(id).Trim() + "'/>");
                        id += 1;
                    }
                }
                sw.Write("</Contour>");
            }
            sw.Write("</Plate></Plates><PlanParts/></Plan><Custom application='OmniCAD'/></Nest>");
            sw.Close();
        }

        /// <summary>
        /// Maps angles from π upward down by one full turn and leaves everything below π unchanged.
        /// Example: 3π/2 becomes -π/2, π becomes -π, and -0.5 stays -0.5.
        /// </summary>
        public static double convAngleA(double a)
        {
            double rtnAngle;
            if (a < Math.PI) rtnAngle = a; else rtnAngle = a - 2 * Math.PI;
            return rtnAngle;
        }

        /// <summary>
        /// X coordinate of point (x1, y1) after rotating it counterclockwise by a radians about
        /// (cx, cy), using the standard 2D rotation. calArcY gives the matching Y. Example: center
        /// (0,0), point (1,0) and a = π/2 give x ≈ 0 and y = 1, with x off only by the rounding of
        /// Math.Cos(π/2).
        /// </summary>
        public static double calArcX(double cx, double cy, double x1, double y1, double a)
        {
            double rtnValue;
            rtnValue = (x1 - cx) * Math.Cos(a) - (y1 - cy) * Math.Sin(a) + cx;
            return rtnValue;
        }

        public static double calArcY(double cx, double cy, double x1, double y1, double a)
        {
            double rtnValue;
            rtnValue = (x1 - cx) * Math.Sin(a) + (y1 - cy) * Math.Cos(a) + cy;
            return rtnValue;
        }

        /// <summary>
        /// Classifies an AutoCAD entity by its ObjectName. The comparison is binary, so case
        /// matters, and any other name maps to cadUn.
        /// </summary>
        public static mylineType EntType(CADInterface.AcadEntity cadEnt)
        {
            mylineType atype;
            if (Operators.CompareString(cadEnt.ObjectName, "AcDbLine", false) == 0)
            {
                atype = mylineType.cadLine;
            }
            else if (Operators.CompareString(cadEnt.ObjectName, "AcDbCircle", false) == 0)
            {
                atype = mylineType.cadCircle;
            }
            else if (Operators.CompareString(cadEnt.ObjectName, "AcDbArc", false) == 0)
            {
                atype = mylineType.cadArc;
            }
            else
            {
                atype = mylineType.cadUn;
            }
            return atype;
        }

        /// <summary>
        /// Returns an entity's length: Length for lines, Circumference for circles, ArcLength for
        /// arcs. Other entity types are asked at run time for a property named "length".
        /// </summary>
        public static double EntLength(CADInterface.AcadEntity cadEnt)
        {
            CADInterface.AcadArc arc;
            CADInterface.AcadCircle circle;
            CADInterface.AcadLine line;
            double EntLength = default;

            // The name is read before the try block so the catch can prefix it to the error
            // message. If reading ObjectName itself fails, that exception is not wrapped.
            string xname = cadEnt.ObjectName;
            try
            {
                if (Operators.CompareString(cadEnt.ObjectName, "AcDbLine", false) == 0)
                {
                    line = (CADInterface.AcadLine)cadEnt;
                    EntLength = line.Length;
                }
                else if (Operators.CompareString(cadEnt.ObjectName, "AcDbCircle", false) == 0)
                {
                    circle = (CADInterface.AcadCircle)cadEnt;
                    EntLength = circle.Circumference;
                }
                else if (Operators.CompareString(cadEnt.ObjectName, "AcDbArc", false) == 0)
                {
                    arc = (CADInterface.AcadArc)cadEnt;
                    EntLength = arc.ArcLength;
                }
                else
                {
                    // Late binding throws if the entity has no such property or its value can't be
                    // converted to double. The catch below rethrows it with the entity's name.
                    EntLength = Conversions.ToDouble(NewLateBinding.LateGet(cadEnt, null, "length", new object[] { }, null, null, null));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(xname + ":" + ex.Message);
            }

            return EntLength;
        }

    }
}
