// Stand-in for AutoCAD (the CAD host driven over COM): the command line that SendCommand types into.
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoCAD
{
    // A space, Enter (\r) or newline ends each input, as typed. Commands that change the drawing or its file are
    // carried out (zoom, regen, qsave, rectang, arc, fillet); arithmetic LISP is evaluated; anything else is echoed.
    internal static class CommandLine
    {
        public static void Run(AcadDocument doc, string text)
        {
            var toks = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                if (text[i] == '(')
                {
                    int depth = 0, j = i;
                    do { if (text[j] == '(') depth++; if (text[j] == ')') depth--; j++; } while (j < text.Length && depth > 0);
                    toks.Add(text.Substring(i, j - i)); i = j;
                    if (i < text.Length && " \r\n".IndexOf(text[i]) >= 0) i++;
                    continue;
                }
                int k = i;
                while (k < text.Length && " \r\n".IndexOf(text[k]) < 0) k++;
                toks.Add(text.Substring(i, k - i));
                i = k + 1;
            }
            var q = new Queue<string>(toks);
            Func<string> next = () => { while (q.Count > 0) { var t = q.Dequeue(); if (t != "") return t; } return null; };
            Func<double[]> point = () => { var t = next(); var v = t.Split(',').Select(s => double.Parse(s, Geo.Inv)).ToArray(); return new[] { v[0], v[1], v.Length > 2 ? v[2] : 0 }; };
            string cmd;
            while ((cmd = next()) != null)
            {
                switch (cmd.TrimStart('_', '.').ToLowerInvariant())
                {
                    case "re": case "regen": case "redraw": break;
                    case "z": case "zoom":
                        var opt = next();
                        if (opt != null && (opt.ToLowerInvariant() == "e" || opt.ToLowerInvariant() == "extents")) doc.View = doc.Extents();
                        break;
                    case "qsave": doc.Save(); break;
                    case "rectang":
                        {
                            var a = point(); var b = point();
                            doc.ModelSpace.AddPolyline(new[] { a, new[] { b[0], a[1] }, b, new[] { a[0], b[1] } }, true);
                            break;
                        }
                    case "arc": Arc3(doc, point(), point(), point()); break;
                    case "fillet":
                        {
                            var t = next();
                            if (t != null && t.ToLowerInvariant() == "r") { doc.SetVariable("FILLETRAD", double.Parse(next(), Geo.Inv)); break; }
                            var p1 = t.Split(',').Select(s => double.Parse(s, Geo.Inv)).ToArray();
                            Fillet(doc, p1, point());
                            break;
                        }
                    default:
                        if (cmd.StartsWith("(")) Console.WriteLine(Lisp(cmd).ToString(Geo.Inv));
                        else Console.WriteLine(text.TrimEnd('\r', '\n', ' '));
                        if (!cmd.StartsWith("(")) return;
                        break;
                }
            }
        }

        static double Lisp(string s)
        {
            int at = 0;
            return Eval(s.Replace("(", " ( ").Replace(")", " ) ").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), ref at);
        }

        static double Eval(string[] t, ref int at)
        {
            if (t[at] != "(") return double.Parse(t[at++], Geo.Inv);
            string op = t[at + 1]; at += 2;
            var args = new List<double>();
            while (t[at] != ")") args.Add(Eval(t, ref at));
            at++;
            switch (op)
            {
                case "+": return args.Sum();
                case "*": return args.Aggregate(1.0, (x, y) => x * y);
                case "-": return args.Count == 1 ? -args[0] : args.Skip(1).Aggregate(args[0], (x, y) => x - y);
                case "/": return args.Skip(1).Aggregate(args[0], (x, y) => x / y);
                default: throw new ArgumentException("; error: no function definition: " + op);
            }
        }

        // An arc through three points, drawn from the first to the third.
        static void Arc3(AcadDocument doc, double[] a, double[] b, double[] c)
        {
            double d = 2 * (a[0] * (b[1] - c[1]) + b[0] * (c[1] - a[1]) + c[0] * (a[1] - b[1]));
            if (Math.Abs(d) < 1e-12) return;
            double a2 = a[0] * a[0] + a[1] * a[1], b2 = b[0] * b[0] + b[1] * b[1], c2 = c[0] * c[0] + c[1] * c[1];
            double ux = (a2 * (b[1] - c[1]) + b2 * (c[1] - a[1]) + c2 * (a[1] - b[1])) / d, uy = (a2 * (c[0] - b[0]) + b2 * (a[0] - c[0]) + c2 * (b[0] - a[0])) / d;
            double r = Geo.Len(a[0] - ux, a[1] - uy), sa = Math.Atan2(a[1] - uy, a[0] - ux), sc = Math.Atan2(c[1] - uy, c[0] - ux);
            bool ccw = (b[0] - a[0]) * (c[1] - a[1]) - (b[1] - a[1]) * (c[0] - a[0]) > 0;
            doc.ModelSpace.AddArc(new[] { ux, uy, 0 }, r, ccw ? sa : sc, ccw ? sc : sa);
        }

        // Radius-0 fillet: the two picked lines or arcs are trimmed or extended to meet, each keeping its picked side.
        static void Fillet(AcadDocument doc, double[] q1, double[] q2)
        {
            if (Convert.ToDouble(doc.GetVariable("FILLETRAD")) != 0) { Console.WriteLine("fillet: only radius 0 is drawn by this stand-in"); return; }
            Func<double[], AcadEntity> pick = q => doc.ModelSpace.Items.Where(e => e is AcadLine || e is AcadArc)
                .OrderBy(e => e.Prims()[0].Dist(q[0], q[1])).FirstOrDefault(e => e.Prims()[0].Dist(q[0], q[1]) < 1e-3);
            var e1 = pick(q1); var e2 = pick(q2);
            if (e1 == null || e2 == null || e1 == e2) return;
            var p1 = e1.Prims()[0]; var p2 = e2.Prims()[0];
            Func<Prim, double[], double> gap = (p, x) => Math.Min(Geo.Len(p.X1 - x[0], p.Y1 - x[1]), Geo.Len(p.X2 - x[0], p.Y2 - x[1]));
            var at = Geo.Cross(p1, p2, true).OrderBy(x => gap(p1, x) + gap(p2, x)).FirstOrDefault();
            if (at == null) return;
            Trim(e1, at, q1); Trim(e2, at, q2);
        }

        static void Trim(AcadEntity e, double[] at, double[] pick)
        {
            if (e is AcadLine l)
            {
                double dx = l.P2[0] - l.P1[0], dy = l.P2[1] - l.P1[1], l2 = dx * dx + dy * dy;
                double t = ((at[0] - l.P1[0]) * dx + (at[1] - l.P1[1]) * dy) / l2, tq = ((pick[0] - l.P1[0]) * dx + (pick[1] - l.P1[1]) * dy) / l2;
                if (t <= 0 || (t < 1 && tq > t)) l.P1 = (double[])at.Clone(); else l.P2 = (double[])at.Clone();
                return;
            }
            var a = (AcadArc)e;
            double phi = Math.Atan2(at[1] - a.C[1], at[0] - a.C[0]), psi = Math.Atan2(pick[1] - a.C[1], pick[0] - a.C[0]);
            if (Geo.Norm(phi - a.A0) <= a.TotalAngle) { if (Geo.Norm(psi - a.A0) < Geo.Norm(phi - a.A0)) a.A1 = Geo.Norm(phi); else a.A0 = Geo.Norm(phi); }
            else if (Geo.Norm(phi - a.A1) < Geo.Norm(a.A0 - phi)) a.A1 = Geo.Norm(phi);
            else a.A0 = Geo.Norm(phi);
        }
    }
}
