/*
 * Exposes the methods of a hosted ActiveX viewer control to Windows Forms code as virtual methods
 * on an AxHost subclass. They cover page blocks, print settings and printer queries, markup stamp
 * templates, changemarks, view pins and view history, export, banners, redaction, cross-reference
 * paths and layers. Every method follows one pattern: it checks the ocx field and throws
 * AxHost.InvalidActiveXStateException naming itself if that field is null. Otherwise it forwards
 * its arguments unchanged to the same-named method on ocx and hands back whatever that call
 * returns or writes to out and ref parameters. Nothing here keeps state beyond ocx or validates,
 * converts or defaults an argument, so ranges, indexes and flag meanings are settled by the
 * control alone.
 */
namespace AxBRAVAACXLib
{
    using System.Windows.Forms;

    public partial class AxBravaACXView : AxHost
    {
        /// <summary>
        /// Forwards pageNum, blockIndex and scaleFactor as given. Nothing ties blockIndex to the
        /// count from GetNumberOfBlocks(pageNum) or rejects a zero or negative scaleFactor, so such
        /// values reach the control, and its int result comes back unchanged.
        /// </summary>
        public virtual int ZoomToBlock(int pageNum, int blockIndex, double scaleFactor)
        {
            // The null check runs before ocx is touched. A call made while ocx is null therefore
            // fails with InvalidActiveXStateException carrying the name ZoomToBlock and the
            // MethodInvoke kind, rather than a NullReferenceException with no member name. Every
            // method below repeats this guard with its own name string, so renaming a method means
            // updating that string too.
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ZoomToBlock", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ZoomToBlock(pageNum, blockIndex, scaleFactor);
        }

        /// <summary>
        /// forceRedraw is an int, not a bool, so any value, not only 0 or 1, is passed through; how
        /// it is read is up to the control.
        /// </summary>
        public virtual int ClearBlockColor(int pageNum, int blockIndex, int forceRedraw)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearBlockColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ClearBlockColor(pageNum, blockIndex, forceRedraw);
        }

