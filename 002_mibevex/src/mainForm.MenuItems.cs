/*
 * Wraps the form's menu items, tray icon and label in properties whose setters move the matching
 * Click handler from the old control to the new one, so each handler stays attached only to the
 * control the field currently holds. Properties without a handler just store the field. In each
 * rewiring setter, the old control is detached before the field is overwritten, since the old
 * reference is lost after assignment. Setters run under a lock on the form instance, while getters
 * read the field without one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace mibevex
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        #region 菜单控件

        /// <summary>
        /// This is a plain pass-through. Its setter wires no handler, unlike the rewiring setters
        /// below.
        /// </summary>
        internal virtual MenuItem MenuItem1
        {
            get { return _MenuItem1; }
            // Synchronized makes the set take a lock on the form instance. The getter above is not
            // locked, so a read can overlap a set.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MenuItem1 = value; }
        }

        internal virtual MenuItem newplanMenuItem
        {
            get { return _newplanMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is built on each set. Removal still works because delegates with
                // the same target and method compare equal, so -= finds the earlier subscription.
                EventHandler handler = new EventHandler(newplanMenuItem_Click);
                // Detach from the previous item first. Without this, the old item would keep
                // calling newplanMenuItem_Click, and reassigning the same item would attach the
                // handler twice.
                if (_newplanMenuItem != null)
                    _newplanMenuItem.Click -= handler;
                _newplanMenuItem = value;
                // The null check lets the property be cleared. Assigning null detaches the old
                // item and subscribes nothing.
                if (_newplanMenuItem != null)
                    _newplanMenuItem.Click += handler;
            }
        }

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

        /// <summary>
        /// Like MenuItem1 and drawTraMenuItem, this is a storage-only setter.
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
                // The handler bound here is infoDrawsMenuItem_Click_1, whose name does not match
                // the property. Look for that name when tracing this item's clicks.
                EventHandler handler = new EventHandler(infoDrawsMenuItem_Click_1);
                if (_infoDrawsMenuItem != null)
                    _infoDrawsMenuItem.Click -= handler;
                _infoDrawsMenuItem = value;
                if (_infoDrawsMenuItem != null)
                    _infoDrawsMenuItem.Click += handler;
            }
        }

        internal virtual NotifyIcon NotifyIcon1
        {
            get { return _NotifyIcon1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The same pattern applies to the tray icon. Its own Click event routes to
                // NotifyIcon1_Click.
                EventHandler handler = new EventHandler(NotifyIcon1_Click);
                if (_NotifyIcon1 != null)
                    _NotifyIcon1.Click -= handler;
                _NotifyIcon1 = value;
                if (_NotifyIcon1 != null)
                    _NotifyIcon1.Click += handler;
            }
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

        internal virtual MenuItem drawTraMenuItem
        {
            get { return _drawTraMenuItem; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _drawTraMenuItem = value; }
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

        internal virtual Label lLabel
        {
            get { return _lLabel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The label uses the same rewiring. Swapping in another Label moves lLabel_Click
                // to the new one and off the old one.
                EventHandler handler = new EventHandler(lLabel_Click);
                if (_lLabel != null)
                    _lLabel.Click -= handler;
                _lLabel = value;
                if (_lLabel != null)
                    _lLabel.Click += handler;
            }
        }

        #endregion
    }
}
