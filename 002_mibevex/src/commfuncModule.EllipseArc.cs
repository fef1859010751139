/*
 * Converts an AutoCAD ellipse arc into a polyline of evenly spaced parameter steps. setEllipsePara
 * must run first: it stores the radii, centre, major-axis rotation, start parameter, step size and
 * step count in fields that divideSegments and getSegmentsPoints then read.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace mibevex
{
	internal static partial class commfuncModule
	{
		public partial class EllipseArc
		{
			public void setEllipsePara(AutoCAD.AcadEllipse e)
			{
				double c;
				double d;
				a = e.MajorRadius;
				b = e.MinorRadius;
				cx = Conversions.ToDouble(((double[])e.Center)[0]);
				cy = Conversions.ToDouble(((double[])e.Center)[1]);
				// The sign test on the axis components chooses which way the parameter runs, and
				// step_t carries this sign.
				if ((((double[])e.MajorAxis)[0] * ((double[])e.MinorAxis)[1] >= 0) && (((double[])e.MajorAxis)[1] * ((double[])e.MinorAxis)[0] <= 0))
					t_Sign = 1;
				else
					t_Sign = -1;
				c = CalAngle(((double[])e.MajorAxis)[0], ((double[])e.MajorAxis)[1]);
				sinbeta = Math.Sin(c);
				cosbeta = Math.Cos(c);
				// The start point's offset from the centre is projected onto the major-axis
				// direction and divided by a, which gives cos t. Clamping keeps Acos from
				// returning NaN when rounding pushes the value past ±1.
				d = Conversions.ToDouble(Operators.DivideObject(Operators.AddObject(Operators.MultiplyObject(Operators.SubtractObject(((double[])e.StartPoint)[0], cx), cosbeta), Operators.MultiplyObject(Operators.SubtractObject(((double[])e.StartPoint)[1], cy), sinbeta)), a));
				if (d > 1)
					d = 1;
				if (d < -1)
					d = -1;
				start_t = Math.Acos(d);
				// Acos only yields 0..π, so the sign is flipped when calArcY of the point, rotated
				// by -c, lies below cy.
				if (calArcY(cx, cy, Conversions.ToDouble(((double[])e.StartPoint)[0]), Conversions.ToDouble(((double[])e.StartPoint)[1]), -c) < cy)
				{
					start_t = -start_t;
				}
				d = Conversions.ToDouble(Operators.DivideObject(Operators.AddObject(Operators.MultiplyObject(Operators.SubtractObject(((double[])e.EndPoint)[0], cx), cosbeta), Operators.MultiplyObject(Operators.SubtractObject(((double[])e.EndPoint)[1], cy), sinbeta)), a));
				if (d > 1)
					d = 1;
				if (d < -1)
					d = -1;
				end_t = Math.Acos(d);
				if (calArcY(cx, cy, Conversions.ToDouble(((double[])e.EndPoint)[0]), Conversions.ToDouble(((double[])e.EndPoint)[1]), -c) < cy)
				{
					end_t = -end_t;
				}
				// The sweep wraps past 2π. For example, start 5.5 and end 0.5 give 0.5 − 5.5 + 2π
				// ≈ 1.28.
				wideangle = e.EndParameter > e.StartParameter ? e.EndParameter - e.StartParameter : e.EndParameter - e.StartParameter + 2 * Math.PI;
				// For example, a sweep of π with MajorRadius 40 gives round(π·10/2/π) = 5, so
				// stepnums becomes 12. The count is always even and at least 2.
				stepnums = (int)Math.Round(wideangle * (6.0 + e.MajorRadius / 10.0) / 2.0 / 3.141592653589793d);
				stepnums = 2 * (stepnums + 1);
				step_t = t_Sign * wideangle / stepnums;
			}
			public int divideSegments()
			{
				int numsSegments;
				numsSegments = stepnums;
				return numsSegments;
			}
			public double[] getSegmentsPoints()
			{
				double t;
				double cost;
				// Holds stepnums+1 x,y pairs. The array has one extra trailing slot that stays 0.
				double[] mPoints = new double[2 * stepnums + 2 + 1];
				for (int M = 0; M <= stepnums; M++)
				{
					t = start_t + step_t * M;
					double sint = Math.Sin(t);
					cost = Math.Cos(t);
					mPoints[2 * M] = cx + a * cost * cosbeta - b * sint * sinbeta;
					mPoints[2 * M + 1] = cy + a * cost * sinbeta + b * sint * cosbeta;
				}
				return mPoints;
			}
		}
	}
}
