using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace mibevex
{
    public class oaForm : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        internal virtual System.Windows.Forms.TextBox listfileTextBox
        {
            get { return _listfileTextBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _listfileTextBox = value; }
        }
        private System.Windows.Forms.TextBox _listfileTextBox;

        internal virtual Button findBtn
        {
            get { return _findBtn; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The setter moves the Click handler from the old button to the new one, so
                // replacing the control never leaves it wired twice.
                EventHandler eventHandler = new EventHandler(findBtn_Click);
                if (_findBtn != null)
                {
                    _findBtn.Click -= eventHandler;
                }
                _findBtn = value;
                if (_findBtn != null)
                {
                    _findBtn.Click += eventHandler;
                }
            }
        }
        private Button _findBtn;

        internal virtual StatusBar StatusBar1
        {
            get { return _StatusBar1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _StatusBar1 = value; }
        }
        private StatusBar _StatusBar1;

        internal virtual Button openBtn
        {
            get { return _openBtn; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(openBtn_Click);
                if (_openBtn != null)
                {
                    _openBtn.Click -= eventHandler;
                }
                _openBtn = value;
                if (_openBtn != null)
                {
                    _openBtn.Click += eventHandler;
                }
            }
        }
        private Button _openBtn;

        internal virtual Button saveBtn
        {
            get { return _saveBtn; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(saveBtn_Click);
                if (_saveBtn != null)
                {
                    _saveBtn.Click -= eventHandler;
                }
                _saveBtn = value;
                if (_saveBtn != null)
                {
                    _saveBtn.Click += eventHandler;
                }
            }
        }
        private Button _saveBtn;

        internal virtual FolderBrowserDialog FolderBrowserDialog1
        {
            get { return _FolderBrowserDialog1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _FolderBrowserDialog1 = value; }
        }
        private FolderBrowserDialog _FolderBrowserDialog1;

        internal virtual ComboBox clientComboBox
        {
            get { return _clientComboBox; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _clientComboBox = value; }
        }
        private ComboBox _clientComboBox;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            listfileTextBox = new System.Windows.Forms.TextBox();
            findBtn = new System.Windows.Forms.Button();
            openBtn = new System.Windows.Forms.Button();
            StatusBar1 = new System.Windows.Forms.StatusBar();
            saveBtn = new System.Windows.Forms.Button();
            FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.clientComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.listfileTextBox.Location = new System.Drawing.Point(8, 8);
            this.listfileTextBox.Name = "listfileTextBox";
            this.listfileTextBox.Size = new System.Drawing.Size(216, 21);
            this.listfileTextBox.TabIndex = 0;
            this.listfileTextBox.Text = "";
            this.findBtn.Location = new System.Drawing.Point(240, 8);
            this.findBtn.Name = "findBtn";
            this.findBtn.Size = new System.Drawing.Size(56, 24);
            this.findBtn.TabIndex = 1;
            this.findBtn.Text = "Find";
            this.openBtn.Location = new System.Drawing.Point(8, 40);
            this.openBtn.Name = "openBtn";
            this.openBtn.Size = new System.Drawing.Size(88, 32);
            this.openBtn.TabIndex = 2;
            this.openBtn.Text = "open";
            this.StatusBar1.Location = new System.Drawing.Point(0, 76);
            this.StatusBar1.Name = "StatusBar1";
            this.StatusBar1.Size = new System.Drawing.Size(298, 22);
            this.StatusBar1.TabIndex = 3;
            this.StatusBar1.Text = "Working";
            this.saveBtn.Location = new System.Drawing.Point(96, 40);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(88, 32);
            this.saveBtn.TabIndex = 4;
            this.saveBtn.Text = "save";
            this.clientComboBox.Location = new System.Drawing.Point(192, 48);
            this.clientComboBox.Name = "clientComboBox";
            this.clientComboBox.Size = new System.Drawing.Size(104, 20);
            this.clientComboBox.TabIndex = 5;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(298, 98);
            this.Controls.Add(this.clientComboBox);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.StatusBar1);
            this.Controls.Add(this.openBtn);
            this.Controls.Add(this.findBtn);
            this.Controls.Add(this.listfileTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "oaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OWE";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #region "ДњТы"
        /// <summary>
        /// MEM_COMMIT | MEM_RESERVE. The 256-byte remote buffer is more than enough for one
        /// TBBUTTON.
        /// </summary>
        private const int MEM_COMMIT_RESERVE = 0x3000;
        private const int WM_PASTE = 0x302;
        private const int REMOTE_BUFFER_SIZE = 256;

        /// <summary>
        /// curFn holds the drawing that is open now, pN and pH hold the name and thickness read
        /// from its path, n counts the files opened so far, and tn holds the total found.
        /// </summary>
        string curFn;
        string pH;
        string pN;
        int n;
        int tn;//total

        public oaForm()
        {

            curFn = "";
            pH = "";
            pN = "";
            n = 0;
            tn = 0;
            InitializeComponent();
        }

        private void openDxf(string fn)
        {
            commfuncModule.TBBUTTON tbb;
            string[] vTextList = new string[11];
            string[] vClassList = new string[11];
            int hFrame;
            int hwnd;
            int rtn;
            int ppid = 0;
            int hprocess;
            int paddr;
            int bufSize;
            string pasteParam;
            tbb = new commfuncModule.TBBUTTON();
            vTextList = new string[11];
            vClassList = new string[11];
            hFrame = commfuncModule.myFindWindow("新设计图 - FigDef8 Ver1", null, 0);
            vTextList[0] = "设定属性";
            vClassList[0] = "AfxControlBar70s";
            vTextList[1] = "文件";
            vClassList[1] = "ToolbarWindow32";
            // The toolbar is found by walking down a chain of child windows: first the control bar
            // with that caption, then the toolbar inside it. The count of 2 tells the helper how
            // many entries of the text and class lists to use.
            hwnd = commfuncModule.myFindChildWindow(hFrame, vTextList, vClassList, 2, 1000);
            commfuncModule.GetWindowThreadProcessId(hwnd, ref ppid);
            hprocess = commfuncModule.OpenProcess(commfuncModule.PROCESS_VM_OPERATION | commfuncModule.PROCESS_VM_READ | commfuncModule.PROCESS_VM_WRITE, 0, ppid);
            bufSize = REMOTE_BUFFER_SIZE;
            // TB_GETBUTTON writes its TBBUTTON into the target's address space, so the buffer must
            // be allocated inside the program's own process. It is then read back with
            // ReadProcessMemoryTB.
            paddr = commfuncModule.VirtualAllocEx(hprocess, 0, ref bufSize, MEM_COMMIT_RESERVE, commfuncModule.PAGE_READWRITE);
            // Button index 4 of the file toolbar. Its idCommand is posted as WM_COMMAND, which
            // works like clicking that button.
            rtn = commfuncModule.SendMessage(hwnd, commfuncModule.TB_GETBUTTON, 4, paddr);
            rtn = commfuncModule.ReadProcessMemoryTB(hprocess, paddr, ref tbb, Strings.Len(tbb), 0);
            rtn = commfuncModule.PostMessage(hwnd, commfuncModule.WM_COMMAND, tbb.idCommand, 0);
            // A confirmation box may appear here. Its button is pressed with a down/up pair, and
            // the wait of 1000 is passed on to the search helper.
            hFrame = commfuncModule.myFindWindow("KPDraw", null, 1000);
            vTextList[0] = "是(&Y)";
            vClassList[0] = "Button";
            hwnd = commfuncModule.myFindChildWindow(hFrame, vTextList, vClassList, 1, 1000);
            rtn = commfuncModule.SendMessage(hwnd, commfuncModule.WM_LBUTTONDOWN, 0, 0);
            rtn = commfuncModule.SendMessage(hwnd, commfuncModule.WM_LBUTTONUP, 0, 0);
            hFrame = commfuncModule.myFindWindow("打开", null, 1000);
            vTextList[0] = null;
            vClassList[0] = "ComboBoxEx32";
            vTextList[1] = null;
            vClassList[1] = "ComboBox";
            vTextList[2] = null;
            vClassList[2] = "Edit";
            hwnd = commfuncModule.myFindChildWindow(hFrame, vTextList, vClassList, 3, 1000);
            // The path goes in through the clipboard and WM_PASTE instead of WM_SETTEXT on the
            // edit box of the open dialog. The second argument keeps the data on the clipboard
            // after this program exits.
            Clipboard.SetDataObject(fn, true);
            pasteParam = "0";
            rtn = commfuncModule.PostMessageStr(hwnd, WM_PASTE, 0, ref pasteParam);
            vTextList[0] = "打开(&O)";
            vClassList[0] = "Button";
            hwnd = commfuncModule.myFindChildWindow(hFrame, vTextList, vClassList, 1, 1000);

            // Posted rather than sent, so this call returns while the open dialog is still
            // closing.
            rtn = commfuncModule.PostMessage(hwnd, commfuncModule.WM_LBUTTONDOWN, 0, 0);
            rtn = commfuncModule.PostMessage(hwnd, commfuncModule.WM_LBUTTONUP, 0, 0);
            // bufSize is reset because the helper receives it by ref.
            bufSize = REMOTE_BUFFER_SIZE;
            commfuncModule.VirtualFreeEx(hprocess, paddr, ref bufSize, commfuncModule.MEM_RELEASE);
            commfuncModule.CloseHandle(hprocess);
        }

        private void selectPart()
        {
            commfuncModule.TBBUTTON tbb;
            string[] vTextList = new string[11];
            string[] vClassList = new string[11];
            int hFrame;
            int hwnd;
            int rtn;
            int ppid = 0;
            int hprocess;
            int paddr;
            int bufSize;
            commfuncModule.RECT rc = new commfuncModule.RECT();

            tbb = new commfuncModule.TBBUTTON();
            vTextList = new string[11];
            vClassList = new string[11];
            hFrame = commfuncModule.myFindWindow("新设计图 - FigDef8 Ver1", null, 0);
            vTextList[0] = "设定属性";
            vClassList[0] = "AfxControlBar70s";
            vTextList[1] = "扩大";
            vClassList[1] = "ToolbarWindow32";
            hwnd = commfuncModule.myFindChildWindow(hFrame, vTextList, vClassList, 2, 1000);
            // Each toolbar lookup opens its own process handle and remote buffer, and both are
            // released before the next lookup reuses these variables.
            commfuncModule.GetWindowThreadProcessId(hwnd, ref ppid);
            hprocess = commfuncModule.OpenProcess(commfuncModule.PROCESS_VM_OPERATION | commfuncModule.PROCESS_VM_READ | commfuncModule.PROCESS_VM_WRITE, 0, ppid);
            bufSize = REMOTE_BUFFER_SIZE;
            paddr = commfuncModule.VirtualAllocEx(hprocess, 0, ref bufSize, MEM_COMMIT_RESERVE, commfuncModule.PAGE_READWRITE);
            rtn = commfuncModule.SendMessage(hwnd, commfuncModule.TB_GETBUTTON, 0, paddr);
            rtn = commfuncModule.ReadProcessMemoryTB(hprocess, paddr, ref tbb, Strings.Len(tbb), 0);
            rtn = commfuncModule.PostMessage(hwnd, commfuncModule.WM_COMMAND, tbb.idCommand, 0);
            bufSize = REMOTE_BUFFER_SIZE;
            commfuncModule.VirtualFreeEx(hprocess, paddr, ref bufSize, commfuncModule.MEM_RELEASE);
            commfuncModule.CloseHandle(hprocess);

            vTextList[0] = "设定属性";
            vClassList[0] = "AfxControlBar70s";
            vTextList[1] = "文件";
            vClassList[1] = "ToolbarWindow32";
            hwnd = commfuncModule.myFindChildWindow(hFrame, vTextList, vClassList, 2, 1000);
            commfuncModule.GetWindowThreadProcessId(hwnd, ref ppid);
            hprocess = commfuncModule.OpenProcess(commfuncModule.PROCESS_VM_OPERATION | commfuncModule.PROCESS_VM_READ | commfuncModule.PROCESS_VM_WRITE, 0, ppid);
            bufSize = REMOTE_BUFFER_SIZE;
            paddr = commfuncModule.VirtualAllocEx(hprocess, 0, ref bufSize, MEM_COMMIT_RESERVE, commfuncModule.PAGE_READWRITE);
            // Button index 8 of the file toolbar, reached through the same remote TBBUTTON read as
            // before.
            rtn = commfuncModule.SendMessage(hwnd, commfuncModule.TB_GETBUTTON, 8, paddr);
            rtn = commfuncModule.ReadProcessMemoryTB(hprocess, paddr, ref tbb, Strings.Len(tbb), 0);
            rtn = commfuncModule.PostMessage(hwnd, commfuncModule.WM_COMMAND, tbb.idCommand, 0);

            vTextList[0] = null;
            vClassList[0] = "AfxFrameOrView70s";
            hwnd = commfuncModule.myFindChildWindow(hFrame, vTextList, vClassList, 1, 1000);
            // A click at the top-left corner of the view followed by one at its bottom-right
            // corner, taken from GetClientRect, spans the whole client area. The final right click
            // ends the operation.
            rtn = commfuncModule.PostMessage(hwnd, commfuncModule.WM_LBUTTONDOWN, 0, commfuncModule.MakeDWORD(0, 0));
            rtn = commfuncModule.SendMessage(hwnd, commfuncModule.WM_LBUTTONUP, 0, commfuncModule.MakeDWORD(0, 0));
            rtn = commfuncModule.GetClientRect(hwnd, ref rc);
            rtn = commfuncModule.PostMessage(hwnd, commfuncModule.WM_LBUTTONDOWN, 0, commfuncModule.MakeDWORD(rc.right, rc.bottom));
            rtn = commfuncModule.SendMessage(hwnd, commfuncModule.WM_LBUTTONUP, 0, commfuncModule.MakeDWORD(rc.right, rc.bottom));
            rtn = commfuncModule.PostMessage(hwnd, commfuncModule.WM_RBUTTONDOWN, 0, commfuncModule.MakeDWORD(rc.right, rc.bottom));
            rtn = commfuncModule.SendMessage(hwnd, commfuncModule.WM_RBUTTONUP, 0, commfuncModule.MakeDWORD(rc.right, rc.bottom));

            bufSize = REMOTE_BUFFER_SIZE;
            commfuncModule.VirtualFreeEx(hprocess, paddr, ref bufSize, commfuncModule.MEM_RELEASE);
            commfuncModule.CloseHandle(hprocess);
        }

        /// <summary>
        /// Fills the part dialog by window class and position: the edit box inside the combo box
        /// gets the part name, the first Edit gets the thickness, then quantity and comment follow.
        /// </summary>
        private void setValues(string partName, string Thickness, string Material, string Quantity, string Comment)
        {
            commfuncModule.TBBUTTON tbb;
            string[] vTextList = new string[11];
            string[] vClassList = new string[11];
            int hFrame;
            int hwnd;
            int rtn;

            tbb = new commfuncModule.TBBUTTON();
            vTextList = new string[11];
            vClassList = new string[11];
            hFrame = commfuncModule.myFindWindow(null, "d2k_part_diag_Class", 1000);
            vTextList[0] = null;
            vClassList[0] = "ComboBox";
            vTextList[1] = null;
            vClassList[1] = "Edit";
            hwnd = commfuncModule.myFindChildWindow(hFrame, vTextList, vClassList, 2, 1000);
            rtn = commfuncModule.SendMessageStr(hwnd, commfuncModule.WM_SETTEXT, 0, ref partName);
            vTextList[0] = null;
            vClassList[0] = "Edit";
            hwnd = commfuncModule.myFindChildWindow(hFrame, vTextList, vClassList, 1, 1000);
            rtn = commfuncModule.SendMessageStr(hwnd, commfuncModule.WM_SETTEXT, 0, ref Thickness);
            // The third and fourth Edit boxes, counting from 0, are reached by sibling index
            // instead of a chain of parents. Material is accepted as a parameter but never
            // written.
            hwnd = commfuncModule.myFindBrotherWindow(hFrame, 2, null, "Edit", 1000);
            rtn = commfuncModule.SendMessageStr(hwnd, commfuncModule.WM_SETTEXT, 0, ref Quantity);
            hwnd = commfuncModule.myFindBrotherWindow(hFrame, 3, null, "Edit", 1000);
            rtn = commfuncModule.SendMessageStr(hwnd, commfuncModule.WM_SETTEXT, 0, ref Comment);
        }

        private void findBtn_Click(object sender, System.EventArgs e)
        {
            string r1;
            // The last folder chosen is stored in the config file and offered again as the
            // starting folder.
            r1 = commfuncModule.readXml(commfuncModule.configFileName, "defaultdrawpath");
            if (r1 != "")
            {
                FolderBrowserDialog1.SelectedPath = r1;
            }

            if (FolderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                listfileTextBox.Text = FolderBrowserDialog1.SelectedPath;
                commfuncModule.writeXml(commfuncModule.configFileName, "defaultdrawpath", FolderBrowserDialog1.SelectedPath);
                // The total is added on top of any earlier count, so choosing a folder a second
                // time adds to tn instead of replacing it.
                countFile(FolderBrowserDialog1.SelectedPath, "dxf");
                StatusBar1.Text = "total: " + Conversion.Str(tn).Trim();
            }
        }

        private void openBtn_Click(object sender, System.EventArgs e)
        {
            string[] vfn;
            string cfn;
            double dtemp;
            int i;

            if (listfileTextBox.Text == "")
            {
                return;
            }
            // The previous drawing is deleted before the search runs, because findNextFile always
            // returns the first DXF it meets. Removing each processed file is what lets the walk
            // advance, so every open consumes one file from the chosen folder.
            if (curFn.ToUpper().EndsWith(".DXF"))
            {
                System.IO.File.Delete(curFn);
            }

            curFn = findNextFile(listfileTextBox.Text, "dxf");
            if (curFn != "")
            {
                n = n + 1;
                openDxf(curFn);
                saveBtn.Enabled = true;
            }
            else
            {
                saveBtn.Enabled = false;
            }

            cfn = curFn;
            vfn = cfn.Split(new char[] { '\\', '/' });
            // The combo box is only filled with the path parts while it is empty. This gives the
            // user a pick list on the first file, and a chosen customer is kept afterwards.
            if (clientComboBox.Text == "")
            {
                clientComboBox.Items.Clear();
                foreach (string s in vfn)
                {
                    clientComboBox.Items.Add(s);
                }
            }
            dtemp = 0;
            pN = "";
            // The path parts are scanned from the file name back toward the root. A folder ending
            // in "mm" gives the thickness, the .DXF part gives the name without its 4-character
            // extension, and the folder after the one containing the marker text gives the
            // customer.
            for (i = vfn.Length - 1; i >= 0; i--)
            {
                if (vfn[i].EndsWith("mm"))
                {
                    try
                    {
                        // Val reads the leading number and stops at the first non-numeric
                        // character. For example "1.5mm" gives 1.5 and "mm" gives 0. When several
                        // folders end in "mm", the one nearest the root wins, because it is read
                        // last.
                        dtemp = Conversion.Val(vfn[i]);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else
                {
                    if (vfn[i].ToUpper().EndsWith(".DXF"))
                    {
                        pN = vfn[i].Substring(0, vfn[i].Length - 4);
                    }
                    else
                    {
                        if (vfn[i].IndexOf("客户图纸") >= 0)
                        {
                            clientComboBox.Text = vfn[i + 1];
                        }
                    }
                }
            }
            // Str puts a leading space before positive numbers, so Trim is needed. For example 2
            // becomes " 2" and then "2". A thickness that could not be read stays "0".
            pH = Conversion.Str(dtemp).Trim();
            StatusBar1.Text = pN + "   " + pH + "  " + Conversion.Str(n) + "/" + Conversion.Str(tn).Trim();
        }

        /// <summary>
        /// This relies on pN and pH having been set by the last open, and it fixes the quantity at
        /// "1".
        /// </summary>
        private void saveBtn_Click(object sender, System.EventArgs e)
        {
            selectPart();
            setValues(pN, pH, "", "1", clientComboBox.Text);
        }

        /// <summary>
        /// Recursively counts the files under path whose extension matches, ignoring case, and adds
        /// them to tn. It only ever adds to tn and never sets it back to zero.
        /// </summary>
        private void countFile(string path, string ext)
        {
            string d;
            string f;
            string[] dd = System.IO.Directory.GetDirectories(path);
            foreach (string s in dd)
            {
                d = s;
                countFile(d, ext);
            }
            string[] ff = System.IO.Directory.GetFiles(path);
            foreach (string s in ff)
            {
                f = s;
                if (f.ToUpper().EndsWith("." + ext.ToUpper()))
                {
                    tn = tn + 1;
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first file whose name ends in the extension,
        /// ignoring case. It checks the folder's own files before its subfolders and returns ""
        /// when nothing matches. It keeps no position, so calling it twice without removing the
        /// result gives the same file.
        /// </summary>
        private string findNextFile(string path, string ext)
        {
            string[] directories;
            string d;
            string[] files;
            string f;
            string result;

            files = System.IO.Directory.GetFiles(path);
            foreach (string s in files)
            {
                f = s;
                if (f.ToUpper().EndsWith("." + ext.ToUpper()))
                {
                    return f;
                }
            }
            directories = System.IO.Directory.GetDirectories(path);
            foreach (string s in directories)
            {
                d = s;
                result = findNextFile(d, ext);
                if (result != "")
                {
                    return result;
                }
            }
            return "";
        }
        #endregion
    }

}
