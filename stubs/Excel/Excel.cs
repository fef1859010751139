// Stand-in for Microsoft Excel driven over automation ("Excel.Application"): workbooks are .xls/.xlsx files read and written with NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Excel = Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlVAlign { xlVAlignCenter = -4108 }
	public enum XlHAlign { xlHAlignCenter = -4108 }
	public enum XlSortOrder { xlAscending = 1 }
	public enum XlSortDataOption { xlSortNormal = 0 }
	public enum XlPattern { xlSolid = 1 }
	public enum XlYesNoGuess { xlGuess = 0 }
	public enum XlSortOrientation { xlSortColumns = 1 }
	public enum XlSortMethod { xlPinYin = 1 }

	/// <summary>The callers reach these objects late-bound too (C# dynamic, VB late binding), and write
	/// member names in any case (select, copy, value): members are found by name, case ignored.</summary>
	public class XlObject : DynamicObject
	{
		const BindingFlags Pub = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

		public override bool TryGetMember(GetMemberBinder binder, out object result)
		{
			PropertyInfo p = GetType().GetProperty(binder.Name, Pub);
			result = p?.GetValue(this);
			return p != null;
		}

		public override bool TrySetMember(SetMemberBinder binder, object value)
		{
			PropertyInfo p = GetType().GetProperty(binder.Name, Pub);
			p?.SetValue(this, value);
			return p != null;
		}

		public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
		{
			MethodInfo m = GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.FirstOrDefault(x => string.Equals(x.Name, binder.Name, StringComparison.OrdinalIgnoreCase) && x.GetParameters().Length >= args.Length);
			result = null;
			if (m == null)
				return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] all = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				all[i] = i < args.Length ? args[i] : (ps[i].GetCustomAttribute<ParamArrayAttribute>() != null ? new object[0] : Type.Missing);
			result = m.Invoke(this, all);
			return true;
		}
	}

	public interface Application
	{
		Workbooks Workbooks { get; }
		Application Application { get; }
		int Hwnd { get; }
		bool Visible { get; set; }
		dynamic Selection { get; }
		void Quit();
	}

	[ProgId("Excel.Application")]
	public class ApplicationClass : XlObject, Application
	{
		static int lastHwnd = 0x2000;
		readonly int hwnd = Interlocked.Increment(ref lastHwnd);
		internal Range Clipboard;

		public ApplicationClass()
		{
			Workbooks = new Workbooks(this);
			Screen.Show(this);
		}
		public Workbooks Workbooks { get; }
		public Application Application => this;
		/// <summary>Excel's window: there is none; the number only names this instance for window messages.</summary>
		public int Hwnd => hwnd;
		public bool Visible { get; set; }
		/// <summary>The range last selected (Range.Select, Rows[i].select).</summary>
		public dynamic Selection { get; internal set; }

		/// <summary>Ends this Excel: its open workbooks are closed unsaved and leave the screen.</summary>
		public void Quit()
		{
			foreach (Workbook wb in Workbooks.Books.ToList())
				wb.Close();
			Visible = false;
		}
	}

	/// <summary>Excel's window: while the program waits for the user, each workbook open in a visible Excel is
	/// written under its file's name (a new one as BookN.xls) to the folder XL_SCREEN_DIR names (default:
	/// excel-screen in the temp folder); a closed workbook leaves the screen.</summary>
	internal static class Screen
	{
		static readonly List<WeakReference> apps = new List<WeakReference>();
		static readonly Dictionary<Workbook, KeyValuePair<string, byte[]>> shown = new Dictionary<Workbook, KeyValuePair<string, byte[]>>();
		static readonly Dictionary<Workbook, int> untitled = new Dictionary<Workbook, int>();
		static DateTime last;

		public static string Folder => Environment.GetEnvironmentVariable("XL_SCREEN_DIR") ?? Path.Combine(Path.GetTempPath(), "excel-screen");

		public static void Show(ApplicationClass app)
		{
			lock (apps) {
				// Without a display there is no screen to show on.
				try { if (apps.Count == 0) System.Windows.Forms.Application.Idle += (s, e) => Refresh(); }
				catch (TypeInitializationException) { }
				apps.Add(new WeakReference(app));
			}
		}

		static void Refresh()
		{
			if ((DateTime.Now - last).TotalMilliseconds < 500)
				return;
			last = DateTime.Now;
			foreach (WeakReference w in apps.ToList()) {
				if (!(w.Target is ApplicationClass app) || !app.Visible)
					continue;
				foreach (Workbook wb in app.Workbooks.Books.ToList()) {
					if (wb.FullName == null && !untitled.ContainsKey(wb))
						untitled[wb] = untitled.Count + 1;
					string file = Path.Combine(Folder, wb.FullName != null ? Path.GetFileName(wb.FullName) : "Book" + untitled[wb] + ".xls");
					MemoryStream ms = new MemoryStream();
					wb.Book.Write(ms);
					byte[] bytes = ms.ToArray();
					if (shown.TryGetValue(wb, out KeyValuePair<string, byte[]> old) && old.Key == file && old.Value.SequenceEqual(bytes))
						continue;
					if (old.Key != null && old.Key != file)
						File.Delete(old.Key);
					Directory.CreateDirectory(Folder);
					File.WriteAllBytes(file, bytes);
					shown[wb] = new KeyValuePair<string, byte[]>(file, bytes);
				}
			}
		}

		public static void Closed(Workbook wb)
		{
			if (shown.TryGetValue(wb, out KeyValuePair<string, byte[]> old)) {
				shown.Remove(wb);
				File.Delete(old.Key);
			}
		}
	}

	public class Workbooks : XlObject
	{
		readonly ApplicationClass app;
		internal readonly List<Workbook> Books = new List<Workbook>();
		internal Workbooks(ApplicationClass app) { this.app = app; }

		/// <summary>Opens an .xls or .xlsx file (the format is read from the file).</summary>
		public Workbook Open(string Filename, params object[] options)
		{
			IWorkbook book;
			using (FileStream fs = File.OpenRead(Filename))
				book = WorkbookFactory.Create(fs);
			Workbook wb = new Workbook(app, book, Path.GetFullPath(Filename));
			Books.Add(wb);
			return wb;
		}

		/// <summary>A new workbook of three sheets, Sheet1 to Sheet3, in the .xls format.</summary>
		public Workbook Add(object Template = null)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			for (int i = 1; i <= 3; i++)
				book.CreateSheet("Sheet" + i);
			Workbook wb = new Workbook(app, book, null);
			Books.Add(wb);
			return wb;
		}
	}

	public interface _Workbook
	{
		Sheets Worksheets { get; }
	}

	public class Workbook : XlObject, _Workbook
	{
		internal readonly ApplicationClass App;
		internal readonly IWorkbook Book;
		internal string FullName;
		readonly Dictionary<string, ICellStyle> derived = new Dictionary<string, ICellStyle>();
		readonly Dictionary<string, IFont> fonts = new Dictionary<string, IFont>();

		internal Workbook(ApplicationClass app, IWorkbook book, string fullName)
		{
			App = app;
			Book = book;
			FullName = fullName;
			Worksheets = new Sheets(this);
		}

		public Sheets Worksheets { get; }

		public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
		{
			if (SaveChanges is bool save && save)
				SaveAs(Filename as string ?? FullName);
			App.Workbooks.Books.Remove(this);
			Screen.Closed(this);
		}

		/// <summary>Writes the workbook in its own format (that of the file it came from; .xls for a new one).</summary>
		internal void SaveAs(string fileName)
		{
			using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				Book.Write(fs);
			FullName = Path.GetFullPath(fileName);
		}

		/// <summary>A style like <paramref name="from"/> with one change; made once per style and change.</summary>
		internal ICellStyle Derive(ICellStyle from, string change, Action<ICellStyle> apply)
		{
			from = from ?? Book.GetCellStyleAt(0);
			string key = from.Index + "|" + change;
			if (!derived.TryGetValue(key, out ICellStyle style)) {
				style = Book.CreateCellStyle();
				style.CloneStyleFrom(from);
				apply(style);
				derived[key] = style;
			}
			return style;
		}

		internal IFont BoldFont(ICellStyle style, bool bold)
		{
			IFont f = Book.GetFontAt(style.FontIndex);
			string key = f.Index + "|" + bold;
			if (f.IsBold == bold)
				return f;
			if (!fonts.TryGetValue(key, out IFont n)) {
				n = Book.CreateFont();
				n.FontName = f.FontName;
				n.FontHeight = f.FontHeight;
				n.Color = f.Color;
				n.IsItalic = f.IsItalic;
				n.IsStrikeout = f.IsStrikeout;
				n.Underline = f.Underline;
				n.TypeOffset = f.TypeOffset;
				n.Charset = f.Charset;
				n.IsBold = bold;
				fonts[key] = n;
			}
			return n;
		}

		/// <summary>A style of another workbook copied into this one.</summary>
		internal ICellStyle Import(ICellStyle style, Workbook from)
		{
			if (from == this || style == null)
				return style;
			return Derive(Book.GetCellStyleAt(0), "import" + from.GetHashCode() + "|" + style.Index, s => s.CloneStyleFrom(style));
		}
	}

	public class Sheets : XlObject, IEnumerable
	{
		readonly Workbook wb;
		internal Sheets(Workbook wb) { this.wb = wb; }

		/// <summary>A sheet by number (from 1) or by name (case ignored).</summary>
		public dynamic this[object Index]
		{
			get {
				IWorkbook b = wb.Book;
				int i = Index is string name
					? Enumerable.Range(0, b.NumberOfSheets).Where(k => string.Equals(b.GetSheetName(k), name, StringComparison.OrdinalIgnoreCase)).DefaultIfEmpty(-1).First()
					: Convert.ToInt32(Index) - 1;
				if (i < 0 || i >= b.NumberOfSheets)
					throw new COMException("Worksheet '" + Index + "' not found", unchecked((int)0x8002000B));
				return new Worksheet(wb, b.GetSheetAt(i));
			}
		}

		public int Count => wb.Book.NumberOfSheets;

		/// <summary>A new sheet before Before, after After, or else before the active one; it becomes the active sheet.</summary>
		public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
		{
			IWorkbook b = wb.Book;
			int at = Before is Worksheet before ? b.GetSheetIndex(before.Sheet)
				: After is Worksheet after ? b.GetSheetIndex(after.Sheet) + 1
				: b.ActiveSheetIndex;
			int n = b.NumberOfSheets + 1;
			while (b.GetSheet("Sheet" + n) != null)
				n++;
			ISheet sheet = b.CreateSheet("Sheet" + n);
			b.SetSheetOrder(sheet.SheetName, Math.Min(at, b.NumberOfSheets - 1));
			Worksheet ws = new Worksheet(wb, sheet);
			ws.Activate();
			return ws;
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < wb.Book.NumberOfSheets; i++)
				yield return new Worksheet(wb, wb.Book.GetSheetAt(i));
		}
	}

	public interface _Worksheet
	{
		void Activate();
	}

	public class Worksheet : XlObject, _Worksheet
	{
		internal readonly Workbook Wb;
		internal readonly ISheet Sheet;

		internal Worksheet(Workbook wb, ISheet sheet)
		{
			Wb = wb;
			Sheet = sheet;
		}

		internal int MaxRows => Wb.Book.SpreadsheetVersion.MaxRows;
		internal int MaxColumns => Wb.Book.SpreadsheetVersion.MaxColumns;

		public Application Application => Wb.App;

		public string Name {
			get { return Sheet.SheetName; }
			set { Wb.Book.SetSheetName(Wb.Book.GetSheetIndex(Sheet), value); }
		}

		public Range Cells => new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Cells);
		public Range Rows => new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Rows);
		public Range Columns => new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Columns);
		/// <summary>Range["A2:K2"], Range["J3"], Range["A1", "C4"].</summary>
		public SheetRanges Range => new SheetRanges(this);
		public OLEObjects OLEObjects => new OLEObjects(this);

		public void Activate()
		{
			int i = Wb.Book.GetSheetIndex(Sheet);
			Wb.Book.SetActiveSheet(i);
			Wb.Book.SetSelectedTab(i);
		}

		/// <summary>Pastes the range last copied at the selection (or at A1 when the selection is on another sheet).</summary>
		public void Paste()
		{
			Range src = Wb.App.Clipboard;
			Range at = Wb.App.Selection as Range;
			if (src == null)
				return;
			int dr = at != null && at.Ws.Sheet == Sheet ? at.R1 : 1;
			int dc = at != null && at.Ws.Sheet == Sheet ? at.C1 : 1;
			int lastCol = src.FullRows ? MaxColumns : src.C2;
			for (int r = src.R1; r <= Math.Min(src.R2, src.Ws.Sheet.LastRowNum + 1); r++) {
				IRow from = src.Ws.Sheet.GetRow(r - 1);
				if (from == null)
					continue;
				IRow to = Sheet.GetRow(r - src.R1 + dr - 1) ?? Sheet.CreateRow(r - src.R1 + dr - 1);
				to.Height = from.Height;
				if (src.FullRows && from.RowStyle != null)
					to.RowStyle = Wb.Import(from.RowStyle, src.Ws.Wb);
				foreach (ICell cell in from.Cells.ToList()) {
					int c = cell.ColumnIndex + 1;
					if (c < src.C1 || c > lastCol)
						continue;
					ICell target = to.GetCell(c - src.C1 + dc - 1) ?? to.CreateCell(c - src.C1 + dc - 1);
					Excel.Range.CopyCell(cell, target);
					target.CellStyle = Wb.Import(cell.CellStyle, src.Ws.Wb);
				}
			}
		}

		/// <summary>Saves the workbook holding this sheet.</summary>
		public void SaveAs(string Filename, params object[] options) => Wb.SaveAs(Filename);
	}

	public class SheetRanges
	{
		readonly Worksheet ws;
		internal SheetRanges(Worksheet ws) { this.ws = ws; }

		public Range this[object Cell1, object Cell2 = null]
		{
			get {
				string a = Convert.ToString(Cell1);
				string b = Cell2 == null || Cell2 == Type.Missing ? null : Convert.ToString(Cell2);
				string[] parts = (b == null ? a : a + ":" + b).Split(':');
				CellReference p = new CellReference(parts[0]);
				CellReference q = new CellReference(parts[parts.Length - 1]);
				return new Range(ws, Math.Min(p.Row, q.Row) + 1, Math.Min(p.Col, q.Col) + 1, Math.Max(p.Row, q.Row) + 1, Math.Max(p.Col, q.Col) + 1, RangeKind.Cells);
			}
		}
	}

	/// <summary>The sheet's embedded objects; only removing them all is asked for.</summary>
	public class OLEObjects : XlObject
	{
		readonly Worksheet ws;
		internal OLEObjects(Worksheet ws) { this.ws = ws; }

		public void Delete()
		{
			(ws.Sheet.DrawingPatriarch as HSSFPatriarch)?.Clear();
		}
	}

	public enum RangeKind { Cells, Rows, Columns }

	/// <summary>A block of cells, rows R1..R2 and columns C1..C2 (from 1). Its kind tells how its
	/// indexer and Count count: by cells, by rows (Rows) or by columns (Columns).</summary>
	public class Range : XlObject
	{
		internal readonly Worksheet Ws;
		internal readonly int R1, C1, R2, C2;
		readonly RangeKind kind;

		internal Range(Worksheet ws, int r1, int c1, int r2, int c2, RangeKind kind)
		{
			Ws = ws;
			R1 = r1;
			C1 = c1;
			R2 = r2;
			C2 = c2;
			this.kind = kind;
		}

		internal bool FullRows => C1 == 1 && C2 == Ws.MaxColumns;
		ISheet Sheet => Ws.Sheet;
		IWorkbook Book => Ws.Wb.Book;

		/// <summary>Cells[row, column] within the block; Rows[i] and Columns[j] give one row or column of it.</summary>
		public dynamic this[object RowIndex, object ColumnIndex = null]
		{
			get {
				int i = Convert.ToInt32(RowIndex);
				bool one = ColumnIndex == null || ColumnIndex == Type.Missing;
				if (kind == RangeKind.Rows)
					return new Range(Ws, R1 + i - 1, C1, R1 + i - 1, C2, RangeKind.Cells);
				if (kind == RangeKind.Columns)
					return new Range(Ws, R1, C1 + i - 1, R2, C1 + i - 1, RangeKind.Cells);
				int width = C2 - C1 + 1;
				int r = one ? R1 + (i - 1) / width : R1 + i - 1;
				int c = one ? C1 + (i - 1) % width : C1 + Convert.ToInt32(ColumnIndex) - 1;
				return new Range(Ws, r, c, r, c, RangeKind.Cells);
			}
			set {
				Range cell = this[RowIndex, ColumnIndex];
				cell.Value = value;
			}
		}

		public Range Rows => new Range(Ws, R1, C1, R2, C2, RangeKind.Rows);
		public Range Columns => new Range(Ws, R1, C1, R2, C2, RangeKind.Columns);
		public int Count => kind == RangeKind.Rows ? R2 - R1 + 1 : kind == RangeKind.Columns ? C2 - C1 + 1 : (R2 - R1 + 1) * (C2 - C1 + 1);

		ICell GetCell(int r, int c, bool create)
		{
			IRow row = Sheet.GetRow(r - 1);
			if (row == null && create)
				row = Sheet.CreateRow(r - 1);
			ICell cell = row?.GetCell(c - 1);
			if (cell == null && create)
				cell = row.CreateCell(c - 1);
			return cell;
		}

		/// <summary>The cells of the block: every one of a small block, the existing ones of whole rows or columns.</summary>
		IEnumerable<ICell> EachCell(bool create)
		{
			bool whole = FullRows || R2 == Ws.MaxRows;
			for (int r = R1; r <= Math.Min(R2, Sheet.LastRowNum + 1); r++) {
				IRow row = Sheet.GetRow(r - 1);
				if (whole) {
					if (row != null)
						foreach (ICell cell in row.Cells.Where(x => x.ColumnIndex + 1 >= C1 && x.ColumnIndex + 1 <= C2).ToList())
							yield return cell;
				} else {
					for (int c = C1; c <= C2; c++) {
						ICell cell = GetCell(r, c, create);
						if (cell != null)
							yield return cell;
					}
				}
			}
			if (!whole && create)
				for (int r = Math.Max(R1, Sheet.LastRowNum + 2); r <= R2; r++)
					for (int c = C1; c <= C2; c++)
						yield return GetCell(r, c, true);
		}

		/// <summary>Gives each cell (and each whole row) a style with one change.</summary>
		void Restyle(string change, Func<ICellStyle, Action<ICellStyle>> apply)
		{
			Workbook wb = Ws.Wb;
			if (FullRows)
				for (int r = R1; r <= Math.Min(R2, Math.Max(Sheet.LastRowNum + 1, R1)); r++) {
					IRow row = Sheet.GetRow(r - 1) ?? Sheet.CreateRow(r - 1);
					row.RowStyle = wb.Derive(row.RowStyle, change, apply(row.RowStyle ?? Book.GetCellStyleAt(0)));
				}
			foreach (ICell cell in EachCell(true).ToList())
				cell.CellStyle = wb.Derive(cell.CellStyle, change, apply(cell.CellStyle));
		}

		internal static object Read(ICell cell)
		{
			if (cell == null)
				return null;
			CellType type = cell.CellType;
			if (type == CellType.Formula) {
				CellValue v = cell.Sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator().Evaluate(cell);
				switch (v.CellType) {
					case CellType.Numeric: return v.NumberValue;
					case CellType.String: return v.StringValue;
					case CellType.Boolean: return v.BooleanValue;
					case CellType.Error: return FormulaError.ForInt(v.ErrorValue).String;
					default: return null;
				}
			}
			switch (type) {
				case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)DateUtil.GetJavaDate(cell.NumericCellValue) : cell.NumericCellValue;
				case CellType.String: return cell.StringCellValue;
				case CellType.Boolean: return cell.BooleanCellValue;
				case CellType.Error: return FormulaError.ForInt(cell.ErrorCellValue).String;
				default: return null;
			}
		}

		/// <summary>Writes a value as typing it would: "=..." is a formula, text that reads as a number is a number.</summary>
		void Write(ICell cell, object v)
		{
			if (v is Range r)
				v = r.Value;
			if (v is string s && s.Length > 1 && s[0] == '=')
				cell.SetCellFormula(s.Substring(1));
			else if (v is string t && double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) && !double.IsNaN(d) && !double.IsInfinity(d))
				cell.SetCellValue(d);
			else if (v is string u)
				cell.SetCellValue(u);
			else if (v is bool b)
				cell.SetCellValue(b);
			else if (v is DateTime date) {
				cell.SetCellValue(date);
				if (!DateUtil.IsCellDateFormatted(cell))
					cell.CellStyle = Ws.Wb.Derive(cell.CellStyle, "date", s0 => s0.DataFormat = 14);
			} else if (v == null || v == Type.Missing || v is DBNull)
				cell.SetBlank();
			else
				cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
		}

		internal static void CopyCell(ICell from, ICell to)
		{
			switch (from.CellType) {
				case CellType.Formula: to.SetCellFormula(from.CellFormula); break;
				case CellType.Numeric: to.SetCellValue(from.NumericCellValue); break;
				case CellType.String: to.SetCellValue(from.StringCellValue); break;
				case CellType.Boolean: to.SetCellValue(from.BooleanCellValue); break;
				case CellType.Error: to.SetCellErrorValue(from.ErrorCellValue); break;
				default: to.SetBlank(); break;
			}
		}

		/// <summary>The value of a single cell; a block gives a [row, column] array from 1.</summary>
		public object Value
		{
			get {
				if (R1 == R2 && C1 == C2)
					return Read(GetCell(R1, C1, false));
				object[,] all = (object[,])Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
				for (int r = R1; r <= R2; r++)
					for (int c = C1; c <= C2; c++)
						all[r - R1 + 1, c - C1 + 1] = Read(GetCell(r, c, false));
				return all;
			}
			set {
				foreach (ICell cell in EachCell(true).ToList())
					Write(cell, value);
			}
		}

		public object NumberFormatLocal
		{
			set {
				short f = Book.CreateDataFormat().GetFormat(Convert.ToString(value));
				Restyle("format" + f, s => s0 => s0.DataFormat = f);
			}
		}

		public object HorizontalAlignment
		{
			set {
				int v = Convert.ToInt32(value);
				NPOI.SS.UserModel.HorizontalAlignment a = v == -4108 ? NPOI.SS.UserModel.HorizontalAlignment.Center : v == -4131 ? NPOI.SS.UserModel.HorizontalAlignment.Left : v == -4152 ? NPOI.SS.UserModel.HorizontalAlignment.Right : NPOI.SS.UserModel.HorizontalAlignment.General;
				Restyle("h" + a, s => s0 => s0.Alignment = a);
			}
		}

		public object VerticalAlignment
		{
			set {
				int v = Convert.ToInt32(value);
				NPOI.SS.UserModel.VerticalAlignment a = v == -4108 ? NPOI.SS.UserModel.VerticalAlignment.Center : v == -4160 ? NPOI.SS.UserModel.VerticalAlignment.Top : NPOI.SS.UserModel.VerticalAlignment.Bottom;
				Restyle("v" + a, s => s0 => s0.VerticalAlignment = a);
			}
		}

		public object MergeCells
		{
			set {
				for (int i = Sheet.NumMergedRegions - 1; i >= 0; i--) {
					CellRangeAddress m = Sheet.GetMergedRegion(i);
					if (m.FirstRow <= R2 - 1 && m.LastRow >= R1 - 1 && m.FirstColumn <= C2 - 1 && m.LastColumn >= C1 - 1)
						Sheet.RemoveMergedRegion(i);
				}
				if (Convert.ToBoolean(value) && (R1 != R2 || C1 != C2))
					Sheet.AddMergedRegion(new CellRangeAddress(R1 - 1, R2 - 1, C1 - 1, C2 - 1));
			}
		}

		/// <summary>Width of the block's first column, in characters.</summary>
		public object ColumnWidth
		{
			get { return Sheet.GetColumnWidth(C1 - 1) / 256.0; }
			set {
				for (int c = C1; c <= C2; c++)
					Sheet.SetColumnWidth(c - 1, (int)Math.Round(Convert.ToDouble(value) * 256));
			}
		}

		public Font Font => new Font(this);
		public Interior Interior => new Interior(this);

		internal void SetBold(bool bold) => Restyle("bold" + bold, s => s0 => s0.SetFont(Ws.Wb.BoldFont(s, bold)));

		/// <summary>Fill pattern by number (0 none, 1 solid, ...).</summary>
		internal void SetPattern(int p) => Restyle("pattern" + p, s => s0 => s0.FillPattern = p < 0 ? FillPattern.NoFill : (FillPattern)p);

		/// <summary>Solid fill of an RGB colour given as red + green * 256 + blue * 65536.</summary>
		internal void SetColor(int rgb)
		{
			byte red = (byte)(rgb & 0xFF), green = (byte)((rgb >> 8) & 0xFF), blue = (byte)((rgb >> 16) & 0xFF);
			Restyle("color" + rgb, s => s0 => {
				if (s0 is XSSFCellStyle x)
					x.SetFillForegroundColor(new XSSFColor(new[] { red, green, blue }));
				else
					s0.FillForegroundColor = ((HSSFWorkbook)Book).GetCustomPalette().FindSimilarColor(red, green, blue).Indexed;
				s0.FillPattern = FillPattern.SolidForeground;
			});
		}

		/// <summary>Fill colour from the 56-colour palette: number n is the file's palette entry n + 7.</summary>
		internal void SetColorIndex(int n) => Restyle("colorindex" + n, s => s0 => s0.FillForegroundColor = (short)(n + 7));

		public void Select() => Ws.Wb.App.Selection = this;
		public void Copy() => Ws.Wb.App.Clipboard = this;

		/// <summary>Inserts as many whole rows as the block has above it; the rows below move down and
		/// the new rows take the formats of the row above.</summary>
		public void Insert()
		{
			int n = R2 - R1 + 1;
			if (R1 - 1 <= Sheet.LastRowNum)
				Sheet.ShiftRows(R1 - 1, Sheet.LastRowNum, n, true, false);
			IRow above = R1 > 1 ? Sheet.GetRow(R1 - 2) : null;
			if (above == null)
				return;
			for (int r = R1; r <= R2; r++) {
				IRow row = Sheet.GetRow(r - 1) ?? Sheet.CreateRow(r - 1);
				row.Height = above.Height;
				if (above.RowStyle != null)
					row.RowStyle = above.RowStyle;
				foreach (ICell cell in above.Cells)
					(row.GetCell(cell.ColumnIndex) ?? row.CreateCell(cell.ColumnIndex)).CellStyle = cell.CellStyle;
			}
		}

		/// <summary>Deletes the block's whole rows; the rows below move up.</summary>
		public void Delete()
		{
			int last = Sheet.LastRowNum;
			for (int r = R1; r <= Math.Min(R2, last + 1); r++) {
				IRow row = Sheet.GetRow(r - 1);
				if (row != null)
					Sheet.RemoveRow(row);
			}
			for (int i = Sheet.NumMergedRegions - 1; i >= 0; i--) {
				CellRangeAddress m = Sheet.GetMergedRegion(i);
				if (m.FirstRow <= R2 - 1 && m.LastRow >= R1 - 1)
					Sheet.RemoveMergedRegion(i);
			}
			if (R2 <= last)
				Sheet.ShiftRows(R2, last, -(R2 - R1 + 1));
		}

		bool Filled(int r, int c)
		{
			if (r < 1 || c < 1 || r > Ws.MaxRows || c > Ws.MaxColumns)
				return false;
			ICell cell = GetCell(r, c, false);
			return cell != null && cell.CellType != CellType.Blank && !(cell.CellType == CellType.String && cell.StringCellValue.Length == 0);
		}

		bool AnyFilled(int r1, int r2, int c1, int c2)
		{
			r2 = Math.Min(r2, Sheet.LastRowNum + 1);
			for (int r = Math.Max(r1, 1); r <= r2; r++)
				for (int c = Math.Max(c1, 1); c <= c2; c++)
					if (Filled(r, c))
						return true;
			return false;
		}

		/// <summary>The block around the first cell bounded by empty rows and columns (or the sheet's edges).</summary>
		public Range CurrentRegion
		{
			get {
				int top = R1, bottom = R1, left = C1, right = C1;
				bool grown = true;
				while (grown) {
					grown = false;
					if (top > 1 && AnyFilled(top - 1, top - 1, left - 1, right + 1)) { top--; grown = true; }
					if (bottom < Ws.MaxRows && AnyFilled(bottom + 1, bottom + 1, left - 1, right + 1)) { bottom++; grown = true; }
					if (left > 1 && AnyFilled(top - 1, bottom + 1, left - 1, left - 1)) { left--; grown = true; }
					if (right < Ws.MaxColumns && AnyFilled(top - 1, bottom + 1, right + 1, right + 1)) { right++; grown = true; }
				}
				return new Range(Ws, top, left, bottom, right, RangeKind.Cells);
			}
		}

		/// <summary>Sets each column of the block as wide as its longest text (a CJK character counts two).</summary>
		public void AutoFit()
		{
			for (int c = C1; c <= Math.Min(C2, C1 + 255); c++) {
				int widest = 0;
				for (int r = R1; r <= Math.Min(R2, Sheet.LastRowNum + 1); r++) {
					string text = Convert.ToString(Read(GetCell(r, c, false)), CultureInfo.InvariantCulture) ?? "";
					widest = Math.Max(widest, text.Sum(ch => ch >= 0x2E80 ? 2 : 1));
				}
				if (widest > 0)
					Sheet.SetColumnWidth(c - 1, Math.Min(255, widest + 2) * 256);
			}
		}

		/// <summary>Sorts the rows of the block by up to three key columns (numbers before text, blanks last),
		/// text by Chinese collation (pinyin), case ignored unless MatchCase. Header 0 (guess) leaves the first row
		/// in place when its first key is text over a number; 1 always does. Rows keep their formats.</summary>
		public void Sort(object Key1, object Order1 = null, object Key2 = null, object Type = null, object Order2 = null, object Key3 = null,
			object Order3 = null, object Header = null, object OrderCustom = null, object MatchCase = null, object Orientation = null,
			object SortMethod = null, object DataOption1 = null, object DataOption2 = null, object DataOption3 = null)
		{
			var keys = new List<Tuple<int, int>>();
			foreach (var k in new[] { Tuple.Create(Key1, Order1), Tuple.Create(Key2, Order2), Tuple.Create(Key3, Order3) })
				if (k.Item1 is Range key)
					keys.Add(Tuple.Create(key.C1, k.Item2 is IConvertible o && Convert.ToInt32(o) == 2 ? -1 : 1));
			bool matchCase = MatchCase is bool m && m;
			CompareInfo collation = CultureInfo.GetCultureInfo("zh-CN").CompareInfo;
			int first = R1;
			int header = Header is IConvertible h ? Convert.ToInt32(h) : 2;
			if (keys.Count > 0 && (header == 1 || header == 0 && Read(GetCell(R1, keys[0].Item1, false)) is string && !(Read(GetCell(R1 + 1, keys[0].Item1, false)) is string)))
				first++;
			int last = Math.Min(R2, Sheet.LastRowNum + 1);
			// each row: its cells' contents and styles, column C1 first
			var rows = new List<Tuple<object[], ICell[]>>();
			for (int r = first; r <= last; r++) {
				var keyValues = keys.Select(k => Read(GetCell(r, k.Item1, false))).ToArray();
				var cells = new ICell[C2 - C1 + 1];
				IRow tmp = Sheet.GetRow(r - 1);
				for (int c = C1; c <= Math.Min(C2, C1 + 16383); c++) {
					ICell cell = tmp?.GetCell(c - 1);
					cells[c - C1] = cell;
				}
				rows.Add(Tuple.Create(keyValues, cells));
			}
			Comparison<object> compare = (a, b) => {
				int rank(object x) => x == null || x is string s0 && s0.Length == 0 ? 3 : x is string ? 1 : x is bool ? 2 : 0;
				int ra = rank(a), rb = rank(b);
				if (ra != rb || ra == 3)
					return ra.CompareTo(rb);
				if (ra == 1)
					return collation.Compare((string)a, (string)b, matchCase ? CompareOptions.None : CompareOptions.IgnoreCase);
				return Convert.ToDouble(a is DateTime t ? t.ToOADate() : a).CompareTo(Convert.ToDouble(b is DateTime u ? u.ToOADate() : b));
			};
			var order = rows.Select((row, i) => Tuple.Create(row, i)).ToList();
			order.Sort((x, y) => {
				for (int k = 0; k < keys.Count; k++) {
					object a = x.Item1.Item1[k], b = y.Item1.Item1[k];
					int blanks = compare(a, b);
					int c = blanks != 0 && (a == null || b == null || "".Equals(a) || "".Equals(b)) ? blanks : blanks * keys[k].Item2;
					if (c != 0)
						return c;
				}
				return x.Item2.CompareTo(y.Item2);
			});
			// copy out, then write back in the new order
			var snapshot = order.Select(o => o.Item1.Item2.Select(cell => cell == null ? null : Snap(cell)).ToArray()).ToList();
			for (int i = 0; i < snapshot.Count; i++) {
				IRow row = Sheet.GetRow(first + i - 1) ?? Sheet.CreateRow(first + i - 1);
				for (int c = 0; c < snapshot[i].Length; c++) {
					var s = snapshot[i][c];
					ICell cell = row.GetCell(C1 + c - 1);
					if (s == null) {
						if (cell != null)
							row.RemoveCell(cell);
						continue;
					}
					cell = cell ?? row.CreateCell(C1 + c - 1);
					s(cell);
				}
			}
		}

		/// <summary>What a cell holds, to be put into another cell later.</summary>
		static Action<ICell> Snap(ICell cell)
		{
			ICellStyle style = cell.CellStyle;
			CellType type = cell.CellType;
			object v = type == CellType.Formula ? cell.CellFormula : type == CellType.Numeric ? cell.NumericCellValue : type == CellType.String ? cell.StringCellValue
				: type == CellType.Boolean ? cell.BooleanCellValue : type == CellType.Error ? (object)cell.ErrorCellValue : null;
			return to => {
				if (type == CellType.Formula) to.SetCellFormula((string)v);
				else if (type == CellType.Numeric) to.SetCellValue((double)v);
				else if (type == CellType.String) to.SetCellValue((string)v);
				else if (type == CellType.Boolean) to.SetCellValue((bool)v);
				else if (type == CellType.Error) to.SetCellErrorValue((byte)v);
				else to.SetBlank();
				to.CellStyle = style;
			};
		}
	}

	public class Font : XlObject
	{
		readonly Range range;
		internal Font(Range range) { this.range = range; }

		public object Bold { set { range.SetBold(Convert.ToBoolean(value)); } }
	}

	public class Interior : XlObject
	{
		readonly Range range;
		internal Interior(Range range) { this.range = range; }

		public object Pattern { set { range.SetPattern(Convert.ToInt32(value)); } }
		public object Color { set { range.SetColor(Convert.ToInt32(value)); } }
		public object ColorIndex { set { range.SetColorIndex(Convert.ToInt32(value)); } }
	}
}
