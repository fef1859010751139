// Stand-in for AutoCAD (the CAD host driven over COM): plane geometry shared by its entities.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AutoCAD
{
    // A piece of an entity's outline: a segment (x1,y1)-(x2,y2) or an arc (centre, radius, start angle, CCW sweep).
    internal class Prim
    {
        public bool IsArc;
        public double X1, Y1, X2, Y2, Cx, Cy, R, A0, Sw;

        public static Prim Seg(double x1, double y1, double x2, double y2) { return new Prim { X1 = x1, Y1 = y1, X2 = x2, Y2 = y2 }; }

        public static Prim Arc(double cx, double cy, double r, double a0, double sweep)
        {
            var p = new Prim { IsArc = true, Cx = cx, Cy = cy, R = r, A0 = Geo.Norm(a0), Sw = sweep };
            p.X1 = cx + r * Math.Cos(p.A0); p.Y1 = cy + r * Math.Sin(p.A0);
            p.X2 = cx + r * Math.Cos(p.A0 + sweep); p.Y2 = cy + r * Math.Sin(p.A0 + sweep);
            return p;
        }

        public bool OnArc(double a) { return Geo.Norm(a - A0) <= Sw + 1e-9 || Sw >= 2 * Math.PI - 1e-9 || Geo.Norm(a - A0) >= 2 * Math.PI - 1e-9; }

        public void AddTo(Box b)
        {
            b.Add(X1, Y1); b.Add(X2, Y2);
            if (!IsArc) return;
            for (int k = 0; k < 4; k++)
                if (OnArc(k * Math.PI / 2)) b.Add(Cx + R * Math.Cos(k * Math.PI / 2), Cy + R * Math.Sin(k * Math.PI / 2));
        }

        // Crossing-window test: some part of the piece lies inside or on the rectangle.
        public bool Touches(double x0, double y0, double x1, double y1)
        {
            if (Geo.In(X1, Y1, x0, y0, x1, y1) || Geo.In(X2, Y2, x0, y0, x1, y1)) return true;
            var edges = new[] { Seg(x0, y0, x1, y0), Seg(x1, y0, x1, y1), Seg(x1, y1, x0, y1), Seg(x0, y1, x0, y0) };
            foreach (var e in edges) if (Geo.Cross(this, e, false).Count > 0) return true;
            return false;
        }

        public double Dist(double x, double y)
        {
            if (IsArc)
            {
                double a = Math.Atan2(y - Cy, x - Cx);
                if (OnArc(a)) return Math.Abs(Geo.Len(x - Cx, y - Cy) - R);
                return Math.Min(Geo.Len(x - X1, y - Y1), Geo.Len(x - X2, y - Y2));
            }
            double dx = X2 - X1, dy = Y2 - Y1, l2 = dx * dx + dy * dy;
            double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - X1) * dx + (y - Y1) * dy) / l2));
            return Geo.Len(x - X1 - t * dx, y - Y1 - t * dy);
        }
    }

    internal class Box
    {
        public double X0 = double.MaxValue, Y0 = double.MaxValue, X1 = double.MinValue, Y1 = double.MinValue;
        public bool Empty { get { return X0 > X1; } }
        public void Add(double x, double y) { X0 = Math.Min(X0, x); Y0 = Math.Min(Y0, y); X1 = Math.Max(X1, x); Y1 = Math.Max(Y1, y); }
        public void Add(Box b) { if (!b.Empty) { Add(b.X0, b.Y0); Add(b.X1, b.Y1); } }
    }

    // Maps a block's own coordinates into its owner's: p -> at + Rot(rot) * (s * (p - basePt)).
    internal class Xf
    {
        public double Bx, By, S = 1, Rot, Tx, Ty;
        public double[] P(double[] p) { var q = P(p[0], p[1]); return new[] { q[0], q[1], p.Length > 2 ? p[2] : 0 }; }
        public double[] P(double x, double y)
        {
            double u = (x - Bx) * S, v = (y - By) * S, c = Math.Cos(Rot), s = Math.Sin(Rot);
            return new[] { Tx + u * c - v * s, Ty + u * s + v * c, 0 };
        }
        public double[] V(double[] d) { double c = Math.Cos(Rot), s = Math.Sin(Rot); return new[] { S * (d[0] * c - d[1] * s), S * (d[0] * s + d[1] * c), 0 }; }
    }

    internal static class Geo
    {
        public const double Eps = 1e-9;
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static double Norm(double a) { a %= 2 * Math.PI; return a < 0 ? a + 2 * Math.PI : a; }
        public static double Len(double dx, double dy) { return Math.Sqrt(dx * dx + dy * dy); }
        public static bool In(double x, double y, double x0, double y0, double x1, double y1) { return x >= x0 - Eps && x <= x1 + Eps && y >= y0 - Eps && y <= y1 + Eps; }

        // A point given as double[], object[] of numbers or anything Convert can read.
        public static double[] Pt(object o)
        {
            var a = o as Array;
            if (a == null) throw new ArgumentException("point expected");
            var p = new double[3];
            for (int i = 0; i < Math.Min(3, a.Length); i++) p[i] = Convert.ToDouble(a.GetValue(i), Inv);
            return p;
        }

        public static Box BoxOf(IEnumerable<Prim> ps) { var b = new Box(); foreach (var p in ps) p.AddTo(b); return b; }

        // Points where two pieces meet; ext = true treats segments as infinite lines and arcs as whole circles.
        public static List<double[]> Cross(Prim a, Prim b, bool ext)
        {
            var r = new List<double[]>();
            if (a.IsArc && !b.IsArc) return Cross(b, a, ext);
            if (!a.IsArc && !b.IsArc)
            {
                double dx1 = a.X2 - a.X1, dy1 = a.Y2 - a.Y1, dx2 = b.X2 - b.X1, dy2 = b.Y2 - b.Y1;
                double den = dx1 * dy2 - dy1 * dx2;
                if (Math.Abs(den) < 1e-12) return r;
                double t = ((b.X1 - a.X1) * dy2 - (b.Y1 - a.Y1) * dx2) / den, u = ((b.X1 - a.X1) * dy1 - (b.Y1 - a.Y1) * dx1) / den;
                if (ext || (t >= -Eps && t <= 1 + Eps && u >= -Eps && u <= 1 + Eps)) r.Add(new[] { a.X1 + t * dx1, a.Y1 + t * dy1, 0 });
                return r;
            }
            if (!a.IsArc)
            {
                double dx = a.X2 - a.X1, dy = a.Y2 - a.Y1, fx = a.X1 - b.Cx, fy = a.Y1 - b.Cy;
                double A = dx * dx + dy * dy, B = 2 * (fx * dx + fy * dy), C = fx * fx + fy * fy - b.R * b.R, D = B * B - 4 * A * C;
                if (A == 0 || D < -1e-9 * A * b.R * b.R) return r;
                D = Math.Sqrt(Math.Max(0, D));
                foreach (var t in D == 0 ? new[] { -B / (2 * A) } : new[] { (-B - D) / (2 * A), (-B + D) / (2 * A) })
                {
                    double x = a.X1 + t * dx, y = a.Y1 + t * dy;
                    if (ext || (t >= -Eps && t <= 1 + Eps && b.OnArc(Math.Atan2(y - b.Cy, x - b.Cx)))) r.Add(new[] { x, y, 0 });
                }
                return r;
            }
            double d = Len(b.Cx - a.Cx, b.Cy - a.Cy);
            if (d < 1e-12 || d > a.R + b.R + Eps || d < Math.Abs(a.R - b.R) - Eps) return r;
            double l = (a.R * a.R - b.R * b.R + d * d) / (2 * d), h = Math.Sqrt(Math.Max(0, a.R * a.R - l * l));
            double mx = a.Cx + l * (b.Cx - a.Cx) / d, my = a.Cy + l * (b.Cy - a.Cy) / d;
            foreach (var sg in h < 1e-12 ? new[] { 0.0 } : new[] { 1.0, -1.0 })
            {
                double x = mx + sg * h * (b.Cy - a.Cy) / d, y = my - sg * h * (b.Cx - a.Cx) / d;
                if (ext || (a.OnArc(Math.Atan2(y - a.Cy, x - a.Cx)) && b.OnArc(Math.Atan2(y - b.Cy, x - b.Cx)))) r.Add(new[] { x, y, 0 });
            }
            return r;
        }

        // Outline of a polyline segment from (x1,y1) to (x2,y2) with DXF bulge b (tan of a quarter of the included angle).
        public static Prim Bulge(double x1, double y1, double x2, double y2, double b)
        {
            if (Math.Abs(b) < 1e-12) return Prim.Seg(x1, y1, x2, y2);
            double th = 4 * Math.Atan(b), c = Len(x2 - x1, y2 - y1), r = c / (2 * Math.Sin(Math.Abs(th) / 2));
            double mx = (x1 + x2) / 2, my = (y1 + y2) / 2, dd = r * Math.Cos(th / 2);
            double nx = -(y2 - y1) / c, ny = (x2 - x1) / c;
            double cx = mx + Math.Sign(b) * nx * dd, cy = my + Math.Sign(b) * ny * dd;
            double a1 = Math.Atan2(y1 - cy, x1 - cx), a2 = Math.Atan2(y2 - cy, x2 - cx);
            return b > 0 ? Prim.Arc(cx, cy, Math.Abs(r), a1, Math.Abs(th)) : Prim.Arc(cx, cy, Math.Abs(r), a2, Math.Abs(th));
        }

        // Signed area enclosed by a closed chain of pieces (shoelace plus circular segments).
        public static double Area(List<Prim> loop)
        {
            double a = 0;
            foreach (var p in loop)
            {
                a += (p.X1 * p.Y2 - p.X2 * p.Y1) / 2;
                if (p.IsArc) a += p.R * p.R * (p.Sw - Math.Sin(p.Sw)) / 2;
            }
            return a;
        }

        public static string F(double d) { return d.ToString("R", Inv); }
    }
}
