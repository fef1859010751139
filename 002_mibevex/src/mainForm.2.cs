using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace mibevex
{
	public partial class mainForm : Form
	{

		private MenuItem _dwgs2pdfs;

		/// <summary>
		/// Clicking this menu item runs dwgs2pdfs_Click.
		/// </summary>
		internal virtual MenuItem dwgs2pdfs
		{
			get { return _dwgs2pdfs; }
			// Every wrapped control property follows this pattern: the setter first unhooks the
			// handler from the old control, then hooks it to the new one. Swapping the control
			// therefore never leaves two subscriptions, and assigning null detaches the handler.
			// The Synchronized attribute locks on the form instance while the handler is rewired.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = dwgs2pdfs_Click;
				if (_dwgs2pdfs != null)
					_dwgs2pdfs.Click -= handler;
				_dwgs2pdfs = value;
				if (_dwgs2pdfs != null)
					_dwgs2pdfs.Click += handler;
			}
		}

		internal virtual MenuItem MenuItem26 { get; set; }

		public void calWeight()
		{
            // Weight of a solid block: width × length × height × density, then divided by 1000
            // twice. Example: 100 × 200 × 50 with density 7.85 gives 7,850,000, shown as 7.85.
            // Conversion.Val reads only the leading number in each box and gives 0 for an empty or
            // non-numeric box, so any blank field makes the weight 0 instead of throwing.
            weightTextBox.Text = Conversions.ToString(Conversion.Val(wTextBox.Text) * Conversion.Val(lTextBox.Text) * Conversion.Val(hTextBox.Text) * Conversion.Val(pTextBox.Text) / 1000.0 / 1000.0);
		}

		public void calFlangeRate()
		{
            // Flange material rate: the ring area π(D² − d²)/4 divided by the area of a square
            // plate whose side is the outer diameter plus 10. Example: D = 100, d = 50 gives
            // 5890.49 / 12100 ≈ 0.4868. With D empty or 0 the divisor is 100, so the result is 0.
            // When d is larger than D the result goes negative.
            rateTextBox.Text = Conversions.ToString(System.Math.PI * (Conversion.Val(outDTextBox.Text) * Conversion.Val(outDTextBox.Text) - Conversion.Val(INDTextBox.Text) * Conversion.Val(INDTextBox.Text)) / (Conversion.Val(outDTextBox.Text) + 10.0) / (Conversion.Val(outDTextBox.Text) + 10.0) / 4.0);
			// The result is cut to five characters, for example 0.486811... becomes 0.486. This is
			// string truncation, not rounding. A value printed in exponent form or as a negative
			// number loses digits, because the cut ignores where the decimal point is.
			if (rateTextBox.Text.Length > 5)
				rateTextBox.Text = rateTextBox.Text.Substring(0, 5);
		}

		public mainForm()
		{
			// Resize and Load are hooked before InitializeComponent. This ensures they are already
			// in place when the designer code sets the initial size and properties.
			Resize += new EventHandler(mainForm_Resize);
			Load += new EventHandler(mainForm_Load);
			// This array holds 101 slots, indexes 0 to 100. Code that fills it has to stay inside
			// that bound.
			efilestr = new string[101];
			eInfo = new commfuncModule.myInfo();
			jpgSizeInfo = new commfuncModule.myInfo();
			scoreInfo = new commfuncModule.myInfo();
			// InitializeComponent assigns each wrapped control property below. Their setters hook
			// the Click and KeyUp handlers at that point, so handlers exist only from this call
			// on.
			InitializeComponent();
			// On first run, the config file is seeded from steelcal.xml in the working directory,
			// but only if the config is missing and that file exists. An existing config is never
			// overwritten. The paths depend on the current directory, not the executable's folder.
			if (!File.Exists(Directory.GetCurrentDirectory() + "\\" + commfuncModule.configFileName) && File.Exists(Directory.GetCurrentDirectory() + "\\steelcal.xml"))
				File.Copy(Directory.GetCurrentDirectory() + "\\steelcal.xml", Directory.GetCurrentDirectory() + "\\" + commfuncModule.configFileName);
			// The login form is created and disposed straight away without being shown. Any effect
			// it has, such as setting commfuncModule.myOAName, comes only from its constructor.
			var fm = new loginForm();
			fm.Dispose();
			// With an empty myOAName, the two upload menu items are disabled. The comparison is
			// case-sensitive (the final false), which makes no difference against an empty string.
			if (Operators.CompareString(commfuncModule.myOAName, "", false) == 0)
			{
				ftpuploadMenuItem.Enabled = false;
				uploadfileMenuItem.Enabled = false;
			}

			// The form starts in its small layout. The height and the mainFormIsSmall flag are set
			// together, and any code that changes one should change the other to match.
			Height = 225;
			commfuncModule.mainFormIsSmall = true;
		}

		protected  override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose. On the finalizer path
			// (disposing false), only the base class is cleaned up.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal virtual GroupBox GroupBox1 { get; set; }

		private TextBox _weightTextBox;

		/// <summary>
		/// The weight result box still gets KeyUp handling, so typing into it runs
		/// weightTextBox_KeyUp.
		/// </summary>
		internal virtual TextBox weightTextBox
		{
			get { return _weightTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler handler = weightTextBox_KeyUp;
				if (_weightTextBox != null)
					_weightTextBox.KeyUp -= handler;
				_weightTextBox = value;
				if (_weightTextBox != null)
					_weightTextBox.KeyUp += handler;
			}
		}
		
		internal virtual Label Label5 { get; set; }

		private Button _Button1;

		internal virtual Button Button1
		{
			get { return _Button1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = Button1_Click_1;
				if (_Button1 != null)
					_Button1.Click -= handler;
				_Button1 = value;
				if (_Button1 != null)
					_Button1.Click += handler;
			}
		}

		private TextBox _pTextBox;

		/// <summary>
		/// The KeyUp handlers on the four input boxes for block weight, of which this density box
		/// is one, let the result be recalculated as the user types.
		/// </summary>
		internal virtual TextBox pTextBox
		{
			get { return _pTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler handler = pTextBox_KeyUp;
				if (_pTextBox != null)
					_pTextBox.KeyUp -= handler;
				_pTextBox = value;
				if (_pTextBox != null)
					_pTextBox.KeyUp += handler;
			}
		}
		
		internal virtual Label Label4 { get; set; }

		private TextBox _hTextBox;

		internal virtual TextBox hTextBox
		{
			get { return _hTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler handler = hTextBox_KeyUp;
				if (_hTextBox != null)
					_hTextBox.KeyUp -= handler;
				_hTextBox = value;
				if (_hTextBox != null)
					_hTextBox.KeyUp += handler;
			}
		}
		
		internal virtual Label Label3 { get; set; }

		private TextBox _wTextBox;

		internal virtual TextBox wTextBox
		{
			get { return _wTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler handler = wTextBox_KeyUp;
				if (_wTextBox != null)
					_wTextBox.KeyUp -= handler;
				_wTextBox = value;
				if (_wTextBox != null)
					_wTextBox.KeyUp += handler;
			}
		}
		
		internal virtual Label Label2 { get; set; }

		private TextBox _lTextBox;

		internal virtual TextBox lTextBox
		{
			get { return _lTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler handler = lTextBox_KeyUp;
				if (_lTextBox != null)
					_lTextBox.KeyUp -= handler;
				_lTextBox = value;
				if (_lTextBox != null)
					_lTextBox.KeyUp += handler;
			}
		}
		
		internal virtual Label Label1 { get; set; }
        internal virtual FolderBrowserDialog FolderBrowserDialog1 { get; set; }
		
		internal virtual StatusBar StatusBar1 { get; set; }
        internal virtual OpenFileDialog OpenFileDialog1 { get; set; }
        internal virtual SaveFileDialog SaveFileDialog1 { get; set; }
		
		internal virtual MainMenu MainMenu1 { get; set; }
		
		internal virtual MenuItem fileMenuItem { get; set; }


		private MenuItem _deltmpMenu;

		internal virtual MenuItem deltmpMenu
		{
			get { return _deltmpMenu; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = deltmpMenu_Click;
				if (_deltmpMenu != null)
					_deltmpMenu.Click -= handler;
				_deltmpMenu = value;
				if (_deltmpMenu != null)
					_deltmpMenu.Click += handler;
			}
		}


		internal virtual ProgressBar PgressBar { get; set; }
		
		internal virtual StatusBarPanel StatusBarPanel1 { get; set; }
		
		internal virtual StatusBarPanel StatusBarPanel2 { get; set; }
		
		internal virtual MenuItem expendMenuItem { get; set; }


		private MenuItem _yuantaiMenu;

		internal virtual MenuItem yuantaiMenu
		{
			get { return _yuantaiMenu; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = yuantaiMenu_Click;
				if (_yuantaiMenu != null)
					_yuantaiMenu.Click -= handler;
				_yuantaiMenu = value;
				if (_yuantaiMenu != null)
					_yuantaiMenu.Click += handler;
			}
		}


		private MenuItem _convCADMenuItem;

		internal virtual MenuItem convCADMenuItem
		{
			get { return _convCADMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = convCADMenuItem_Click;
				if (_convCADMenuItem != null)
					_convCADMenuItem.Click -= handler;
				_convCADMenuItem = value;
				if (_convCADMenuItem != null)
					_convCADMenuItem.Click += handler;
			}
		}


		internal virtual MenuItem metalMenuItem { get; set; }

		private MenuItem _transpgMenuItem;

		internal virtual MenuItem transpgMenuItem
		{
			get { return _transpgMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = transpgMenuItem_Click;
				if (_transpgMenuItem != null)
					_transpgMenuItem.Click -= handler;
				_transpgMenuItem = value;
				if (_transpgMenuItem != null)
					_transpgMenuItem.Click += handler;
			}
		}

		internal virtual MenuItem aboutMenuItem { get; set; }


		private MenuItem _authorMenuItem;

		internal virtual MenuItem authorMenuItem
		{
			get { return _authorMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = authorMenuItem_Click;
				if (_authorMenuItem != null)
					_authorMenuItem.Click -= handler;
				_authorMenuItem = value;
				if (_authorMenuItem != null)
					_authorMenuItem.Click += handler;
			}
		}


		private MenuItem _fellowMenuItem;

		internal virtual MenuItem fellowMenuItem
		{
			get { return _fellowMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = fellowMenuItem_Click;
				if (_fellowMenuItem != null)
					_fellowMenuItem.Click -= handler;
				_fellowMenuItem = value;
				if (_fellowMenuItem != null)
					_fellowMenuItem.Click += handler;
			}
		}


		private MenuItem _remnantMenuItem;

		internal virtual MenuItem remnantMenuItem
		{
			get { return _remnantMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = remnantMenuItem_Click;
				if (_remnantMenuItem != null)
					_remnantMenuItem.Click -= handler;
				_remnantMenuItem = value;
				if (_remnantMenuItem != null)
					_remnantMenuItem.Click += handler;
			}
		}


		internal virtual MenuItem partMenuItem { get; set; }


		private MenuItem _countsMenuItem;

		internal virtual MenuItem countsMenuItem
		{
			get { return _countsMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = countsMenuItem_Click;
				if (_countsMenuItem != null)
					_countsMenuItem.Click -= handler;
				_countsMenuItem = value;
				if (_countsMenuItem != null)
					_countsMenuItem.Click += handler;
			}
		}


		private MenuItem _productsMenuItem;

		internal virtual MenuItem productsMenuItem
		{
			get { return _productsMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = productsMenuItem_Click;
				if (_productsMenuItem != null)
					_productsMenuItem.Click -= handler;
				_productsMenuItem = value;
				if (_productsMenuItem != null)
					_productsMenuItem.Click += handler;
			}
		}


		private MenuItem _flangeMenuItem;

		internal virtual MenuItem flangeMenuItem
		{
			get { return _flangeMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = flangeMenuItem_Click;
				if (_flangeMenuItem != null)
					_flangeMenuItem.Click -= handler;
				_flangeMenuItem = value;
				if (_flangeMenuItem != null)
					_flangeMenuItem.Click += handler;
			}
		}


		private MenuItem _batchmodiMenuItem;

		internal virtual MenuItem batchmodiMenuItem
		{
			get { return _batchmodiMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = batchmodiMenuItem_Click;
				if (_batchmodiMenuItem != null)
					_batchmodiMenuItem.Click -= handler;
				_batchmodiMenuItem = value;
				if (_batchmodiMenuItem != null)
					_batchmodiMenuItem.Click += handler;
			}
		}


		private MenuItem _rectcontiMenuItem;

		internal virtual MenuItem rectcontiMenuItem
		{
			get { return _rectcontiMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = rectcontiMenuItem_Click;
				if (_rectcontiMenuItem != null)
					_rectcontiMenuItem.Click -= handler;
				_rectcontiMenuItem = value;
				if (_rectcontiMenuItem != null)
					_rectcontiMenuItem.Click += handler;
			}
		}

		internal virtual MenuItem MenuItem3 { get; set; }


		private MenuItem _MetalsBookMenuItem;

		internal virtual MenuItem MetalsBookMenuItem
		{
			get { return _MetalsBookMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MetalsBookMenuItem_Click;
				if (_MetalsBookMenuItem != null)
					_MetalsBookMenuItem.Click -= handler;
				_MetalsBookMenuItem = value;
				if (_MetalsBookMenuItem != null)
					_MetalsBookMenuItem.Click += handler;
			}
		}


		internal virtual MenuItem MenuItem4 { get; set; }


		private MenuItem _MetalratioMenuItem;

		internal virtual MenuItem MetalratioMenuItem
		{
			get { return _MetalratioMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = MetalratioMenuItem_Click;
				if (_MetalratioMenuItem != null)
					_MetalratioMenuItem.Click -= handler;
				_MetalratioMenuItem = value;
				if (_MetalratioMenuItem != null)
					_MetalratioMenuItem.Click += handler;
			}
		}


		private PictureBox _PictureBox1;

		internal virtual PictureBox PictureBox1
		{
			get { return _PictureBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = PictureBox1_Click;
				if (_PictureBox1 != null)
					_PictureBox1.Click -= handler;
				_PictureBox1 = value;
				if (_PictureBox1 != null)
					_PictureBox1.Click += handler;
			}
		}


		internal virtual MenuItem MenuItem2 { get; set; }


		internal virtual MenuItem dwg2dxfMenuItem { get; set; }


		private MenuItem _opencadMenuItem;

		internal virtual MenuItem opencadMenuItem
		{
			get { return _opencadMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = opencadMenuItem_Click;
				if (_opencadMenuItem != null)
					_opencadMenuItem.Click -= handler;
				_opencadMenuItem = value;
				if (_opencadMenuItem != null)
					_opencadMenuItem.Click += handler;
			}
		}


		private MenuItem _savedxfMenuItem;

		internal virtual MenuItem savedxfMenuItem
		{
			get { return _savedxfMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = savedxfMenuItem_Click;
				if (_savedxfMenuItem != null)
					_savedxfMenuItem.Click -= handler;
				_savedxfMenuItem = value;
				if (_savedxfMenuItem != null)
					_savedxfMenuItem.Click += handler;
			}
		}


		private MenuItem _dwgs2dxfsMenuItem;

		internal virtual MenuItem dwgs2dxfsMenuItem
		{
			get { return _dwgs2dxfsMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = dwgs2dxfsMenuItem_Click;
				if (_dwgs2dxfsMenuItem != null)
					_dwgs2dxfsMenuItem.Click -= handler;
				_dwgs2dxfsMenuItem = value;
				if (_dwgs2dxfsMenuItem != null)
					_dwgs2dxfsMenuItem.Click += handler;
			}
		}


		internal virtual MenuItem MenuItem5 { get; set; }


		private MenuItem _partcountsMenuItem;

		internal virtual MenuItem partcountsMenuItem
		{
			get { return _partcountsMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = partcountsMenuItem_Click;
				if (_partcountsMenuItem != null)
					_partcountsMenuItem.Click -= handler;
				_partcountsMenuItem = value;
				if (_partcountsMenuItem != null)
					_partcountsMenuItem.Click += handler;
			}
		}


		internal virtual MenuItem MenuItem6 { get; set; }

		
		internal virtual GroupBox GroupBox2 { get; set; }


		private Button _Button2;

		internal virtual Button Button2
		{
			get { return _Button2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = Button2_Click;
				if (_Button2 != null)
					_Button2.Click -= handler;
				_Button2 = value;
				if (_Button2 != null)
					_Button2.Click += handler;
			}
		}


		private TextBox _INDTextBox;

		/// <summary>
		/// The inner diameter box. Together with outDTextBox, it drives calFlangeRate through its
		/// KeyUp handler.
		/// </summary>
		internal virtual TextBox INDTextBox
		{
			get { return _INDTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler handler = INDTextBox_KeyUp;
				if (_INDTextBox != null)
					_INDTextBox.KeyUp -= handler;
				_INDTextBox = value;
				if (_INDTextBox != null)
					_INDTextBox.KeyUp += handler;
			}
		}


		internal virtual Label Label6 { get; set; }


		private TextBox _outDTextBox;

		/// <summary>
		/// The outer diameter box. It appears in both the ring area and the plate side (D + 10), so
		/// it affects both the top and the bottom of the rate.
		/// </summary>
		internal virtual TextBox outDTextBox
		{
			get { return _outDTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler handler = outDTextBox_KeyUp;
				if (_outDTextBox != null)
					_outDTextBox.KeyUp -= handler;
				_outDTextBox = value;
				if (_outDTextBox != null)
					_outDTextBox.KeyUp += handler;
			}
		}


		internal virtual Label Label7 { get; set; }


		private TextBox _rateTextBox;

		/// <summary>
		/// The rate result box. calFlangeRate writes it and trims it to five characters.
		/// </summary>
		internal virtual TextBox rateTextBox
		{
			get { return _rateTextBox; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyEventHandler handler = rateTextBox_KeyUp;
				if (_rateTextBox != null)
					_rateTextBox.KeyUp -= handler;
				_rateTextBox = value;
				if (_rateTextBox != null)
					_rateTextBox.KeyUp += handler;
			}
		}


		internal virtual Label Label8 { get; set; }


		internal virtual MenuItem MenuItem9 { get; set; }


		private MenuItem _partsPlanMenuItem;

		internal virtual MenuItem partsPlanMenuItem
		{
			get { return _partsPlanMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = partsPlanMenuItem_Click;
				if (_partsPlanMenuItem != null)
					_partsPlanMenuItem.Click -= handler;
				_partsPlanMenuItem = value;
				if (_partsPlanMenuItem != null)
					_partsPlanMenuItem.Click += handler;
			}
		}


		private MenuItem _modinameMenuItem;

		internal virtual MenuItem modinameMenuItem
		{
			get { return _modinameMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = modinameMenuItem_Click;
				if (_modinameMenuItem != null)
					_modinameMenuItem.Click -= handler;
				_modinameMenuItem = value;
				if (_modinameMenuItem != null)
					_modinameMenuItem.Click += handler;
			}
		}


		internal virtual MenuItem datumMenuItem { get; set; }


		private MenuItem _datumsMenuItem;

		internal virtual MenuItem datumsMenuItem
		{
			get { return _datumsMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = datumsMenuItem_Click;
				if (_datumsMenuItem != null)
					_datumsMenuItem.Click -= handler;
				_datumsMenuItem = value;
				if (_datumsMenuItem != null)
					_datumsMenuItem.Click += handler;
			}
		}


		private MenuItem _returnMenuItem;

		internal virtual MenuItem returnMenuItem
		{
			get { return _returnMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = returnMenuItem_Click;
				if (_returnMenuItem != null)
					_returnMenuItem.Click -= handler;
				_returnMenuItem = value;
				if (_returnMenuItem != null)
					_returnMenuItem.Click += handler;
			}
		}
	}
}
