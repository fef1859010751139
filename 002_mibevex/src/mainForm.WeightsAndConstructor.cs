/*
 * Computes a block weight and a flange ratio from text-box values, builds the main form, and wraps
 * each control field in a property whose setter moves that control's event handler. Assigning a
 * control to one of these properties unsubscribes the handler from the old control and subscribes
 * it on the new one. The constructor allocates shared state before InitializeComponent runs. It
 * then seeds the config file from a fallback copy, creates and disposes a login form, and disables
 * the upload menus when commfuncModule.myOAName is empty. Finally it starts the form at a compact
 * 225-pixel height.
 */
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

		internal virtual MenuItem dwgs2pdfs
		{
			get { return _dwgs2pdfs; }
			// Synchronized locks on the form instance, so two concurrent setter calls cannot
			// interleave their detach and attach steps.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// A fresh delegate is built on each call, but delegate equality compares target
				// and method, so the -= below removes the handler added by the previous
				// assignment.
				EventHandler handler = dwgs2pdfs_Click;
				if (_dwgs2pdfs != null)
					_dwgs2pdfs.Click -= handler;
				// Detaching before storing keeps the handler from staying attached to a replaced
				// item; assigning null leaves no item subscribed.
				_dwgs2pdfs = value;
				if (_dwgs2pdfs != null)
					_dwgs2pdfs.Click += handler;
			}
		}

		/// <summary>
		/// Conversion.Val reads only the leading number of each box, so "12abc" counts as 12 and an
		/// empty box as 0, which makes the whole weight 0. Example: 100, 200, 50 and 7.85 multiply
		/// to 7,850,000, and dividing by 1000 twice shows 7.85.
		/// </summary>
		public void calWeight()
		{
            weightTextBox.Text = Conversions.ToString(Conversion.Val(wTextBox.Text) * Conversion.Val(lTextBox.Text) * Conversion.Val(hTextBox.Text) * Conversion.Val(pTextBox.Text) / 1000.0 / 1000.0);
		}

		/// <summary>
		/// Shows the area of a ring with outer diameter D and inner diameter d, pi*(D*D - d*d)/4,
		/// divided by (D+10) squared. Example: D=100, d=50 gives 5890.49/12100, about 0.486817.
		/// </summary>
		public void calFlangeRate()
		{
            rateTextBox.Text = Conversions.ToString(System.Math.PI * (Conversion.Val(outDTextBox.Text) * Conversion.Val(outDTextBox.Text) - Conversion.Val(INDTextBox.Text) * Conversion.Val(INDTextBox.Text)) / (Conversion.Val(outDTextBox.Text) + 10.0) / (Conversion.Val(outDTextBox.Text) + 10.0) / 4.0);
			// The text is cut to five characters, not rounded, so 0.486817 shows as "0.486" and
			// 12.3456 as "12.34".
			if (rateTextBox.Text.Length > 5)
				rateTextBox.Text = rateTextBox.Text.Substring(0, 5);
		}

		public mainForm()
		{
			// Resize and Load are subscribed before the controls exist, so their handlers only run
			// once the form is shown or sized later.
			Resize += new EventHandler(mainForm_Resize);
			Load += new EventHandler(mainForm_Load);
			// The array has 101 slots, indices 0 to 100.
			efilestr = new string[101];
			// The shared info objects are created before InitializeComponent, so they already
			// exist when the control setters wire up their handlers.
			eInfo = new commfuncModule.myInfo();
			jpgSizeInfo = new commfuncModule.myInfo();
			scoreInfo = new commfuncModule.myInfo();
			InitializeComponent();
			// Paths are built from the current working directory. The fallback file is copied only
			// when the configured file is missing and steelcal.xml exists, so an existing config
			// is never overwritten.
			if (!File.Exists(Directory.GetCurrentDirectory() + "\\" + commfuncModule.configFileName) && File.Exists(Directory.GetCurrentDirectory() + "\\steelcal.xml"))
				File.Copy(Directory.GetCurrentDirectory() + "\\steelcal.xml", Directory.GetCurrentDirectory() + "\\" + commfuncModule.configFileName);
			// The login form is never shown; only its constructor and Dispose run here.
			var fm = new loginForm();
			fm.Dispose();
			// Operators.CompareString treats null as an empty string, so either value disables
			// both upload menu items.
			if (Operators.CompareString(commfuncModule.myOAName, "", false) == 0)
			{
				ftpuploadMenuItem.Enabled = false;
				uploadfileMenuItem.Enabled = false;
			}

			// The height and the mainFormIsSmall flag are set together, so other code reading the
			// flag sees the compact state.
			Height = 225;
			commfuncModule.mainFormIsSmall = true;
		}

		/// <summary>
		/// Components are disposed only on an explicit dispose, not from a finalizer; the base
		/// class is called in both cases.
		/// </summary>
		protected  override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private TextBox _weightTextBox;

		/// <summary>
		/// Its text holds the result that calWeight writes.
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

		private Button _Button1;

		/// <summary>
		/// Clicks on this button go to Button1_Click_1.
		/// </summary>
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
		/// Its value is the fourth factor in calWeight.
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

		private TextBox _hTextBox;

		/// <summary>
		/// Its value is one of the three dimensions that calWeight multiplies.
		/// </summary>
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

		private TextBox _wTextBox;

		/// <summary>
		/// Its value is one of the three dimensions that calWeight multiplies.
		/// </summary>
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

		private TextBox _lTextBox;

		/// <summary>
		/// Its value is one of the three dimensions that calWeight multiplies.
		/// </summary>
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


		private MenuItem _MetalratioMenuItem;

		/// <summary>
		/// Follows the same detach-then-attach pattern as the other menu items, routing clicks to
		/// MetalratioMenuItem_Click.
		/// </summary>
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

		/// <summary>
		/// The picture box uses a Click handler, like the menu items.
		/// </summary>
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


		/// <summary>
		/// A plain auto-property, so assigning it wires no handler.
		/// </summary>
		internal virtual MenuItem dwg2dxfMenuItem { get; set; }


		private TextBox _INDTextBox;

		/// <summary>
		/// Its value is the inner diameter d that calFlangeRate subtracts in squared form.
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


		private TextBox _outDTextBox;

		/// <summary>
		/// Its value is the outer diameter D, used both in the ring area and in the (D+10) squared
		/// divisor.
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


		private TextBox _rateTextBox;

		/// <summary>
		/// Its text holds calFlangeRate's truncated result, and it still has its own KeyUp handler.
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


		/// <summary>
		/// A plain auto-property with no handler; anything attached to it must be subscribed
		/// elsewhere.
		/// </summary>
		internal virtual MenuItem datumMenuItem { get; set; }


		private MenuItem _returnMenuItem;

		/// <summary>
		/// Routes clicks to returnMenuItem_Click, swapping the subscription when the item is
		/// replaced.
		/// </summary>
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
