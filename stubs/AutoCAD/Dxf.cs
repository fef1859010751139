// Stand-in for AutoCAD (the CAD host driven over COM): drawing files read and written as ASCII DXF, whatever their extension.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace AutoCAD
{
    internal static class Dxf
    {
        class Pair { public int C; public string V; public double D { get { return double.Parse(V.Trim(), Geo.Inv); } } public int I { get { return (int)Math.Round(D); } } }

        static string Unescape(string s) { return Regex.Replace(s, @"\\U\+([0-9A-Fa-f]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString()); }

        static List<Pair> Pairs(string path)
        {
            var bytes = File.ReadAllBytes(path);
            string s;
            try { s = new UTF8Encoding(false, true).GetString(bytes); } catch (DecoderFallbackException) { s = Encoding.Default.GetString(bytes); }
            var lines = s.Split('\n').Select(l => l.TrimEnd('\r')).ToList();
            var r = new List<Pair>();
            for (int i = 0; i + 1 < lines.Count; i += 2)
            {
                int c;
                if (!int.TryParse(lines[i].Trim(), out c)) throw new InvalidDataException(path + " is not an ASCII DXF drawing (line " + (i + 1) + ")");
                r.Add(new Pair { C = c, V = Unescape(lines[i + 1]) });
            }
            if (r.Count == 0) throw new InvalidDataException(path + " holds no drawing");
            return r;
        }

        // ---------------------------------------------------------------- reading
        public static void Read(AcadDocument doc, string path)
        {
            var ps = Pairs(path);
            var handles = new Dictionary<string, AcadEntity>(StringComparer.OrdinalIgnoreCase);
            int i = 0;
            while (i < ps.Count)
            {
                if (!(ps[i].C == 0 && ps[i].V == "SECTION")) { i++; continue; }
                string sec = ps[i + 1].V; i += 2;
                int end = i;
                while (end < ps.Count && !(ps[end].C == 0 && ps[end].V == "ENDSEC")) end++;
                var part = ps.GetRange(i, end - i);
                if (sec == "HEADER") Header(doc, part);
                else if (sec == "TABLES") Layers(doc, part);
                else if (sec == "BLOCKS") Blocks(doc, part, handles);
                else if (sec == "ENTITIES") Entities(doc, doc.ModelSpace, part, 0, part.Count, handles);
                else if (sec == "OBJECTS") Objects(doc, part, handles);
                i = end + 1;
            }
        }

        static void Header(AcadDocument doc, List<Pair> ps)
        {
            for (int i = 0; i + 1 < ps.Count; i++)
            {
                if (ps[i].C != 9) continue;
                if (ps[i].V == "$INSBASE") for (int k = i + 1; k < ps.Count && ps[k].C != 9; k++) { if (ps[k].C == 10) doc.InsBase[0] = ps[k].D; if (ps[k].C == 20) doc.InsBase[1] = ps[k].D; }
                if (ps[i].V == "$DIMTXT" && ps[i + 1].C == 40) doc.DimText = ps[i + 1].D;
            }
        }

        static IEnumerable<List<Pair>> Records(List<Pair> ps, int from, int to)
        {
            for (int i = from; i < to;)
            {
                int j = i + 1;
                while (j < to && ps[j].C != 0) j++;
                yield return ps.GetRange(i, j - i);
                i = j;
            }
        }

        static void Layers(AcadDocument doc, List<Pair> ps)
        {
            foreach (var rec in Records(ps, 0, ps.Count))
            {
                if (rec[0].V != "LAYER" || !rec.Any(p => p.C == 2)) continue;
                var l = doc.Layers.Add(rec.First(p => p.C == 2).V);
                var c = rec.FirstOrDefault(p => p.C == 62);
                if (c != null) l.colorIndex = Math.Abs(c.I);
            }
        }

        static void Blocks(AcadDocument doc, List<Pair> ps, Dictionary<string, AcadEntity> handles)
        {
            for (int i = 0; i < ps.Count; i++)
            {
                if (!(ps[i].C == 0 && ps[i].V == "BLOCK")) continue;
                int j = i + 1;
                while (j < ps.Count && ps[j].C != 0) j++;
                var head = ps.GetRange(i, j - i);
                int end = j;
                while (end < ps.Count && !(ps[end].C == 0 && ps[end].V == "ENDBLK")) end++;
                var name = head.FirstOrDefault(p => p.C == 2)?.V ?? "";
                if (!name.StartsWith("*Model_Space", StringComparison.OrdinalIgnoreCase) && !name.StartsWith("*Paper_Space", StringComparison.OrdinalIgnoreCase) && doc.Blocks.Find(name) == null)
                {
                    var b = doc.Blocks.Attach(new AcadBlock { Name = name });
                    foreach (var p in head) { if (p.C == 10) b.Base[0] = p.D; if (p.C == 20) b.Base[1] = p.D; }
                    Entities(doc, b, ps, j, end, handles);
                }
                i = end;
            }
        }

        static void Objects(AcadDocument doc, List<Pair> ps, Dictionary<string, AcadEntity> handles)
        {
            var names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var rec in Records(ps, 0, ps.Count))
                if (rec[0].V == "DICTIONARY")
                    for (int k = 0; k + 1 < rec.Count; k++) if (rec[k].C == 3 && (rec[k + 1].C == 350 || rec[k + 1].C == 360)) names[rec[k + 1].V] = rec[k].V;
            foreach (var rec in Records(ps, 0, ps.Count))
            {
                if (rec[0].V != "GROUP") continue;
                var h = rec.FirstOrDefault(p => p.C == 5)?.V ?? "";
                var g = doc.Register(new AcadGroup { Groups = doc.Groups, Name = names.ContainsKey(h) ? names[h] : h });
                foreach (var p in rec.Where(p => p.C == 340)) if (handles.ContainsKey(p.V)) g.Items.Add(handles[p.V]);
                doc.Groups.List.Add(g);
            }
        }

        static void Entities(AcadDocument doc, AcadBlock into, List<Pair> ps, int from, int to, Dictionary<string, AcadEntity> handles)
        {
            var recs = Records(ps, from, to).ToList();
            for (int k = 0; k < recs.Count; k++)
            {
                var rec = recs[k];
                if (rec.Any(p => p.C == 67 && p.I == 1)) continue;   // paper space
                AcadEntity e;
                if (rec[0].V == "POLYLINE")
                {
                    var pl = new AcadLWPolyline { closed = (Int(rec, 70) & 1) == 1 };
                    while (++k < recs.Count && recs[k][0].V == "VERTEX") pl.V.Add(new[] { Num(recs[k], 10), Num(recs[k], 20), Num(recs[k], 42) });
                    e = pl;
                }
                else if (rec[0].V == "INSERT" && Int(rec, 66) == 1)
                {
                    e = Entity(doc, rec);
                    while (k + 1 < recs.Count && recs[k + 1][0].V != "SEQEND") k++;
                    k++;
                }
                else e = Entity(doc, rec);
                if (e == null) continue;
                foreach (var p in rec)
                {
                    if (p.C == 8) e.layer = p.V;
                    if (p.C == 62) e.colorIndex = p.I;
                    if (p.C == 420) { int v = p.I; e.rgb = new[] { (v >> 16) & 255, (v >> 8) & 255, v & 255 }; }
                }
                doc.Layers.Add(e.layer);
                into.Append(e, false);
                var h = rec.FirstOrDefault(p => p.C == 5);
                if (h != null) handles[h.V] = e;
            }
        }

        static double Num(List<Pair> r, int c, double dflt = 0) { var p = r.FirstOrDefault(x => x.C == c); return p == null ? dflt : p.D; }
        static int Int(List<Pair> r, int c) { var p = r.FirstOrDefault(x => x.C == c); return p == null ? 0 : p.I; }
        static double[] Pt(List<Pair> r, int c) { return new[] { Num(r, c), Num(r, c + 10), Num(r, c + 20) }; }
        static double Rad(double deg) { return deg * Math.PI / 180; }

        static AcadEntity Entity(AcadDocument doc, List<Pair> r)
        {
            switch (r[0].V)
            {
                case "LINE": return new AcadLine { P1 = Pt(r, 10), P2 = Pt(r, 11) };
                case "CIRCLE": return new AcadCircle { C = Pt(r, 10), R = Num(r, 40) };
                case "ARC": return new AcadArc { C = Pt(r, 10), R = Num(r, 40), A0 = Geo.Norm(Rad(Num(r, 50))), A1 = Geo.Norm(Rad(Num(r, 51))) };
                case "ELLIPSE": return new AcadEllipse { C = Pt(r, 10), Major = Pt(r, 11), Ratio = Num(r, 40, 1), P0 = Num(r, 41), P1 = Num(r, 42, 2 * Math.PI) };
                case "LWPOLYLINE":
                    {
                        var pl = new AcadLWPolyline { closed = (Int(r, 70) & 1) == 1 };
                        foreach (var p in r)
                        {
                            if (p.C == 10) pl.V.Add(new[] { p.D, 0, 0 });
                            if (p.C == 20) pl.V[pl.V.Count - 1][1] = p.D;
                            if (p.C == 42) pl.V[pl.V.Count - 1][2] = p.D;
                        }
                        return pl;
                    }
                case "TEXT": return new AcadText { P = Pt(r, 10), H = Num(r, 40, 2.5), S = r.FirstOrDefault(p => p.C == 1)?.V ?? "", Rot = Rad(Num(r, 50)) };
                case "MTEXT":
                    return new AcadMText { P = Pt(r, 10), H = Num(r, 40, 2.5), W = Num(r, 41), Rot = r.Any(p => p.C == 11) ? Math.Atan2(Num(r, 21), Num(r, 11)) : Rad(Num(r, 50)), S = string.Concat(r.Where(p => p.C == 3).Select(p => p.V)) + (r.FirstOrDefault(p => p.C == 1)?.V ?? "") };
                case "HATCH": return Hatch(r);
                case "INSERT": return new AcadBlockReference { name = r.First(p => p.C == 2).V, P = Pt(r, 10), S = Num(r, 41, 1), Rot = Rad(Num(r, 50)) };
                case "DIMENSION":
                    {
                        var d = new AcadDimension { Def = Pt(r, 10), TextPos = Pt(r, 11), Kind = Int(r, 70) & 7, Text = r.FirstOrDefault(p => p.C == 1)?.V ?? "", BlockName = r.FirstOrDefault(p => p.C == 2)?.V, TextH = doc.DimText };
                        if (r.Any(p => p.C == 13)) { d.Ext1 = Pt(r, 13); d.Ext2 = Pt(r, 14); }
                        for (int k = 0; k + 1 < r.Count; k++) if (r[k].C == 1070 && r[k].I == 140 && r[k + 1].C == 1040) d.TextH = r[k + 1].D;
                        return d;
                    }
                case "ACAD_TABLE": return Table(r);
                case "SEQEND": case "VERTEX": case "ATTRIB": return null;
                default:
                    return new AcadOtherEntity { Type = r[0].V, Codes = r.Skip(1).Where(p => p.C != 5 && p.C != 330 && p.C != 8 && p.C != 62 && p.C != 420).Select(p => new KeyValuePair<int, string>(p.C, p.V)).ToList() };
            }
        }

        static AcadTable Table(List<Pair> r)
        {
            int rows = Int(r, 91), cols = Int(r, 92);
            var t = new AcadTable { P = Pt(r, 10), RowH = r.Where(p => p.C == 141).Select(p => p.D).ToArray(), ColW = r.Where(p => p.C == 142).Select(p => p.D).ToArray(), Cells = new string[rows, cols] };
            int cell = -1;
            foreach (var p in r)
            {
                if (p.C == 171) cell++;
                else if ((p.C == 1 || p.C == 2 || p.C == 3) && cell >= 0 && cell < rows * cols) t.Cells[cell / cols, cell % cols] += p.V;
            }
            for (int a = 0; a < rows; a++) for (int b = 0; b < cols; b++) t.Cells[a, b] = t.Cells[a, b] ?? "";
            return t;
        }

        // Boundary paths: polyline paths (with bulges) and edge paths of lines and circular or elliptic arcs.
        static AcadHatch Hatch(List<Pair> r)
        {
            var h = new AcadHatch { Pattern = r.FirstOrDefault(p => p.C == 2)?.V ?? "" };
            int i = r.FindIndex(p => p.C == 91);
            if (i < 0) return h;
            int loops = r[i].I; i++;
            Func<int, double> at = c => { while (r[i].C != c) i++; return r[i++].D; };
            for (int l = 0; l < loops; l++)
            {
                var loop = new List<Prim>();
                int flags = (int)at(92);
                if ((flags & 2) != 0)
                {
                    int bul = (int)at(72); bool closed = at(73) != 0; int n = (int)at(93);
                    var v = new List<double[]>();
                    for (int k = 0; k < n; k++) v.Add(new[] { at(10), at(20), bul != 0 ? at(42) : 0 });
                    for (int k = 0; k < (closed || n > 2 ? n : n - 1); k++) loop.Add(Geo.Bulge(v[k][0], v[k][1], v[(k + 1) % n][0], v[(k + 1) % n][1], v[k][2]));
                }
                else
                {
                    int n = (int)at(93);
                    for (int k = 0; k < n; k++)
                    {
                        int type = (int)at(72);
                        if (type == 1) loop.Add(Prim.Seg(at(10), at(20), at(11), at(21)));
                        else if (type == 2)
                        {
                            double cx = at(10), cy = at(20), rr = at(40), a0 = at(50), a1 = at(51); bool ccw = at(73) != 0;
                            if (!ccw) { var t = a0; a0 = -a1; a1 = -t; }
                            double sw = Math.Abs(a1 - a0) >= 360 - 1e-9 ? 2 * Math.PI : Geo.Norm(Rad(a1 - a0));
                            loop.Add(Prim.Arc(cx, cy, rr, Rad(a0), sw));
                        }
                        else if (type == 3)
                        {
                            var el = new AcadEllipse { C = new[] { at(10), at(20), 0 }, Major = new[] { at(11), at(21), 0 }, Ratio = at(40) };
                            el.P0 = Rad(at(50)); el.P1 = Rad(at(51));
                            loop.AddRange(el.Prims());
                        }
                        else throw new InvalidDataException("hatch edge type " + type + " is not read by this stand-in");
                    }
                }
                h.Loops.Add(loop);
            }
            return h;
        }

        // ---------------------------------------------------------------- writing
        class W
        {
            public readonly StringBuilder Sb = new StringBuilder();
            public void P(int c, string v) { Sb.Append(c).Append("\r\n").Append(Esc(v)).Append("\r\n"); }
            public void P(int c, double v) { P(c, Geo.F(v)); }
            public void P(int c, int v) { P(c, v.ToString(Geo.Inv)); }
            public void Pt(int c, double[] p) { P(c, p[0]); P(c + 10, p[1]); P(c + 20, p.Length > 2 ? p[2] : 0); }
            static string Esc(string s) { return string.Concat((s ?? "").Select(ch => ch < 128 ? ch.ToString() : "\\U+" + ((int)ch).ToString("X4"))); }
        }

        static double Deg(double rad) { return rad * 180 / Math.PI; }

        // The file holds only ASCII: other characters are written as \U+XXXX. head lines become 999 comments.
        public static void Write(AcadDocument doc, string path, IEnumerable<string> head = null, Func<AcadEntity, bool> keep = null)
        {
            File.WriteAllText(path, Text(doc, head, keep), Encoding.ASCII);
        }

        public static string Text(AcadDocument doc, IEnumerable<string> head, Func<AcadEntity, bool> keep)
        {
            var w = new W();
            foreach (var h in head ?? Enumerable.Empty<string>()) w.P(999, h);
            var shown = doc.ModelSpace.Items.Where(keep ?? (e => true)).ToList();
            var ext = Geo.BoxOf(shown.SelectMany(e => e.Prims()));
            if (ext.Empty) ext = new Box { X0 = 0, Y0 = 0, X1 = 0, Y1 = 0 };
            w.P(0, "SECTION"); w.P(2, "HEADER");
            w.P(9, "$ACADVER"); w.P(1, "AC1018");
            w.P(9, "$INSBASE"); w.Pt(10, doc.InsBase);
            w.P(9, "$EXTMIN"); w.Pt(10, new[] { ext.X0, ext.Y0, 0 });
            w.P(9, "$EXTMAX"); w.Pt(10, new[] { ext.X1, ext.Y1, 0 });
            w.P(9, "$DIMTXT"); w.P(40, doc.DimText);
            w.P(9, "$HANDSEED"); w.P(5, doc.HandleSeed.ToString("X"));
            w.P(0, "ENDSEC");
            w.P(0, "SECTION"); w.P(2, "TABLES");
            w.P(0, "TABLE"); w.P(2, "LAYER"); w.P(5, "2"); w.P(70, doc.Layers.Count);
            foreach (var l in doc.Layers.List) { w.P(0, "LAYER"); w.P(5, l.Id.ToString("X")); w.P(2, l.Name); w.P(70, 0); w.P(62, l.colorIndex); w.P(6, "CONTINUOUS"); }
            w.P(0, "ENDTAB"); w.P(0, "ENDSEC");
            w.P(0, "SECTION"); w.P(2, "BLOCKS");
            foreach (var b in doc.Blocks.List.Skip(1))
            {
                w.P(0, "BLOCK"); w.P(8, "0"); w.P(2, b.Name); w.P(70, 0); w.Pt(10, b.Base); w.P(3, b.Name);
                foreach (var e in b.Items) Entity(w, e);
                w.P(0, "ENDBLK"); w.P(8, "0");
            }
            w.P(0, "ENDSEC");
            w.P(0, "SECTION"); w.P(2, "ENTITIES");
            foreach (var e in shown) Entity(w, e);
            w.P(0, "ENDSEC");
            w.P(0, "EOF");
            return w.Sb.ToString();
        }

        static void Entity(W w, AcadEntity e)
        {
            if (e is AcadRegion rg) { foreach (var part in rg.Pieces()) { part.Id = e.Id; Entity(w, part); } return; }
            string type = e is Acad3DSolid ? "LWPOLYLINE" : e.Dxf;
            w.P(0, type); w.P(5, e.Id.ToString("X"));
            w.P(100, "AcDbEntity"); w.P(8, e.layer);
            if (e.colorIndex != 256) w.P(62, e.colorIndex);
            if (e.rgb != null) w.P(420, (e.rgb[0] << 16) | (e.rgb[1] << 8) | e.rgb[2]);
            switch (e)
            {
                case AcadLine l: w.P(100, "AcDbLine"); w.Pt(10, l.P1); w.Pt(11, l.P2); break;
                case AcadCircle c: w.P(100, "AcDbCircle"); w.Pt(10, c.C); w.P(40, c.R); break;
                case AcadArc a: w.P(100, "AcDbCircle"); w.Pt(10, a.C); w.P(40, a.R); w.P(100, "AcDbArc"); w.P(50, Deg(a.A0)); w.P(51, Deg(a.A1)); break;
                case AcadEllipse el: w.P(100, "AcDbEllipse"); w.Pt(10, el.C); w.Pt(11, el.Major); w.P(40, el.Ratio); w.P(41, el.P0); w.P(42, el.P1); break;
                case AcadLWPolyline pl:
                    w.P(100, "AcDbPolyline"); w.P(90, pl.V.Count); w.P(70, pl.closed ? 1 : 0);
                    foreach (var v in pl.V) { w.P(10, v[0]); w.P(20, v[1]); if (v[2] != 0) w.P(42, v[2]); }
                    break;
                case Acad3DSolid so:
                    {
                        var ps = so.Prims();
                        w.P(100, "AcDbPolyline"); w.P(90, ps.Count); w.P(70, 1);
                        foreach (var p in ps) { w.P(10, p.X1); w.P(20, p.Y1); }
                        break;
                    }
                case AcadText t: w.P(100, "AcDbText"); w.Pt(10, t.P); w.P(40, t.H); w.P(1, t.S); if (t.Rot != 0) w.P(50, Deg(t.Rot)); w.P(100, "AcDbText"); break;
                case AcadMText m:
                    w.P(100, "AcDbMText"); w.Pt(10, m.P); w.P(40, m.H); if (m.W > 0) w.P(41, m.W); w.P(71, 1);
                    int at = 0;
                    for (; m.S.Length - at > 250; at += 250) w.P(3, m.S.Substring(at, 250));
                    w.P(1, m.S.Substring(at));
                    if (m.Rot != 0) w.P(50, Deg(m.Rot));
                    break;
                case AcadHatch h:
                    w.P(100, "AcDbHatch"); w.Pt(10, new double[3]); w.Pt(210, new double[] { 0, 0, 1 }); w.P(2, h.Pattern); w.P(70, h.Pattern == "SOLID" ? 1 : 0); w.P(71, 0);
                    w.P(91, h.Loops.Count);
                    foreach (var loop in h.Loops)
                    {
                        w.P(92, 1); w.P(93, loop.Count);
                        foreach (var p in loop)
                        {
                            if (!p.IsArc) { w.P(72, 1); w.P(10, p.X1); w.P(20, p.Y1); w.P(11, p.X2); w.P(21, p.Y2); }
                            else { w.P(72, 2); w.P(10, p.Cx); w.P(20, p.Cy); w.P(40, p.R); w.P(50, Deg(p.A0)); w.P(51, Deg(p.A0 + p.Sw)); w.P(73, 1); }
                        }
                        w.P(97, 0);
                    }
                    w.P(75, 0); w.P(76, 1); w.P(98, 0);
                    break;
                case AcadBlockReference br: w.P(100, "AcDbBlockReference"); w.P(2, br.name); w.Pt(10, br.P); w.P(41, br.S); w.P(42, br.S); w.P(43, br.S); w.P(50, Deg(br.Rot)); break;
                case AcadDimension d:
                    w.P(100, "AcDbDimension"); if (d.BlockName != null) w.P(2, d.BlockName); w.Pt(10, d.Def); w.Pt(11, d.TextPos); w.P(70, d.Kind); w.P(1, d.Text);
                    if (d.Ext1 != null) { w.P(100, "AcDbAlignedDimension"); w.Pt(13, d.Ext1); w.Pt(14, d.Ext2); }
                    w.P(1001, "ACAD"); w.P(1000, "DSTYLE"); w.P(1002, "{"); w.P(1070, 140); w.P(1040, d.TextH); w.P(1002, "}");
                    break;
                case AcadTable tb:
                    w.P(100, "AcDbBlockReference"); w.Pt(10, tb.P); w.P(100, "AcDbTable"); w.P(91, tb.Rows); w.P(92, tb.Columns);
                    foreach (var x in tb.RowH) w.P(141, x);
                    foreach (var x in tb.ColW) w.P(142, x);
                    for (int a = 0; a < tb.Rows; a++) for (int b = 0; b < tb.Columns; b++) { w.P(171, 1); w.P(1, tb.Cells[a, b]); }
                    break;
                case AcadOtherEntity o: foreach (var p in o.Codes) w.P(p.Key, p.Value); break;
            }
        }
    }
}
