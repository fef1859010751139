/*
 * Builds a cutting program for a grid of equal rectangles, writes it as G-code lines to tmp.nc,
 * then opens that file in Notepad. The form collects the cell size and the cell count along X and
 * Y, an offset distance, and the axis along which the grid is walked. makepgBtn_Click reads all of
 * these straight from the controls when clicked and keeps no state between clicks. The wrapping
 * properties attach the event handlers as InitializeComponent assigns the controls. The KeyUp
 * handlers pass each text box's key events, with the next control in the entry order, to
 * commfuncModule.EnterToObject.
 */
namespace mibevex
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;

	/// <summary>
	/// The form holds no fields beyond its controls; every value used to build the program is read
	/// at click time.
	/// </summary>
	public class rectcontiForm : System.Windows.Forms.Form
	{
		#region " Windows 窗体设计器生成的代码 "

		//Form 重写 dispose，以清理组件列表。
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose call (disposing
			// true); the base form is disposed in either case.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public rectcontiForm()
		{
			// This must run before the form is used, because assigning the controls through their
			// properties is what subscribes makepgBtn_Click and the KeyUp handlers.
			InitializeComponent();
		}
        #region 窗体设计生成代码
        private IContainer components;
		internal virtual Label Label1
		{
			get { return _Label1; }
			// Synchronized makes each setter lock on the form instance; the getters take no lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		private Label _Label1;
		internal virtual Label Label2
		{
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		private Label _Label2;
		internal virtual Label Label3
		{
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		private Label _Label3;
		internal virtual Label Label4
		{
			get { return _Label4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}
		private Label _Label4;
		internal virtual Label Label5
		{
			get { return _Label5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}
		private Label _Label5;
		/// <summary>
		/// Setting this property moves the Click subscription from the old button to the new one,
		/// so makepgBtn_Click stays attached only to the button held here; assigning null just
		/// detaches it.
		/// </summary>
		internal virtual Button makepgBtn
		{
			get { return _makepgBtn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj1 = makepgBtn_Click;
				if (_makepgBtn != null)
				{
					_makepgBtn.Click -= obj1;
				}
				_makepgBtn = value;
				if (_makepgBtn != null)
				{
					_makepgBtn.Click += obj1;
				}
			}
		}
		private Button _makepgBtn;
		internal virtual GroupBox GroupBox1
		{
			get { return _GroupBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox1 = value; }
		}
		private GroupBox _GroupBox1;
		internal virtual RadioButton XRadioButton
		{
			get { return _XRadioButton; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _XRadioButton = value; }
		}
		private RadioButton _XRadioButton;
		internal virtual RadioButton YRadioButton
		{
			get { return _YRadioButton; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _YRadioButton = value; }
		}
		private RadioButton _YRadioButton;
		internal virtual Label Label6
		{
			get { return _Label6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label6 = value; }
		}
		private Label _Label6;
		internal virtual TextBox dTextBox
		{
			get { return _dTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _dTextBox = value; }
		}
		private TextBox _dTextBox;
		/// <summary>
		/// The same rebinding pattern as makepgBtn, but for KeyUp; the X count, Y size and Y count
		/// boxes repeat it with their own handlers.
		/// </summary>
		internal virtual TextBox xlTextBox
		{
			get { return _xlTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler obj1 = xlTextBox_KeyUp;
				if (_xlTextBox != null)
				{
					_xlTextBox.KeyUp -= obj1;
				}
				_xlTextBox = value;
				if (_xlTextBox != null)
				{
					_xlTextBox.KeyUp += obj1;
				}
			}
		}
		private TextBox _xlTextBox;
		internal virtual TextBox xcTextBox
		{
			get { return _xcTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler obj1 = xcTextBox_KeyUp;
				if (_xcTextBox != null)
				{
					_xcTextBox.KeyUp -= obj1;
				}
				_xcTextBox = value;
				if (_xcTextBox != null)
				{
					_xcTextBox.KeyUp += obj1;
				}
			}
		}
		private TextBox _xcTextBox;
		internal virtual TextBox ycTextBox
		{
			get { return _ycTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler obj1 = ycTextBox_KeyUp;
				if (_ycTextBox != null)
				{
					_ycTextBox.KeyUp -= obj1;
				}
				_ycTextBox = value;
				if (_ycTextBox != null)
				{
					_ycTextBox.KeyUp += obj1;
				}
			}
		}
		private TextBox _ycTextBox;
		internal virtual TextBox ylTextBox
		{
			get { return _ylTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler obj1 = ylTextBox_KeyUp;
				if (_ylTextBox != null)
				{
					_ylTextBox.KeyUp -= obj1;
				}
				_ylTextBox = value;
				if (_ylTextBox != null)
				{
					_ylTextBox.KeyUp += obj1;
				}
			}
		}
			private TextBox _ylTextBox;

		/// <summary>
		/// Defaults are 0 for both sizes and both counts, 5 for the offset, and the X direction. A
		/// click with untouched fields therefore takes the X branch with no paired passes and both
		/// counts even, and the program it writes is just M17, G01Y-10., G01Y-0., M18.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.xlTextBox = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.ylTextBox = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.xcTextBox = new System.Windows.Forms.TextBox();
			this.ycTextBox = new System.Windows.Forms.TextBox();
			this.makepgBtn = new System.Windows.Forms.Button();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.XRadioButton = new System.Windows.Forms.RadioButton();
			this.YRadioButton = new System.Windows.Forms.RadioButton();
			this.Label6 = new System.Windows.Forms.Label();
			this.dTextBox = new System.Windows.Forms.TextBox();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.BackColor = System.Drawing.Color.Gold;
			this.Label1.Location = new System.Drawing.Point(16, 8);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(136, 16);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "尺寸应包含割缝宽度mm";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(19, 41);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(37, 16);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "X向长";
			//
			//xlTextBox
			//
			this.xlTextBox.Location = new System.Drawing.Point(64, 38);
			this.xlTextBox.Name = "xlTextBox";
			this.xlTextBox.Size = new System.Drawing.Size(96, 21);
			this.xlTextBox.TabIndex = 2;
			this.xlTextBox.Text = "0";
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(19, 72);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(37, 16);
			this.Label3.TabIndex = 1;
			this.Label3.Text = "Y向长";
			//
			//ylTextBox
			//
			this.ylTextBox.Location = new System.Drawing.Point(64, 72);
			this.ylTextBox.Name = "ylTextBox";
			this.ylTextBox.Size = new System.Drawing.Size(96, 21);
			this.ylTextBox.TabIndex = 2;
			this.ylTextBox.Text = "0";
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(183, 40);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(73, 16);
			this.Label4.TabIndex = 3;
			this.Label4.Text = "X向排料数量";
			//
			//Label5
			//
			this.Label5.Location = new System.Drawing.Point(183, 72);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(73, 16);
			this.Label5.TabIndex = 4;
			this.Label5.Text = "Y向排料数量";
			//
			//xcTextBox
			//
			this.xcTextBox.Location = new System.Drawing.Point(264, 38);
			this.xcTextBox.Name = "xcTextBox";
			this.xcTextBox.Size = new System.Drawing.Size(80, 21);
			this.xcTextBox.TabIndex = 5;
			this.xcTextBox.Text = "0";
			//
			//ycTextBox
			//
			this.ycTextBox.Location = new System.Drawing.Point(264, 72);
			this.ycTextBox.Name = "ycTextBox";
			this.ycTextBox.Size = new System.Drawing.Size(80, 21);
			this.ycTextBox.TabIndex = 6;
			this.ycTextBox.Text = "0";
			//
			//makepgBtn
			//
			this.makepgBtn.Location = new System.Drawing.Point(240, 120);
			this.makepgBtn.Name = "makepgBtn";
			this.makepgBtn.Size = new System.Drawing.Size(104, 24);
			this.makepgBtn.TabIndex = 7;
			this.makepgBtn.Text = "生成程序";
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add((System.Windows.Forms.Control) this.XRadioButton);
			this.GroupBox1.Controls.Add((System.Windows.Forms.Control) this.YRadioButton);
			this.GroupBox1.Location = new System.Drawing.Point(24, 104);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(192, 48);
			this.GroupBox1.TabIndex = 9;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "排料方向";
			//
			//XRadioButton
			//
			this.XRadioButton.Checked = true;
			this.XRadioButton.Location = new System.Drawing.Point(16, 20);
			this.XRadioButton.Name = "XRadioButton";
			this.XRadioButton.Size = new System.Drawing.Size(72, 16);
			this.XRadioButton.TabIndex = 10;
			this.XRadioButton.TabStop = true;
			this.XRadioButton.Text = "X轴方向";
			//
			//YRadioButton
			//
			this.YRadioButton.Location = new System.Drawing.Point(104, 16);
			this.YRadioButton.Name = "YRadioButton";
			this.YRadioButton.Size = new System.Drawing.Size(72, 23);
			this.YRadioButton.TabIndex = 9;
			this.YRadioButton.Text = "Y轴方向";
			//
			//Label6
			//
			this.Label6.Location = new System.Drawing.Point(185, 16);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(40, 16);
			this.Label6.TabIndex = 10;
			this.Label6.Text = "偏置";
			//
			//dTextBox
			//
			this.dTextBox.Location = new System.Drawing.Point(240, 8);
			this.dTextBox.Name = "dTextBox";
			this.dTextBox.Size = new System.Drawing.Size(72, 21);
			this.dTextBox.TabIndex = 11;
			this.dTextBox.Text = "5";
			//
			//rectcontiForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(360, 166);
			this.Controls.Add((System.Windows.Forms.Control) this.dTextBox);
			this.Controls.Add((System.Windows.Forms.Control) this.ycTextBox);
			this.Controls.Add((System.Windows.Forms.Control) this.xcTextBox);
			this.Controls.Add((System.Windows.Forms.Control) this.xlTextBox);
			this.Controls.Add((System.Windows.Forms.Control) this.ylTextBox);
			this.Controls.Add((System.Windows.Forms.Control) this.Label6);
			this.Controls.Add((System.Windows.Forms.Control) this.GroupBox1);
			this.Controls.Add((System.Windows.Forms.Control) this.makepgBtn);
			this.Controls.Add((System.Windows.Forms.Control) this.Label5);
			this.Controls.Add((System.Windows.Forms.Control) this.Label4);
			this.Controls.Add((System.Windows.Forms.Control) this.Label2);
			this.Controls.Add((System.Windows.Forms.Control) this.Label1);
			this.Controls.Add((System.Windows.Forms.Control) this.Label3);
			this.Name = "rectcontiForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "矩形连割";
			this.GroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        #endregion

 #endregion
		private void makepgBtn_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			string xdist = "";
			string ydist = "";
			string dist = "";
			string xtotal = "";
			string ytotal = "";
			int i = 0;
			int j = 0;
			int count = 0;
			// StreamWriter given only a path creates or overwrites tmp.nc in the current working
			// directory, so each click replaces the previous program.
			StreamWriter file = new StreamWriter("tmp.nc");

            file.WriteLine("M17");
			xdist = Strings.Trim(xlTextBox.Text);
			ydist = Strings.Trim(ylTextBox.Text);
			dist = Strings.Trim(dTextBox.Text);
			// Each size gets a trailing decimal point when it has none, so "50" is written as
			// "50." while "12.5" stays as it is. The counts are never formatted this way, because
			// they only drive loops and parity tests.
			if (xdist.IndexOf(("."))<0)
			{
				xdist = xdist + ".";
			}
            if (ydist.IndexOf(".") < 0)
            {
                ydist = ydist + ".";
            }
            if (dist.IndexOf(".") < 0)
            {
                dist = dist + ".";
            }
			// The total extent is the size times the count. For example, ydist "20." and a count
			// of "3" give 60, which is written as "60.". Conversion.Val reads the leading number
			// of the text and yields 0 for text that starts with none.
			ytotal = Strings.Trim(Conversions.ToString(Conversion.Val(ydist) * Conversion.Val(ycTextBox.Text)));
			if (ytotal.IndexOf(".")<0)
			{
				ytotal = ytotal + ".";
			}
            // xtotal is used only by the Y-direction branch, and ytotal only by the X-direction
            // branch.
            xtotal = Strings.Trim(Conversions.ToString(Conversion.Val(xdist) * Conversion.Val(xcTextBox.Text)));
			if (xtotal.IndexOf(".")<0)
			{
				xtotal = xtotal + ".";
			}
			// The X branch and the Y branch mirror each other with the axes swapped. Each first
			// runs the full extent of one axis, then walks the cells two columns or rows per outer
			// iteration, then cuts the leftovers that the count parities leave.
			if (XRadioButton.Checked)
			{
				// The lead-in feeds 10 in negative Y, then the whole Y extent ytotal in the same
				// direction.
				file.WriteLine("G01Y-10.");
                file.WriteLine("G01Y-" + ytotal);
				// The number of paired passes is the rounded X count halved with integer division,
				// so 5 gives 2 and 4 gives 2. Math.Round rounds halves to even, so 2.5 becomes 2
				// and gives 1.
				count = (int) Math.Round(Conversion.Val(xcTextBox.Text)) / 2;
				for (i = 1; i <= count; i++)
				{
					// The parity of the Y count picks how each pass opens: an even count uses a
					// single X step, and an odd one adds a detour sized by the offset dist. The
					// remainder is compared exactly to zero, so a fractional count such as 3.5
					// counts as odd.
					if ((Conversion.Val(ycTextBox.Text)%2.0)==0)
					{
						file.WriteLine("G01X" + xdist);
					}
					else
					{
						file.WriteLine("G01Y-" + dist);
                        file.WriteLine("G01X" + xdist);
						file.WriteLine("G01Y" + dist);
                        file.WriteLine("G01X-" + xdist);
						file.WriteLine("G01Y" + ydist);
                        file.WriteLine("G01X" + xdist);
					}
					// Each inner zigzag runs round(Y count)/2 times and covers two cells per
					// iteration; a Y count of 6 gives three iterations up and three back.
					for (j = 1; j <= (int) Math.Round(Conversion.Val(ycTextBox.Text)) / 2; j++)
					{
						file.WriteLine("G01Y" + ydist);
                        file.WriteLine("G01X-" + xdist);
						file.WriteLine("G01Y" + ydist);
                        file.WriteLine("G01X" + xdist);
					}
					// The turn between the upward and downward zigzags is sized by the offset dist
					// rather than by a cell size.
					file.WriteLine("G01Y" + dist);
                    file.WriteLine("G01X" + xdist);
					file.WriteLine("G01Y-" + dist);
                    file.WriteLine("G01X-" + xdist);
					for (j = 1; j <= (int) Math.Round(Conversion.Val(ycTextBox.Text)) / 2; j++)
					{
						file.WriteLine("G01Y-" + ydist);
                        file.WriteLine("G01X" + xdist);
						file.WriteLine("G01Y-" + ydist);
                        file.WriteLine("G01X-" + xdist);
					}
					if ((Conversion.Val(ycTextBox.Text)%2.0)==0)
					{
						file.WriteLine("G01Y-" + dist);
                        file.WriteLine("G01X" + xdist);
						file.WriteLine("G01Y" + dist);
					}
					else
					{
						file.WriteLine("G01Y-" + ydist);
                        file.WriteLine("G01X" + xdist);
					}
				}
				// After the paired passes, the parities of both counts decide the tail. An odd X
				// count leaves one column that still gets a zigzag here. The return loops then put
				// an M18 before each G00 move and an M17 before the G01 that follows it, one cell
				// per move.
				if ((Conversion.Val(ycTextBox.Text)%2.0)==0)
				{
					if ((Conversion.Val(xcTextBox.Text)%2.0)==0)
					{
						file.WriteLine("M18");
						for (i = 1; i <= (int) Math.Round(Conversion.Val(ycTextBox.Text)) / 2; i++)
						{
							file.WriteLine("G00Y" + ydist);
                            file.WriteLine("M17");
							file.WriteLine("G01Y" + ydist);
                            file.WriteLine("M18");
						}
					}
					else
					{
						file.WriteLine("G01X" + xdist);
						for (i = 1; i <= (int) Math.Round(Conversion.Val(ycTextBox.Text)) / 2; i++)
						{
							file.WriteLine("G01Y" + ydist);
                            file.WriteLine("G01X-" + xdist);
							file.WriteLine("G01Y" + ydist);
                            file.WriteLine("G01X" + xdist);
						}
						for (i = 1; i <= (int) Math.Round(Conversion.Val(ycTextBox.Text)) / 2; i++)
						{
							// No M18 has been written before the first iteration, so M17 is only
							// re-issued after the M18 of the previous iteration.
							if (i != 1)
							{
                                file.WriteLine("M17");
							}
							file.WriteLine("G01Y-" + ydist);
                            file.WriteLine("M18");
							file.WriteLine("G00Y-" + ydist);
						}
					}
				}
				else
				if ((Conversion.Val(xcTextBox.Text)%2.0)==0)
				{
					file.WriteLine("G01Y" + ydist);
                    file.WriteLine("M18");
					for (i = 1; i <= (int) Math.Round(Conversion.Val(ycTextBox.Text)) / 2; i++)
					{
						file.WriteLine("G00Y" + ydist);
                        file.WriteLine("M17");
						file.WriteLine("G01Y" + ydist);
                        file.WriteLine("M18");
					}
				}
				else
				{
					file.WriteLine("G01Y-" + dist);
                    file.WriteLine("G01X" + xdist);
					file.WriteLine("G01Y" + dist);
                    file.WriteLine("G01X-" + xdist);
					file.WriteLine("G01Y" + ydist);
                    file.WriteLine("G01X" + xdist);
					for (i = 1; i <= (int) Math.Round(Conversion.Val(ycTextBox.Text)) / 2; i++)
					{
						file.WriteLine("G01Y" + ydist);
                        file.WriteLine("G01X-" + xdist);
						file.WriteLine("G01Y" + ydist);
                        file.WriteLine("G01X" + xdist);
					}
					for (i = 1; i <= (int) Math.Round(Conversion.Val(ycTextBox.Text)) / 2; i++)
					{
						if (i != 1)
						{
                            file.WriteLine("M17");
						}
						file.WriteLine("G01Y-" + ydist);
                        file.WriteLine("M18");
						file.WriteLine("G00Y-" + ydist);
					}
                    // In the case where both counts are odd, the return loop ends on a G00, so one
                    // more G01 cell is cut, preceded by M17 and followed by M18.
                    file.WriteLine("M17");
					file.WriteLine("G01Y-" + ydist);
                    file.WriteLine("M18");
				}
			}
			else
			{
				// This branch mirrors the X branch: the lead-in is +10 in X and then xtotal, the
				// outer loop runs round(Y count)/2 times, and the inner zigzags use the X count.
				file.WriteLine("G01X10.");
				file.WriteLine("G01X" + xtotal);
				for (i = 1; i <= (int) Math.Round(Conversion.Val(ycTextBox.Text)) / 2; i++)
				{
					// Here the X count's parity picks the opening of each pass, with the offset
					// dist detour taken along X.
					if ((Conversion.Val(xcTextBox.Text)%2.0)==0)
					{
						file.WriteLine("G01Y" + ydist);
					}
					else
					{
                        file.WriteLine("G01X" + dist);
						file.WriteLine("G01Y" + ydist);
                        file.WriteLine("G01X-" + dist);
						file.WriteLine("G01Y-" + ydist);
                        file.WriteLine("G01X-" + xdist);
						file.WriteLine("G01Y" + ydist);
					}
					for (j = 1; j <= (int) Math.Round(Conversion.Val(xcTextBox.Text)) / 2; j++)
					{
                        file.WriteLine("G01X-" + xdist);
						file.WriteLine("G01Y-" + ydist);
                        file.WriteLine("G01X-" + xdist);
						file.WriteLine("G01Y" + ydist);
					}
                    file.WriteLine("G01X-" + dist);
					file.WriteLine("G01Y" + ydist);
                    file.WriteLine("G01X" + dist);
					file.WriteLine("G01Y-" + ydist);
					for (j = 1; j <= (int) Math.Round(Conversion.Val(xcTextBox.Text)) / 2; j++)
					{
                        file.WriteLine("G01X" + xdist);
						file.WriteLine("G01Y" + ydist);
                        file.WriteLine("G01X" + xdist);
						file.WriteLine("G01Y-" + ydist);
					}
					if ((Conversion.Val(xcTextBox.Text)%2.0)==0)
					{
                        file.WriteLine("G01X" + dist);
						file.WriteLine("G01Y" + ydist);
                        file.WriteLine("G01X-" + dist);
					}
					else
					{
                        file.WriteLine("G01X" + xdist);
						file.WriteLine("G01Y" + ydist);
					}
				}
				// The tail mirrors the X branch, with the roles of the two counts and axes
				// swapped.
				if ((Conversion.Val(xcTextBox.Text)%2.0)==0)
				{
					if ((Conversion.Val(ycTextBox.Text)%2.0)==0)
					{
                        file.WriteLine("M18");
						for (i = 1; i <= (int) Math.Round(Conversion.Val(xcTextBox.Text)) / 2; i++)
						{                                                                   
                            file.WriteLine("G00X-" + xdist);
                            file.WriteLine("M17");
                            file.WriteLine("G01X-" + xdist);
                            file.WriteLine("M18");
						}
					}
					else
					{
						file.WriteLine("G01Y" + ydist);
						for (i = 1; i <= (int) Math.Round(Conversion.Val(xcTextBox.Text)) / 2; i++)
						{
                            file.WriteLine("G01X-" + xdist);
                            file.WriteLine("G01Y-" + ydist);
                            file.WriteLine("G01X-" + xdist);
							file.WriteLine("G01Y" + ydist);
						}
						for (i = 1; i <= (int) Math.Round(Conversion.Val(xcTextBox.Text)) / 2; i++)
						{
							if (i != 1)
							{
                                file.WriteLine("M17");
							}
                            file.WriteLine("G01X" + xdist);
                            file.WriteLine("M18");
                            file.WriteLine("G00X" + xdist);
						}
					}
				}
				else
				if ((Conversion.Val(ycTextBox.Text)%2.0)==0)
				{
                    file.WriteLine("G01X-" + xdist);
                    file.WriteLine("M18");
					for (i = 1; i <= (int) Math.Round(Conversion.Val(xcTextBox.Text)) / 2; i++)
					{
                        file.WriteLine("G00X-" + xdist);
                        file.WriteLine("M17");
                        file.WriteLine("G01X-" + xdist);
                        file.WriteLine("M18");
					}
				}
				else
				{
                    file.WriteLine("G01X" + dist);
					file.WriteLine("G01Y" + ydist);
                    file.WriteLine("G01X-" + dist);
					file.WriteLine("G01Y-" + ydist);
                    file.WriteLine("G01X-" + xdist);
					file.WriteLine("G01Y" + ydist);
					for (i = 1; i <= (int) Math.Round(Conversion.Val(xcTextBox.Text)) / 2; i++)
					{
                        file.WriteLine("G01X-" + xdist);
                        file.WriteLine("G01Y-" + ydist);
                        file.WriteLine("G01X-" + xdist);
						file.WriteLine("G01Y" + ydist);
					}
					for (i = 1; i <= (int) Math.Round(Conversion.Val(xcTextBox.Text)) / 2; i++)
					{
						if (i != 1)
						{
                            file.WriteLine("M17");
						}
                        file.WriteLine("G01X" + xdist);
                        file.WriteLine("M18");
                        file.WriteLine("G00X" + xdist);
					}
                    file.WriteLine("M17");
                    file.WriteLine("G01X" + xdist);
                    file.WriteLine("M18");
				}
			}

			// Closing flushes the buffered lines to disk before Notepad reads the file.
			file.Close();
			// With Wait set to false, Shell returns at once, and the form does not wait for
			// Notepad to close.
			Interaction.Shell("notepad tmp.nc", AppWinStyle.NormalFocus, false, -1);
			return;
		}

		/// <summary>
		/// The KeyUp handlers form the entry chain X size, X count, Y size, Y count, then the
		/// button. Each passes the next control and the key event to commfuncModule.EnterToObject.
		/// dTextBox and the radio buttons have no KeyUp handler and are not in the chain.
		/// </summary>
		private void xlTextBox_KeyUp(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			commfuncModule.EnterToObject(xcTextBox, eventArgs);
		}

		private void xcTextBox_KeyUp(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			commfuncModule.EnterToObject(ylTextBox, eventArgs);
		}

		private void ylTextBox_KeyUp(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			commfuncModule.EnterToObject(ycTextBox, eventArgs);
		}

		private void ycTextBox_KeyUp(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			// The last link hands on to the button rather than to a text box.
			commfuncModule.EnterToObject(makepgBtn, eventArgs);
		}
	}
}
