/*
 * Lets code that holds an AxBravaACXView fire its events and hand each one an argument object. The
 * internal Raise methods each forward a sender and an argument to one event of the view, and
 * invoke it only when at least one handler is attached, so raising with no subscribers does
 * nothing. Every other class here is a plain holder of public fields. Most fill those fields by
 * copying constructor parameters in order, with no checks, defaults or conversions; two have no
 * constructor. A caller builds the argument object first and passes that same reference on, so a
 * handler that writes a field changes the object the caller still holds.
 */
namespace AxBRAVAACXLib
{

public partial class AxBravaACXView
{
  /// <summary>
  /// Tests the event for null before invoking, because calling a delegate with no handlers attached
  /// throws NullReferenceException. With one or more handlers, each runs in subscription order with
  /// the same sender and e.
  /// </summary>
  internal void RaiseOnRequestMarkupFileReview(object sender, System.EventArgs e)
  {
    if (RequestMarkupFileReview != null) {
      this.RequestMarkupFileReview(sender, e);
    }
  }

  /// <summary>
  /// Passes e through unchanged, so handlers receive the same
  /// _IBravaACXViewEvents_FileLoadFailureEvent instance the caller built and read its filename
  /// field directly.
  /// </summary>
  internal void RaiseOnFileLoadFailure(object sender, _IBravaACXViewEvents_FileLoadFailureEvent e)
  {
    if (FileLoadFailure != null) {
      this.FileLoadFailure(sender, e);
    }
  }

  /// <summary>
  /// Uses the same guard as the other Raise methods. Here e is a plain System.EventArgs, so the
  /// event carries no data beyond the sender.
  /// </summary>
  internal void RaiseOnCalibrationCompleteEvent(object sender, System.EventArgs e)
  {
    if (CalibrationCompleteEvent != null) {
      this.CalibrationCompleteEvent(sender, e);
    }
  }

  /// <summary>
  /// Forwards the CDL argument exactly as received; its only content is the integer eventID.
  /// </summary>
  internal void RaiseOnCDLEvent(object sender, _IBravaACXViewEvents_CDLEventEvent e)
  {
    if (CDLEvent != null) {
      this.CDLEvent(sender, e);
    }
  }

  /// <summary>
  /// Carries no file name, unlike FileLoaded and FileLoadFailure, whose arguments hold one.
  /// </summary>
  internal void RaiseOnFileClosed(object sender, System.EventArgs e)
  {
    if (FileClosed != null) {
      this.FileClosed(sender, e);
    }
  }

  /// <summary>
  /// Handlers run synchronously on the calling thread, so this returns only after every attached
  /// handler has finished. If one handler throws, the exception propagates to the caller and later
  /// handlers do not run.
  /// </summary>
  internal void RaiseOnFileLoaded(object sender, _IBravaACXViewEvents_FileLoadedEvent e)
  {
    if (FileLoaded != null) {
      this.FileLoaded(sender, e);
    }
  }
}

/// <summary>
/// Bundles five values for a link launch request. The constructor takes them in field order and
/// stores them as given, so a null iD, metadata or target stays null.
/// </summary>
public class _IBravaACXViewEvents_LinkLaunchRequestedEvent
{

  public int linkType;

  public string iD;

  public string metadata;

  /// <summary>
  /// Kept as an int, so the value is copied as a 32-bit number without any conversion.
  /// </summary>
  public int ctrlHandle;

  public string target;

  public _IBravaACXViewEvents_LinkLaunchRequestedEvent(int linkType, string iD, string metadata, int ctrlHandle, string target)
  {
    this.linkType = linkType;
    this.iD = iD;
    this.metadata = metadata;
    this.ctrlHandle = ctrlHandle;
    this.target = target;
  }
}

/// <summary>
/// Mirrors the link request layout, with propertyType and property in place of linkType and target.
/// Because property is a writable public field, a handler can overwrite it on the shared instance.
/// </summary>
public class _IBravaACXViewEvents_MarkupPropertyRequestedEvent
{

  public int propertyType;

  public string iD;

  public string metadata;

  public int ctrlHandle;

  public string property;

  public _IBravaACXViewEvents_MarkupPropertyRequestedEvent(int propertyType, string iD, string metadata, int ctrlHandle, string property)
  {
    this.propertyType = propertyType;
    this.iD = iD;
    this.metadata = metadata;
    this.ctrlHandle = ctrlHandle;
    this.property = property;
  }
}

/// <summary>
/// Holds an event code and a point. x and y are stored as ints with no range check, so negative
/// values pass through unchanged.
/// </summary>
public class _IBravaACXViewEvents_ViewMouseEventEvent
{

  public int eventID;

  public int x;

  public int y;

  public string metadata;

