using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace mibevex
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        #region 菜单控件

        /// <summary>
        /// Plain property with no Click wiring; this item only serves as a container or separator,
        /// and a click on it runs nothing from here.
        /// </summary>
        internal virtual MenuItem MenuItem1
        {
            // Getters take no lock, so a reader on another thread can see the old or the new item
            // but never a half-wired one from its own point of view.
            get { return _MenuItem1; }
            // Synchronized locks on this form instance for the whole setter, so two threads cannot
            // interleave the detach, swap and attach of one property; every setter here takes the
            // same lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem1 = value; }
        }

        /// <summary>
        /// Every wired property follows one rule: whatever item is stored in the field has exactly
        /// one newplanMenuItem_Click attached, and an item that was replaced has none.
        /// </summary>
        internal virtual MenuItem newplanMenuItem
        {
            get { return _newplanMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Delegates compare equal when they share target and method, so this fresh handler
                // still removes the one attached by the previous set; without the removal,
                // reassigning the item would make one click run the handler twice.
                EventHandler handler = new EventHandler(newplanMenuItem_Click);
                // The old item may be null on the first assignment during form setup, so detach
                // only when there is something to detach from.
                if (_newplanMenuItem != null)
                    _newplanMenuItem.Click -= handler;
                // Swap the backing field between detach and attach so the old control loses the
                // handler and only the new control gains it.
                _newplanMenuItem = value;
                // Assigning null leaves the field empty and attaches nothing, which is how the
                // item is cleanly unhooked.
                if (_newplanMenuItem != null)
                    _newplanMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Same detach, swap, attach order as above; changing the order would leave a replaced item
        /// still raising forMenuItem_Click.
        /// </summary>
        internal virtual MenuItem forMenuItem
        {
            get { return _forMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(forMenuItem_Click);
                if (_forMenuItem != null)
                    _forMenuItem.Click -= handler;
                _forMenuItem = value;
                if (_forMenuItem != null)
                    _forMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// No handler is attached, so replacing this item needs no unhooking.
        /// </summary>
        internal virtual MenuItem MenuItem7
        {
            get { return _MenuItem7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem7 = value; }
        }

        /// <summary>
        /// Setting the same item twice is harmless: the handler is removed and added again, leaving
        /// a single subscription.
        /// </summary>
        internal virtual MenuItem converfirstcheckMenuItem
        {
            get { return _converfirstcheckMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(converfirstcheckMenuItem_Click);
                if (_converfirstcheckMenuItem != null)
                    _converfirstcheckMenuItem.Click -= handler;
                _converfirstcheckMenuItem = value;
                if (_converfirstcheckMenuItem != null)
                    _converfirstcheckMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem printfirstcheckMenuItem
        {
            get { return _printfirstcheckMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(printfirstcheckMenuItem_Click);
                if (_printfirstcheckMenuItem != null)
                    _printfirstcheckMenuItem.Click -= handler;
                _printfirstcheckMenuItem = value;
                if (_printfirstcheckMenuItem != null)
                    _printfirstcheckMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem fclistprintMenuItem
        {
            get { return _fclistprintMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(fclistprintMenuItem_Click);
                if (_fclistprintMenuItem != null)
                    _fclistprintMenuItem.Click -= handler;
                _fclistprintMenuItem = value;
                if (_fclistprintMenuItem != null)
                    _fclistprintMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Plain holder; DrawslistMenuItem groups the list commands and has no click behaviour of
        /// its own.
        /// </summary>
        internal virtual MenuItem DrawslistMenuItem
        {
            get { return _DrawslistMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _DrawslistMenuItem = value; }
        }

        internal virtual MenuItem infoDrawsMenuItem
        {
            get { return _infoDrawsMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler here is the one with the _1 suffix; wiring the unsuffixed name
                // instead would hook a different method.
                EventHandler handler = new EventHandler(infoDrawsMenuItem_Click_1);
                if (_infoDrawsMenuItem != null)
                    _infoDrawsMenuItem.Click -= handler;
                _infoDrawsMenuItem = value;
                if (_infoDrawsMenuItem != null)
                    _infoDrawsMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem noinfoDrawsMenuItem
        {
            get { return _noinfoDrawsMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(noinfoDrawsMenuItem_Click);
                if (_noinfoDrawsMenuItem != null)
                    _noinfoDrawsMenuItem.Click -= handler;
                _noinfoDrawsMenuItem = value;
                if (_noinfoDrawsMenuItem != null)
                    _noinfoDrawsMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem delwhitelineMenuItem
        {
            get { return _delwhitelineMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(delwhitelineMenuItem_Click);
                if (_delwhitelineMenuItem != null)
                    _delwhitelineMenuItem.Click -= handler;
                _delwhitelineMenuItem = value;
                if (_delwhitelineMenuItem != null)
                    _delwhitelineMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem elli2arcMenuItem
        {
            get { return _elli2arcMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(elli2arcMenuItem_Click);
                if (_elli2arcMenuItem != null)
                    _elli2arcMenuItem.Click -= handler;
                _elli2arcMenuItem = value;
                if (_elli2arcMenuItem != null)
                    _elli2arcMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem comboMenuItem
        {
            get { return _comboMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(comboMenuItem_Click);
                if (_comboMenuItem != null)
                    _comboMenuItem.Click -= handler;
                _comboMenuItem = value;
                if (_comboMenuItem != null)
                    _comboMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Plain holder with no click handler.
        /// </summary>
        internal virtual MenuItem MenuItem10
        {
            get { return _MenuItem10; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem10 = value; }
        }

        /// <summary>
        /// The tray icon's Click is wired the same way as the menu items; because it lives outside
        /// the form's control tree, reassigning it without this detach would keep the old icon
        /// raising NotifyIcon1_Click.
        /// </summary>
        internal virtual NotifyIcon NotifyIcon1
        {
            get { return _NotifyIcon1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Mouse clicks on the tray icon, not just menu choices, route through this
                // handler.
                EventHandler handler = new EventHandler(NotifyIcon1_Click);
                if (_NotifyIcon1 != null)
                    _NotifyIcon1.Click -= handler;
                _NotifyIcon1 = value;
                if (_NotifyIcon1 != null)
                    _NotifyIcon1.Click += handler;
            }
        }

        internal virtual MenuItem ftpuploadMenuItem
        {
            get { return _ftpuploadMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ftpuploadMenuItem_Click);
                if (_ftpuploadMenuItem != null)
                    _ftpuploadMenuItem.Click -= handler;
                _ftpuploadMenuItem = value;
                if (_ftpuploadMenuItem != null)
                    _ftpuploadMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Plain holder with no click handler.
        /// </summary>
        internal virtual MenuItem MenuItem11
        {
            get { return _MenuItem11; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem11 = value; }
        }

        internal virtual MenuItem convBTcheckdrawMenuItem
        {
            get { return _convBTcheckdrawMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(convBTcheckdrawMenuItem_Click);
                if (_convBTcheckdrawMenuItem != null)
                    _convBTcheckdrawMenuItem.Click -= handler;
                _convBTcheckdrawMenuItem = value;
                if (_convBTcheckdrawMenuItem != null)
                    _convBTcheckdrawMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Plain holder with no click handler.
        /// </summary>
        internal virtual MenuItem MenuItem13
        {
            get { return _MenuItem13; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem13 = value; }
        }

        /// <summary>
        /// Plain holder with no click handler.
        /// </summary>
        internal virtual MenuItem MenuItem8
        {
            get { return _MenuItem8; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem8 = value; }
        }

        /// <summary>
        /// The context menu itself raises nothing here; each of its items carries its own wiring.
        /// </summary>
        internal virtual ContextMenu NotiContextMenu
        {
            get { return _NotiContextMenu; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _NotiContextMenu = value; }
        }

        /// <summary>
        /// loginOAMenuItem and mloginOAMenuItem are wired to separate handlers; keep them apart
        /// when changing either one.
        /// </summary>
        internal virtual MenuItem loginOAMenuItem
        {
            get { return _loginOAMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(loginOAMenuItem_Click);
                if (_loginOAMenuItem != null)
                    _loginOAMenuItem.Click -= handler;
                _loginOAMenuItem = value;
                if (_loginOAMenuItem != null)
                    _loginOAMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem mloginOAMenuItem
        {
            get { return _mloginOAMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(mloginOAMenuItem_Click);
                if (_mloginOAMenuItem != null)
                    _mloginOAMenuItem.Click -= handler;
                _mloginOAMenuItem = value;
                if (_mloginOAMenuItem != null)
                    _mloginOAMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem uploadfileMenuItem
        {
            get { return _uploadfileMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(uploadfileMenuItem_Click);
                if (_uploadfileMenuItem != null)
                    _uploadfileMenuItem.Click -= handler;
                _uploadfileMenuItem = value;
                if (_uploadfileMenuItem != null)
                    _uploadfileMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem addmodleframeMenuItem
        {
            get { return _addmodleframeMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(addmodleframeMenuItem_Click);
                if (_addmodleframeMenuItem != null)
                    _addmodleframeMenuItem.Click -= handler;
                _addmodleframeMenuItem = value;
                if (_addmodleframeMenuItem != null)
                    _addmodleframeMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem cutsheetMenuItem
        {
            get { return _cutsheetMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(cutsheetMenuItem_Click);
                if (_cutsheetMenuItem != null)
                    _cutsheetMenuItem.Click -= handler;
                _cutsheetMenuItem = value;
                if (_cutsheetMenuItem != null)
                    _cutsheetMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem fcDrawMenuItem
        {
            get { return _fcDrawMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(fcDrawMenuItem_Click);
                if (_fcDrawMenuItem != null)
                    _fcDrawMenuItem.Click -= handler;
                _fcDrawMenuItem = value;
                if (_fcDrawMenuItem != null)
                    _fcDrawMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem scoreMenuItem
        {
            get { return _scoreMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(scoreMenuItem_Click);
                if (_scoreMenuItem != null)
                    _scoreMenuItem.Click -= handler;
                _scoreMenuItem = value;
                if (_scoreMenuItem != null)
                    _scoreMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Plain holder with no click handler.
        /// </summary>
        internal virtual MenuItem MenuItem12
        {
            get { return _MenuItem12; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem12 = value; }
        }

        internal virtual MenuItem circleSawMenuItem
        {
            get { return _circleSawMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(circleSawMenuItem_Click);
                if (_circleSawMenuItem != null)
                    _circleSawMenuItem.Click -= handler;
                _circleSawMenuItem = value;
                if (_circleSawMenuItem != null)
                    _circleSawMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// No handler is wired, so choosing drawTraMenuItem itself does nothing from this class
        /// even though its neighbours do.
        /// </summary>
        internal virtual MenuItem drawTraMenuItem
        {
            get { return _drawTraMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _drawTraMenuItem = value; }
        }

        internal virtual MenuItem reHatchCirMenuItem
        {
            get { return _reHatchCirMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(reHatchCirMenuItem_Click);
                if (_reHatchCirMenuItem != null)
                    _reHatchCirMenuItem.Click -= handler;
                _reHatchCirMenuItem = value;
                if (_reHatchCirMenuItem != null)
                    _reHatchCirMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem circle2circleMenuItem
        {
            get { return _circle2circleMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(circle2circleMenuItem_Click);
                if (_circle2circleMenuItem != null)
                    _circle2circleMenuItem.Click -= handler;
                _circle2circleMenuItem = value;
                if (_circle2circleMenuItem != null)
                    _circle2circleMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// A Button, not a MenuItem, but it uses the same Click event shape and the same detach,
        /// swap, attach order.
        /// </summary>
        internal virtual Button cirployBtn
        {
            get { return _cirployBtn; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(cirployBtn_Click);
                if (_cirployBtn != null)
                    _cirployBtn.Click -= handler;
                _cirployBtn = value;
                if (_cirployBtn != null)
                    _cirployBtn.Click += handler;
            }
        }

        internal virtual MenuItem cirSaw2MenuItem
        {
            get { return _cirSaw2MenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(cirSaw2MenuItem_Click);
                if (_cirSaw2MenuItem != null)
                    _cirSaw2MenuItem.Click -= handler;
                _cirSaw2MenuItem = value;
                if (_cirSaw2MenuItem != null)
                    _cirSaw2MenuItem.Click += handler;
            }
        }

        internal virtual MenuItem clearlinesMenuItem
        {
            get { return _clearlinesMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(clearlinesMenuItem_Click);
                if (_clearlinesMenuItem != null)
                    _clearlinesMenuItem.Click -= handler;
                _clearlinesMenuItem = value;
                if (_clearlinesMenuItem != null)
                    _clearlinesMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem divideCirMenuItem
        {
            get { return _divideCirMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(divideCirMenuItem_Click);
                if (_divideCirMenuItem != null)
                    _divideCirMenuItem.Click -= handler;
                _divideCirMenuItem = value;
                if (_divideCirMenuItem != null)
                    _divideCirMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem abCADMenuItem
        {
            get { return _abCADMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(abCADMenuItem_Click);
                if (_abCADMenuItem != null)
                    _abCADMenuItem.Click -= handler;
                _abCADMenuItem = value;
                if (_abCADMenuItem != null)
                    _abCADMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem linkMenuItem
        {
            get { return _linkMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(linkMenuItem_Click);
                if (_linkMenuItem != null)
                    _linkMenuItem.Click -= handler;
                _linkMenuItem = value;
                if (_linkMenuItem != null)
                    _linkMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Plain holder with no click handler.
        /// </summary>
        internal virtual MenuItem MenuItem14
        {
            get { return _MenuItem14; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem14 = value; }
        }

        internal virtual MenuItem closeprecisMenuItem
        {
            get { return _closeprecisMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(closeprecisMenuItem_Click);
                if (_closeprecisMenuItem != null)
                    _closeprecisMenuItem.Click -= handler;
                _closeprecisMenuItem = value;
                if (_closeprecisMenuItem != null)
                    _closeprecisMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem nestCADMenuItem
        {
            get { return _nestCADMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(nestCADMenuItem_Click);
                if (_nestCADMenuItem != null)
                    _nestCADMenuItem.Click -= handler;
                _nestCADMenuItem = value;
                if (_nestCADMenuItem != null)
                    _nestCADMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Plain holder with no click handler.
        /// </summary>
        internal virtual MenuItem MenuItem15
        {
            get { return _MenuItem15; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem15 = value; }
        }

        /// <summary>
        /// Plain holder with no click handler.
        /// </summary>
        internal virtual MenuItem MenuItem16
        {
            get { return _MenuItem16; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem16 = value; }
        }

        /// <summary>
        /// The title label is clickable through lLabel_Click; replacing the label moves that
        /// behaviour to the new label and drops it from the old one.
        /// </summary>
        internal virtual Label lLabel
        {
            get { return _lLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Label.Click uses EventHandler like the menu items, so the same equality rule
                // lets the fresh delegate detach the earlier one.
                EventHandler handler = new EventHandler(lLabel_Click);
                if (_lLabel != null)
                    _lLabel.Click -= handler;
                _lLabel = value;
                if (_lLabel != null)
                    _lLabel.Click += handler;
            }
        }

        internal virtual MenuItem addPrenameMenuItem
        {
            get { return _addPrenameMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(addPrenameMenuItem_Click);
                if (_addPrenameMenuItem != null)
                    _addPrenameMenuItem.Click -= handler;
                _addPrenameMenuItem = value;
                if (_addPrenameMenuItem != null)
                    _addPrenameMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Same wiring rule; after any assignment only the stored item raises
        /// drawnumMenuItem_Click.
        /// </summary>
        internal virtual MenuItem drawnumMenuItem
        {
            get { return _drawnumMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(drawnumMenuItem_Click);
                if (_drawnumMenuItem != null)
                    _drawnumMenuItem.Click -= handler;
                _drawnumMenuItem = value;
                if (_drawnumMenuItem != null)
                    _drawnumMenuItem.Click += handler;
            }
        }

        internal virtual MenuItem delModelframeMenuItem
        {
            get { return _delModelframeMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(delModelframeMenuItem_Click);
                if (_delModelframeMenuItem != null)
                    _delModelframeMenuItem.Click -= handler;
                _delModelframeMenuItem = value;
                if (_delModelframeMenuItem != null)
                    _delModelframeMenuItem.Click += handler;
            }
        }

        /// <summary>
        /// Plain holder with no click handler.
        /// </summary>
        internal virtual MenuItem MenuItem17
        {
            get { return _MenuItem17; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem17 = value; }
        }

        #endregion
    }
}