        /// <summary>
        /// color goes to the control as a raw string; nothing here parses it or checks for null or
        /// empty, so its accepted format is defined only by the control.
        /// </summary>
        public virtual int SetBlockColor(int pageNum, int blockIndex, string color, int forceRedraw)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetBlockColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetBlockColor(pageNum, blockIndex, color, forceRedraw);
        }

        /// <summary>
        /// The string comes straight from the control; any structure inside it has to be parsed by
        /// the caller.
        /// </summary>
        public virtual string GetBlockAttributes(int pageNum, int blockIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetBlockAttributes", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBlockAttributes(pageNum, blockIndex);
        }

        /// <summary>
        /// Callers walking the blocks of a page can use this count as the bound for blockIndex in
        /// the methods above, but none of them enforce it.
        /// </summary>
        public virtual int GetNumberOfBlocks(int pageNum)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetNumberOfBlocks", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNumberOfBlocks(pageNum);
        }

        /// <summary>
        /// Pairs with BXSetPrintScaleRatioValue below; both take printUnitsType first, and it is
        /// never compared with the value from BXGetPrintUnitsType.
        /// </summary>
        public virtual int BXGetPrintScaleRatioValue(int printUnitsType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPrintScaleRatioValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPrintScaleRatioValue(printUnitsType);
        }

        /// <summary>
        /// Void forward, so no status comes back; reading the value again through
        /// BXGetPrintScaleRatioValue is how a caller sees what the control kept.
        /// </summary>
        public virtual void BXSetPrintScaleRatioValue(int printUnitsType, int ratioValue)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXSetPrintScaleRatioValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BXSetPrintScaleRatioValue(printUnitsType, ratioValue);
        }

        /// <summary>
        /// The units type is returned as a bare int; no enum is defined for it here.
        /// </summary>
        public virtual int BXGetPrintUnitsType()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPrintUnitsType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPrintUnitsType();
        }

        /// <summary>
        /// Unlike the cross-reference methods near the end, which take XRefPathTypes, the print
        /// settings use plain ints, so the compiler cannot catch a wrong value.
        /// </summary>
        public virtual void BXSetPrintUnitsType(int printUnitsType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXSetPrintUnitsType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BXSetPrintUnitsType(printUnitsType);
        }

        /// <summary>
        /// The double is returned as the control gives it, with no rounding.
        /// </summary>
        public virtual double BXGetPrintScaleFactor()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPrintScaleFactor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPrintScaleFactor();
        }

        /// <summary>
        /// No range check: zero, negative or NaN values are forwarded as given.
        /// </summary>
        public virtual void BXSetPrintScaleFactor(double printScaleFactor)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXSetPrintScaleFactor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BXSetPrintScaleFactor(printScaleFactor);
        }

        /// <summary>
        /// Another raw int result, paired with the setter below.
        /// </summary>
        public virtual int BXGetPrintScaleType()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPrintScaleType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPrintScaleType();
        }

        /// <summary>
        /// printScaleType is forwarded without checking it against any known set.
        /// </summary>
        public virtual void BXSetPrintScaleType(int printScaleType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXSetPrintScaleType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BXSetPrintScaleType(printScaleType);
        }

        /// <summary>
        /// printerID is passed as is; nothing checks that it appears in the string from
        /// BXGetPrinterIDs, so a null or unknown ID reaches the control.
        /// </summary>
        public virtual void BXSetPrinter(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXSetPrinter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BXSetPrinter(printerID);
        }

        /// <summary>
        /// Orientation, paper source and paper size below are all read and written per printerID,
        /// and each pair forwards the same ID string it is given.
        /// </summary>
        public virtual int BXGetOrientation(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetOrientation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetOrientation(printerID);
        }

        /// <summary>
        /// orientation is forwarded as a raw int after printerID.
        /// </summary>
        public virtual void BXSetOrientation(string printerID, int orientation)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXSetOrientation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BXSetOrientation(printerID, orientation);
        }

        /// <summary>
        /// Returns the control's int for the source of the given printer.
        /// </summary>
        public virtual int BXGetPaperSource(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPaperSource", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPaperSource(printerID);
        }

        /// <summary>
        /// paperSource is not checked against the list from BXGetPaperSourcesEnum.
        /// </summary>
        public virtual void BXSetPaperSource(string printerID, int paperSource)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXSetPaperSource", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BXSetPaperSource(printerID, paperSource);
        }

        /// <summary>
        /// Returns the control's int for the paper size of the given printer.
        /// </summary>
        public virtual int BXGetPaperSize(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPaperSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPaperSize(printerID);
        }

        /// <summary>
        /// paperSize is not checked against the list from BXGetPaperSizesEnum.
        /// </summary>
        public virtual void BXSetPaperSize(string printerID, int paperSize)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXSetPaperSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BXSetPaperSize(printerID, paperSize);
        }

        /// <summary>
        /// Each paper list arrives as one string; nothing here splits it, so callers parse
        /// separators themselves.
        /// </summary>
        public virtual string BXGetPaperSourcesEnum(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPaperSourcesEnum", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPaperSourcesEnum(printerID);
        }

        /// <summary>
        /// Names come as a single string for printerID; matching them to the Enum string is left to
        /// the caller.
        /// </summary>
        public virtual string BXGetPaperSourcesName(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPaperSourcesName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPaperSourcesName(printerID);
        }

        /// <summary>
        /// Same single-string form as the other paper-size queries for this printerID.
        /// </summary>
        public virtual string BXGetPaperSizesValue(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPaperSizesValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPaperSizesValue(printerID);
        }

        /// <summary>
        /// Returned unparsed, like the name and value lists beside it.
        /// </summary>
        public virtual string BXGetPaperSizesEnum(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPaperSizesEnum", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPaperSizesEnum(printerID);
        }

        /// <summary>
        /// Returned unparsed; any pairing with BXGetPaperSizesEnum entries is the caller's work.
        /// </summary>
        public virtual string BXGetPaperSizesName(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPaperSizesName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPaperSizesName(printerID);
        }

        /// <summary>
        /// Takes no printerID, unlike BXGetPrinterName below, which looks a name up by ID.
        /// </summary>
        public virtual string BXGetDefaultPrinterName()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetDefaultPrinterName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetDefaultPrinterName();
        }

        /// <summary>
        /// printerID is forwarded unchanged and the control's string returned as is.
        /// </summary>
        public virtual string BXGetPrinterName(string printerID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPrinterName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPrinterName(printerID);
        }

        /// <summary>
        /// All names come back in one string, not an array.
        /// </summary>
        public virtual string BXGetPrinterNames()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPrinterNames", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPrinterNames();
        }

        /// <summary>
        /// IDs also come back as one string; a caller needing a single printerID for the methods
        /// above has to split it.
        /// </summary>
        public virtual string BXGetPrinterIDs()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXGetPrinterIDs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXGetPrinterIDs();
        }

        /// <summary>
        /// The int result is passed back without interpretation.
        /// </summary>
        public virtual int BXEnumeratePrinters()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BXEnumeratePrinters", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BXEnumeratePrinters();
        }

        /// <summary>
        /// filename goes to the control unchanged; no path or existence check is made here.
        /// </summary>
        public virtual void OpenMarkupStampTemplate(string filename)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("OpenMarkupStampTemplate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenMarkupStampTemplate(filename);
        }

        /// <summary>
        /// Takes a target filename, whereas SaveMarkupStampTemplate below takes none.
        /// </summary>
        public virtual void SaveAsMarkupStampTemplate(string filename)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveAsMarkupStampTemplate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveAsMarkupStampTemplate(filename);
        }

        /// <summary>
        /// No arguments; which file is written depends on the control's own state.
        /// </summary>
        public virtual void SaveMarkupStampTemplate()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveMarkupStampTemplate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveMarkupStampTemplate();
        }

        /// <summary>
        /// canceled is passed by ref, so the caller's variable must be assigned before the call,
        /// and after return it holds whatever the control wrote. promptSave is forwarded as an int.
        /// </summary>
        public virtual void CloseMarkupStampTemplate(int promptSave, ref int canceled)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloseMarkupStampTemplate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseMarkupStampTemplate(promptSave, ref canceled);
        }

        /// <summary>
        /// No arguments and no result; any failure can only surface as an exception from the
        /// control.
        /// </summary>
        public virtual void NewMarkupStampTemplate()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("NewMarkupStampTemplate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewMarkupStampTemplate();
        }

        /// <summary>
        /// All nine results come back through out parameters. If the guard throws, none of them is
        /// assigned, so a caller that catches the exception cannot use those variables without
        /// giving them values itself.
        /// </summary>
        public virtual void GetChangemarkInfo(int index, out string guid, out string title, out string comment, out string author, out string link, out string metadata, out int time, out int pageNum, out int isEditable)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetChangemarkInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetChangemarkInfo(index, out guid, out title, out comment, out author, out link, out metadata, out time, out pageNum, out isEditable);
        }

        /// <summary>
        /// cMID and iDMode go through unchanged; nothing here checks cMID against a GUID read by
        /// GetChangemarkInfo.
        /// </summary>
        public virtual void ExecuteChangemark(string cMID, int iDMode)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExecuteChangemark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExecuteChangemark(cMID, iDMode);
        }

        /// <summary>
        /// No arguments; the printer choice is made inside the control.
        /// </summary>
        public virtual void UseCurrentWindowsDefaultPrinter()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("UseCurrentWindowsDefaultPrinter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UseCurrentWindowsDefaultPrinter();
        }

        /// <summary>
        /// Returns an int rather than a bool, so callers should not assume only 0 and 1.
        /// </summary>
        public virtual int IsFunctionalityLicenseEnabled(int functionID)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("IsFunctionalityLicenseEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsFunctionalityLicenseEnabled(functionID);
        }

        /// <summary>
        /// Mixes int flags (searchForward, matchCase), a short searchPosition and a free-form
        /// searchParams string. All five go through unchanged, and the short result is returned as
        /// is.
        /// </summary>
        public virtual short FindText(string searchString, int searchForward, int matchCase, short searchPosition, string searchParams)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("FindText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.FindText(searchString, searchForward, matchCase, searchPosition, searchParams);
        }

        /// <summary>
        /// Gives its result through an out parameter rather than a return value; it pairs with
        /// SetScaleToDevice below.
        /// </summary>
        public virtual void GetScaleToDevice(out double scaleValue)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetScaleToDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetScaleToDevice(out scaleValue);
        }

        /// <summary>
        /// scaleValue is forwarded without a range check.
        /// </summary>
        public virtual void SetScaleToDevice(double scaleValue)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetScaleToDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetScaleToDevice(scaleValue);
        }

        /// <summary>
        /// Nine values come back through out parameters for pageNumber. The sizes are doubles, the
        /// raster flags and DPI are ints, and the name and metadata are strings, all passed back
        /// exactly as the control sets them.
        /// </summary>
        public virtual void GetBXPageInfo(int pageNumber, out double toInchesScale, out double width, out double height, out int isSingleRaster, out int singleRasterDPI, out int isMonochromeRaster, out string pageName, out string pageMetaData)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetBXPageInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetBXPageInfo(pageNumber, out toInchesScale, out width, out height, out isSingleRaster, out singleRasterDPI, out isMonochromeRaster, out pageName, out pageMetaData);
        }

        /// <summary>
        /// pinIndex is not checked against numPins from GetViewPinsInfo; an out-of-range index
        /// reaches the control.
        /// </summary>
        public virtual void GoToViewPin(int pinIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GoToViewPin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoToViewPin(pinIndex);
        }

        /// <summary>
        /// Both counts come back through out parameters in one call, so they come from the same
        /// moment.
        /// </summary>
        public virtual void GetViewPinsInfo(out int numPins, out int currentPinIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetViewPinsInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetViewPinsInfo(out numPins, out currentPinIndex);
        }

        /// <summary>
        /// customPageWidth and customPageHeight are forwarded even when useCustomPageSize is zero;
        /// nothing here drops them.
        /// </summary>
        public virtual void ExportTiffEx(string filename, string metaDataString, int forceMonochrome, int outputChangemarks, int outputRedactionInfo, int dpi, int viewStateExports, int useCustomPageSize, double customPageWidth, double customPageHeight)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExportTiffEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExportTiffEx(filename, metaDataString, forceMonochrome, outputChangemarks, outputRedactionInfo, dpi, viewStateExports, useCustomPageSize, customPageWidth, customPageHeight);
        }

        /// <summary>
        /// type and quality are shorts passed straight through; no format or quality range is
        /// checked.
        /// </summary>
        public virtual void SaveViewAsEx(string filename, short type, short quality)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveViewAsEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveViewAsEx(filename, type, quality);
        }

        /// <summary>
        /// No arguments; what ends up on the clipboard is decided by the control.
        /// </summary>
        public virtual void CopyPageTextToClipboard()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CopyPageTextToClipboard", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CopyPageTextToClipboard();
        }

        /// <summary>
        /// Seventeen arguments go through in fixed order, with many neighbouring int flags, so
        /// swapping two compiles without warning. The password strings are forwarded as given and
        /// not stored in any field here.
        /// </summary>
        public virtual void ExportPDFEx(string filename, string metaDataString, string ownerPassword, string userPassword, int passwordProtected, int mrkAsPDFAnnotations, int outputChangemarks, int outputRedactionInfo, int doBlockAttributes, int doHyperlinks, int doBookmarks, int doLayers, int pDFRights, int viewStateExports, int useCustomPageSize, double customPageWidth, double customPageHeight)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExportPDFEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExportPDFEx(filename, metaDataString, ownerPassword, userPassword, passwordProtected, mrkAsPDFAnnotations, outputChangemarks, outputRedactionInfo, doBlockAttributes, doHyperlinks, doBookmarks, doLayers, pDFRights, viewStateExports, useCustomPageSize, customPageWidth, customPageHeight);
        }

        /// <summary>
        /// description comes last, after the custom page size doubles, unlike the export methods
        /// above; argument order must match exactly.
        /// </summary>
        public virtual void ExportDWF(string filename, string metaDataString, string password, int passwordProtected, int outputChangemarks, int outputRedactionInfo, int flattenLayers, int viewStateExports, int useCustomPageSize, double customPageWidth, double customPageHeight, string description)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExportDWF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExportDWF(filename, metaDataString, password, passwordProtected, outputChangemarks, outputRedactionInfo, flattenLayers, viewStateExports, useCustomPageSize, customPageWidth, customPageHeight, description);
        }

        /// <summary>
        /// Same two-value out pattern as GetViewPinsInfo, here for auto-saved view states.
        /// </summary>
        public virtual void GetAutoSavedViewStateInfo(out int numViewStates, out int currentViewStateIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetAutoSavedViewStateInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetAutoSavedViewStateInfo(out numViewStates, out currentViewStateIndex);
        }

        /// <summary>
        /// No arguments; whether there is a forward view to move to is decided by the control.
        /// </summary>
        public virtual void ForwardView()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ForwardView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ForwardView();
        }

        /// <summary>
        /// Counterpart of ForwardView, with the same pass-through.
        /// </summary>
        public virtual void BackView()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BackView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BackView();
        }

        /// <summary>
        /// No confirmation or result; GetViewPinsInfo can be read afterwards to see the remaining
        /// count.
        /// </summary>
        public virtual void ClearViewPins()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearViewPins", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearViewPins();
        }

        /// <summary>
        /// Moves relative to the control's current pin; no index is passed.
        /// </summary>
        public virtual void PreviousViewPin()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("PreviousViewPin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PreviousViewPin();
        }

        /// <summary>
        /// Same relative move as PreviousViewPin, in the other direction.
        /// </summary>
        public virtual void NextViewPin()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("NextViewPin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NextViewPin();
        }

        /// <summary>
        /// Adds a pin at the control's current view; no arguments or result.
        /// </summary>
        public virtual void AddViewPin()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddViewPin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddViewPin();
        }

        /// <summary>
        /// No arguments; only counterclockwise rotation is exposed in this group.
        /// </summary>
        public virtual void Rotate90Counterclockwise()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Rotate90Counterclockwise", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Rotate90Counterclockwise();
        }

        /// <summary>
        /// The two-argument TIFF export; ExportTiffEx above adds metadata, DPI and page size
        /// options.
        /// </summary>
        public virtual void ExportTiff(string filename, int forceMonochrome)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExportTiff", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExportTiff(filename, forceMonochrome);
        }

        /// <summary>
        /// Width and height come back through out parameters as doubles, unchanged.
        /// </summary>
        public virtual void GetWorldSpaceDimensions(out double width, out double height)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetWorldSpaceDimensions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetWorldSpaceDimensions(out width, out height);
        }

        /// <summary>
        /// No arguments and no result.
        /// </summary>
        public virtual void ConsolidateMarkups()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ConsolidateMarkups", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ConsolidateMarkups();
        }

        /// <summary>
        /// param1 and param2 are opaque strings to this wrapper, and the string result is returned
        /// without parsing.
        /// </summary>
        public virtual string InvokeCustomIntegrationMethod(string param1, string param2)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InvokeCustomIntegrationMethod", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InvokeCustomIntegrationMethod(param1, param2);
        }

        /// <summary>
        /// Same signature as ExportCSF below; the two differ only in which control method they
        /// call.
        /// </summary>
        public virtual void ExportCSFSilent(string filename, int burnInMarkups)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExportCSFSilent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExportCSFSilent(filename, burnInMarkups);
        }

        /// <summary>
        /// burnInMarkups is forwarded as a raw int.
        /// </summary>
        public virtual void ExportCSF(string filename, int burnInMarkups)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExportCSF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExportCSF(filename, burnInMarkups);
        }

        /// <summary>
        /// keyID, shift and newVal are forwarded without validation.
        /// </summary>
        public virtual void EnableAcceleratorKey(int keyID, int shift, int newVal)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EnableAcceleratorKey", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableAcceleratorKey(keyID, shift, newVal);
        }

        /// <summary>
        /// Reads the state set by EnableAcceleratorKey for the same keyID and shift pair, returned
        /// as a raw int.
        /// </summary>
        public virtual int AcceleratorKeyEnabled(int keyID, int shift)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AcceleratorKeyEnabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AcceleratorKeyEnabled(keyID, shift);
        }

        /// <summary>
        /// No arguments; any dialog or UI comes from the control.
        /// </summary>
        public virtual void ShowPrintCtrl()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ShowPrintCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowPrintCtrl();
        }

        /// <summary>
        /// Clears values set through SetCustomBannerValue; no key is passed, so its scope is
        /// defined by the control.
        /// </summary>
        public virtual void ClearCustomBannerValues()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearCustomBannerValues", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearCustomBannerValues();
        }

        /// <summary>
        /// key and value are forwarded without null or duplicate checks.
        /// </summary>
        public virtual void SetCustomBannerValue(string key, string value)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetCustomBannerValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCustomBannerValue(key, value);
        }

        /// <summary>
        /// Returns the control's string for key as is.
        /// </summary>
        public virtual string GetCustomBannerValue(string key)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCustomBannerValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCustomBannerValue(key);
        }

        /// <summary>
        /// Returns an int from the control; RedactFromScript below takes the same script string.
        /// </summary>
        public virtual int ValidateRedactionScript(string redactionScript)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ValidateRedactionScript", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ValidateRedactionScript(redactionScript);
        }

        /// <summary>
        /// The two-argument PDF export; ExportPDFEx above adds passwords, rights and content flags.
        /// </summary>
        public virtual void ExportPDF(string filename, int mrkAsPDFAnnotations)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ExportPDF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExportPDF(filename, mrkAsPDFAnnotations);
        }

        /// <summary>
        /// No arguments; pairs with CloseCompareFile below in the compare group.
        /// </summary>
        public virtual void ClearCompareAlignment()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearCompareAlignment", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearCompareAlignment();
        }

        /// <summary>
        /// No arguments and no result.
        /// </summary>
        public virtual void CloseCompareFile()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloseCompareFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseCompareFile();
        }

        /// <summary>
        /// localFileName is forwarded without a path check.
        /// </summary>
        public virtual void DownloadOriginalToLocalFile(string localFileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DownloadOriginalToLocalFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DownloadOriginalToLocalFile(localFileName);
        }

        /// <summary>
        /// Returns the control's int result; running ValidateRedactionScript first is not required
        /// by this wrapper.
        /// </summary>
        public virtual int RedactFromScript(string redactionScript)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RedactFromScript", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.RedactFromScript(redactionScript);
        }

        /// <summary>
        /// No arguments; only shows the control's UI.
        /// </summary>
        public virtual void ShowFindAndRedactCtrl()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ShowFindAndRedactCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowFindAndRedactCtrl();
        }

        /// <summary>
        /// pathType is an XRefPathTypes enum, but a C# enum variable can hold any integer cast to
        /// it, and no Enum.IsDefined check is made here.
        /// </summary>
        public virtual void SetXRefWarningLevel(BRAVAACXLib.XRefPathTypes pathType, int level)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetXRefWarningLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetXRefWarningLevel(pathType, level);
        }

        /// <summary>
        /// Reads the level stored per pathType by SetXRefWarningLevel.
        /// </summary>
        public virtual int GetXRefWarningLevel(BRAVAACXLib.XRefPathTypes pathType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetXRefWarningLevel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetXRefWarningLevel(pathType);
        }

        /// <summary>
        /// xRefPath is forwarded as given, with no path normalization.
        /// </summary>
        public virtual void SetXRefPath(BRAVAACXLib.XRefPathTypes pathType, string xRefPath)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetXRefPath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetXRefPath(pathType, xRefPath);
        }

        /// <summary>
        /// Returns the control's string for pathType unchanged.
        /// </summary>
        public virtual string GetXRefPath(BRAVAACXLib.XRefPathTypes pathType)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetXRefPath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetXRefPath(pathType);
        }

        /// <summary>
        /// index is not checked against GetNumberOfLayers, and currentVisibility is a raw int.
        /// </summary>
        public virtual void SetLayerState(int index, int currentVisibility)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetLayerState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLayerState(index, currentVisibility);
        }

        /// <summary>
        /// Returns an int while also filling layerName and defaultVisibility through out
        /// parameters; all three come from one call to the control.
        /// </summary>
        public virtual int GetLayerState(int index, out string layerName, out int defaultVisibility)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetLayerState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLayerState(index, out layerName, out defaultVisibility);
        }

        /// <summary>
        /// Callers looping over layers can use this count as the bound for index in the two methods
        /// above.
        /// </summary>
        public virtual int GetNumberOfLayers()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetNumberOfLayers", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNumberOfLayers();
        }

        /// <summary>
        /// layerData is forwarded as an opaque string; GetLayerData below returns one in the same
        /// raw form.
        /// </summary>
        public virtual void SetLayerData(string layerData)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetLayerData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLayerData(layerData);
        }

        /// <summary>
        /// The string is returned unparsed and could later be handed back to SetLayerData.
        /// </summary>
        public virtual string GetLayerData()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetLayerData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLayerData();
        }
    }
}