  public _IBravaACXViewEvents_ViewMouseEventEvent(int eventID, int x, int y, string metadata)
  {
    this.eventID = eventID;
    this.x = x;
    this.y = y;
    this.metadata = metadata;
  }
}

/// <summary>
/// promptForPassword is an int, not a bool, and is copied verbatim, so any integer the caller
/// passes is kept.
/// </summary>
public class _IBravaACXViewEvents_FileIsPasswordProtectedEvent
{

  public int passwordType;

  public string filename;

  public int promptForPassword;

  public _IBravaACXViewEvents_FileIsPasswordProtectedEvent(int passwordType, string filename, int promptForPassword)
  {
    this.passwordType = passwordType;
    this.filename = filename;
    this.promptForPassword = promptForPassword;
  }
}

/// <summary>
/// Has the same fields as the view mouse argument plus iD, but the constructor lists iD first, so
/// positional callers must pass it before eventID.
/// </summary>
public class _IBravaACXViewEvents_MarkupEntityMouseEventEvent
{

  public string iD;

  public int eventID;

  public int x;

  public int y;

  public string metadata;

  public _IBravaACXViewEvents_MarkupEntityMouseEventEvent(string iD, int eventID, int x, int y, string metadata)
  {
    this.iD = iD;
    this.eventID = eventID;
    this.x = x;
    this.y = y;
    this.metadata = metadata;
  }
}

/// <summary>
/// displayDlg and reason are public and writable. A handler receiving this shared instance can
/// replace reason, and the caller then sees the new string.
/// </summary>
public class _IBravaACXViewEvents_RedactionReasonRequestedEvent
{

  public string iD;

  public string metadata;

  public int displayDlg;

  public string reason;

  public _IBravaACXViewEvents_RedactionReasonRequestedEvent(string iD, string metadata, int displayDlg, string reason)
  {
    this.iD = iD;
    this.metadata = metadata;
    this.displayDlg = displayDlg;
    this.reason = reason;
  }
}

/// <summary>
/// buttonID is stored without checks, so zero or any negative value is accepted.
/// </summary>
public class _IBravaACXViewEvents_NotifyButtonPressedEvent
{

  public int buttonID;

  public _IBravaACXViewEvents_NotifyButtonPressedEvent(int buttonID)
  {
    this.buttonID = buttonID;
  }
}

/// <summary>
/// This class and the stamp template classes that follow share one shape: a single filename field
/// set by the constructor. They differ only in type, which is what lets a handler tell success,
/// failure, save and close apart.
/// </summary>
public class _IBravaACXViewEvents_MarkupStampEntityLoadFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupStampEntityLoadFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_MarkupStampEntityLoadSuccessEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupStampEntityLoadSuccessEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_MarkupStampTemplateClosedEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupStampTemplateClosedEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_MarkupStampTemplateSavedEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupStampTemplateSavedEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_MarkupStampTemplateLoadFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupStampTemplateLoadFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_MarkupStampTemplateLoadSuccessEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupStampTemplateLoadSuccessEvent(string filename)
  {
    this.filename = filename;
  }
}

/// <summary>
/// Stores cMID as given, so an empty or null identifier is accepted.
/// </summary>
public class _IBravaACXViewEvents_ChangemarkExecutedEvent
{

  public string cMID;

  public _IBravaACXViewEvents_ChangemarkExecutedEvent(string cMID)
  {
    this.cMID = cMID;
  }
}

/// <summary>
/// pageNumber is a plain int with no lower bound enforced, so zero or negative page values are
/// stored as passed.
/// </summary>
public class _IBravaACXViewEvents_InternalBookmarkSelectedEvent
{

  public int pageNumber;

  public string metaDataString;

  public _IBravaACXViewEvents_InternalBookmarkSelectedEvent(int pageNumber, string metaDataString)
  {
    this.pageNumber = pageNumber;
    this.metaDataString = metaDataString;
  }
}

/// <summary>
/// The Hovered class and the Selected class below have identical fields and constructors; only the
/// type name separates them.
/// </summary>
public class _IBravaACXViewEvents_MetadataEntityHoveredEvent
{

  public string info;

  public string entityData;

  public int displayInfo;

  public _IBravaACXViewEvents_MetadataEntityHoveredEvent(string info, string entityData, int displayInfo)
  {
    this.info = info;
    this.entityData = entityData;
    this.displayInfo = displayInfo;
  }
}

public class _IBravaACXViewEvents_MetadataEntitySelectedEvent
{

  public string info;

  public string entityData;

  public int displayInfo;

  public _IBravaACXViewEvents_MetadataEntitySelectedEvent(string info, string entityData, int displayInfo)
  {
    this.info = info;
    this.entityData = entityData;
    this.displayInfo = displayInfo;
  }
}

