// Stand-in for AutoCAD (the CAD host driven over COM): the drawing objects a document holds in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoCAD
{
    public class AcadObject
    {
        internal AcadDocument Doc;
        internal AcadBlock Owner;
        internal long Id;

        public virtual string ObjectName { get { return "AcDbObject"; } }
        public long ObjectID { get { return Id; } }
        public AcadDocument Document { get { return Doc; } }

        public virtual void Delete()
        {
            if (Owner != null) Owner.Items.Remove(this as AcadEntity);
            if (Doc != null) Doc.Forget(this);
            Owner = null;
        }
    }

    public class AcadAcCmColor
    {
        public int Red { get; private set; }
        public int Green { get; private set; }
        public int Blue { get; private set; }
        internal int Index = 256;

        public void SetRGB(int Red, int Green, int Blue) { this.Red = Red; this.Green = Green; this.Blue = Blue; Index = -1; }
    }

    public class AcadEntity : AcadObject
    {
        internal string layer = "0";
        internal int colorIndex = 256;
        internal int[] rgb;

        public string Layer { get { return layer; } set { layer = value; if (Doc != null) Doc.Layers.Add(value); } }
        public ACAD_COLOR color { get { return (ACAD_COLOR)colorIndex; } set { colorIndex = (int)value; rgb = null; } }

        // A colour given by index has the RGB of that index; ByLayer and ByBlock have none of their own.
        public AcadAcCmColor TrueColor
        {
            get
            {
                var c = new AcadAcCmColor();
                var v = rgb ?? Aci.Rgb(colorIndex);
                if (v != null) c.SetRGB(v[0], v[1], v[2]);
                c.Index = rgb != null ? -1 : colorIndex;
                return c;
            }
            set
            {
                if (value.Index >= 0) color = (ACAD_COLOR)value.Index;
                else { colorIndex = Aci.Nearest(value.Red, value.Green, value.Blue); rgb = new[] { value.Red, value.Green, value.Blue }; }
            }
        }

        internal virtual string Dxf { get { return "ENTITY"; } }
        internal virtual List<Prim> Prims() { return new List<Prim>(); }
        internal virtual void Move(Xf t) { }
        internal virtual AcadEntity Copy() { return (AcadEntity)MemberwiseClone(); }

        internal Box Bounds() { return Geo.BoxOf(Prims()); }

        public void GetBoundingBox(out object MinPoint, out object MaxPoint)
        {
            var b = Bounds();
            if (b.Empty) throw new InvalidOperationException("the object has no extents");
            MinPoint = new[] { b.X0, b.Y0, 0.0 };
            MaxPoint = new[] { b.X1, b.Y1, 0.0 };
        }

        public object IntersectWith(object IntersectObject, AcExtendOption option)
        {
            var other = (AcadEntity)IntersectObject;
            var pts = new List<double>();
            foreach (var a in Prims())
                foreach (var b in other.Prims())
                    foreach (var p in Geo.Cross(a, b, false))
                    {
                        bool seen = false;
                        for (int i = 0; i < pts.Count; i += 3) seen |= Geo.Len(pts[i] - p[0], pts[i + 1] - p[1]) < 1e-9;
                        if (!seen) pts.AddRange(p);
                    }
            return pts.ToArray();
        }

        public void Rotate(object BasePoint, double RotationAngle)
        {
            var b = Geo.Pt(BasePoint);
            Move(new Xf { Bx = b[0], By = b[1], Tx = b[0], Ty = b[1], Rot = RotationAngle });
        }

        // Explode: the pieces join the owner's entities and come back as an array; the entity itself stays.
        internal virtual IEnumerable<AcadEntity> Pieces() { return null; }

        // The program also asks for this spelling through reflection, which is case-sensitive.
        public object explode()
        {
            var parts = Pieces();
            if (parts == null) throw new InvalidOperationException(ObjectName + " cannot be exploded");
            return Adopt(parts);
        }

        internal object Adopt(IEnumerable<AcadEntity> parts)
        {
            var made = new List<object>();
            foreach (var e in parts) made.Add(Owner.Append(e, false));
            return made.ToArray();
        }
    }

    public class AcadLine : AcadEntity
    {
        internal double[] P1 = new double[3], P2 = new double[3];
        public override string ObjectName { get { return "AcDbLine"; } }
        internal override string Dxf { get { return "LINE"; } }
        public object StartPoint { get { return P1.Clone(); } set { P1 = Geo.Pt(value); } }
        public object EndPoint { get { return P2.Clone(); } set { P2 = Geo.Pt(value); } }
        public double Length { get { return Geo.Len(P2[0] - P1[0], P2[1] - P1[1]); } }
        public double Angle { get { return Geo.Norm(Math.Atan2(P2[1] - P1[1], P2[0] - P1[0])); } }
        internal override List<Prim> Prims() { return new List<Prim> { Prim.Seg(P1[0], P1[1], P2[0], P2[1]) }; }
        internal override void Move(Xf t) { P1 = t.P(P1); P2 = t.P(P2); }
    }

    public class AcadCircle : AcadEntity
    {
        internal double[] C = new double[3];
        internal double R;
        public override string ObjectName { get { return "AcDbCircle"; } }
        internal override string Dxf { get { return "CIRCLE"; } }
        public object Center { get { return C.Clone(); } set { C = Geo.Pt(value); } }
        public double Radius { get { return R; } set { R = value; } }
        public double Diameter { get { return 2 * R; } set { R = value / 2; } }
        public double Circumference { get { return 2 * Math.PI * R; } }
        public double Area { get { return Math.PI * R * R; } }
        internal override List<Prim> Prims() { return new List<Prim> { Prim.Arc(C[0], C[1], R, 0, 2 * Math.PI) }; }
        internal override void Move(Xf t) { C = t.P(C); R *= t.S; }
    }

    public class AcadArc : AcadEntity
    {
        internal double[] C = new double[3];
        internal double R, A0, A1;
        public override string ObjectName { get { return "AcDbArc"; } }
        internal override string Dxf { get { return "ARC"; } }
        public object Center { get { return C.Clone(); } set { C = Geo.Pt(value); } }
        public double Radius { get { return R; } set { R = value; } }
        public double StartAngle { get { return A0; } set { A0 = Geo.Norm(value); } }
        public double EndAngle { get { return A1; } set { A1 = Geo.Norm(value); } }
        public double TotalAngle { get { var s = Geo.Norm(A1 - A0); return s < 1e-12 ? 2 * Math.PI : s; } }
        public double ArcLength { get { return R * TotalAngle; } }
        public object StartPoint { get { return new[] { C[0] + R * Math.Cos(A0), C[1] + R * Math.Sin(A0), C[2] }; } }
        public object EndPoint { get { return new[] { C[0] + R * Math.Cos(A1), C[1] + R * Math.Sin(A1), C[2] }; } }
        /// <summary>The extrusion direction: arcs here lie in the XY plane, counter-clockwise seen from +Z.</summary>
        public object Normal { get { return new double[] { 0, 0, 1 }; } }
        internal override List<Prim> Prims() { return new List<Prim> { Prim.Arc(C[0], C[1], R, A0, TotalAngle) }; }
        internal override void Move(Xf t) { C = t.P(C); R *= t.S; A0 = Geo.Norm(A0 + t.Rot); A1 = Geo.Norm(A1 + t.Rot); }
    }

    public class AcadEllipse : AcadEntity
    {
        internal double[] C = new double[3], Major = { 1, 0, 0 };
        internal double Ratio = 1, P0, P1 = 2 * Math.PI;
        public override string ObjectName { get { return "AcDbEllipse"; } }
        internal override string Dxf { get { return "ELLIPSE"; } }
        public object Center { get { return C.Clone(); } }
        public object MajorAxis { get { return Major.Clone(); } }
        public object MinorAxis { get { return new[] { -Major[1] * Ratio, Major[0] * Ratio, 0 }; } }
        public double MajorRadius { get { return Geo.Len(Major[0], Major[1]); } }
        public double MinorRadius { get { return MajorRadius * Ratio; } }
        public double RadiusRatio { get { return Ratio; } }
        public double StartParameter { get { return P0; } }
        public double EndParameter { get { return P1; } }
        public object StartPoint { get { return At(P0); } }
        public object EndPoint { get { return At(P1); } }
        internal double[] At(double p) { return new[] { C[0] + Math.Cos(p) * Major[0] - Math.Sin(p) * Major[1] * Ratio, C[1] + Math.Cos(p) * Major[1] + Math.Sin(p) * Major[0] * Ratio, 0 }; }
        internal override List<Prim> Prims()
        {
            double sw = Geo.Norm(P1 - P0);
            if (sw < 1e-12) sw = 2 * Math.PI;
            int n = Math.Max(8, (int)Math.Ceiling(sw / (2 * Math.PI) * 128));
            var r = new List<Prim>();
            for (int i = 0; i < n; i++)
            {
                var a = At(P0 + sw * i / n); var b = At(P0 + sw * (i + 1) / n);
                r.Add(Prim.Seg(a[0], a[1], b[0], b[1]));
            }
            return r;
        }
        internal override void Move(Xf t) { C = t.P(C); Major = t.V(Major); }
    }

    public class AcadLWPolyline : AcadEntity
    {
        internal List<double[]> V = new List<double[]>();   // x, y, bulge
        internal bool closed;
        public override string ObjectName { get { return "AcDbPolyline"; } }
        internal override string Dxf { get { return "LWPOLYLINE"; } }
        public bool Closed { get { return closed; } set { closed = value; } }
        public object Coordinates { get { return V.SelectMany(v => new[] { v[0], v[1] }).ToArray(); } }
        public double Length { get { return Prims().Sum(p => p.IsArc ? p.R * p.Sw : Geo.Len(p.X2 - p.X1, p.Y2 - p.Y1)); } }

        internal override List<Prim> Prims()
        {
            var r = new List<Prim>();
            int n = closed ? V.Count : V.Count - 1;
            for (int i = 0; i < n; i++)
            {
                var a = V[i]; var b = V[(i + 1) % V.Count];
                r.Add(Geo.Bulge(a[0], a[1], b[0], b[1], a[2]));
            }
            return r;
        }
        internal override void Move(Xf t) { V = V.Select(v => { var p = t.P(v[0], v[1]); return new[] { p[0], p[1], v[2] }; }).ToList(); }
        internal override AcadEntity Copy() { var c = (AcadLWPolyline)base.Copy(); c.V = V.Select(v => (double[])v.Clone()).ToList(); return c; }

        // Pieces that follow the polyline's direction: lines, and arcs whose start is the vertex they leave.
        public object Explode() { return explode(); }

        internal override IEnumerable<AcadEntity> Pieces()
        {
            var parts = new List<AcadEntity>();
            int n = closed ? V.Count : V.Count - 1;
            for (int i = 0; i < n; i++)
            {
                var a = V[i]; var b = V[(i + 1) % V.Count];
                var p = Geo.Bulge(a[0], a[1], b[0], b[1], a[2]);
                AcadEntity e;
                if (p.IsArc) e = new AcadArc { C = new[] { p.Cx, p.Cy, 0 }, R = p.R, A0 = p.A0, A1 = Geo.Norm(p.A0 + p.Sw) };
                else e = new AcadLine { P1 = new[] { a[0], a[1], 0 }, P2 = new[] { b[0], b[1], 0 } };
                e.layer = layer; e.colorIndex = colorIndex; e.rgb = rgb;
                parts.Add(e);
            }
            return parts;
        }
    }

    public class AcadText : AcadEntity
    {
        internal double[] P = new double[3];
        internal double H = 2.5, Rot;
        internal string S = "";
        public override string ObjectName { get { return "AcDbText"; } }
        internal override string Dxf { get { return "TEXT"; } }
        public string TextString { get { return S; } set { S = value; } }
        public double Height { get { return H; } set { H = value; } }
        public object InsertionPoint { get { return P.Clone(); } set { P = Geo.Pt(value); } }
        public double Rotation { get { return Rot; } set { Rot = value; } }
        internal override List<Prim> Prims() { return TextBox.Of(P, Rot, TextBox.Width(S, H), H, 0); }
        internal override void Move(Xf t) { P = t.P(P); H *= t.S; Rot += t.Rot; }
    }

    public class AcadMText : AcadEntity
    {
        internal double[] P = new double[3];
        internal double H = 2.5, W, Rot;
        internal string S = "";
        public override string ObjectName { get { return "AcDbMText"; } }
        internal override string Dxf { get { return "MTEXT"; } }
        public string TextString { get { return S; } set { S = value; } }
        public double Height { get { return H; } set { H = value; } }
        public object InsertionPoint { get { return P.Clone(); } set { P = Geo.Pt(value); } }
        internal override List<Prim> Prims()
        {
            var lines = TextBox.Plain(S).Split(new[] { "\\P" }, StringSplitOptions.None);
            double w = W > 0 ? W : lines.Max(l => TextBox.Width(l, H));
            return TextBox.Of(P, Rot, w, H * (1.667 * lines.Length - 0.667), 1);
        }
        internal override void Move(Xf t) { P = t.P(P); H *= t.S; W *= t.S; Rot += t.Rot; }
    }

    internal static class TextBox
    {
        // Width of a line of text: CJK characters about a square each, others about 0.7 of the height.
        public static double Width(string s, double h) { return Plain(s).Sum(ch => ch > 0x2E80 ? 1.0 : 0.7) * h; }
        public static string Plain(string s) { return System.Text.RegularExpressions.Regex.Replace(s ?? "", @"\\[A-OQ-Za-oq-z][^;\\{}]*;|[{}]", ""); }
        // Outline of a text box from its insertion point: fromTop = 0 grows upwards, 1 hangs below (MTEXT top-left).
        public static List<Prim> Of(double[] p, double rot, double w, double h, int fromTop)
        {
            var t = new Xf { Tx = p[0], Ty = p[1], Rot = rot };
            double y0 = fromTop == 1 ? -h : 0, y1 = fromTop == 1 ? 0 : h;
            var c = new[] { t.P(0, y0), t.P(w, y0), t.P(w, y1), t.P(0, y1) };
            return Enumerable.Range(0, 4).Select(i => Prim.Seg(c[i][0], c[i][1], c[(i + 1) % 4][0], c[(i + 1) % 4][1])).ToList();
        }
    }

    public class AcadHatch : AcadEntity
    {
        internal List<List<Prim>> Loops = new List<List<Prim>>();
        internal string Pattern = "SOLID";
        public override string ObjectName { get { return "AcDbHatch"; } }
        internal override string Dxf { get { return "HATCH"; } }
        public string PatternName { get { return Pattern; } }
        internal override List<Prim> Prims() { return Loops.SelectMany(l => l).ToList(); }
        internal override void Move(Xf t) { Loops = Loops.Select(l => l.Select(p => Shape.Move(p, t)).ToList()).ToList(); }
    }

    public class AcadRegion : AcadEntity
    {
        internal List<AcadEntity> Edges = new List<AcadEntity>();
        public override string ObjectName { get { return "AcDbRegion"; } }
        internal override string Dxf { get { return "REGION"; } }
        public double Area { get { return Math.Abs(Shape.LoopArea(Edges.SelectMany(e => e.Prims()).ToList())); } }
        public double Perimeter { get { return Edges.Sum(e => e.Prims().Sum(p => p.IsArc ? p.R * p.Sw : Geo.Len(p.X2 - p.X1, p.Y2 - p.Y1))); } }
        internal override List<Prim> Prims() { return Edges.SelectMany(e => e.Prims()).ToList(); }
        internal override void Move(Xf t) { foreach (var e in Edges) e.Move(t); }
        internal override AcadEntity Copy() { var c = (AcadRegion)base.Copy(); c.Edges = Edges.Select(e => e.Copy()).ToList(); return c; }
        public object Explode() { return explode(); }
        internal override IEnumerable<AcadEntity> Pieces() { return Edges.Select(e => { var c = e.Copy(); c.layer = layer; c.colorIndex = colorIndex; c.rgb = rgb; return c; }).ToList(); }
    }

    public class Acad3DSolid : AcadEntity
    {
        internal double[] C = new double[3];
        internal double L, W, H;
        public override string ObjectName { get { return "AcDb3dSolid"; } }
        internal override string Dxf { get { return "3DSOLID"; } }
        internal override List<Prim> Prims() { return TextBox.Of(new[] { C[0] - L / 2, C[1] - W / 2, 0 }, 0, L, W, 0); }
        internal override void Move(Xf t) { C = t.P(C); L *= t.S; W *= t.S; H *= t.S; }
    }

    public class AcadDimension : AcadEntity
    {
        internal double[] Def = new double[3], TextPos = new double[3], Ext1, Ext2;
        internal int Kind;
        internal double TextH = 2.5;
        internal string Text = "", BlockName;
        public override string ObjectName { get { return new[] { "AcDbRotatedDimension", "AcDbAlignedDimension", "AcDb2LineAngularDimension", "AcDbDiametricDimension", "AcDbRadialDimension", "AcDb3PointAngularDimension", "AcDbOrdinateDimension" }[(Kind & 7) % 7]; } }
        internal override string Dxf { get { return "DIMENSION"; } }
        public object TextPosition { get { return TextPos.Clone(); } set { TextPos = Geo.Pt(value); } }
        public double TextHeight { get { return TextH; } set { TextH = value; } }
        internal override List<Prim> Prims()
        {
            var r = TextBox.Of(new[] { TextPos[0] - TextH, TextPos[1] - TextH / 2, 0 }, 0, 2 * TextH, TextH, 0);
            if (Ext1 != null && Ext2 != null) r.Add(Prim.Seg(Ext1[0], Ext1[1], Ext2[0], Ext2[1]));
            return r;
        }
        internal override void Move(Xf t) { Def = t.P(Def); TextPos = t.P(TextPos); if (Ext1 != null) Ext1 = t.P(Ext1); if (Ext2 != null) Ext2 = t.P(Ext2); TextH *= t.S; }
    }

    public class AcadTable : AcadEntity
    {
        internal double[] P = new double[3];
        internal double[] RowH = { 10 }, ColW = { 30 };
        internal string[,] Cells = { { "" } };
        internal double Rot;
        public override string ObjectName { get { return "AcDbTable"; } }
        internal override string Dxf { get { return "ACAD_TABLE"; } }
        public int Rows { get { return RowH.Length; } }
        public int Columns { get { return ColW.Length; } }
        public string GetText(int row, int col) { return Cells[row, col]; }
        public void SetText(int row, int col, string pStr) { Cells[row, col] = pStr; }
        internal override List<Prim> Prims() { return TextBox.Of(P, Rot, ColW.Sum(), RowH.Sum(), 1); }
        internal override void Move(Xf t) { P = t.P(P); Rot += t.Rot; RowH = RowH.Select(h => h * t.S).ToArray(); ColW = ColW.Select(w => w * t.S).ToArray(); }
        internal override AcadEntity Copy() { var c = (AcadTable)base.Copy(); c.Cells = (string[,])Cells.Clone(); return c; }
    }

    public class AcadBlockReference : AcadEntity
    {
        internal string name;
        internal double[] P = new double[3];
        internal double S = 1, Rot;
        public override string ObjectName { get { return "AcDbBlockReference"; } }
        internal override string Dxf { get { return "INSERT"; } }
        public string Name { get { return name; } }
        public object InsertionPoint { get { return P.Clone(); } }
        internal AcadBlock Def { get { return Doc.Blocks.Find(name); } }
        internal Xf Xform { get { var d = Def; return new Xf { Bx = d.Base[0], By = d.Base[1], S = S, Rot = Rot, Tx = P[0], Ty = P[1] }; } }
        internal IEnumerable<AcadEntity> Parts()
        {
            var t = Xform;
            foreach (var e in Def.Items)
            {
                var c = e.Copy(); c.Doc = Doc; c.Move(t);
                if (c.layer == "0") c.layer = layer;
                if (c.colorIndex == 0) { c.colorIndex = colorIndex; c.rgb = rgb; }
                yield return c;
            }
        }
        internal override List<Prim> Prims() { return Parts().SelectMany(e => e.Prims()).ToList(); }
        internal override void Move(Xf t) { P = t.P(P); S *= t.S; Rot += t.Rot; }
        public object Explode() { return explode(); }
        internal override IEnumerable<AcadEntity> Pieces() { return Parts().ToList(); }
    }

    // Any other entity read from a file: its group codes are kept and written back as they came.
    public class AcadOtherEntity : AcadEntity
    {
        internal string Type;
        internal List<KeyValuePair<int, string>> Codes = new List<KeyValuePair<int, string>>();
        public override string ObjectName { get { return Type == "IMAGE" ? "AcDbRasterImage" : "AcDb" + Type.Substring(0, 1) + Type.Substring(1).ToLowerInvariant(); } }
        internal override string Dxf { get { return Type; } }
        internal override List<Prim> Prims()
        {
            var r = new List<Prim>();
            for (int i = 0; i + 1 < Codes.Count; i++)
                if (Codes[i].Key >= 10 && Codes[i].Key <= 18 && Codes[i + 1].Key == Codes[i].Key + 10)
                {
                    double x = double.Parse(Codes[i].Value, Geo.Inv), y = double.Parse(Codes[i + 1].Value, Geo.Inv);
                    r.Add(Prim.Seg(x, y, x, y));
                }
            return r;
        }
        internal override AcadEntity Copy() { var c = (AcadOtherEntity)base.Copy(); c.Codes = new List<KeyValuePair<int, string>>(Codes); return c; }
    }

    internal static class Shape
    {
        public static Prim Move(Prim p, Xf t)
        {
            var a = t.P(p.X1, p.Y1);
            if (!p.IsArc) { var b = t.P(p.X2, p.Y2); return Prim.Seg(a[0], a[1], b[0], b[1]); }
            var c = t.P(p.Cx, p.Cy);
            return Prim.Arc(c[0], c[1], p.R * t.S, p.A0 + t.Rot, p.Sw);
        }

        static bool Near(Prim p, double x, double y) { return Math.Min(Geo.Len(p.X1 - x, p.Y1 - y), Geo.Len(p.X2 - x, p.Y2 - y)) < 1e-6; }

        // Signed area of the closed chain the pieces make, each piece followed in whichever direction joins the last.
        public static double LoopArea(List<Prim> ps)
        {
            if (ps.Count == 0) return 0;
            bool fwd0 = ps.Count == 1 || Near(ps[1], ps[0].X2, ps[0].Y2);
            double a = 0, x = fwd0 ? ps[0].X1 : ps[0].X2, y = fwd0 ? ps[0].Y1 : ps[0].Y2;
            foreach (var p in ps)
            {
                bool fwd = Geo.Len(p.X1 - x, p.Y1 - y) <= Geo.Len(p.X2 - x, p.Y2 - y);
                double sx = fwd ? p.X1 : p.X2, sy = fwd ? p.Y1 : p.Y2, ex = fwd ? p.X2 : p.X1, ey = fwd ? p.Y2 : p.Y1;
                a += (sx * ey - ex * sy) / 2;
                if (p.IsArc) a += (fwd ? 1 : -1) * p.R * p.R * (p.Sw - Math.Sin(p.Sw)) / 2;
                x = ex; y = ey;
            }
            return a;
        }

        // Closed loops among curves: a closed curve alone, or open curves joined end to end back to the start.
        public static List<List<AcadEntity>> Loops(List<AcadEntity> curves)
        {
            var loops = new List<List<AcadEntity>>();
            var free = new List<AcadEntity>(curves);
            while (free.Count > 0)
            {
                var first = free[0]; free.RemoveAt(0);
                var fp = first.Prims();
                double sx = fp[0].X1, sy = fp[0].Y1, x = fp[fp.Count - 1].X2, y = fp[fp.Count - 1].Y2;
                var loop = new List<AcadEntity> { first };
                while (Geo.Len(x - sx, y - sy) >= 1e-6)
                {
                    var next = free.FirstOrDefault(e => { var q = e.Prims(); return Geo.Len(q[0].X1 - x, q[0].Y1 - y) < 1e-6 || Geo.Len(q[q.Count - 1].X2 - x, q[q.Count - 1].Y2 - y) < 1e-6; });
                    if (next == null) { loop = null; break; }
                    free.Remove(next); loop.Add(next);
                    var np = next.Prims();
                    bool fwd = Geo.Len(np[0].X1 - x, np[0].Y1 - y) < 1e-6;
                    x = fwd ? np[np.Count - 1].X2 : np[0].X1; y = fwd ? np[np.Count - 1].Y2 : np[0].Y1;
                }
                if (loop != null) loops.Add(loop);
            }
            return loops;
        }
    }

    internal static class Aci
    {
        static readonly int[][] Base = { null, new[] { 255, 0, 0 }, new[] { 255, 255, 0 }, new[] { 0, 255, 0 }, new[] { 0, 255, 255 }, new[] { 0, 0, 255 }, new[] { 255, 0, 255 }, new[] { 255, 255, 255 }, new[] { 128, 128, 128 }, new[] { 192, 192, 192 } };
        public static int[] Rgb(int i) { return i >= 1 && i <= 9 ? (int[])Base[i].Clone() : i > 9 && i < 256 ? new[] { 128, 128, 128 } : null; }
        public static int Nearest(int r, int g, int b)
        {
            int best = 7, bd = int.MaxValue;
            for (int i = 1; i <= 9; i++) { var c = Base[i]; int d = (c[0] - r) * (c[0] - r) + (c[1] - g) * (c[1] - g) + (c[2] - b) * (c[2] - b); if (d < bd) { bd = d; best = i; } }
            return best;
        }
    }
}
