/*
 * Finds a contour's area in one of two ways: AutoCAD builds a region from the contour's entities,
 * or a shoelace sum runs over the line start points. It also tests whether a point lies inside the
 * contour by even-odd ray crossing. Each method walks the 1-based lines array from 1 to counts,
 * and CalArea also needs the open document that owns the entity ids. The enums and the RECT and
 * TBBUTTON structs are plain value declarations alongside them.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
namespace mibevex
{
    internal static partial class commfuncModule
    {
        public partial class myContour
        {
            /// <summary>
            /// Turns each distinct entity id into its object, lets AddRegion build regions from
            /// them and returns the first region's area. The area is read before every region made
            /// is deleted, so the drawing is left as it was. The buffer holds at most 12001
            /// entities.
            /// </summary>
            public double CalArea(AutoCAD.AcadDocument caddoc)
            {
                AutoCAD.AcadRegion region;
                double area;
                AutoCAD.AcadObject[] objarr = new AutoCAD.AcadObject[12001];
                int i, j = 0;
                checked
                {
                    for (i = 1; i <= this.counts; i++)
                    {
                        objarr[j] = (AutoCAD.AcadObject)caddoc.ObjectIdToObject(this.lines[i].id);
                        j++;
                        if (i == this.counts)
                        {
                            break;
                        }
                        // Skips every consecutive repeat of the same id, so each entity is added
                        // once.
                        while (i < this.counts && this.lines[i + 1].id == this.lines[i].id)
                        {
                            i++;
                        }
                    }
                    // Shrinks the buffer to the j filled entries so AddRegion is given no null
                    // slots.
                    objarr = (AutoCAD.AcadObject[])Utils.CopyArray((Array)objarr, new AutoCAD.AcadObject[j - 1 + 1]);
                    object regions = caddoc.ModelSpace.AddRegion(objarr);
                    region = (AutoCAD.AcadRegion)NewLateBinding.LateIndexGet(regions, new object[]
			{
				0
			}, null);
                    area = region.Area;
                    foreach (object r in (Array)regions)
                    {
                        ((AutoCAD.AcadRegion)r).Delete();
                    }
                    return area;
                }
            }

            /// <summary>
            /// Shoelace sum over the start points (x1, y1), where i % counts + 1 wraps the last
            /// vertex back to the first, and Abs gives the same result for either winding. For the
            /// square (0,0),(2,0),(2,2),(0,2) the terms are 0 + 4 + 4 + 0 = 8, giving area 4.
            /// </summary>
            private double PolygonArea()
            {
                checked
                {
                    double area = 0.0;
                    int i, j;
                    double result;
                    if (this.counts < 3)
                    {
                        result = 0.0;
                    }
                    else
                    {
                        int last = this.counts;
                        for (i = 1; i <= last; i++)
                        {
                            j = i % this.counts + 1;
                            area = area + this.lines[i].x1 * this.lines[j].y1 - this.lines[i].y1 * this.lines[j].x1;
                        }
                        result = Math.Abs(area / 2.0);
                    }
                    return result;
                }
            }

            /// <summary>
            /// Walks each edge from vertex j to vertex i, starting with the closing edge from the
            /// last vertex to the first. The flag flips each time an edge crosses the horizontal
            /// line through y to the right of x, so an odd number of crossings means inside.
            /// </summary>
            private bool InsidePolygon(double x, double y)
            {
                bool jj = false;
                int i, j;
                bool result;
                checked
                {
                    j = this.counts;
                    int last = this.counts;
                    for (i = 1; i <= last; i++)
                    {
                        // The half-open test counts a vertex lying exactly at height y for one
                        // edge only, and a horizontal edge never passes, so the division below
                        // never divides by zero.
                        if (this.lines[i].y1 <= y && y < this.lines[j].y1 || this.lines[j].y1 <= y && y < this.lines[i].y1)
                        {
                            if (x < (this.lines[j].x1 - this.lines[i].x1) * (y - this.lines[i].y1) / (this.lines[j].y1 - this.lines[i].y1) + this.lines[i].x1)
                            {
                                jj = !jj;
                            }
                        }
                        j = i;
                    }
                    result = jj;
                    return result;
                }
            }
        }

        public enum myLaserCutType
        {
            laserCut = 1,
            laserVapour,
            laserEngrave,
            laserOff,
            laserUn = 1000
        }

        public enum mylineType
        {
            cadLine = 1,
            cadCircle,
            cadArc,
            cadUn = 1000
        }

        public enum mycontourType
        {
            Unknown,
            OutLine,
            InLine
        }

        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        public struct TBBUTTON
        {
            public int iBitmap;

            public int idCommand;

            public byte fsState;

            public byte fsStyle;

            public byte bRes1;

            public byte bRes2;

            public int dwData;

            public int iString;
        }
    }
}
