// Stand-in for AutoCAD (the CAD host driven over COM): application, documents, blocks, layers, selection, plotting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AutoCAD
{
    public enum ACAD_COLOR { acByBlock = 0, acRed = 1, acYellow = 2, acGreen = 3, acCyan = 4, acBlue = 5, acMagenta = 6, acWhite = 7, acByLayer = 256 }
    public enum AcPlotType { acExtents = 1, acWindow = 4 }
    public enum AcPlotRotation { ac0degrees = 0, ac90degrees = 1 }
    public enum AcPlotScale { acScaleToFit = 0 }
    public enum AcSaveAsType { acR18_dwg = 24, ac2004_dwg = 24, acR2004_dwg = 24, ac2004_dxf = 25 }
    public enum AcSelect { acSelectionSetWindow = 0, acSelectionSetCrossing = 1 }
    public enum AcPreviewMode { acFullPreview = 1 }
    public enum AcExtendOption { acExtendNone = 0 }

    // The members the program calls through these interface names.
    public interface IAcadDocument
    {
        void Close(object SaveChanges = null, object FileName = null);
        void SaveAs(string FullFileName, object SaveAsType = null, object SecurityParams = null);
    }

    public interface IAcadModelSpace
    {
        AcadLine AddLine(object StartPoint, object EndPoint);
        AcadArc AddArc(object Center, double Radius, double StartAngle, double EndAngle);
        AcadText AddText(string TextString, object InsertionPoint, double Height);
    }

    public interface IAcadLayers
    {
        AcadLayer Add(string Name);
    }

    public class AcadApplicationClass
    {
        public AcadApplicationClass()
        {
            Documents = new AcadDocuments(this);
            Preferences = new AcadPreferences();
            Documents.Add();   // the host starts with an empty drawing
            Screen.Show(this);
        }

        public AcadDocuments Documents { get; private set; }
        public AcadPreferences Preferences { get; private set; }
        public AcadDocument ActiveDocument { get; set; }
        public bool Visible { get; set; }
        // There is no host window: no handle.
        public int HWND { get { return 0; } }

        public void ZoomExtents() { if (ActiveDocument != null) ActiveDocument.View = ActiveDocument.Extents(); }
        public void ZoomWindow(object LowerLeft, object UpperRight)
        {
            var a = Geo.Pt(LowerLeft); var b = Geo.Pt(UpperRight);
            var v = new Box(); v.Add(a[0], a[1]); v.Add(b[0], b[1]);
            ActiveDocument.View = v;
        }
        public void Quit() { foreach (var d in Documents.List.ToList()) d.Close(false); }
    }

    // Paths as a Windows program takes them: backslashes separate folders.
    internal static class Files
    {
        public static string Full(string path) { return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar)); }
    }

    // The host's window: while the program waits for the user, each drawing open in a visible host is shown as a
    // DXF file of the same name (its view in the first comment) in the folder ACAD_SCREEN_DIR names (default:
    // acad-screen in the temp folder); a closed drawing leaves the screen.
    internal static class Screen
    {
        static readonly List<WeakReference> apps = new List<WeakReference>();
        static readonly Dictionary<AcadDocument, string[]> shown = new Dictionary<AcadDocument, string[]>();   // file, text
        static DateTime last;

        public static string Folder { get { return Environment.GetEnvironmentVariable("ACAD_SCREEN_DIR") ?? Path.Combine(Path.GetTempPath(), "acad-screen"); } }

        public static void Show(AcadApplicationClass app)
        {
            lock (apps)
            {
                // Without a display there is no screen to show on.
                try { if (apps.Count == 0) System.Windows.Forms.Application.Idle += (s, e) => Refresh(false); }
                catch (TypeInitializationException) { }
                apps.Add(new WeakReference(app));
            }
        }

        public static void Refresh(bool now)
        {
            if (!now && (DateTime.Now - last).TotalMilliseconds < 500) return;
            last = DateTime.Now;
            foreach (var w in apps.ToList())
            {
                var app = w.Target as AcadApplicationClass;
                if (app == null || !app.Visible) continue;
                foreach (var d in app.Documents.List.ToList())
                {
                    var v = d.View ?? d.Extents();
                    var text = Dxf.Text(d, new[] { "view=" + (v.Empty ? "empty" : string.Join(",", new[] { v.X0, v.Y0, v.X1, v.Y1 }.Select(Geo.F))) }, null);
                    var file = Path.Combine(Folder, d.Name);
                    string[] old;
                    if (shown.TryGetValue(d, out old) && old[0] == file && old[1] == text) continue;
                    if (old != null && old[0] != file) File.Delete(old[0]);
                    Directory.CreateDirectory(Folder);
                    File.WriteAllText(file, text);
                    shown[d] = new[] { file, text };
                }
            }
        }

        public static void Closed(AcadDocument d)
        {
            string[] old;
            if (shown.TryGetValue(d, out old)) { shown.Remove(d); File.Delete(old[0]); }
        }
    }

    public class AcadPreferences
    {
        public AcadPreferencesDisplay Display { get; } = new AcadPreferencesDisplay();
    }

    public class AcadPreferencesDisplay
    {
        public uint GraphicsWinModelBackgrndColor { get; set; }
    }

    public class AcadDocuments
    {
        internal readonly List<AcadDocument> List = new List<AcadDocument>();
        readonly AcadApplicationClass app;
        int untitled;
        internal AcadDocuments(AcadApplicationClass a) { app = a; }

        public int Count { get { return List.Count; } }
        public AcadDocument Item(object Index) { return Index is string s ? List.First(d => string.Equals(d.Name, s, StringComparison.OrdinalIgnoreCase)) : List[Convert.ToInt32(Index)]; }

        // A new drawing from a template: the template's drawing when such a file exists, else an empty one.
        public AcadDocument Add(object TemplateName = null)
        {
            var d = new AcadDocument(app) { FullName = Path.Combine(Directory.GetCurrentDirectory(), "Drawing" + (++untitled) + ".dwg") };
            var t = TemplateName as string;
            if (!string.IsNullOrEmpty(t) && File.Exists(Files.Full(t))) Dxf.Read(d, Files.Full(t));
            return Activate(d);
        }

        public AcadDocument Open(string Name, object ReadOnly = null, object Password = null)
        {
            var full = Files.Full(Name);
            if (!File.Exists(full)) throw new FileNotFoundException("drawing not found", full);
            var d = new AcadDocument(app) { FullName = full };
            Dxf.Read(d, full);
            return Activate(d);
        }

        AcadDocument Activate(AcadDocument d) { List.Add(d); app.ActiveDocument = d; return d; }
    }

    public class AcadDocument : IAcadDocument
    {
        readonly Dictionary<long, AcadObject> objects = new Dictionary<long, AcadObject>();
        readonly Dictionary<string, object> vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "BACKGROUNDPLOT", (short)2 }, { "FILLETRAD", 0.0 } };
        long nextId = 0x20;
        internal double DimText = 2.5;
        internal double[] InsBase = new double[3];
        internal Box View;
        internal readonly List<string> Commands = new List<string>();

        internal AcadDocument(AcadApplicationClass app)
        {
            Application = app;
            Blocks = new AcadBlocks(this);
            ModelSpace = new AcadModelSpace { Name = "*Model_Space" };
            Blocks.Attach(ModelSpace);
            Layers = new AcadLayers(this);
            ActiveLayer = Layers.Add("0");
            SelectionSets = new AcadSelectionSets(this);
            Groups = new AcadGroups();
            ActiveLayout = new AcadLayout();
            Plot = new AcadPlot(this);
        }

        public AcadApplicationClass Application { get; private set; }
        public string FullName { get; internal set; }
        public string Name { get { return System.IO.Path.GetFileName(FullName); } }
        public string Path { get { return System.IO.Path.GetDirectoryName(FullName); } }
        public AcadModelSpace ModelSpace { get; private set; }
        public AcadBlocks Blocks { get; private set; }
        public AcadLayers Layers { get; private set; }
        public AcadLayer ActiveLayer { get; set; }
        public AcadSelectionSets SelectionSets { get; private set; }
        public AcadGroups Groups { get; private set; }
        public AcadLayout ActiveLayout { get; private set; }
        public AcadPlot Plot { get; private set; }
        public int Width { get; set; } = 800;
        public int Height { get; set; } = 600;

        internal T Register<T>(T o) where T : AcadObject { o.Doc = this; o.Id = nextId++; objects[o.Id] = o; return o; }
        internal void Forget(AcadObject o) { objects.Remove(o.Id); SelectionSets.Drop(o); }
        internal long HandleSeed { get { return nextId; } }

        public AcadObject ObjectIdToObject(long ObjectID)
        {
            AcadObject o;
            if (!objects.TryGetValue(ObjectID, out o)) throw new ArgumentException("no object with id " + ObjectID);
            return o;
        }

        internal Box Extents() { var b = new Box(); foreach (var e in ModelSpace.Items) b.Add(e.Bounds()); return b; }

        public object GetVariable(string Name)
        {
            if (Name.Equals("extmin", StringComparison.OrdinalIgnoreCase) || Name.Equals("extmax", StringComparison.OrdinalIgnoreCase))
            {
                var b = Extents();
                if (b.Empty) b = new Box { X0 = 1e20, Y0 = 1e20, X1 = -1e20, Y1 = -1e20 };
                return Name.ToLowerInvariant() == "extmin" ? new[] { b.X0, b.Y0, 0.0 } : new[] { b.X1, b.Y1, 0.0 };
            }
            if (Name.Equals("DWGNAME", StringComparison.OrdinalIgnoreCase)) return this.Name;
            object v;
            if (!vars.TryGetValue(Name, out v)) throw new ArgumentException("unknown system variable " + Name);
            return v;
        }

        public void SetVariable(string Name, object Value) { vars[Name] = Value; }

        public void SendCommand(string Command) { Commands.Add(Command); CommandLine.Run(this, Command); }

        public void Save() { Dxf.Write(this, FullName); }

        // The type's extension is added to a name that lacks it; the document then carries the new name.
        public void SaveAs(string FullFileName, object SaveAsType = null, object SecurityParams = null)
        {
            var ext = SaveAsType is AcSaveAsType t && t == AcSaveAsType.ac2004_dxf ? ".dxf" : ".dwg";
            var full = Files.Full(FullFileName);
            if (!full.EndsWith(ext, StringComparison.OrdinalIgnoreCase)) full += ext;
            Dxf.Write(this, full);
            FullName = full;
        }

        public void Close(object SaveChanges = null, object FileName = null)
        {
            if (SaveChanges is bool b && b) { if (FileName is string f) SaveAs(f); else Save(); }
            Application.Documents.List.Remove(this);
            Screen.Closed(this);
            if (Application.ActiveDocument == this) Application.ActiveDocument = Application.Documents.List.LastOrDefault();
        }
    }

    public class AcadBlock : AcadObject, IAcadModelSpace
    {
        internal readonly List<AcadEntity> Items = new List<AcadEntity>();
        internal double[] Base = new double[3];
        public string Name { get; internal set; }
        public int Count { get { return Items.Count; } }
        public object Origin { get { return Base.Clone(); } }

        public AcadEntity Item(object Index) { return Items[Convert.ToInt32(Index)]; }

        // Entities made here go on the active layer; entities read from a file keep their own.
        internal T Append<T>(T e, bool onActiveLayer = true) where T : AcadEntity
        {
            Doc.Register(e);
            e.Owner = this;
            if (onActiveLayer) e.layer = Doc.ActiveLayer.Name;
            Items.Add(e);
            return e;
        }

        public AcadLine AddLine(object StartPoint, object EndPoint) { return Append(new AcadLine { P1 = Geo.Pt(StartPoint), P2 = Geo.Pt(EndPoint) }); }
        public AcadCircle AddCircle(object Center, double Radius) { return Append(new AcadCircle { C = Geo.Pt(Center), R = Radius }); }
        public AcadArc AddArc(object Center, double Radius, double StartAngle, double EndAngle) { return Append(new AcadArc { C = Geo.Pt(Center), R = Radius, A0 = Geo.Norm(StartAngle), A1 = Geo.Norm(EndAngle) }); }
        public AcadText AddText(string TextString, object InsertionPoint, double Height) { return Append(new AcadText { S = TextString, P = Geo.Pt(InsertionPoint), H = Height }); }
        public Acad3DSolid AddBox(object Origin, double Length, double Width, double Height) { return Append(new Acad3DSolid { C = Geo.Pt(Origin), L = Length, W = Width, H = Height }); }
        internal AcadLWPolyline AddPolyline(IEnumerable<double[]> pts, bool closed) { return Append(new AcadLWPolyline { V = pts.Select(p => new[] { p[0], p[1], p.Length > 2 ? p[2] : 0 }).ToList(), closed = closed }); }

        // Regions from the closed loops the given curves make: each loop of joined ends becomes one region.
        public object AddRegion(object ObjectList)
        {
            var curves = ((Array)ObjectList).Cast<object>().Where(o => o is AcadLine || o is AcadArc || o is AcadCircle || o is AcadEllipse || o is AcadLWPolyline).Cast<AcadEntity>().ToList();
            var made = new List<object>();
            foreach (var loop in Shape.Loops(curves))
            {
                var r = Append(new AcadRegion());
                r.Edges = loop.Select(e => e.Copy()).ToList();
                made.Add(r);
            }
            return made.ToArray();
        }

        // Name is a block of this drawing or a drawing file, whose contents become the block of that file's name.
        public AcadBlockReference InsertBlock(object InsertionPoint, string Name, double Xscale, double Yscale, double ZScale, double Rotation, object Password = null)
        {
            var key = Name;
            if (Doc.Blocks.Find(Name) == null)
            {
                key = System.IO.Path.GetFileNameWithoutExtension(Name);
                if (Doc.Blocks.Find(key) == null) Doc.Blocks.FromFile(key, Name);
            }
            return Append(new AcadBlockReference { name = key, P = Geo.Pt(InsertionPoint), S = Xscale, Rot = Rotation });
        }
    }

    public class AcadModelSpace : AcadBlock { }

    public class AcadBlocks
    {
        readonly AcadDocument doc;
        internal readonly List<AcadBlock> List = new List<AcadBlock>();
        internal AcadBlocks(AcadDocument d) { doc = d; }
        public int Count { get { return List.Count; } }
        public AcadBlock Item(object Index) { return Index is string s ? Find(s) ?? throw new ArgumentException("no block " + s) : List[Convert.ToInt32(Index)]; }
        internal AcadBlock Find(string name) { return List.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase)); }
        internal AcadBlock Attach(AcadBlock b) { doc.Register(b); List.Add(b); return b; }

        // A drawing file read as a block definition: its model space entities, its own blocks and layers come along.
        internal void FromFile(string name, string path)
        {
            var src = new AcadDocument(doc.Application) { FullName = Files.Full(path) };
            Dxf.Read(src, src.FullName);
            foreach (var l in src.Layers.List) doc.Layers.Add(l.Name).colorIndex = l.colorIndex;
            foreach (var b in src.Blocks.List.Skip(1)) if (Find(b.Name) == null) Copy(b, b.Name);
            Copy(src.ModelSpace, name).Base = (double[])src.InsBase.Clone();
        }

        AcadBlock Copy(AcadBlock from, string name)
        {
            var b = Attach(new AcadBlock { Name = name, Base = (double[])from.Base.Clone() });
            foreach (var e in from.Items) b.Append(e.Copy(), false);
            return b;
        }
    }

    public class AcadLayer : AcadObject
    {
        internal int colorIndex = 7;
        public override string ObjectName { get { return "AcDbLayerTableRecord"; } }
        public string Name { get; internal set; }
        public ACAD_COLOR color { get { return (ACAD_COLOR)colorIndex; } set { colorIndex = (int)value; } }
    }

    public class AcadLayers : IAcadLayers
    {
        readonly AcadDocument doc;
        internal readonly List<AcadLayer> List = new List<AcadLayer>();
        internal AcadLayers(AcadDocument d) { doc = d; }
        public int Count { get { return List.Count; } }
        public AcadLayer Item(object Index) { return Index is string s ? List.First(l => l.Name == s) : List[Convert.ToInt32(Index)]; }
        public AcadLayer Add(string Name)
        {
            var l = List.FirstOrDefault(x => string.Equals(x.Name, Name, StringComparison.OrdinalIgnoreCase));
            if (l == null) { l = doc.Register(new AcadLayer { Name = Name }); List.Add(l); }
            return l;
        }
    }

    public class AcadSelectionSet
    {
        readonly AcadDocument doc;
        internal readonly List<AcadEntity> Items = new List<AcadEntity>();
        internal AcadSelectionSet(AcadDocument d, string name) { doc = d; Name = name; }
        public string Name { get; private set; }
        public int Count { get { return Items.Count; } }
        public AcadEntity Item(object Index) { return Items[Convert.ToInt32(Index)]; }
        public void Clear() { Items.Clear(); }
        public void Delete() { doc.SelectionSets.List.Remove(this); }

        // Window: entities wholly inside; crossing: entities inside or touching. A filter is group codes 0 (type) and 8 (layer).
        public void Select(AcSelect Mode, object Point1 = null, object Point2 = null, object FilterType = null, object FilterData = null)
        {
            var a = Geo.Pt(Point1); var b = Geo.Pt(Point2);
            double x0 = Math.Min(a[0], b[0]), y0 = Math.Min(a[1], b[1]), x1 = Math.Max(a[0], b[0]), y1 = Math.Max(a[1], b[1]);
            foreach (var e in doc.ModelSpace.Items)
            {
                if (Items.Contains(e) || !Passes(e, FilterType as Array, FilterData as Array)) continue;
                var ps = e.Prims();
                if (ps.Count == 0) continue;
                var bb = Geo.BoxOf(ps);
                bool hit = Mode == AcSelect.acSelectionSetWindow
                    ? Geo.In(bb.X0, bb.Y0, x0, y0, x1, y1) && Geo.In(bb.X1, bb.Y1, x0, y0, x1, y1)
                    : ps.Any(p => p.Touches(x0, y0, x1, y1));
                if (hit) Items.Add(e);
            }
        }

        static bool Passes(AcadEntity e, Array types, Array data)
        {
            if (types == null || data == null) return true;
            for (int i = 0; i < types.Length; i++)
            {
                var want = Convert.ToString(data.GetValue(i));
                int code = Convert.ToInt32(types.GetValue(i));
                if (code == 0 && !want.Split(',').Any(w => string.Equals(w.Trim(), e.Dxf, StringComparison.OrdinalIgnoreCase))) return false;
                if (code == 8 && !want.Split(',').Any(w => string.Equals(w.Trim(), e.layer, StringComparison.OrdinalIgnoreCase))) return false;
            }
            return true;
        }
    }

    public class AcadSelectionSets
    {
        readonly AcadDocument doc;
        internal readonly List<AcadSelectionSet> List = new List<AcadSelectionSet>();
        internal AcadSelectionSets(AcadDocument d) { doc = d; }
        public int Count { get { return List.Count; } }
        public AcadSelectionSet Add(string Name)
        {
            if (List.Any(s => s.Name == Name)) throw new ArgumentException("a selection set named " + Name + " exists");
            var s2 = new AcadSelectionSet(doc, Name);
            List.Add(s2);
            return s2;
        }
        public AcadSelectionSet Item(object Index) { return Index is string s ? List.FirstOrDefault(x => x.Name == s) ?? throw new ArgumentException("no selection set " + s) : List[Convert.ToInt32(Index)]; }
        internal void Drop(AcadObject o) { foreach (var s in List) s.Items.Remove(o as AcadEntity); }
    }

    public class AcadGroup : AcadObject
    {
        internal readonly List<AcadEntity> Items = new List<AcadEntity>();
        internal AcadGroups Groups;
        public override string ObjectName { get { return "AcDbGroup"; } }
        public string Name { get; internal set; }
        public int Count { get { return Items.Count; } }
        public AcadEntity Item(object Index) { return Items[Convert.ToInt32(Index)]; }
        public void RemoveItems(object Objects) { foreach (var o in (Array)Objects) Items.Remove(o as AcadEntity); }
        public override void Delete() { Groups.List.Remove(this); base.Delete(); }
    }

    public class AcadGroups
    {
        internal readonly List<AcadGroup> List = new List<AcadGroup>();
        public int Count { get { return List.Count; } }
        public AcadGroup Item(object Index) { return Index is string s ? List.First(g => g.Name == s) : List[Convert.ToInt32(Index)]; }
    }

    public class AcadLayout
    {
        internal double[] Window;
        public string ConfigName { get; set; } = "None";
        public string CanonicalMediaName { get; set; } = "A4";
        public AcPlotType PlotType { get; set; } = AcPlotType.acExtents;
        public AcPlotRotation PlotRotation { get; set; }
        public AcPlotScale StandardScale { get; set; }
        public bool CenterPlot { get; set; }
        public void SetWindowToPlot(object LowerLeft, object UpperRight)
        {
            var a = (Array)LowerLeft; var b = (Array)UpperRight;
            Window = new[] { Convert.ToDouble(a.GetValue(0)), Convert.ToDouble(a.GetValue(1)), Convert.ToDouble(b.GetValue(0)), Convert.ToDouble(b.GetValue(1)) };
        }
    }

    // The plot device: each plot is one DXF file of what was plotted, its settings in the file's comments,
    // in the folder named by ACAD_PLOT_DIR (default: acad-plots in the temp folder).
    public class AcadPlot
    {
        readonly AcadDocument doc;
        internal AcadPlot(AcadDocument d) { doc = d; }
        public bool QuietErrorMode { get; set; }
        public int NumberOfCopies { get; set; } = 1;

        public static string Folder { get { return Environment.GetEnvironmentVariable("ACAD_PLOT_DIR") ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "acad-plots"); } }

        public void DisplayPlotPreview(AcPreviewMode Preview) { doc.Commands.Add("preview " + Preview); }

        public bool PlotToDevice(object PlotConfig = null)
        {
            var lay = doc.ActiveLayout;
            var device = PlotConfig as string ?? lay.ConfigName;
            Directory.CreateDirectory(Folder);
            var stem = System.IO.Path.Combine(Folder, System.IO.Path.GetFileNameWithoutExtension(doc.Name));
            int n = 1;
            while (File.Exists(stem + "-" + n + ".dxf")) n++;
            var w = lay.Window;
            var head = new List<string>
            {
                "plot of " + doc.FullName,
                "device=" + device, "media=" + lay.CanonicalMediaName, "rotation=" + lay.PlotRotation, "type=" + lay.PlotType,
                "scale=" + lay.StandardScale, "center=" + lay.CenterPlot, "copies=" + NumberOfCopies,
                "window=" + (lay.PlotType == AcPlotType.acWindow && w != null ? string.Join(",", w.Select(Geo.F)) : "extents"),
            };
            Func<AcadEntity, bool> shown = e => true;
            if (lay.PlotType == AcPlotType.acWindow && w != null)
                shown = e => e.Prims().Any(p => p.Touches(Math.Min(w[0], w[2]), Math.Min(w[1], w[3]), Math.Max(w[0], w[2]), Math.Max(w[1], w[3])));
            Dxf.Write(doc, stem + "-" + n + ".dxf", head, shown);
            return true;
        }
    }
}