/// <summary>
/// The export success and failure classes for DWF, TIFF and PDF each hold only the file name. The
/// outcome is carried by which type is used, not by any status field.
/// </summary>
public class _IBravaACXViewEvents_ExportDWFSuccessEvent
{

  public string filename;

  public _IBravaACXViewEvents_ExportDWFSuccessEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_ExportDWFFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_ExportDWFFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_ExportTiffSuccessEvent
{

  public string filename;

  public _IBravaACXViewEvents_ExportTiffSuccessEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_ExportTiffFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_ExportTiffFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

/// <summary>
/// Keeps the print job name as received; no file path or status is stored alongside it.
/// </summary>
public class _IBravaACXViewEvents_PrintJobCompleteEvent
{

  public string jobName;

  public _IBravaACXViewEvents_PrintJobCompleteEvent(string jobName)
  {
    this.jobName = jobName;
  }
}

public class _IBravaACXViewEvents_BeforePasteEvent
{

  /// <summary>
  /// The @ prefix lets the C# keyword continue serve as a field name. The field itself is named
  /// continue and holds an int.
  /// </summary>
  public int @continue;

  public _IBravaACXViewEvents_BeforePasteEvent(int @continue)
  {
    this.@continue = @continue;
  }
}

/// <summary>
/// Identical in layout to the paste argument above, including the escaped continue field.
/// </summary>
public class _IBravaACXViewEvents_BeforeCopyEvent
{

  public int @continue;

  public _IBravaACXViewEvents_BeforeCopyEvent(int @continue)
  {
    this.@continue = @continue;
  }
}

/// <summary>
/// burningMarkup is an int, copied without interpretation.
/// </summary>
public class _IBravaACXViewEvents_RequestExportCSFFilenameEvent
{

  public int burningMarkup;

  public _IBravaACXViewEvents_RequestExportCSFFilenameEvent(int burningMarkup)
  {
    this.burningMarkup = burningMarkup;
  }
}

/// <summary>
/// Holds just an event code, the same single-int shape as the CDL argument further down.
/// </summary>
public class _IBravaACXViewEvents_ControlInitializedEvent
{

  public int eventID;

  public _IBravaACXViewEvents_ControlInitializedEvent(int eventID)
  {
    this.eventID = eventID;
  }
}

/// <summary>
/// messageID, messageText and display are all public and writable, so any code holding the instance
/// can change them after construction.
/// </summary>
public class _IBravaACXViewEvents_RequestInfoMessageDisplayEvent
{

  public int messageID;

  public string messageText;

  public int display;

  public _IBravaACXViewEvents_RequestInfoMessageDisplayEvent(int messageID, string messageText, int display)
  {
    this.messageID = messageID;
    this.messageText = messageText;
    this.display = display;
  }
}

public class _IBravaACXViewEvents_RasterMarkupLoadSuccessEvent
{

  public string filename;

  public _IBravaACXViewEvents_RasterMarkupLoadSuccessEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_RasterMarkupLoadFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_RasterMarkupLoadFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_ExportPDFSuccessEvent
{

  public string filename;

  public _IBravaACXViewEvents_ExportPDFSuccessEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_ExportPDFFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_ExportPDFFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_CompareFileClosedEvent
{

  public string filename;

  public _IBravaACXViewEvents_CompareFileClosedEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_CompareFileLoadFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_CompareFileLoadFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_CompareFileLoadSuccessEvent
{

  public string filename;

  public _IBravaACXViewEvents_CompareFileLoadSuccessEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_DownloadOriginalSuccessEvent
{

  public string filename;

  public _IBravaACXViewEvents_DownloadOriginalSuccessEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_DownloadOriginalFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_DownloadOriginalFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

/// <summary>
/// result is set by the constructor like the other two strings but stays writable, so a handler can
/// assign a new result string onto the same instance.
/// </summary>
public class _IBravaACXViewEvents_ResolveISOBannerStringEvent
{

  public string token;

  public string parameter;

  public string result;

  public _IBravaACXViewEvents_ResolveISOBannerStringEvent(string token, string parameter, string result)
  {
    this.token = token;
    this.parameter = parameter;
    this.result = result;
  }
}

/// <summary>
/// Identifies the changed markup only by markupID; no other detail is stored.
/// </summary>
public class _IBravaACXViewEvents_MarkupEntityModifiedEvent
{

  public string markupID;

  public _IBravaACXViewEvents_MarkupEntityModifiedEvent(string markupID)
  {
    this.markupID = markupID;
  }
}

public class _IBravaACXViewEvents_MarkupEditSavedEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupEditSavedEvent(string filename)
  {
    this.filename = filename;
  }
}

/// <summary>
/// The two button states are held as separate ints, so both can be nonzero at once. Each is copied
/// exactly as given.
/// </summary>
public class _IBravaACXViewEvents_BDTXMouseMoveEvent
{

  public int x;

  public int y;

  public int lButtonDown;

  public int rButtonDown;

  public _IBravaACXViewEvents_BDTXMouseMoveEvent(int x, int y, int lButtonDown, int rButtonDown)
  {
    this.x = x;
    this.y = y;
    this.lButtonDown = lButtonDown;
    this.rButtonDown = rButtonDown;
  }
}

/// <summary>
/// Has no constructor, so the implicit parameterless one leaves x, y and mouseButtonID at 0 until
/// code assigns them, for example through an object initializer.
/// </summary>
public class _IBravaACXViewEvents_BDTXMouseUpEvent
{

  public int x;

  public int y;

  public int mouseButtonID;
}

/// <summary>
/// Has the same fields as the mouse-up class and likewise no constructor, so all three start at 0.
/// </summary>
public class _IBravaACXViewEvents_BDTXMouseDownEvent
{

  public int x;

  public int y;

  public int mouseButtonID;
}

/// <summary>
/// Pairs the file name with a BRAVAACXLib.PublishOutputOptions value stored as passed. The publish
/// failure class and both burn-in classes below use the same two fields.
/// </summary>
public class _IBravaACXViewEvents_PublishSuccessEvent
{

  public string filename;

  public BRAVAACXLib.PublishOutputOptions option;

  public _IBravaACXViewEvents_PublishSuccessEvent(string filename, BRAVAACXLib.PublishOutputOptions option)
  {
    this.filename = filename;
    this.option = option;
  }
}

public class _IBravaACXViewEvents_PublishFailureEvent
{

  public string filename;

  public BRAVAACXLib.PublishOutputOptions option;

  public _IBravaACXViewEvents_PublishFailureEvent(string filename, BRAVAACXLib.PublishOutputOptions option)
  {
    this.filename = filename;
    this.option = option;
  }
}

/// <summary>
/// type is a bare int, stored without validation.
/// </summary>
public class _IBravaACXViewEvents_RequestSaveViewAsEvent
{

  public int type;

  public _IBravaACXViewEvents_RequestSaveViewAsEvent(int type)
  {
    this.type = type;
  }
}

public class _IBravaACXViewEvents_SaveViewAsSuccessEvent
{

  public string filename;

  public _IBravaACXViewEvents_SaveViewAsSuccessEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_SaveViewAsFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_SaveViewAsFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_BurnInSuccessEvent
{

  public string filename;

  public BRAVAACXLib.PublishOutputOptions option;

  public _IBravaACXViewEvents_BurnInSuccessEvent(string filename, BRAVAACXLib.PublishOutputOptions option)
  {
    this.filename = filename;
    this.option = option;
  }
}

public class _IBravaACXViewEvents_BurnInFailureEvent
{

  public string filename;

  public BRAVAACXLib.PublishOutputOptions option;

  public _IBravaACXViewEvents_BurnInFailureEvent(string filename, BRAVAACXLib.PublishOutputOptions option)
  {
    this.filename = filename;
    this.option = option;
  }
}

public class _IBravaACXViewEvents_MarkupLoadFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupLoadFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_MarkupEditClosedEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupEditClosedEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_MarkupEditLoadedEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupEditLoadedEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_MarkupReviewClosedEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupReviewClosedEvent(string filename)
  {
    this.filename = filename;
  }
}

public class _IBravaACXViewEvents_MarkupReviewLoadedEvent
{

  public string filename;

  public _IBravaACXViewEvents_MarkupReviewLoadedEvent(string filename)
  {
    this.filename = filename;
  }
}

/// <summary>
/// contextID is copied as given, zero included.
/// </summary>
public class _IBravaACXViewEvents_DisplayHelpEvent
{

  public int contextID;

  public _IBravaACXViewEvents_DisplayHelpEvent(int contextID)
  {
    this.contextID = contextID;
  }
}

/// <summary>
/// This is the argument type RaiseOnFileLoadFailure forwards. Its filename is whatever string the
/// caller supplied, null included.
/// </summary>
public class _IBravaACXViewEvents_FileLoadFailureEvent
{

  public string filename;

  public _IBravaACXViewEvents_FileLoadFailureEvent(string filename)
  {
    this.filename = filename;
  }
}

/// <summary>
/// Argument forwarded by RaiseOnCDLEvent; eventID is its only field.
/// </summary>
public class _IBravaACXViewEvents_CDLEventEvent
{

  public int eventID;

  public _IBravaACXViewEvents_CDLEventEvent(int eventID)
  {
    this.eventID = eventID;
  }
}

/// <summary>
/// Argument forwarded by RaiseOnFileLoaded; handlers read filename straight from this object.
/// </summary>
public class _IBravaACXViewEvents_FileLoadedEvent
{

  public string filename;

  public _IBravaACXViewEvents_FileLoadedEvent(string filename)
  {
    this.filename = filename;
  }
}
}
