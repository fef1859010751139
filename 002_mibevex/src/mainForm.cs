/*
 * Holds the main window's state for a Windows Forms tool that works with a running AutoCAD
 * instance through COM. It keeps references to the AutoCAD application and current document, a few
 * counters and file buffers, and the menus, labels, buttons, dialogs and status bar of the window.
 * Most controls sit in a private backing field behind an internal virtual property whose setter is
 * marked Synchronized. For clickable items, the setter also moves a named Click handler: it
 * unhooks the handler from the control being replaced, stores the new control, then hooks the
 * handler to it. Reassigning a property therefore never leaves its handler on a control the form
 * no longer holds, while properties without a handler only store the value.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms.VisualStyles;

namespace mibevex
{
    public partial class mainForm : System.Windows.Forms.Form
	{
    //当前运行的AutoCAD实例
	AutoCAD.AcadApplicationClass cadApp;
	//当前的cad文档
	AutoCAD.AcadDocument cadDoc;
	/// <summary>
	/// Declared as short, so it tops out at 32767 and, in an unchecked context, wraps to a negative
	/// value if incremented past that; it starts at 0 until assigned.
	/// </summary>
	short totals;
	/// <summary>
	/// Starts at 0. As an int rather than a short like totals, it has a far wider range, so the two
	/// should not be copied into each other without a range check.
	/// </summary>
	int enums;
	/// <summary>
	/// Starts as null, so reading Length or any element before an array is assigned throws
	/// NullReferenceException.
	/// </summary>
	string[] efilestr;
	/// <summary>
	/// Kept apart from jpgSizeInfo and scoreInfo, which share its commfuncModule.myInfo type, so
	/// each holds its own values.
	/// </summary>
	commfuncModule.myInfo eInfo;
    //jpg file info struct
	commfuncModule.myInfo jpgSizeInfo;
	/// <summary>
	/// Backing store for dwgs2jpgs. Writing this field directly instead of going through the
	/// property skips the setter, so the Click wiring on both the old and the new item stays as it
	/// was.
	/// </summary>
	private MenuItem _dwgs2jpgs;
	/// <summary>
	/// Internal and virtual, so code in the same assembly reads and sets it and a derived form may
	/// override it; an override that does not call this setter also drops the Click rewiring below.
	/// </summary>
	internal virtual MenuItem dwgs2jpgs
	{
		// The getter takes no lock, so a read that races a set returns either the old item or the
		// new one, never a mix.
		get
		{
			return this._dwgs2jpgs;
		}
		// Synchronized on an instance member locks on this form for the whole setter, so
		// concurrent sets on this form run one at a time and the unhook, store and hook steps of
		// two sets cannot interleave.
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			// A fresh delegate is built on every set. Unsubscribing with it still removes the
			// earlier subscription, because delegates with the same target and method compare
			// equal.
			EventHandler obj = new EventHandler(this.dwgs2jpgs_Click);
			// False on the first assignment, when there is no previous item to unhook.
			if (this._dwgs2jpgs != null)
			{
				// Detaching here stops the replaced item from still invoking dwgs2jpgs_Click after
				// the form lets go of it.
				this._dwgs2jpgs.Click -= obj;
			}
			// Must come after the unhook, since once overwritten the field no longer reaches the
			// old item.
			this._dwgs2jpgs = value;
			// Assigning null leaves the property empty with no handler attached through it.
			if (this._dwgs2jpgs != null)
			{
				// Example: setting item A and then item B ends with only B subscribed, because the
				// second set unhooked A in the step above before storing B.
				this._dwgs2jpgs.Click += obj;
			}
		}
	}
	/// <summary>
	/// Backing field for jpgWHMenuItem, which follows the same unhook, store and hook pattern as
	/// dwgs2jpgs, bound to jpgWHMenuItem_Click.
	/// </summary>
	private MenuItem _jpgWHMenuItem;
	internal virtual MenuItem jpgWHMenuItem
	{
		get
		{
			return this._jpgWHMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.jpgWHMenuItem_Click);
			// Reassigning the very same item also takes this branch: the handler is removed and
			// then re-added, so the item ends with one subscription, not two.
			if (this._jpgWHMenuItem != null)
			{
				this._jpgWHMenuItem.Click -= obj;
			}
			// The old item has to be unhooked before this point, since after this assignment the
			// field only points at the new value.
			this._jpgWHMenuItem = value;
			if (this._jpgWHMenuItem != null)
			{
				this._jpgWHMenuItem.Click += obj;
			}
		}
	}
	/// <summary>
	/// Backing store for setCADFrameModelMenuItem; its setter routes Click to
	/// setCADFrameModelMenuItem_Click.
	/// </summary>
	private MenuItem _setCADFrameModelMenuItem;
	internal virtual MenuItem setCADFrameModelMenuItem
	{
		get
		{
			return this._setCADFrameModelMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.setCADFrameModelMenuItem_Click);
			if (this._setCADFrameModelMenuItem != null)
			{
				this._setCADFrameModelMenuItem.Click -= obj;
			}
			// Between the unhook above and the hook below, the item is stored but not yet
			// subscribed; the Synchronized lock keeps other setters on this form from running
			// during that gap.
			this._setCADFrameModelMenuItem = value;
			if (this._setCADFrameModelMenuItem != null)
			{
				this._setCADFrameModelMenuItem.Click += obj;
			}
		}
	}
	/// <summary>
	/// Backing field of setFCmodelMenuItem; Click reaches setFCmodelMenuItem_Click through the
	/// setter.
	/// </summary>
	private MenuItem _setFCmodelMenuItem;
	internal virtual MenuItem setFCmodelMenuItem
	{
		get
		{
			return this._setFCmodelMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.setFCmodelMenuItem_Click);
			if (this._setFCmodelMenuItem != null)
			{
				this._setFCmodelMenuItem.Click -= obj;
			}
			this._setFCmodelMenuItem = value;
			if (this._setFCmodelMenuItem != null)
			{
				this._setFCmodelMenuItem.Click += obj;
			}
		}
	}
	/// <summary>
	/// Backing field for setListFileModelMenuItem, whose setter wires
	/// setListFileModelMenuItem_Click.
	/// </summary>
	private MenuItem _setListFileModelMenuItem;
	internal virtual MenuItem setListFileModelMenuItem
	{
		get
		{
			return this._setListFileModelMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.setListFileModelMenuItem_Click);
			if (this._setListFileModelMenuItem != null)
			{
				this._setListFileModelMenuItem.Click -= obj;
			}
			this._setListFileModelMenuItem = value;
			if (this._setListFileModelMenuItem != null)
			{
				this._setListFileModelMenuItem.Click += obj;
			}
		}
	}
	/// <summary>
	/// MenuItem18 is held with a store-only setter, which attaches no handler and only replaces the
	/// reference.
	/// </summary>
	private MenuItem _MenuItem18;
	internal virtual MenuItem MenuItem18
	{
		get
		{
			return this._MenuItem18;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem18 = value;
		}
	}
	/// <summary>
	/// Backing field of dwgsTojpgs2, bound to dwgsTojpgs2_Click, a handler distinct from the one
	/// dwgs2jpgs uses.
	/// </summary>
	private MenuItem _dwgsTojpgs2;
	internal virtual MenuItem dwgsTojpgs2
	{
		get
		{
			return this._dwgsTojpgs2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.dwgsTojpgs2_Click);
			if (this._dwgsTojpgs2 != null)
			{
				this._dwgsTojpgs2.Click -= obj;
			}
			this._dwgsTojpgs2 = value;
			if (this._dwgsTojpgs2 != null)
			{
				this._dwgsTojpgs2.Click += obj;
			}
		}
	}
	/// <summary>
	/// MenuItem19's setter stores the value and wires nothing.
	/// </summary>
	private MenuItem _MenuItem19;
	internal virtual MenuItem MenuItem19
	{
		get
		{
			return this._MenuItem19;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem19 = value;
		}
	}
	/// <summary>
	/// Wrapped by ByabCADMenuItem, which routes Click to ByabCADMenuItem_Click.
	/// </summary>
	private MenuItem _ByabCADMenuItem;
	internal virtual MenuItem ByabCADMenuItem
	{
		get
		{
			return this._ByabCADMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.ByabCADMenuItem_Click);
			if (this._ByabCADMenuItem != null)
			{
				this._ByabCADMenuItem.Click -= obj;
			}
			this._ByabCADMenuItem = value;
			if (this._ByabCADMenuItem != null)
			{
				this._ByabCADMenuItem.Click += obj;
			}
		}
	}
	/// <summary>
	/// Backing field of BytCadNestMenuItem20; the setter keeps BytCadNestMenuItem20_Click attached
	/// to whichever item is current.
	/// </summary>
	private MenuItem _BytCadNestMenuItem20;
	internal virtual MenuItem BytCadNestMenuItem20
	{
		get
		{
			return this._BytCadNestMenuItem20;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.BytCadNestMenuItem20_Click);
			if (this._BytCadNestMenuItem20 != null)
			{
				this._BytCadNestMenuItem20.Click -= obj;
			}
			this._BytCadNestMenuItem20 = value;
			if (this._BytCadNestMenuItem20 != null)
			{
				this._BytCadNestMenuItem20.Click += obj;
			}
		}
	}
	/// <summary>
	/// Backing field of NCtoMesserMenuItem20, with NCtoMesserMenuItem20_Click wired by the setter.
	/// </summary>
	private MenuItem _NCtoMesserMenuItem20;
	internal virtual MenuItem NCtoMesserMenuItem20
	{
		get
		{
			return this._NCtoMesserMenuItem20;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.NCtoMesserMenuItem20_Click);
			if (this._NCtoMesserMenuItem20 != null)
			{
				this._NCtoMesserMenuItem20.Click -= obj;
			}
			this._NCtoMesserMenuItem20 = value;
			if (this._NCtoMesserMenuItem20 != null)
			{
				this._NCtoMesserMenuItem20.Click += obj;
			}
		}
	}
	/// <summary>
	/// MenuItem20 and MenuItem21 store their items without attaching any handler.
	/// </summary>
	private MenuItem _MenuItem20;
	internal virtual MenuItem MenuItem20
	{
		get
		{
			return this._MenuItem20;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem20 = value;
		}
	}
	private MenuItem _MenuItem21;
	internal virtual MenuItem MenuItem21
	{
		get
		{
			return this._MenuItem21;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem21 = value;
		}
	}
	/// <summary>
	/// Backing field of getPartListMenuItem, whose setter binds getPartListMenuItem_Click.
	/// </summary>
	private MenuItem _getPartListMenuItem;
	internal virtual MenuItem getPartListMenuItem
	{
		get
		{
			return this._getPartListMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.getPartListMenuItem_Click);
			if (this._getPartListMenuItem != null)
			{
				this._getPartListMenuItem.Click -= obj;
			}
			this._getPartListMenuItem = value;
			if (this._getPartListMenuItem != null)
			{
				this._getPartListMenuItem.Click += obj;
			}
		}
	}
	/// <summary>
	/// Backing field of findSubDrawingMenuItem22, which wires findSubDrawingMenuItem22_Click
	/// through the usual unhook-then-hook setter.
	/// </summary>
	private MenuItem _findSubDrawingMenuItem22;
	internal virtual MenuItem findSubDrawingMenuItem22
	{
		get
		{
			return this._findSubDrawingMenuItem22;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.findSubDrawingMenuItem22_Click);
			if (this._findSubDrawingMenuItem22 != null)
			{
				this._findSubDrawingMenuItem22.Click -= obj;
			}
			this._findSubDrawingMenuItem22 = value;
			if (this._findSubDrawingMenuItem22 != null)
			{
				this._findSubDrawingMenuItem22.Click += obj;
			}
		}
	}
	/// <summary>
	/// Plain reference holder for MenuItem22; its setter subscribes nothing.
	/// </summary>
	private MenuItem _MenuItem22;
	internal virtual MenuItem MenuItem22
	{
		get
		{
			return this._MenuItem22;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem22 = value;
		}
	}
	/// <summary>
	/// Backing field of sysinfoMenuItem, whose Click reaches sysinfoMenuItem_Click.
	/// </summary>
	private MenuItem _sysinfoMenuItem;
	internal virtual MenuItem sysinfoMenuItem
	{
		get
		{
			return this._sysinfoMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.sysinfoMenuItem_Click);
			if (this._sysinfoMenuItem != null)
			{
				this._sysinfoMenuItem.Click -= obj;
			}
			this._sysinfoMenuItem = value;
			if (this._sysinfoMenuItem != null)
			{
				this._sysinfoMenuItem.Click += obj;
			}
		}
	}
	/// <summary>
	/// MenuItem23 through MenuItem26 are stored as they are; none of their setters attach a Click
	/// handler.
	/// </summary>
	private MenuItem _MenuItem23;
	internal virtual MenuItem MenuItem23
	{
		get
		{
			return this._MenuItem23;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem23 = value;
		}
	}
	private MenuItem _MenuItem24;
	internal virtual MenuItem MenuItem24
	{
		get
		{
			return this._MenuItem24;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem24 = value;
		}
	}
	private MenuItem _MenuItem25;
	internal virtual MenuItem MenuItem25
	{
		get
		{
			return this._MenuItem25;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem25 = value;
		}
	}
	private MenuItem _MenuItem26;
	internal virtual MenuItem MenuItem26
	{
		get
		{
			return this._MenuItem26;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem26 = value;
		}
	}

	//file info
	commfuncModule.myInfo scoreInfo;
	/// <summary>
	/// Null until assigned. An IContainer disposes the components added to it when the container
	/// itself is disposed.
	/// </summary>
	private IContainer components;

	/// <summary>
	/// GroupBox1 and Label1 through Label5 use store-only setters; no events are wired for them
	/// here.
	/// </summary>
	private GroupBox _GroupBox1;

	internal virtual GroupBox GroupBox1
	{
		get
		{
			return this._GroupBox1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._GroupBox1 = value;
		}
	}

	private Label _Label5;

	internal virtual Label Label5
	{
		get
		{
			return this._Label5;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._Label5 = value;
		}
	}

	private Label _Label4;

	internal virtual Label Label4
	{
		get
		{
			return this._Label4;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._Label4 = value;
		}
	}

	private Label _Label3;

	internal virtual Label Label3
	{
		get
		{
			return this._Label3;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._Label3 = value;
		}
	}

	private Label _Label2;

	internal virtual Label Label2
	{
		get
		{
			return this._Label2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._Label2 = value;
		}
	}

	private Label _Label1;

	internal virtual Label Label1
	{
		get
		{
			return this._Label1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._Label1 = value;
		}
	}

	/// <summary>
	/// The folder, open and save dialogs are held with store-only setters, and none of their events
	/// are wired here.
	/// </summary>
	private FolderBrowserDialog _FolderBrowserDialog1;

	internal virtual FolderBrowserDialog FolderBrowserDialog1
	{
		get
		{
			return this._FolderBrowserDialog1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._FolderBrowserDialog1 = value;
		}
	}

	/// <summary>
	/// StatusBar1 and its two panels are stored separately, so replacing StatusBar1 leaves the
	/// StatusBarPanel1 and StatusBarPanel2 references unchanged.
	/// </summary>
	private StatusBar _StatusBar1;

	internal virtual StatusBar StatusBar1
	{
		get
		{
			return this._StatusBar1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._StatusBar1 = value;
		}
	}

	private OpenFileDialog _OpenFileDialog1;

	internal virtual OpenFileDialog OpenFileDialog1
	{
		get
		{
			return this._OpenFileDialog1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._OpenFileDialog1 = value;
		}
	}

	private SaveFileDialog _SaveFileDialog1;

	internal virtual SaveFileDialog SaveFileDialog1
	{
		get
		{
			return this._SaveFileDialog1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._SaveFileDialog1 = value;
		}
	}

	/// <summary>
	/// MainMenu1 has a store-only setter, so assigning a different menu does not rewire any of the
	/// item properties in this class.
	/// </summary>
	private MainMenu _MainMenu1;

	internal virtual MainMenu MainMenu1
	{
		get
		{
			return this._MainMenu1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MainMenu1 = value;
		}
	}

	private MenuItem _fileMenuItem;

	internal virtual MenuItem fileMenuItem
	{
		get
		{
			return this._fileMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._fileMenuItem = value;
		}
	}

	/// <summary>
	/// PgressBar is stored as it is, with no events wired.
	/// </summary>
	private ProgressBar _PgressBar;

	internal virtual ProgressBar PgressBar
	{
		get
		{
			return this._PgressBar;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._PgressBar = value;
		}
	}

	private StatusBarPanel _StatusBarPanel1;

	internal virtual StatusBarPanel StatusBarPanel1
	{
		get
		{
			return this._StatusBarPanel1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._StatusBarPanel1 = value;
		}
	}

	private StatusBarPanel _StatusBarPanel2;

	internal virtual StatusBarPanel StatusBarPanel2
	{
		get
		{
			return this._StatusBarPanel2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._StatusBarPanel2 = value;
		}
	}

	/// <summary>
	/// expendMenuItem is held without a handler.
	/// </summary>
	private MenuItem _expendMenuItem;

	internal virtual MenuItem expendMenuItem
	{
		get
		{
			return this._expendMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._expendMenuItem = value;
		}
	}

	/// <summary>
	/// Backing field of convCADMenuItem, whose setter attaches convCADMenuItem_Click and detaches
	/// it from any item it replaces.
	/// </summary>
	private MenuItem _convCADMenuItem;

	internal virtual MenuItem convCADMenuItem
	{
		get
		{
			return this._convCADMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.convCADMenuItem_Click);
			if (this._convCADMenuItem != null)
			{
				this._convCADMenuItem.Click -= obj;
			}
			this._convCADMenuItem = value;
			if (this._convCADMenuItem != null)
			{
				this._convCADMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// metalMenuItem only stores its item.
	/// </summary>
	private MenuItem _metalMenuItem;

	internal virtual MenuItem metalMenuItem
	{
		get
		{
			return this._metalMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._metalMenuItem = value;
		}
	}

	/// <summary>
	/// Backing field of transpgMenuItem, which routes Click to transpgMenuItem_Click.
	/// </summary>
	private MenuItem _transpgMenuItem;

	internal virtual MenuItem transpgMenuItem
	{
		get
		{
			return this._transpgMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.transpgMenuItem_Click);
			if (this._transpgMenuItem != null)
			{
				this._transpgMenuItem.Click -= obj;
			}
			this._transpgMenuItem = value;
			if (this._transpgMenuItem != null)
			{
				this._transpgMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// aboutMenuItem and partMenuItem have store-only setters, so these properties attach no Click
	/// handler to them.
	/// </summary>
	private MenuItem _aboutMenuItem;

	internal virtual MenuItem aboutMenuItem
	{
		get
		{
			return this._aboutMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._aboutMenuItem = value;
		}
	}

	private MenuItem _partMenuItem;

	internal virtual MenuItem partMenuItem
	{
		get
		{
			return this._partMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._partMenuItem = value;
		}
	}

	/// <summary>
	/// Backing field of countsMenuItem, which wires countsMenuItem_Click.
	/// </summary>
	private MenuItem _countsMenuItem;

	internal virtual MenuItem countsMenuItem
	{
		get
		{
			return this._countsMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.countsMenuItem_Click);
			if (this._countsMenuItem != null)
			{
				this._countsMenuItem.Click -= obj;
			}
			this._countsMenuItem = value;
			if (this._countsMenuItem != null)
			{
				this._countsMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem3 is stored without a handler.
	/// </summary>
	private MenuItem _MenuItem3;

	internal virtual MenuItem MenuItem3
	{
		get
		{
			return this._MenuItem3;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem3 = value;
		}
	}

	/// <summary>
	/// Backing field of MetalsBookMenuItem, whose setter binds MetalsBookMenuItem_Click.
	/// </summary>
	private MenuItem _MetalsBookMenuItem;

	internal virtual MenuItem MetalsBookMenuItem
	{
		get
		{
			return this._MetalsBookMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.MetalsBookMenuItem_Click);
			if (this._MetalsBookMenuItem != null)
			{
				this._MetalsBookMenuItem.Click -= obj;
			}
			this._MetalsBookMenuItem = value;
			if (this._MetalsBookMenuItem != null)
			{
				this._MetalsBookMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem4 and MenuItem2 only hold references.
	/// </summary>
	private MenuItem _MenuItem4;

	internal virtual MenuItem MenuItem4
	{
		get
		{
			return this._MenuItem4;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem4 = value;
		}
	}

	private MenuItem _MenuItem2;

	internal virtual MenuItem MenuItem2
	{
		get
		{
			return this._MenuItem2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem2 = value;
		}
	}

	/// <summary>
	/// Backing field of opencadMenuItem, which routes Click to opencadMenuItem_Click.
	/// </summary>
	private MenuItem _opencadMenuItem;

	internal virtual MenuItem opencadMenuItem
	{
		get
		{
			return this._opencadMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.opencadMenuItem_Click);
			if (this._opencadMenuItem != null)
			{
				this._opencadMenuItem.Click -= obj;
			}
			this._opencadMenuItem = value;
			if (this._opencadMenuItem != null)
			{
				this._opencadMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of savedxfMenuItem; the setter keeps savedxfMenuItem_Click on the current
	/// item.
	/// </summary>
	private MenuItem _savedxfMenuItem;

	internal virtual MenuItem savedxfMenuItem
	{
		get
		{
			return this._savedxfMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.savedxfMenuItem_Click);
			if (this._savedxfMenuItem != null)
			{
				this._savedxfMenuItem.Click -= obj;
			}
			this._savedxfMenuItem = value;
			if (this._savedxfMenuItem != null)
			{
				this._savedxfMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of dwgs2dxfsMenuItem, which wires dwgs2dxfsMenuItem_Click by the same pattern.
	/// </summary>
	private MenuItem _dwgs2dxfsMenuItem;

	internal virtual MenuItem dwgs2dxfsMenuItem
	{
		get
		{
			return this._dwgs2dxfsMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.dwgs2dxfsMenuItem_Click);
			if (this._dwgs2dxfsMenuItem != null)
			{
				this._dwgs2dxfsMenuItem.Click -= obj;
			}
			this._dwgs2dxfsMenuItem = value;
			if (this._dwgs2dxfsMenuItem != null)
			{
				this._dwgs2dxfsMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem5 is held without events.
	/// </summary>
	private MenuItem _MenuItem5;

	internal virtual MenuItem MenuItem5
	{
		get
		{
			return this._MenuItem5;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem5 = value;
		}
	}

	/// <summary>
	/// Backing field of partcountsMenuItem, bound to partcountsMenuItem_Click; it is a separate
	/// member from countsMenuItem with its own handler.
	/// </summary>
	private MenuItem _partcountsMenuItem;

	internal virtual MenuItem partcountsMenuItem
	{
		get
		{
			return this._partcountsMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.partcountsMenuItem_Click);
			if (this._partcountsMenuItem != null)
			{
				this._partcountsMenuItem.Click -= obj;
			}
			this._partcountsMenuItem = value;
			if (this._partcountsMenuItem != null)
			{
				this._partcountsMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem6 and GroupBox2 are store-only.
	/// </summary>
	private MenuItem _MenuItem6;

	internal virtual MenuItem MenuItem6
	{
		get
		{
			return this._MenuItem6;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem6 = value;
		}
	}

	private GroupBox _GroupBox2;

	internal virtual GroupBox GroupBox2
	{
		get
		{
			return this._GroupBox2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._GroupBox2 = value;
		}
	}

	/// <summary>
	/// Button2 follows the menu-item pattern; Button inherits Click from Control, so the same
	/// unhook, store and hook steps apply to Button2_Click.
	/// </summary>
	private Button _Button2;

	internal virtual Button Button2
	{
		get
		{
			return this._Button2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.Button2_Click);
			if (this._Button2 != null)
			{
				this._Button2.Click -= obj;
			}
			this._Button2 = value;
			if (this._Button2 != null)
			{
				this._Button2.Click += obj;
			}
		}
	}

	/// <summary>
	/// Label6 to Label8 hold their labels without events.
	/// </summary>
	private Label _Label6;

	internal virtual Label Label6
	{
		get
		{
			return this._Label6;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._Label6 = value;
		}
	}

	private Label _Label7;

	internal virtual Label Label7
	{
		get
		{
			return this._Label7;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._Label7 = value;
		}
	}

	private Label _Label8;

	internal virtual Label Label8
	{
		get
		{
			return this._Label8;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._Label8 = value;
		}
	}

	/// <summary>
	/// MenuItem9 is store-only.
	/// </summary>
	private MenuItem _MenuItem9;

	internal virtual MenuItem MenuItem9
	{
		get
		{
			return this._MenuItem9;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem9 = value;
		}
	}

	/// <summary>
	/// Backing field of partsPlanMenuItem, which routes Click to partsPlanMenuItem_Click.
	/// </summary>
	private MenuItem _partsPlanMenuItem;

	internal virtual MenuItem partsPlanMenuItem
	{
		get
		{
			return this._partsPlanMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.partsPlanMenuItem_Click);
			if (this._partsPlanMenuItem != null)
			{
				this._partsPlanMenuItem.Click -= obj;
			}
			this._partsPlanMenuItem = value;
			if (this._partsPlanMenuItem != null)
			{
				this._partsPlanMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of modinameMenuItem, which binds modinameMenuItem_Click.
	/// </summary>
	private MenuItem _modinameMenuItem;

	internal virtual MenuItem modinameMenuItem
	{
		get
		{
			return this._modinameMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.modinameMenuItem_Click);
			if (this._modinameMenuItem != null)
			{
				this._modinameMenuItem.Click -= obj;
			}
			this._modinameMenuItem = value;
			if (this._modinameMenuItem != null)
			{
				this._modinameMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of datumsMenuItem, which binds datumsMenuItem_Click.
	/// </summary>
	private MenuItem _datumsMenuItem;

	internal virtual MenuItem datumsMenuItem
	{
		get
		{
			return this._datumsMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.datumsMenuItem_Click);
			if (this._datumsMenuItem != null)
			{
				this._datumsMenuItem.Click -= obj;
			}
			this._datumsMenuItem = value;
			if (this._datumsMenuItem != null)
			{
				this._datumsMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// _MenuItem1 and _newplanMenuItem have no wrapping property in this class, so none of these
	/// setters wires events for them.
	/// </summary>
	private MenuItem _MenuItem1;

	private MenuItem _newplanMenuItem;

	/// <summary>
	/// Backing field of forMenuItem, which routes Click to forMenuItem_Click.
	/// </summary>
	private MenuItem _forMenuItem;

	internal virtual MenuItem forMenuItem
	{
		get
		{
			return this._forMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.forMenuItem_Click);
			if (this._forMenuItem != null)
			{
				this._forMenuItem.Click -= obj;
			}
			this._forMenuItem = value;
			if (this._forMenuItem != null)
			{
				this._forMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem7 is store-only.
	/// </summary>
	private MenuItem _MenuItem7;

	internal virtual MenuItem MenuItem7
	{
		get
		{
			return this._MenuItem7;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem7 = value;
		}
	}

	/// <summary>
	/// Unlike printfirstcheckMenuItem next to it, _converfirstcheckMenuItem has no property, so no
	/// setter wires a Click handler for it.
	/// </summary>
	private MenuItem _converfirstcheckMenuItem;

	/// <summary>
	/// Backing field for printfirstcheckMenuItem, bound to printfirstcheckMenuItem_Click.
	/// </summary>
	private MenuItem _printfirstcheckMenuItem;

	internal virtual MenuItem printfirstcheckMenuItem
	{
		get
		{
			return this._printfirstcheckMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.printfirstcheckMenuItem_Click);
			if (this._printfirstcheckMenuItem != null)
			{
				this._printfirstcheckMenuItem.Click -= obj;
			}
			this._printfirstcheckMenuItem = value;
			if (this._printfirstcheckMenuItem != null)
			{
				this._printfirstcheckMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of fclistprintMenuItem, which binds fclistprintMenuItem_Click.
	/// </summary>
	private MenuItem _fclistprintMenuItem;

	internal virtual MenuItem fclistprintMenuItem
	{
		get
		{
			return this._fclistprintMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.fclistprintMenuItem_Click);
			if (this._fclistprintMenuItem != null)
			{
				this._fclistprintMenuItem.Click -= obj;
			}
			this._fclistprintMenuItem = value;
			if (this._fclistprintMenuItem != null)
			{
				this._fclistprintMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// _DrawslistMenuItem and _infoDrawsMenuItem are bare fields with no property, so no Click
	/// handler is attached to them through a setter.
	/// </summary>
	private MenuItem _DrawslistMenuItem;

	private MenuItem _infoDrawsMenuItem;

	/// <summary>
	/// Backing field of noinfoDrawsMenuItem, which wires noinfoDrawsMenuItem_Click.
	/// </summary>
	private MenuItem _noinfoDrawsMenuItem;

	internal virtual MenuItem noinfoDrawsMenuItem
	{
		get
		{
			return this._noinfoDrawsMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.noinfoDrawsMenuItem_Click);
			if (this._noinfoDrawsMenuItem != null)
			{
				this._noinfoDrawsMenuItem.Click -= obj;
			}
			this._noinfoDrawsMenuItem = value;
			if (this._noinfoDrawsMenuItem != null)
			{
				this._noinfoDrawsMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of delwhitelineMenuItem, which binds delwhitelineMenuItem_Click.
	/// </summary>
	private MenuItem _delwhitelineMenuItem;

	internal virtual MenuItem delwhitelineMenuItem
	{
		get
		{
			return this._delwhitelineMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.delwhitelineMenuItem_Click);
			if (this._delwhitelineMenuItem != null)
			{
				this._delwhitelineMenuItem.Click -= obj;
			}
			this._delwhitelineMenuItem = value;
			if (this._delwhitelineMenuItem != null)
			{
				this._delwhitelineMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of elli2arcMenuItem, which binds elli2arcMenuItem_Click.
	/// </summary>
	private MenuItem _elli2arcMenuItem;

	internal virtual MenuItem elli2arcMenuItem
	{
		get
		{
			return this._elli2arcMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.elli2arcMenuItem_Click);
			if (this._elli2arcMenuItem != null)
			{
				this._elli2arcMenuItem.Click -= obj;
			}
			this._elli2arcMenuItem = value;
			if (this._elli2arcMenuItem != null)
			{
				this._elli2arcMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of comboMenuItem, which binds comboMenuItem_Click.
	/// </summary>
	private MenuItem _comboMenuItem;

	internal virtual MenuItem comboMenuItem
	{
		get
		{
			return this._comboMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.comboMenuItem_Click);
			if (this._comboMenuItem != null)
			{
				this._comboMenuItem.Click -= obj;
			}
			this._comboMenuItem = value;
			if (this._comboMenuItem != null)
			{
				this._comboMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem10 is store-only.
	/// </summary>
	private MenuItem _MenuItem10;

	internal virtual MenuItem MenuItem10
	{
		get
		{
			return this._MenuItem10;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem10 = value;
		}
	}

	/// <summary>
	/// _NotifyIcon1 has no property, so unlike the items with handlers, no setter here wires events
	/// for the tray icon.
	/// </summary>
	private NotifyIcon _NotifyIcon1;

	/// <summary>
	/// Backing field of ftpuploadMenuItem, which binds ftpuploadMenuItem_Click.
	/// </summary>
	private MenuItem _ftpuploadMenuItem;

	internal virtual MenuItem ftpuploadMenuItem
	{
		get
		{
			return this._ftpuploadMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.ftpuploadMenuItem_Click);
			if (this._ftpuploadMenuItem != null)
			{
				this._ftpuploadMenuItem.Click -= obj;
			}
			this._ftpuploadMenuItem = value;
			if (this._ftpuploadMenuItem != null)
			{
				this._ftpuploadMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem11 is store-only.
	/// </summary>
	private MenuItem _MenuItem11;

	internal virtual MenuItem MenuItem11
	{
		get
		{
			return this._MenuItem11;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem11 = value;
		}
	}

	/// <summary>
	/// _convBTcheckdrawMenuItem is a bare field, while MenuItem13 and MenuItem8 after it have
	/// store-only properties.
	/// </summary>
	private MenuItem _convBTcheckdrawMenuItem;

	private MenuItem _MenuItem13;

	internal virtual MenuItem MenuItem13
	{
		get
		{
			return this._MenuItem13;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem13 = value;
		}
	}

	private MenuItem _MenuItem8;

	internal virtual MenuItem MenuItem8
	{
		get
		{
			return this._MenuItem8;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem8 = value;
		}
	}

	/// <summary>
	/// NotiContextMenu's setter only stores the ContextMenu; assigning it does not attach the menu
	/// to any control or icon.
	/// </summary>
	private ContextMenu _NotiContextMenu;

	internal virtual ContextMenu NotiContextMenu
	{
		get
		{
			return this._NotiContextMenu;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._NotiContextMenu = value;
		}
	}

	/// <summary>
	/// Backing field of loginOAMenuItem, which binds loginOAMenuItem_Click.
	/// </summary>
	private MenuItem _loginOAMenuItem;

	internal virtual MenuItem loginOAMenuItem
	{
		get
		{
			return this._loginOAMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.loginOAMenuItem_Click);
			if (this._loginOAMenuItem != null)
			{
				this._loginOAMenuItem.Click -= obj;
			}
			this._loginOAMenuItem = value;
			if (this._loginOAMenuItem != null)
			{
				this._loginOAMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of mloginOAMenuItem, whose own handler mloginOAMenuItem_Click is distinct from
	/// the one loginOAMenuItem uses.
	/// </summary>
	private MenuItem _mloginOAMenuItem;

	internal virtual MenuItem mloginOAMenuItem
	{
		get
		{
			return this._mloginOAMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.mloginOAMenuItem_Click);
			if (this._mloginOAMenuItem != null)
			{
				this._mloginOAMenuItem.Click -= obj;
			}
			this._mloginOAMenuItem = value;
			if (this._mloginOAMenuItem != null)
			{
				this._mloginOAMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of uploadfileMenuItem, which binds uploadfileMenuItem_Click.
	/// </summary>
	private MenuItem _uploadfileMenuItem;

	internal virtual MenuItem uploadfileMenuItem
	{
		get
		{
			return this._uploadfileMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.uploadfileMenuItem_Click);
			if (this._uploadfileMenuItem != null)
			{
				this._uploadfileMenuItem.Click -= obj;
			}
			this._uploadfileMenuItem = value;
			if (this._uploadfileMenuItem != null)
			{
				this._uploadfileMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of addmodleframeMenuItem, which binds addmodleframeMenuItem_Click.
	/// </summary>
	private MenuItem _addmodleframeMenuItem;

	internal virtual MenuItem addmodleframeMenuItem
	{
		get
		{
			return this._addmodleframeMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.addmodleframeMenuItem_Click);
			if (this._addmodleframeMenuItem != null)
			{
				this._addmodleframeMenuItem.Click -= obj;
			}
			this._addmodleframeMenuItem = value;
			if (this._addmodleframeMenuItem != null)
			{
				this._addmodleframeMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of cutsheetMenuItem, which binds cutsheetMenuItem_Click.
	/// </summary>
	private MenuItem _cutsheetMenuItem;

	internal virtual MenuItem cutsheetMenuItem
	{
		get
		{
			return this._cutsheetMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.cutsheetMenuItem_Click);
			if (this._cutsheetMenuItem != null)
			{
				this._cutsheetMenuItem.Click -= obj;
			}
			this._cutsheetMenuItem = value;
			if (this._cutsheetMenuItem != null)
			{
				this._cutsheetMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of fcDrawMenuItem, which binds fcDrawMenuItem_Click.
	/// </summary>
	private MenuItem _fcDrawMenuItem;

	internal virtual MenuItem fcDrawMenuItem
	{
		get
		{
			return this._fcDrawMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.fcDrawMenuItem_Click);
			if (this._fcDrawMenuItem != null)
			{
				this._fcDrawMenuItem.Click -= obj;
			}
			this._fcDrawMenuItem = value;
			if (this._fcDrawMenuItem != null)
			{
				this._fcDrawMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of scoreMenuItem, which binds scoreMenuItem_Click.
	/// </summary>
	private MenuItem _scoreMenuItem;

	internal virtual MenuItem scoreMenuItem
	{
		get
		{
			return this._scoreMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.scoreMenuItem_Click);
			if (this._scoreMenuItem != null)
			{
				this._scoreMenuItem.Click -= obj;
			}
			this._scoreMenuItem = value;
			if (this._scoreMenuItem != null)
			{
				this._scoreMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem12 is store-only.
	/// </summary>
	private MenuItem _MenuItem12;

	internal virtual MenuItem MenuItem12
	{
		get
		{
			return this._MenuItem12;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem12 = value;
		}
	}

	/// <summary>
	/// Backing field of circleSawMenuItem, which binds circleSawMenuItem_Click.
	/// </summary>
	private MenuItem _circleSawMenuItem;

	internal virtual MenuItem circleSawMenuItem
	{
		get
		{
			return this._circleSawMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.circleSawMenuItem_Click);
			if (this._circleSawMenuItem != null)
			{
				this._circleSawMenuItem.Click -= obj;
			}
			this._circleSawMenuItem = value;
			if (this._circleSawMenuItem != null)
			{
				this._circleSawMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// _drawTraMenuItem has no property, so no setter wires it, unlike reHatchCirMenuItem right
	/// after it.
	/// </summary>
	private MenuItem _drawTraMenuItem;

	/// <summary>
	/// Backing field of reHatchCirMenuItem, bound to reHatchCirMenuItem_Click.
	/// </summary>
	private MenuItem _reHatchCirMenuItem;

	internal virtual MenuItem reHatchCirMenuItem
	{
		get
		{
			return this._reHatchCirMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.reHatchCirMenuItem_Click);
			if (this._reHatchCirMenuItem != null)
			{
				this._reHatchCirMenuItem.Click -= obj;
			}
			this._reHatchCirMenuItem = value;
			if (this._reHatchCirMenuItem != null)
			{
				this._reHatchCirMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of circle2circleMenuItem, which binds circle2circleMenuItem_Click.
	/// </summary>
	private MenuItem _circle2circleMenuItem;

	internal virtual MenuItem circle2circleMenuItem
	{
		get
		{
			return this._circle2circleMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.circle2circleMenuItem_Click);
			if (this._circle2circleMenuItem != null)
			{
				this._circle2circleMenuItem.Click -= obj;
			}
			this._circle2circleMenuItem = value;
			if (this._circle2circleMenuItem != null)
			{
				this._circle2circleMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// cirployBtn is a Button wired the same way as the menu items, to cirployBtn_Click.
	/// </summary>
	private Button _cirployBtn;

	internal virtual Button cirployBtn
	{
		get
		{
			return this._cirployBtn;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.cirployBtn_Click);
			if (this._cirployBtn != null)
			{
				this._cirployBtn.Click -= obj;
			}
			this._cirployBtn = value;
			if (this._cirployBtn != null)
			{
				this._cirployBtn.Click += obj;
			}
		}
	}

	/// <summary>
	/// _cirSaw2MenuItem is a bare field with no setter-driven wiring.
	/// </summary>
	private MenuItem _cirSaw2MenuItem;

	/// <summary>
	/// Backing field of clearlinesMenuItem, which binds clearlinesMenuItem_Click.
	/// </summary>
	private MenuItem _clearlinesMenuItem;

	internal virtual MenuItem clearlinesMenuItem
	{
		get
		{
			return this._clearlinesMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.clearlinesMenuItem_Click);
			if (this._clearlinesMenuItem != null)
			{
				this._clearlinesMenuItem.Click -= obj;
			}
			this._clearlinesMenuItem = value;
			if (this._clearlinesMenuItem != null)
			{
				this._clearlinesMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of divideCirMenuItem, which binds divideCirMenuItem_Click.
	/// </summary>
	private MenuItem _divideCirMenuItem;

	internal virtual MenuItem divideCirMenuItem
	{
		get
		{
			return this._divideCirMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.divideCirMenuItem_Click);
			if (this._divideCirMenuItem != null)
			{
				this._divideCirMenuItem.Click -= obj;
			}
			this._divideCirMenuItem = value;
			if (this._divideCirMenuItem != null)
			{
				this._divideCirMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of abCADMenuItem, bound to abCADMenuItem_Click, a different handler from
	/// ByabCADMenuItem_Click.
	/// </summary>
	private MenuItem _abCADMenuItem;

	internal virtual MenuItem abCADMenuItem
	{
		get
		{
			return this._abCADMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.abCADMenuItem_Click);
			if (this._abCADMenuItem != null)
			{
				this._abCADMenuItem.Click -= obj;
			}
			this._abCADMenuItem = value;
			if (this._abCADMenuItem != null)
			{
				this._abCADMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of linkMenuItem, which binds linkMenuItem_Click.
	/// </summary>
	private MenuItem _linkMenuItem;

	internal virtual MenuItem linkMenuItem
	{
		get
		{
			return this._linkMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.linkMenuItem_Click);
			if (this._linkMenuItem != null)
			{
				this._linkMenuItem.Click -= obj;
			}
			this._linkMenuItem = value;
			if (this._linkMenuItem != null)
			{
				this._linkMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem14 is store-only.
	/// </summary>
	private MenuItem _MenuItem14;

	internal virtual MenuItem MenuItem14
	{
		get
		{
			return this._MenuItem14;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem14 = value;
		}
	}

	/// <summary>
	/// Backing field of closeprecisMenuItem, which binds closeprecisMenuItem_Click.
	/// </summary>
	private MenuItem _closeprecisMenuItem;

	internal virtual MenuItem closeprecisMenuItem
	{
		get
		{
			return this._closeprecisMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.closeprecisMenuItem_Click);
			if (this._closeprecisMenuItem != null)
			{
				this._closeprecisMenuItem.Click -= obj;
			}
			this._closeprecisMenuItem = value;
			if (this._closeprecisMenuItem != null)
			{
				this._closeprecisMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of nestCADMenuItem, bound to nestCADMenuItem_Click, separate from
	/// BytCadNestMenuItem20_Click.
	/// </summary>
	private MenuItem _nestCADMenuItem;

	internal virtual MenuItem nestCADMenuItem
	{
		get
		{
			return this._nestCADMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.nestCADMenuItem_Click);
			if (this._nestCADMenuItem != null)
			{
				this._nestCADMenuItem.Click -= obj;
			}
			this._nestCADMenuItem = value;
			if (this._nestCADMenuItem != null)
			{
				this._nestCADMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem15 and MenuItem16 are store-only.
	/// </summary>
	private MenuItem _MenuItem15;

	internal virtual MenuItem MenuItem15
	{
		get
		{
			return this._MenuItem15;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem15 = value;
		}
	}

	private MenuItem _MenuItem16;

	internal virtual MenuItem MenuItem16
	{
		get
		{
			return this._MenuItem16;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem16 = value;
		}
	}

	/// <summary>
	/// _lLabel is a Label field with no property wrapper, so no setter touches it.
	/// </summary>
	private Label _lLabel;

	/// <summary>
	/// Backing field of addPrenameMenuItem, which binds addPrenameMenuItem_Click.
	/// </summary>
	private MenuItem _addPrenameMenuItem;

	internal virtual MenuItem addPrenameMenuItem
	{
		get
		{
			return this._addPrenameMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.addPrenameMenuItem_Click);
			if (this._addPrenameMenuItem != null)
			{
				this._addPrenameMenuItem.Click -= obj;
			}
			this._addPrenameMenuItem = value;
			if (this._addPrenameMenuItem != null)
			{
				this._addPrenameMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of drawnumMenuItem, which binds drawnumMenuItem_Click.
	/// </summary>
	private MenuItem _drawnumMenuItem;

	internal virtual MenuItem drawnumMenuItem
	{
		get
		{
			return this._drawnumMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.drawnumMenuItem_Click);
			if (this._drawnumMenuItem != null)
			{
				this._drawnumMenuItem.Click -= obj;
			}
			this._drawnumMenuItem = value;
			if (this._drawnumMenuItem != null)
			{
				this._drawnumMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// Backing field of delModelframeMenuItem, which binds delModelframeMenuItem_Click.
	/// </summary>
	private MenuItem _delModelframeMenuItem;

	internal virtual MenuItem delModelframeMenuItem
	{
		get
		{
			return this._delModelframeMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			EventHandler obj = new EventHandler(this.delModelframeMenuItem_Click);
			if (this._delModelframeMenuItem != null)
			{
				this._delModelframeMenuItem.Click -= obj;
			}
			this._delModelframeMenuItem = value;
			if (this._delModelframeMenuItem != null)
			{
				// The hook comes last, after the field holds the new item, so the handler ends up
				// only on the item the field holds.
				this._delModelframeMenuItem.Click += obj;
			}
		}
	}

	/// <summary>
	/// MenuItem17 is store-only, like the other numbered MenuItem properties.
	/// </summary>
	private MenuItem _MenuItem17;

	internal virtual MenuItem MenuItem17
	{
		get
		{
			return this._MenuItem17;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._MenuItem17 = value;
		}
	}
}
}
