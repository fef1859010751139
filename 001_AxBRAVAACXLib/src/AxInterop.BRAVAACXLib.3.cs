/*
 * Wraps a COM viewer control so Windows Forms can host it. Each public method first checks that
 * the control's interface in ocx has been obtained and throws AxHost.InvalidActiveXStateException
 * naming itself if not. Otherwise it passes its arguments to the same-named call on ocx, with only
 * GetCurrentViewportState doing extra work. AttachInterfaces fills ocx from GetOcx, so no wrapper
 * method can reach the control until the AxHost base class has run that override. CreateSink
 * connects an AxBravaACXViewEventMulticaster built around this instance to the control's
 * _IBravaACXViewEvents connection point and keeps the cookie, which DetachSink uses to disconnect.
 * The internal RaiseOn methods each take a sender and an event argument and, when the matching
 * member is non-null, call it with both unchanged.
 */
namespace AxBRAVAACXLib
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel.Design;


    public partial class AxBravaACXView : AxHost
    {
        /// <summary>
        /// Passes both strings to the control unchanged; nothing is checked here, so a null or
        /// empty entityID or entityData reaches the control exactly as given.
        /// </summary>
        public virtual void SetMarkupEntity(string entityID, string entityData)
        {
            // ocx is assigned only in AttachInterfaces. Until that has succeeded, this check turns
            // the call into an InvalidActiveXStateException carrying the method name and the
            // MethodInvoke kind instead of a null dereference.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetMarkupEntity", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetMarkupEntity(entityID, entityData);
        }
        
        /// <summary>
        /// Returns whatever string the control produces for entityID, without trimming or
        /// converting it.
        /// </summary>
        public virtual string GetMarkupEntity(string entityID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetMarkupEntity", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMarkupEntity(entityID);
        }
        
        /// <summary>
        /// Takes the same five values in the same order as GetCurrentViewportState, so values read
        /// there with a given coordSys can be passed back here with that same coordSys.
        /// </summary>
        public virtual void SetCurrentViewportState(double eyeX, double eyeY, double width, double height, double rotation, int coordSys)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetCurrentViewportState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetCurrentViewportState(eyeX, eyeY, width, height, rotation, coordSys);
        }
        
        /// <summary>
        /// Turns the control's by-reference outputs into C# out parameters; coordSys is the only
        /// input and is passed by value.
        /// </summary>
        public virtual void GetCurrentViewportState(out double eyeX, out double eyeY, out double width, out double height, out double rotation, int coordSys)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCurrentViewportState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // C# requires these out parameters to be definitely assigned before they can be passed
            // by ref, so all five start at 0. Any value the control does not write stays 0 for the
            // caller.
            eyeX = 0;
            eyeY = 0;
            width = 0;
            height = 0;
            rotation = 0;
            // The caller's variables go to the control by reference, so whatever it writes lands
            // directly in the caller's out arguments with no copying step here.
            ocx.GetCurrentViewportState(ref eyeX, ref eyeY, ref width, ref height, ref rotation, coordSys);
        }
        
        /// <summary>
        /// start and end are forwarded as given. No ordering or range check happens here, so a
        /// start greater than end, or a negative page, is left to the control.
        /// </summary>
        public virtual void PrintPageRange(int start, int end)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("PrintPageRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PrintPageRange(start, end);
        }
        
        /// <summary>
        /// Takes no arguments; the control itself decides what the current view covers.
        /// </summary>
        public virtual void PrintCurrentView()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("PrintCurrentView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PrintCurrentView();
        }
        
        /// <summary>
        /// The FileIORequestTypes value from the interop library is forwarded without any
        /// conversion or validation.
        /// </summary>
        public virtual void RequestIntegrationFileIO(BRAVAACXLib.FileIORequestTypes iOType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RequestIntegrationFileIO", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RequestIntegrationFileIO(iOType);
        }
        
        /// <summary>
        /// burnInMarkups is declared as int rather than bool, matching the control's interface, so
        /// callers pass the integer form directly.
        /// </summary>
        public virtual void PublishToCSF(int burnInMarkups)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("PublishToCSF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PublishToCSF(burnInMarkups);
        }
        
        /// <summary>
        /// Both horizontal and page are plain ints forwarded unchanged; which page numbering the
        /// control uses is not decided here.
        /// </summary>
        public virtual void MirrorRaster(int horizontal, int page)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("MirrorRaster", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.MirrorRaster(horizontal, page);
        }
        
        /// <summary>
        /// FormatDescription, FormatExtensions and FormatEnabled all take the same formatID, so one
        /// ID can be used to query all three properties of a format.
        /// </summary>
        public virtual string FormatDescription(int formatID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("FormatDescription", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FormatDescription(formatID);
        }
        
        /// <summary>
        /// Returns the control's string unchanged; no splitting or parsing of the extensions
        /// happens in this wrapper.
        /// </summary>
        public virtual string FormatExtensions(int formatID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("FormatExtensions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FormatExtensions(formatID);
        }
        
        /// <summary>
        /// Returns an int rather than a bool, exactly as the control reports it, so callers must
        /// compare it themselves.
        /// </summary>
        public virtual int FormatEnabled(int formatID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("FormatEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FormatEnabled(formatID);
        }
        
        /// <summary>
        /// type is a short and is forwarded without being checked against any known set, and
        /// filename is passed as given.
        /// </summary>
        public virtual void SaveViewAs(string filename, short type)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveViewAs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SaveViewAs(filename, type);
        }
        
        /// <summary>
        /// Forwards the request with no arguments; any success or failure reported by the control
        /// comes back through RaiseOnBurnInSuccess or RaiseOnBurnInFailure only if the control
        /// raises those events.
        /// </summary>
        public virtual void BurnInMarkup()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BurnInMarkup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.BurnInMarkup();
        }
        
        /// <summary>
        /// Paste, CopySelection and DeleteSelection take no arguments and act on whatever the
        /// control currently holds or has selected.
        /// </summary>
        public virtual void Paste()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Paste", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Paste();
        }
        
        public virtual void DeleteSelection()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeleteSelection", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DeleteSelection();
        }
        
        /// <summary>
        /// Redo and Undo are plain pass-throughs; this wrapper keeps no history of its own.
        /// </summary>
        public virtual void Redo()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Redo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Redo();
        }
        
        public virtual void Undo()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Undo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Undo();
        }
        
        /// <summary>
        /// UIStateActive and UIStateEnabled take the same stateID and return the control's int
        /// result untranslated.
        /// </summary>
        public virtual int UIStateActive(int stateID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("UIStateActive", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.UIStateActive(stateID);
        }
        
        public virtual int UIStateEnabled(int stateID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("UIStateEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.UIStateEnabled(stateID);
        }
        
        /// <summary>
        /// Forwards filename unchanged; the wrapper adds no extension and does not check the path.
        /// </summary>
        public virtual void SaveAsMarkupEditDXF(string filename)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveAsMarkupEditDXF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SaveAsMarkupEditDXF(filename);
        }
        
        /// <summary>
        /// promptSave is an int passed by value, while canceled is passed by reference so the
        /// control can report back through it.
        /// </summary>
        public virtual void CloseMarkupEdit(int promptSave, ref int canceled)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloseMarkupEdit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Because canceled is forwarded by ref, the caller must initialise it first and will
            // see any value the control writes into it.
            ocx.CloseMarkupEdit(promptSave, ref canceled);
        }
        
        /// <summary>
        /// SaveAsMarkupEdit takes a target filename, whereas SaveMarkup below takes none and leaves
        /// the choice of destination to the control.
        /// </summary>
        public virtual void SaveAsMarkupEdit(string filename)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveAsMarkupEdit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SaveAsMarkupEdit(filename);
        }
        
        public virtual void SaveMarkup()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveMarkup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SaveMarkup();
        }
        
        /// <summary>
        /// OpenMarkupEdit, NewMarkup and CloseMarkupEdit form the calls that open, create and close
        /// markup editing; this wrapper does not track which one ran last.
        /// </summary>
        public virtual void OpenMarkupEdit(string filename)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("OpenMarkupEdit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.OpenMarkupEdit(filename);
        }
        
        public virtual void NewMarkup()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("NewMarkup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.NewMarkup();
        }
        
        /// <summary>
        /// pgIterType is an int forwarded unchanged; its meaning is defined by the control, not
        /// here.
        /// </summary>
        public virtual void GotoMarkupPage(int pgIterType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GotoMarkupPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GotoMarkupPage(pgIterType);
        }
        
        /// <summary>
        /// topicID is a short passed straight through; no mapping of topics happens in the wrapper.
        /// </summary>
        public virtual void DisplayHelpTopic(short topicID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DisplayHelpTopic", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DisplayHelpTopic(topicID);
        }
        
        public virtual void ShowVisualRightsSettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ShowVisualRightsSettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowVisualRightsSettings();
        }
        
        /// <summary>
        /// CloseMarkupReview closes by short index, while CloseAllMarkupReview takes no index;
        /// OpenMarkupReview opens by filename, so callers cannot pass a filename here.
        /// </summary>
        public virtual void CloseMarkupReview(short index)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloseMarkupReview", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CloseMarkupReview(index);
        }
        
        public virtual void CloseAllMarkupReview()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloseAllMarkupReview", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CloseAllMarkupReview();
        }
        
        /// <summary>
        /// filename is forwarded as given; success or failure is not returned by this method.
        /// </summary>
        public virtual void OpenMarkupReview(string filename)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("OpenMarkupReview", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.OpenMarkupReview(filename);
        }
        
        /// <summary>
        /// PreviousPage and NextPage take no page number; the control moves relative to its own
        /// current page.
        /// </summary>
        public virtual void PreviousPage()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("PreviousPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PreviousPage();
        }
        
        public virtual void NextPage()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("NextPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.NextPage();
        }
        
        public virtual void CopySelection()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CopySelection", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CopySelection();
        }
        
        /// <summary>
        /// FitWidth, FitAll and Rotate90 change the view through the control without arguments and
        /// return nothing to the caller.
        /// </summary>
        public virtual void FitWidth()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("FitWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.FitWidth();
        }
        
        public virtual void FitAll()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("FitAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.FitAll();
        }
        
        public virtual void Rotate90()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Rotate90", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Rotate90();
        }
        
        /// <summary>
        /// ShowMeasurementSettings, ShowLayerInfo, EditIsoBanners and ShowVisualRightsSettings each
        /// pass a single argumentless request to the control.
        /// </summary>
        public virtual void ShowMeasurementSettings()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ShowMeasurementSettings", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowMeasurementSettings();
        }
        
        public virtual void ShowLayerInfo()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ShowLayerInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowLayerInfo();
        }
        
        public virtual void EditIsoBanners()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EditIsoBanners", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EditIsoBanners();
        }
        
        /// <summary>
        /// Print takes no range; PrintPageRange and PrintCurrentView are the variants that narrow
        /// what is printed.
        /// </summary>
        public virtual void Print()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Print", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Print();
        }
        
        /// <summary>
        /// Forwards the close request only; the wrapper clears none of its own fields, so ocx stays
        /// set afterwards.
        /// </summary>
        public virtual void CloseFile()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloseFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CloseFile();
        }
        
        /// <summary>
        /// EnableCtrl pairs with CtrlEnabled and DisplayCtrl with CtrlDisplayed. Each pair uses the
        /// same ctrlID, so a value set with one can be read back with the other.
        /// </summary>
        public virtual void EnableCtrl(int ctrlID, int newVal)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EnableCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EnableCtrl(ctrlID, newVal);
        }
        
        /// <summary>
        /// Returns the control's int for ctrlID unchanged.
        /// </summary>
        public virtual int CtrlEnabled(int ctrlID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CtrlEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CtrlEnabled(ctrlID);
        }
        
        /// <summary>
        /// newVal is an int and is forwarded as is, just like the value in EnableCtrl.
        /// </summary>
        public virtual void DisplayCtrl(int ctrlID, int newVal)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DisplayCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DisplayCtrl(ctrlID, newVal);
        }
        
        /// <summary>
        /// Reads back the display setting for ctrlID, using the same ID space as DisplayCtrl.
        /// </summary>
        public virtual int CtrlDisplayed(int ctrlID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CtrlDisplayed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.CtrlDisplayed(ctrlID);
        }
        
        /// <summary>
        /// Overrides the AxHost hook that connects event delivery from the control. It relies on
        /// ocx already being set, because the connection point is looked up on that object.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster is given this instance, so it holds a reference back to the host
                // control.
                eventMulticaster = new AxBravaACXViewEventMulticaster(this);
                // ConnectionPointCookie attaches eventMulticaster to the control's connection
                // point for _IBravaACXViewEvents. The cookie is kept because DetachSink needs it
                // to disconnect.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(BRAVAACXLib._IBravaACXViewEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Overrides the AxHost hook that undoes CreateSink by disconnecting the stored cookie.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // Any exception thrown here, including one from a cookie that was never assigned,
                // is caught and discarded, so detaching never throws to the caller.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Overrides the AxHost hook that obtains the control's interface. Every wrapper method's
        /// null check depends on the value set here.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If GetOcx returns an object that does not implement IBravaACXView, the cast
                // throws, the exception is caught, and ocx keeps its previous value.
                this.ocx = ((BRAVAACXLib.IBravaACXView)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Calls a with the sender and event object unchanged only when a is non-null; when it is
        /// null the call returns without doing anything. The method is internal, so only code in
        /// this assembly can call it.
        /// </summary>
        internal void RaiseOnLinkLaunchRequested(object sender, _IBravaACXViewEvents_LinkLaunchRequestedEvent e)
        {
            if ((this.a != null))
            {
                this.a(sender, e);
            }
        }

        /// <summary>
        /// Same null-guarded pass-through, with b as the target and a markup-property argument
        /// type.
        /// </summary>
        internal void RaiseOnMarkupPropertyRequested(object sender, _IBravaACXViewEvents_MarkupPropertyRequestedEvent e)
        {
            if ((this.b != null))
            {
                this.b(sender, e);
            }
        }

        /// <summary>
        /// Forwards the mouse event argument object itself, so any change c makes to it is visible
        /// to whoever raised it.
        /// </summary>
        internal void RaiseOnViewMouseEvent(object sender, _IBravaACXViewEvents_ViewMouseEventEvent e)
        {
            if ((this.c != null))
            {
                this.c(sender, e);
            }
        }

        /// <summary>
        /// An exception thrown inside d propagates out of this method to its caller, since nothing
        /// here catches it.
        /// </summary>
        internal void RaiseOnFileIsPasswordProtected(object sender, _IBravaACXViewEvents_FileIsPasswordProtectedEvent e)
        {
            if ((this.d != null))
            {
                this.d(sender, e);
            }
        }

        /// <summary>
        /// Takes plain System.EventArgs, so f receives no event-specific data beyond the sender.
        /// </summary>
        internal void RaiseOnRequestMarkupConsolidation(object sender, System.EventArgs e)
        {
            if ((this.f != null))
            {
                this.f(sender, e);
            }
        }

        /// <summary>
        /// Calls g only when it is non-null; the event argument reaches it untouched.
        /// </summary>
        internal void RaiseOnMarkupEntityMouseEvent(object sender, _IBravaACXViewEvents_MarkupEntityMouseEventEvent e)
        {
            if ((this.g != null))
            {
                this.g(sender, e);
            }
        }

        /// <summary>
        /// Passes the argument object through to h by reference, which lets h change it before
        /// control returns.
        /// </summary>
        internal void RaiseOnRedactionReasonRequested(object sender, _IBravaACXViewEvents_RedactionReasonRequestedEvent e)
        {
            if ((this.h != null))
            {
                this.h(sender, e);
            }
        }

        /// <summary>
        /// Null-guarded call of i with the original sender and argument.
        /// </summary>
        internal void RaiseOnNotifyButtonPressed(object sender, _IBravaACXViewEvents_NotifyButtonPressedEvent e)
        {
            if ((this.i != null))
            {
                this.i(sender, e);
            }
        }

        /// <summary>
        /// Carries plain EventArgs, so j learns only that the request happened and receives no
        /// filename data through this argument.
        /// </summary>
        internal void RaiseOnRequestMarkupStampEntityFilename(object sender, System.EventArgs e)
        {
            if ((this.j != null))
            {
                this.j(sender, e);
            }
        }

        /// <summary>
        /// The load-failure and load-success stamp-entity methods use distinct argument types and
        /// distinct targets, k and l, so code attached to one never runs for the other.
        /// </summary>
        internal void RaiseOnMarkupStampEntityLoadFailure(object sender, _IBravaACXViewEvents_MarkupStampEntityLoadFailureEvent e)
        {
            if ((this.k != null))
            {
                this.k(sender, e);
            }
        }

        internal void RaiseOnMarkupStampEntityLoadSuccess(object sender, _IBravaACXViewEvents_MarkupStampEntityLoadSuccessEvent e)
        {
            if ((this.l != null))
            {
                this.l(sender, e);
            }
        }

        /// <summary>
        /// Plain EventArgs again: m receives no details about the template that was created.
        /// </summary>
        internal void RaiseOnMarkupStampTemplateCreated(object sender, System.EventArgs e)
        {
            if ((this.m != null))
            {
                this.m(sender, e);
            }
        }

        /// <summary>
        /// n, o, p and q each receive their own argument type for closed, saved, load-failure and
        /// load-success template events.
        /// </summary>
        internal void RaiseOnMarkupStampTemplateClosed(object sender, _IBravaACXViewEvents_MarkupStampTemplateClosedEvent e)
        {
            if ((this.n != null))
            {
                this.n(sender, e);
            }
        }

        internal void RaiseOnMarkupStampTemplateSaved(object sender, _IBravaACXViewEvents_MarkupStampTemplateSavedEvent e)
        {
            if ((this.o != null))
            {
                this.o(sender, e);
            }
        }

        internal void RaiseOnMarkupStampTemplateLoadFailure(object sender, _IBravaACXViewEvents_MarkupStampTemplateLoadFailureEvent e)
        {
            if ((this.p != null))
            {
                this.p(sender, e);
            }
        }

        internal void RaiseOnMarkupStampTemplateLoadSuccess(object sender, _IBravaACXViewEvents_MarkupStampTemplateLoadSuccessEvent e)
        {
            if ((this.q != null))
            {
                this.q(sender, e);
            }
        }

        /// <summary>
        /// The four template requests r, s, t and u carry plain EventArgs only.
        /// </summary>
        internal void RaiseOnRequestCloseMarkupStampTemplate(object sender, System.EventArgs e)
        {
            if ((this.r != null))
            {
                this.r(sender, e);
            }
        }

        internal void RaiseOnRequestSaveAsMarkupStampTemplate(object sender, System.EventArgs e)
        {
            if ((this.s != null))
            {
                this.s(sender, e);
            }
        }

        internal void RaiseOnRequestSaveMarkupStampTemplate(object sender, System.EventArgs e)
        {
            if ((this.t != null))
            {
                this.t(sender, e);
            }
        }

        internal void RaiseOnRequestOpenMarkupStampTemplate(object sender, System.EventArgs e)
        {
            if ((this.u != null))
            {
                this.u(sender, e);
            }
        }

        /// <summary>
        /// RequestNewMarkupStampTemplate is invoked like a delegate, so if several handlers are
        /// combined, each runs in the order it was added.
        /// </summary>
        internal void RaiseOnRequestNewMarkupStampTemplate(object sender, System.EventArgs e)
        {
            if ((this.RequestNewMarkupStampTemplate != null))
            {
                this.RequestNewMarkupStampTemplate(sender, e);
            }
        }

        /// <summary>
        /// Forwards the changemark argument to ChangemarkExecuted when any handler is attached.
        /// </summary>
        internal void RaiseOnChangemarkExecuted(object sender, _IBravaACXViewEvents_ChangemarkExecutedEvent e)
        {
            if ((this.ChangemarkExecuted != null))
            {
                this.ChangemarkExecuted(sender, e);
            }
        }

        /// <summary>
        /// Null check first, so raising with no subscribers is a no-op rather than a
        /// NullReferenceException.
        /// </summary>
        internal void RaiseOnInternalBookmarkSelected(object sender, _IBravaACXViewEvents_InternalBookmarkSelectedEvent e)
        {
            if ((this.InternalBookmarkSelected != null))
            {
                this.InternalBookmarkSelected(sender, e);
            }
        }

        /// <summary>
        /// MetadataEntityHovered and MetadataEntitySelected are separate members, so hover and
        /// selection handlers stay independent.
        /// </summary>
        internal void RaiseOnMetadataEntityHovered(object sender, _IBravaACXViewEvents_MetadataEntityHoveredEvent e)
        {
            if ((this.MetadataEntityHovered != null))
            {
                this.MetadataEntityHovered(sender, e);
            }
        }

        internal void RaiseOnMetadataEntitySelected(object sender, _IBravaACXViewEvents_MetadataEntitySelectedEvent e)
        {
            if ((this.MetadataEntitySelected != null))
            {
                this.MetadataEntitySelected(sender, e);
            }
        }

        /// <summary>
        /// The DWF export success, failure and filename request go to three separate members. Only
        /// the filename request uses plain EventArgs.
        /// </summary>
        internal void RaiseOnExportDWFSuccess(object sender, _IBravaACXViewEvents_ExportDWFSuccessEvent e)
        {
            if ((this.ExportDWFSuccess != null))
            {
                this.ExportDWFSuccess(sender, e);
            }
        }

        internal void RaiseOnExportDWFFailure(object sender, _IBravaACXViewEvents_ExportDWFFailureEvent e)
        {
            if ((this.ExportDWFFailure != null))
            {
                this.ExportDWFFailure(sender, e);
            }
        }

        internal void RaiseOnRequestExportDWFFilename(object sender, System.EventArgs e)
        {
            if ((this.RequestExportDWFFilename != null))
            {
                this.RequestExportDWFFilename(sender, e);
            }
        }

        /// <summary>
        /// The TIFF export methods follow the same three-way split as the DWF ones, each with its
        /// own member.
        /// </summary>
        internal void RaiseOnExportTiffSuccess(object sender, _IBravaACXViewEvents_ExportTiffSuccessEvent e)
        {
            if ((this.ExportTiffSuccess != null))
            {
                this.ExportTiffSuccess(sender, e);
            }
        }

        internal void RaiseOnExportTiffFailure(object sender, _IBravaACXViewEvents_ExportTiffFailureEvent e)
        {
            if ((this.ExportTiffFailure != null))
            {
                this.ExportTiffFailure(sender, e);
            }
        }

        internal void RaiseOnRequestExportTiffFilename(object sender, System.EventArgs e)
        {
            if ((this.RequestExportTiffFilename != null))
            {
                this.RequestExportTiffFilename(sender, e);
            }
        }

        /// <summary>
        /// The PrintJobComplete argument object is passed through without inspection.
        /// </summary>
        internal void RaiseOnPrintJobComplete(object sender, _IBravaACXViewEvents_PrintJobCompleteEvent e)
        {
            if ((this.PrintJobComplete != null))
            {
                this.PrintJobComplete(sender, e);
            }
        }

        /// <summary>
        /// Plain EventArgs: handlers learn only that the event fired.
        /// </summary>
        internal void RaiseOnXDLIsCompleteEvent(object sender, System.EventArgs e)
        {
            if ((this.XDLIsCompleteEvent != null))
            {
                this.XDLIsCompleteEvent(sender, e);
            }
        }

        /// <summary>
        /// AfterPaste and AfterCopy carry plain EventArgs, while BeforePaste and BeforeCopy below
        /// carry their own argument types.
        /// </summary>
        internal void RaiseOnAfterPaste(object sender, System.EventArgs e)
        {
            if ((this.AfterPaste != null))
            {
                this.AfterPaste(sender, e);
            }
        }

        internal void RaiseOnAfterCopy(object sender, System.EventArgs e)
        {
            if ((this.AfterCopy != null))
            {
                this.AfterCopy(sender, e);
            }
        }

        /// <summary>
        /// The BeforePaste argument object is shared with the raiser, so changes a handler makes to
        /// it are visible after this call returns.
        /// </summary>
        internal void RaiseOnBeforePaste(object sender, _IBravaACXViewEvents_BeforePasteEvent e)
        {
            if ((this.BeforePaste != null))
            {
                this.BeforePaste(sender, e);
            }
        }

        internal void RaiseOnBeforeCopy(object sender, _IBravaACXViewEvents_BeforeCopyEvent e)
        {
            if ((this.BeforeCopy != null))
            {
                this.BeforeCopy(sender, e);
            }
        }

        /// <summary>
        /// Unlike the other export filename requests, this one carries its own argument type rather
        /// than plain EventArgs.
        /// </summary>
        internal void RaiseOnRequestExportCSFFilename(object sender, _IBravaACXViewEvents_RequestExportCSFFilenameEvent e)
        {
            if ((this.RequestExportCSFFilename != null))
            {
                this.RequestExportCSFFilename(sender, e);
            }
        }

        /// <summary>
        /// Handlers of ControlInitialized receive the argument object exactly as raised.
        /// </summary>
        internal void RaiseOnControlInitialized(object sender, _IBravaACXViewEvents_ControlInitializedEvent e)
        {
            if ((this.ControlInitialized != null))
            {
                this.ControlInitialized(sender, e);
            }
        }

        /// <summary>
        /// Forwards the info-message request; displaying anything is left entirely to the handlers.
        /// </summary>
        internal void RaiseOnRequestInfoMessageDisplay(object sender, _IBravaACXViewEvents_RequestInfoMessageDisplayEvent e)
        {
            if ((this.RequestInfoMessageDisplay != null))
            {
                this.RequestInfoMessageDisplay(sender, e);
            }
        }

        /// <summary>
        /// RasterMarkupLoadSuccess and RasterMarkupLoadFailure have separate argument types; the
        /// filename request after them has none.
        /// </summary>
        internal void RaiseOnRasterMarkupLoadSuccess(object sender, _IBravaACXViewEvents_RasterMarkupLoadSuccessEvent e)
        {
            if ((this.RasterMarkupLoadSuccess != null))
            {
                this.RasterMarkupLoadSuccess(sender, e);
            }
        }

        internal void RaiseOnRasterMarkupLoadFailure(object sender, _IBravaACXViewEvents_RasterMarkupLoadFailureEvent e)
        {
            if ((this.RasterMarkupLoadFailure != null))
            {
                this.RasterMarkupLoadFailure(sender, e);
            }
        }

        internal void RaiseOnRequestRasterMarkupFilename(object sender, System.EventArgs e)
        {
            if ((this.RequestRasterMarkupFilename != null))
            {
                this.RequestRasterMarkupFilename(sender, e);
            }
        }

        /// <summary>
        /// The PDF export trio mirrors the DWF and TIFF ones: success and failure carry data, and
        /// the filename request carries plain EventArgs.
        /// </summary>
        internal void RaiseOnExportPDFSuccess(object sender, _IBravaACXViewEvents_ExportPDFSuccessEvent e)
        {
            if ((this.ExportPDFSuccess != null))
            {
                this.ExportPDFSuccess(sender, e);
            }
        }

        internal void RaiseOnExportPDFFailure(object sender, _IBravaACXViewEvents_ExportPDFFailureEvent e)
        {
            if ((this.ExportPDFFailure != null))
            {
                this.ExportPDFFailure(sender, e);
            }
        }

        internal void RaiseOnRequestExportPDFFilename(object sender, System.EventArgs e)
        {
            if ((this.RequestExportPDFFilename != null))
            {
                this.RequestExportPDFFilename(sender, e);
            }
        }

        /// <summary>
        /// The compare-file closed, load-failure and load-success events each use their own
        /// argument type and member.
        /// </summary>
        internal void RaiseOnCompareFileClosed(object sender, _IBravaACXViewEvents_CompareFileClosedEvent e)
        {
            if ((this.CompareFileClosed != null))
            {
                this.CompareFileClosed(sender, e);
            }
        }

        internal void RaiseOnCompareFileLoadFailure(object sender, _IBravaACXViewEvents_CompareFileLoadFailureEvent e)
        {
            if ((this.CompareFileLoadFailure != null))
            {
                this.CompareFileLoadFailure(sender, e);
            }
        }

        internal void RaiseOnCompareFileLoadSuccess(object sender, _IBravaACXViewEvents_CompareFileLoadSuccessEvent e)
        {
            if ((this.CompareFileLoadSuccess != null))
            {
                this.CompareFileLoadSuccess(sender, e);
            }
        }

        /// <summary>
        /// DownloadOriginalSuccess and DownloadOriginalFailure carry data, while
        /// RequestLocalFilenameForDownloadOriginal after them carries none.
        /// </summary>
        internal void RaiseOnDownloadOriginalSuccess(object sender, _IBravaACXViewEvents_DownloadOriginalSuccessEvent e)
        {
            if ((this.DownloadOriginalSuccess != null))
            {
                this.DownloadOriginalSuccess(sender, e);
            }
        }

        internal void RaiseOnDownloadOriginalFailure(object sender, _IBravaACXViewEvents_DownloadOriginalFailureEvent e)
        {
            if ((this.DownloadOriginalFailure != null))
            {
                this.DownloadOriginalFailure(sender, e);
            }
        }

        internal void RaiseOnRequestLocalFilenameForDownloadOriginal(object sender, System.EventArgs e)
        {
            if ((this.RequestLocalFilenameForDownloadOriginal != null))
            {
                this.RequestLocalFilenameForDownloadOriginal(sender, e);
            }
        }

        /// <summary>
        /// Plain EventArgs: RequestRedactionScript handlers receive only the sender.
        /// </summary>
        internal void RaiseOnRequestRedactionScript(object sender, System.EventArgs e)
        {
            if ((this.RequestRedactionScript != null))
            {
                this.RequestRedactionScript(sender, e);
            }
        }

        /// <summary>
        /// The ResolveISOBannerString argument object is forwarded as is, so handlers can change it
        /// for the raiser to read afterwards.
        /// </summary>
        internal void RaiseOnResolveISOBannerString(object sender, _IBravaACXViewEvents_ResolveISOBannerStringEvent e)
        {
            if ((this.ResolveISOBannerString != null))
            {
                this.ResolveISOBannerString(sender, e);
            }
        }

        /// <summary>
        /// The close, new and save markup requests that follow all carry plain EventArgs.
        /// </summary>
        internal void RaiseOnRequestCloseMarkupReview(object sender, System.EventArgs e)
        {
            if ((this.RequestCloseMarkupReview != null))
            {
                this.RequestCloseMarkupReview(sender, e);
            }
        }

        internal void RaiseOnRequestCloseMarkupEdit(object sender, System.EventArgs e)
        {
            if ((this.RequestCloseMarkupEdit != null))
            {
                this.RequestCloseMarkupEdit(sender, e);
            }
        }

        internal void RaiseOnRequestMarkupNew(object sender, System.EventArgs e)
        {
            if ((this.RequestMarkupNew != null))
            {
                this.RequestMarkupNew(sender, e);
            }
        }

        internal void RaiseOnRequestMarkupSave(object sender, System.EventArgs e)
        {
            if ((this.RequestMarkupSave != null))
            {
                this.RequestMarkupSave(sender, e);
            }
        }

        /// <summary>
        /// LayersChanged carries no data, so handlers must query the control for the new layer
        /// state.
        /// </summary>
        internal void RaiseOnLayersChanged(object sender, System.EventArgs e)
        {
            if ((this.LayersChanged != null))
            {
                this.LayersChanged(sender, e);
            }
        }

        /// <summary>
        /// MarkupEntityModified and MarkupEditSaved forward their own argument types untouched.
        /// </summary>
        internal void RaiseOnMarkupEntityModified(object sender, _IBravaACXViewEvents_MarkupEntityModifiedEvent e)
        {
            if ((this.MarkupEntityModified != null))
            {
                this.MarkupEntityModified(sender, e);
            }
        }

        internal void RaiseOnMarkupEditSaved(object sender, _IBravaACXViewEvents_MarkupEditSavedEvent e)
        {
            if ((this.MarkupEditSaved != null))
            {
                this.MarkupEditSaved(sender, e);
            }
        }

        /// <summary>
        /// The three BDTX mouse methods use separate members for move, up and down, so each can be
        /// handled on its own.
        /// </summary>
        internal void RaiseOnBDTXMouseMove(object sender, _IBravaACXViewEvents_BDTXMouseMoveEvent e)
        {
            if ((this.BDTXMouseMove != null))
            {
                this.BDTXMouseMove(sender, e);
            }
        }

        internal void RaiseOnBDTXMouseUp(object sender, _IBravaACXViewEvents_BDTXMouseUpEvent e)
        {
            if ((this.BDTXMouseUp != null))
            {
                this.BDTXMouseUp(sender, e);
            }
        }

        internal void RaiseOnBDTXMouseDown(object sender, _IBravaACXViewEvents_BDTXMouseDownEvent e)
        {
            if ((this.BDTXMouseDown != null))
            {
                this.BDTXMouseDown(sender, e);
            }
        }

        /// <summary>
        /// PublishSuccess and PublishFailure are separate members with distinct argument types.
        /// </summary>
        internal void RaiseOnPublishSuccess(object sender, _IBravaACXViewEvents_PublishSuccessEvent e)
        {
            if ((this.PublishSuccess != null))
            {
                this.PublishSuccess(sender, e);
            }
        }

        internal void RaiseOnPublishFailure(object sender, _IBravaACXViewEvents_PublishFailureEvent e)
        {
            if ((this.PublishFailure != null))
            {
                this.PublishFailure(sender, e);
            }
        }

        /// <summary>
        /// RequestSaveViewAs carries its own argument type, unlike most request events here, and is
        /// followed by separate success and failure events.
        /// </summary>
        internal void RaiseOnRequestSaveViewAs(object sender, _IBravaACXViewEvents_RequestSaveViewAsEvent e)
        {
            if ((this.RequestSaveViewAs != null))
            {
                this.RequestSaveViewAs(sender, e);
            }
        }

        internal void RaiseOnSaveViewAsSuccess(object sender, _IBravaACXViewEvents_SaveViewAsSuccessEvent e)
        {
            if ((this.SaveViewAsSuccess != null))
            {
                this.SaveViewAsSuccess(sender, e);
            }
        }

        internal void RaiseOnSaveViewAsFailure(object sender, _IBravaACXViewEvents_SaveViewAsFailureEvent e)
        {
            if ((this.SaveViewAsFailure != null))
            {
                this.SaveViewAsFailure(sender, e);
            }
        }

        /// <summary>
        /// BurnInSuccess and BurnInFailure are raised through separate members; neither is raised
        /// by BurnInMarkup itself in this class.
        /// </summary>
        internal void RaiseOnBurnInSuccess(object sender, _IBravaACXViewEvents_BurnInSuccessEvent e)
        {
            if ((this.BurnInSuccess != null))
            {
                this.BurnInSuccess(sender, e);
            }
        }

        internal void RaiseOnBurnInFailure(object sender, _IBravaACXViewEvents_BurnInFailureEvent e)
        {
            if ((this.BurnInFailure != null))
            {
                this.BurnInFailure(sender, e);
            }
        }

        /// <summary>
        /// MarkupLoadFailure has no matching success method in this class.
        /// </summary>
        internal void RaiseOnMarkupLoadFailure(object sender, _IBravaACXViewEvents_MarkupLoadFailureEvent e)
        {
            if ((this.MarkupLoadFailure != null))
            {
                this.MarkupLoadFailure(sender, e);
            }
        }

        /// <summary>
        /// The DXF and plain save-as markup requests carry only plain EventArgs.
        /// </summary>
        internal void RaiseOnRequestMarkupSaveAsDXF(object sender, System.EventArgs e)
        {
            if ((this.RequestMarkupSaveAsDXF != null))
            {
                this.RequestMarkupSaveAsDXF(sender, e);
            }
        }

        internal void RaiseOnRequestMarkupSaveAs(object sender, System.EventArgs e)
        {
            if ((this.RequestMarkupSaveAs != null))
            {
                this.RequestMarkupSaveAs(sender, e);
            }
        }

        /// <summary>
        /// MarkupEditClosed and MarkupEditLoadedEvent carry data, while MarkupEditCreated carries
        /// plain EventArgs.
        /// </summary>
        internal void RaiseOnMarkupEditClosed(object sender, _IBravaACXViewEvents_MarkupEditClosedEvent e)
        {
            if ((this.MarkupEditClosed != null))
            {
                this.MarkupEditClosed(sender, e);
            }
        }

        internal void RaiseOnMarkupEditLoadedEvent(object sender, _IBravaACXViewEvents_MarkupEditLoadedEvent e)
        {
            if ((this.MarkupEditLoadedEvent != null))
            {
                this.MarkupEditLoadedEvent(sender, e);
            }
        }

        internal void RaiseOnMarkupEditCreated(object sender, System.EventArgs e)
        {
            if ((this.MarkupEditCreated != null))
            {
                this.MarkupEditCreated(sender, e);
            }
        }

        /// <summary>
        /// RequestMarkupFileEdit and RequestOpenFileGUI are data-free requests forwarded only when
        /// handlers exist.
        /// </summary>
        internal void RaiseOnRequestMarkupFileEdit(object sender, System.EventArgs e)
        {
            if ((this.RequestMarkupFileEdit != null))
            {
                this.RequestMarkupFileEdit(sender, e);
            }
        }

        internal void RaiseOnRequestOpenFileGUI(object sender, System.EventArgs e)
        {
            if ((this.RequestOpenFileGUI != null))
            {
                this.RequestOpenFileGUI(sender, e);
            }
        }

        /// <summary>
        /// MarkupReviewClosed and MarkupReviewLoaded each forward their own argument type
        /// unchanged.
        /// </summary>
        internal void RaiseOnMarkupReviewClosed(object sender, _IBravaACXViewEvents_MarkupReviewClosedEvent e)
        {
            if ((this.MarkupReviewClosed != null))
            {
                this.MarkupReviewClosed(sender, e);
            }
        }

        internal void RaiseOnMarkupReviewLoaded(object sender, _IBravaACXViewEvents_MarkupReviewLoadedEvent e)
        {
            if ((this.MarkupReviewLoaded != null))
            {
                this.MarkupReviewLoaded(sender, e);
            }
        }

        /// <summary>
        /// As with every RaiseOn method here, a null DisplayHelp means the event is silently
        /// skipped.
        /// </summary>
        internal void RaiseOnDisplayHelp(object sender, _IBravaACXViewEvents_DisplayHelpEvent e)
        {
            if ((this.DisplayHelp != null))
            {
                this.DisplayHelp(sender, e);
            }
        }
    }
}
