/*
 * Exposes a Windows Forms wrapper's events and properties for a hosted ActiveX control. Each event
 * has explicit add and remove accessors that lock on the control instance and store subscribers in
 * one private delegate field per event. Each property forwards its get or set straight to the
 * `ocx` reference and throws `InvalidActiveXStateException` when that reference is null. No value
 * is cached here, so every read goes to the control at the moment it is made. All members are
 * virtual, so a subclass can intercept any event subscription or property access.
 */
namespace AxBRAVAACXLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AxBravaACXView : AxHost
    {
        // Handler fields of the events below that have explicit add and remove accessors.
        private _IBravaACXViewEvents_LinkLaunchRequestedEventHandler a;
        /// <summary>
        /// Each field holds the combined multicast delegate for one event, from `a` for
        /// `LinkLaunchRequested` down to `u` for `RequestOpenMarkupStampTemplate`. A field is null
        /// until its first handler is added, so reading one needs a null check before invoking it.
        /// </summary>
        private _IBravaACXViewEvents_MarkupPropertyRequestedEventHandler b;
        private _IBravaACXViewEvents_ViewMouseEventEventHandler c;
        private _IBravaACXViewEvents_FileIsPasswordProtectedEventHandler d;
        /// <summary>
        /// `f`, `j`, `m`, `r`, `s`, `t` and `u` are plain `EventHandler` fields, so those seven
        /// events hand subscribers the standard sender and `EventArgs` pair. The other thirteen
        /// fields use event-specific delegate types, whose parameters come from those delegate
        /// declarations.
        /// </summary>
        private EventHandler f;
        private _IBravaACXViewEvents_MarkupEntityMouseEventEventHandler g;
        private _IBravaACXViewEvents_RedactionReasonRequestedEventHandler h;
        private _IBravaACXViewEvents_NotifyButtonPressedEventHandler i;
        private EventHandler j;
        private _IBravaACXViewEvents_MarkupStampEntityLoadFailureEventHandler k;
        private _IBravaACXViewEvents_MarkupStampEntityLoadSuccessEventHandler l;
        private EventHandler m;
        private _IBravaACXViewEvents_MarkupStampTemplateClosedEventHandler n;
        private _IBravaACXViewEvents_MarkupStampTemplateSavedEventHandler o;
        private _IBravaACXViewEvents_MarkupStampTemplateLoadFailureEventHandler p;
        private _IBravaACXViewEvents_MarkupStampTemplateLoadSuccessEventHandler q;
        private EventHandler r;
        private EventHandler s;
        private EventHandler t;
        private EventHandler u;

        /// <summary>
        /// The explicit accessors route subscriptions to field `a` instead of a compiler-generated
        /// field. Because they are virtual, a derived class can see or filter handlers before they
        /// are stored.
        /// </summary>
        public event _IBravaACXViewEvents_LinkLaunchRequestedEventHandler LinkLaunchRequested
        {
            // `Synchronized` on an instance accessor takes a lock on `this`. Adds and removes on
            // every event in this class therefore share one lock, and any other code that locks
            // the control instance contends with them.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // `+=` on a delegate field is a read-combine-write, and the lock stops two threads
                // from each reading the old list and losing one handler. Adding a null value
                // leaves the field unchanged. Adding the same handler twice makes it run twice per
                // raise.
                this.a += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removal drops the last matching entry in the invocation list. Removing a handler
                // that was never added changes nothing. Removing the only remaining handler sets
                // the field back to null.
                this.a -= value;
            }
        }

        /// <summary>
        /// Stored in `b` under the same lock-and-combine pattern. The delegate type is specific to
        /// this event, so handlers must match its signature.
        /// </summary>
        public event _IBravaACXViewEvents_MarkupPropertyRequestedEventHandler MarkupPropertyRequested
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.b += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.b -= value;
            }
        }

        /// <summary>
        /// `ViewMouseEvent` subscribers are kept in `c`. Subscribing inside a handler during a
        /// raise does not affect the list already being invoked, because combining builds a new
        /// delegate.
        /// </summary>
        public event _IBravaACXViewEvents_ViewMouseEventEventHandler ViewMouseEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.c += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.c -= value;
            }
        }

        /// <summary>
        /// Backed by `d`. If a handler is subscribed once and unsubscribed twice, the second
        /// removal is a no-op rather than an error.
        /// </summary>
        public event _IBravaACXViewEvents_FileIsPasswordProtectedEventHandler FileIsPasswordProtected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.d += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.d -= value;
            }
        }

        /// <summary>
        /// `RequestMarkupConsolidation` uses plain `EventHandler` in `f`, so any method taking
        /// `(object, EventArgs)` can subscribe.
        /// </summary>
        public event EventHandler RequestMarkupConsolidation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.f += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.f -= value;
            }
        }

        /// <summary>
        /// Backed by `g`. Like the other events, it shares the instance-wide lock, so heavy
        /// subscription churn here also briefly blocks subscriptions to every other event.
        /// </summary>
        public event _IBravaACXViewEvents_MarkupEntityMouseEventEventHandler MarkupEntityMouseEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.g += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.g -= value;
            }
        }

        /// <summary>
        /// `RedactionReasonRequested` handlers go into `h`. Each add or remove replaces the field
        /// with a new immutable delegate instead of mutating the old one.
        /// </summary>
        public event _IBravaACXViewEvents_RedactionReasonRequestedEventHandler RedactionReasonRequested
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.h += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.h -= value;
            }
        }

        /// <summary>
        /// Backed by `i`, using its own event-specific delegate type.
        /// </summary>
        public event _IBravaACXViewEvents_NotifyButtonPressedEventHandler NotifyButtonPressed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.i += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.i -= value;
            }
        }

        /// <summary>
        /// `RequestMarkupStampEntityFilename` is a plain `EventHandler` stored in `j`. It carries
        /// no event-specific arguments, so subscribers get only the sender and `EventArgs`.
        /// </summary>
        public event EventHandler RequestMarkupStampEntityFilename
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.j += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.j -= value;
            }
        }

        /// <summary>
        /// The stamp-entity load pair uses separate fields: failure handlers go in `k` and success
        /// handlers in `l`. Subscribing to one does not subscribe to the other.
        /// </summary>
        public event _IBravaACXViewEvents_MarkupStampEntityLoadFailureEventHandler MarkupStampEntityLoadFailure
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.k += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.k -= value;
            }
        }

        /// <summary>
        /// Success counterpart stored in `l`. Its delegate type differs from the failure event's,
        /// so the same method cannot serve both unless their signatures coincide.
        /// </summary>
        public event _IBravaACXViewEvents_MarkupStampEntityLoadSuccessEventHandler MarkupStampEntityLoadSuccess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.l += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.l -= value;
            }
        }

        /// <summary>
        /// `MarkupStampTemplateCreated` is a plain `EventHandler` in `m`. By contrast, the closed,
        /// saved and loaded template events below use specific delegate types.
        /// </summary>
        public event EventHandler MarkupStampTemplateCreated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m -= value;
            }
        }

        /// <summary>
        /// Backed by `n`.
        /// </summary>
        public event _IBravaACXViewEvents_MarkupStampTemplateClosedEventHandler MarkupStampTemplateClosed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.n += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.n -= value;
            }
        }

        /// <summary>
        /// Backed by `o`.
        /// </summary>
        public event _IBravaACXViewEvents_MarkupStampTemplateSavedEventHandler MarkupStampTemplateSaved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.o += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.o -= value;
            }
        }

        /// <summary>
        /// The template load pair mirrors the stamp-entity pair: failure handlers go in `p` and
        /// success handlers in `q`.
        /// </summary>
        public event _IBravaACXViewEvents_MarkupStampTemplateLoadFailureEventHandler MarkupStampTemplateLoadFailure
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.p += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.p -= value;
            }
        }

        /// <summary>
        /// Backed by `q`.
        /// </summary>
        public event _IBravaACXViewEvents_MarkupStampTemplateLoadSuccessEventHandler MarkupStampTemplateLoadSuccess
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.q += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.q -= value;
            }
        }

        /// <summary>
        /// The four `Request...MarkupStampTemplate` events use plain `EventHandler`: close in `r`,
        /// save-as in `s`, save in `t` and open in `u`.
        /// </summary>
        public event EventHandler RequestCloseMarkupStampTemplate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.r += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.r -= value;
            }
        }

        /// <summary>
        /// Stored in `s`, which is separate from the save request in `t`. A handler for one is not
        /// called for the other.
        /// </summary>
        public event EventHandler RequestSaveAsMarkupStampTemplate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.s += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.s -= value;
            }
        }

        /// <summary>
        /// Stored in `t`.
        /// </summary>
        public event EventHandler RequestSaveMarkupStampTemplate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.t += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.t -= value;
            }
        }

        /// <summary>
        /// Stored in `u`, the last handler field. It follows the same synchronized add and remove
        /// pattern as every other event here.
        /// </summary>
        public event EventHandler RequestOpenMarkupStampTemplate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.u += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.u -= value;
            }
        }

        /// <summary>
        /// `DispId` binds this property to dispatch member 0xb6 of the control. `Hidden` stops the
        /// forms designer from writing a value into generated initialization code, so values are
        /// set only by runtime code.
        /// </summary>
        [DispId(0xb6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string RasterMrkFilename
        {
            get
            {
                // This guard runs before any COM call. When `ocx` is null, the access fails with a
                // descriptive exception instead of a `NullReferenceException`, and the same guard
                // opens every accessor below.
                if (this.ocx == null)
                {
                    // The exception records the property name and `PropertyGet`, so the message
                    // says which member and which direction of access failed.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RasterMrkFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RasterMrkFilename;
            }
            set
            {
                if (this.ocx == null)
                {
                    // The setter uses `PropertySet` in its exception, so a failed write can be
                    // told apart from a failed read of the same property.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RasterMrkFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The string is handed over without any check here. Whatever validation happens,
                // including for null or empty values, is up to the control.
                this.ocx.RasterMrkFilename = value;
            }
        }

        /// <summary>
        /// Typed as `int` rather than `bool`. The wrapper passes any integer through unchanged, so
        /// callers must use whatever values the control accepts.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xb7)]
        public virtual int AllowPageChangeOnDocumentScroll
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowPageChangeOnDocumentScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // This reads the control's current value on every call. Two reads can differ if
                // the control changes state in between.
                return this.ocx.AllowPageChangeOnDocumentScroll;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowPageChangeOnDocumentScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowPageChangeOnDocumentScroll = value;
            }
        }

        /// <summary>
        /// `CompareTotalPages` is read-only. With no setter, assigning it is a compile-time error
        /// rather than a runtime exception.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xb8)]
        public virtual short CompareTotalPages
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CompareTotalPages", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is returned as a 16-bit `short` without conversion, which requires the
                // `ocx` member itself to be `short`-compatible.
                return this.ocx.CompareTotalPages;
            }
        }

        /// <summary>
        /// `CompareCurrentPageNumber` is also a read-only `short` (DispId 0xb9). It pairs with
        /// `CompareTotalPages` (DispId 0xb8) as two independent reads, so sampling both is not
        /// atomic.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xb9)]
        public virtual short CompareCurrentPageNumber
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CompareCurrentPageNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CompareCurrentPageNumber;
            }
        }

        /// <summary>
        /// `IGCSKU` is read-only and forwards an integer without interpreting it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xba)]
        public virtual int IGCSKU
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IGCSKU", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IGCSKU;
            }
        }

        /// <summary>
        /// `SuppressInfoMessages` is read-write and int-typed. The get and set use the same DispId
        /// 0xbf, so a write is visible to the next read through the same dispatch member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xbf)]
        public virtual int SuppressInfoMessages
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SuppressInfoMessages", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SuppressInfoMessages;
            }
            // The setter repeats the null guard rather than sharing it with the getter, because
            // each accessor must fail on its own when `ocx` is null.
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SuppressInfoMessages", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SuppressInfoMessages = value;
            }
        }

        /// <summary>
        /// `ControlStyle` is a read-write string (DispId 0xc3). It is distinct from the read-only
        /// int `ControlStyleEx` further down, and the two share no value in this class.
        /// </summary>
        [DispId(0xc3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ControlStyle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ControlStyle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ControlStyle = value;
            }
        }

        /// <summary>
        /// Int-typed read-write member at DispId 0xc5, forwarded unchanged in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xc5)]
        public virtual int UseStandardCSFOutput
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseStandardCSFOutput", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseStandardCSFOutput;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseStandardCSFOutput", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseStandardCSFOutput = value;
            }
        }

        /// <summary>
        /// `PinNumber` is read-only. It exposes a value from the control, and this wrapper offers
        /// no way to set it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xc6)]
        public virtual int PinNumber
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PinNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PinNumber;
            }
        }

        /// <summary>
        /// `OemSKUString` is a read-write string at DispId 0xc7. The setter passes the value
        /// directly to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xc7)]
        public virtual string OemSKUString
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OemSKUString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OemSKUString;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OemSKUString", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OemSKUString = value;
            }
        }

        /// <summary>
        /// `DispId(200)` is decimal and equals 0xc8, so it sits in order between `OemSKUString` at
        /// 0xc7 and `DisplayThumbnailPanel` at 0xc9. The mixed notation does not change the
        /// binding.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(200)]
        public virtual int NumberEditableIntegrationMarkups
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberEditableIntegrationMarkups", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The count is read fresh from the control on each access. A loop that uses it as
                // a bound should read it once, since the count may change between reads.
                return this.ocx.NumberEditableIntegrationMarkups;
            }
        }

        /// <summary>
        /// `DisplayThumbnailPanel` and `ThumbnailSize` are adjacent dispatch members (0xc9, 0xca),
        /// and each is forwarded independently. Setting one does not touch the other in this
        /// wrapper.
        /// </summary>
        [DispId(0xc9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DisplayThumbnailPanel
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayThumbnailPanel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisplayThumbnailPanel;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayThumbnailPanel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisplayThumbnailPanel = value;
            }
        }

        /// <summary>
        /// `ThumbnailSize` is an `int` passed through unchanged. No range check is made here before
        /// the value reaches the control.
        /// </summary>
        [DispId(0xca), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ThumbnailSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ThumbnailSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ThumbnailSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ThumbnailSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ThumbnailSize = value;
            }
        }

        /// <summary>
        /// `PaperViewSize` is a string property, not a numeric one. Any format rules for its
        /// contents are enforced by the control, not by this accessor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xcc)]
        public virtual string PaperViewSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaperViewSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PaperViewSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaperViewSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PaperViewSize = value;
            }
        }

        /// <summary>
        /// `XDLIsComplete` is read-only and int-typed. Polling it repeats a COM call on each read,
        /// because nothing is cached.
        /// </summary>
        [DispId(0xcd), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int XDLIsComplete
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XDLIsComplete", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XDLIsComplete;
            }
        }

        /// <summary>
        /// `IntegrationDescription` and `IntegrationVersionInfo` are both read-only strings (0xcf,
        /// 0xd0), fetched on every access.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xcf)]
        public virtual string IntegrationDescription
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IntegrationDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IntegrationDescription;
            }
        }

        /// <summary>
        /// Read-only, so this value cannot be changed through this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xd0)]
        public virtual string IntegrationVersionInfo
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IntegrationVersionInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IntegrationVersionInfo;
            }
        }

        /// <summary>
        /// `DispId(210)` is decimal, equal to 0xd2, and follows `IntegrationVersionInfo` at 0xd0.
        /// The value is an `int` forwarded unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(210)]
        public virtual int WatermarkLineSpacing
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WatermarkLineSpacing", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WatermarkLineSpacing;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WatermarkLineSpacing", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WatermarkLineSpacing = value;
            }
        }

        /// <summary>
        /// `AllowMrkReview` is a read-write int at DispId 0xd3, guarded and forwarded like the
        /// other flag-style properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xd3)]
        public virtual int AllowMrkReview
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowMrkReview", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMrkReview;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowMrkReview", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMrkReview = value;
            }
        }

        /// <summary>
        /// `NumberOfViewPins` is read-only and returns the control's current count. It is
        /// independent of the read-only `PinNumber` at 0xc6.
        /// </summary>
        [DispId(0xd7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int NumberOfViewPins
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfViewPins", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumberOfViewPins;
            }
        }

        /// <summary>
        /// `DispId(230)` is decimal, equal to 0xe6. Like the other hidden properties, it must be
        /// set from code after the control exists, or the null guard throws.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(230)]
        public virtual int AllowAutoSaveViewstates
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowAutoSaveViewstates", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowAutoSaveViewstates;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowAutoSaveViewstates", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowAutoSaveViewstates = value;
            }
        }

        /// <summary>
        /// Read-write int at DispId 0xeb, forwarded unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xeb)]
        public virtual int AllowMarkupChangeOwner
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowMarkupChangeOwner", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowMarkupChangeOwner;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowMarkupChangeOwner", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowMarkupChangeOwner = value;
            }
        }

        /// <summary>
        /// `TakeOwnershipOnMarkupConsolidation` is a separate read-write member (0xec) from
        /// `AllowMarkupChangeOwner` (0xeb). Any link between the two lies in the control, not here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xec)]
        public virtual int TakeOwnershipOnMarkupConsolidation
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TakeOwnershipOnMarkupConsolidation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TakeOwnershipOnMarkupConsolidation;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TakeOwnershipOnMarkupConsolidation", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TakeOwnershipOnMarkupConsolidation = value;
            }
        }

        /// <summary>
        /// `PagesRotatedByUser` is read-only and int-typed, so callers get the raw integer the
        /// control reports.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xed)]
        public virtual int PagesRotatedByUser
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PagesRotatedByUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PagesRotatedByUser;
            }
        }

        /// <summary>
        /// `WatermarkTileSize` is a string, while the related `WatermarkLineSpacing` above is an
        /// `int`. Each is forwarded in its own type with no conversion.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xef)]
        public virtual string WatermarkTileSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WatermarkTileSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WatermarkTileSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WatermarkTileSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WatermarkTileSize = value;
            }
        }

        /// <summary>
        /// `MarkupStampTemplateLoaded` and `MarkupStampTemplateDirty` (0xf4, 0xf5) are read-only
        /// ints read live from the control. A check of one followed by a check of the other can see
        /// states from different moments.
        /// </summary>
        [DispId(0xf4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MarkupStampTemplateLoaded
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkupStampTemplateLoaded", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MarkupStampTemplateLoaded;
            }
        }

        /// <summary>
        /// Read-only, so clearing this state has to happen through the control itself, not through
        /// this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xf5)]
        public virtual int MarkupStampTemplateDirty
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkupStampTemplateDirty", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MarkupStampTemplateDirty;
            }
        }

        /// <summary>
        /// `DispId(250)` is decimal, equal to 0xfa. The string is forwarded in both directions
        /// without checks.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(250)]
        public virtual string MrkStampEntityFilename
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MrkStampEntityFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MrkStampEntityFilename;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MrkStampEntityFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MrkStampEntityFilename = value;
            }
        }

        /// <summary>
        /// Read-only count at DispId 0x114, returned as an `int` from the control on each call.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x114)]
        public virtual int NumberIntegrationMarkupStampTemplates
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberIntegrationMarkupStampTemplates", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumberIntegrationMarkupStampTemplates;
            }
        }

        /// <summary>
        /// `RedactionsExist` is int-typed rather than `bool`. Callers should compare it against the
        /// values the control reports instead of assuming only zero and one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x11b)]
        public virtual int RedactionsExist
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RedactionsExist", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RedactionsExist;
            }
        }

        /// <summary>
        /// `EnableRightMouseButtonMenu` is a read-write int at DispId 0x11c, forwarded unchanged.
        /// </summary>
        [DispId(0x11c), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int EnableRightMouseButtonMenu
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableRightMouseButtonMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableRightMouseButtonMenu;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableRightMouseButtonMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableRightMouseButtonMenu = value;
            }
        }

        /// <summary>
        /// `ControlStyleEx` is read-only. Unlike `ControlStyle`, it cannot be assigned through this
        /// wrapper.
        /// </summary>
        [DispId(0x11d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ControlStyleEx
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ControlStyleEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ControlStyleEx;
            }
        }

        /// <summary>
        /// `DisplaySearchAndReviewPanel` is the last forwarded property, at DispId 0x120. It uses
        /// the same null guard and direct pass-through as every other property here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x120)]
        public virtual int DisplaySearchAndReviewPanel
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplaySearchAndReviewPanel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisplaySearchAndReviewPanel;
            }
            // If `ocx` is null at the time of the write, the value is not stored anywhere. The
            // setter throws, so the assignment has to be repeated once the control is available.
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplaySearchAndReviewPanel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisplaySearchAndReviewPanel = value;
            }
        }
    }
}
