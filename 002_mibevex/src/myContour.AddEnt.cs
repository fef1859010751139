/*
 * Builds a contour one AutoCAD entity at a time. AddEnt takes a line, arc or circle on layer "0"
 * and checks whether it continues the chain from the current free end (eX, eY). If it does, AddEnt
 * appends a myline record to lines, adds the entity's length to the running total and turns the
 * entity red. Records are stored from index 1 upward, counts says how many exist, and sX/sY keep
 * the chain's first point; all of this state persists across calls, so entities must arrive in an
 * order where each one touches the previous free end. Arcs of 180 degrees or more are stored as
 * two half-arc records. After each call the method reports whether the free end has come back to
 * the start point.
 */
using Microsoft.VisualBasic;
using System;
using AutoCAD;
namespace mibevex
{
    internal static partial class commfuncModule
    {
        public partial class myContour
        {
            /// <summary>
            /// The result describes the whole contour so far, not just this entity. An entity that
            /// is skipped or does not connect still falls through to the closure test, so it can
            /// return true if the contour was already closed.
            /// </summary>
            public bool AddEnt(AcadEntity cadEnt)
            {        // 生成CAD轮廓线。

                // 重要：由于是外形轮廓线提取的，因此轮廓线的折线只能是两点折线

                AcadLine pline;      // 直线
                AcadArc cadArc;
                AcadCircle cadCircle;
                bool retn = false;   // 默认没有闭合的多边形

                // Entities shorter than m_PRECISIONLENGTH are deleted from the drawing, not just
                // skipped, and the call returns false even if the contour was already closed.
                if (EntLength(cadEnt) < m_PRECISIONLENGTH)
                {                // 小于指定长度的略过。
                    cadEnt.Delete();   // 删除小的实体
                    return false;
                }

                // Because lines is filled from index 1, counts is both the record count and the
                // index of the last record. Once it reaches CONTOURSECTION, the entity is refused
                // with a message box and nothing is stored or recolored.
                if (counts >= CONTOURSECTION)
                {
                    Interaction.MsgBox("CAD图形的轮廓线数量超过了" + Conversion.Str(CONTOURSECTION) + "！！！");
                    return false;
                }

                // Only entities on layer "0" are taken. Any other layer or object type misses all
                // three branches and goes straight to the closure test.
                if (cadEnt.ObjectName == "AcDbLine" & cadEnt.Layer == "0")
                {
                    pline = (AcadLine)cadEnt;
                    // The first line seeds the chain: its start becomes the fixed start point
                    // sX/sY, and its end becomes the free end that later entities must touch.
                    if (counts == 0)
                    {
                        // 第一条线
                        counts = counts + 1;
                        lines[counts] = new myline();    // 这一行必须有
                        lines[counts].id = pline.ObjectID;
                        lines[counts].type = mylineType.cadLine;   // 直线类型
                        // StartPoint and EndPoint come back as double arrays; only X and Y are
                        // kept, so Z is dropped.
                        lines[counts].x1 = ((double[])pline.StartPoint)[0];
                        lines[counts].y1 = ((double[])pline.StartPoint)[1];
                        lines[counts].x2 = ((double[])pline.EndPoint)[0];
                        lines[counts].y2 = ((double[])pline.EndPoint)[1];
                        // length is the running perimeter of every record stored so far.
                        length = length + pline.Length;
                        this.sX = ((double[])pline.StartPoint)[0];
                        this.sY = ((double[])pline.StartPoint)[1];
                        this.eX = ((double[])pline.EndPoint)[0];
                        this.eY = ((double[])pline.EndPoint)[1];                     // 这样就知道最后一条线位置了
                        pline.color = ACAD_COLOR.acRed;
                    }
                    else
                    {
                        // A later line is accepted only if one of its ends matches the free end,
                        // as judged by isEqual rather than exact equality. If its start matches,
                        // it is stored in drawing direction and its end becomes the new free end.
                        // A line matching neither end is not stored and keeps its color.
                        if (isEqual(this.eX, this.eY, ((double[])pline.StartPoint)[0], ((double[])pline.StartPoint)[1]))
                        {
                            counts = counts + 1;
                            lines[counts] = new myline();    // 这一行必须有
                            lines[counts].id = pline.ObjectID;
                            lines[counts].type = mylineType.cadLine;   // 直线类型
                            lines[counts].x1 = ((double[])pline.StartPoint)[0];
                            lines[counts].y1 = ((double[])pline.StartPoint)[1];
                            lines[counts].x2 = ((double[])pline.EndPoint)[0];
                            lines[counts].y2 = ((double[])pline.EndPoint)[1];
                            length += pline.Length;
                            this.eX = ((double[])pline.EndPoint)[0];
                            this.eY = ((double[])pline.EndPoint)[1];                     // 这样就知道最后一条线位置了
                            pline.color = ACAD_COLOR.acRed;
                        }
                        else if (isEqual(this.eX, this.eY, ((double[])pline.EndPoint)[0], ((double[])pline.EndPoint)[1]))
                        {
                            counts = counts + 1;
                            lines[counts] = new myline();    // 这一行必须有，指定新的空间lines[counts]
                            lines[counts].id = pline.ObjectID;
                            lines[counts].type = mylineType.cadLine;   // myline结构的直线类型
                            lines[counts].x1 = ((double[])pline.EndPoint)[0];
                            lines[counts].y1 = ((double[])pline.EndPoint)[1];
                            lines[counts].x2 = ((double[])pline.StartPoint)[0];
                            lines[counts].y2 = ((double[])pline.StartPoint)[1];
                            length += pline.Length;
                            this.eX = ((double[])pline.StartPoint)[0];
                            this.eY = ((double[])pline.StartPoint)[1];                     // 这样就知道最后一条线位置了
                            pline.color = ACAD_COLOR.acRed;
                        }
                    }
                }

                // A circle is accepted only as the first entity; once any record exists, a circle
                // is ignored.
                if (cadEnt.ObjectName == "AcDbCircle" & cadEnt.Layer == "0")
                {
                    // 封闭圆形
                    cadCircle = (AcadCircle)cadEnt;
                    if (counts == 0)
                    {
                        counts = counts + 1;
                        lines[counts] = new myline();
                        lines[counts].id = cadCircle.ObjectID;
                        lines[counts].type = mylineType.cadCircle;   // 圆类型
                        lines[counts].xc = ((double[])cadCircle.Center)[0];
                        lines[counts].yc = ((double[])cadCircle.Center)[1];
                        lines[counts].r = cadCircle.Radius;
                        // The perimeter is 2πr; for example, radius 5 adds about 31.416.
                        length = length + 2.0 * Math.PI * cadCircle.Radius;
                        // Start and free end are both set to the origin, so the closure test below
                        // compares two identical points.
                        this.sX = 0.0;
                        this.sY = 0.0;
                        this.eX = 0.0;
                        this.eY = 0.0;                    // 这样就知道最后一条线位置了
                        cadCircle.color = ACAD_COLOR.acRed;
                    }
                }

                // Arcs follow the same pattern as lines: they seed the chain when it is empty,
                // otherwise attach forward at their start point or reversed at their end point. a
                // is the start angle passed through convAngleA, and ad is the signed sweep.
                if (cadEnt.ObjectName == "AcDbArc" & cadEnt.Layer == "0")
                {
                    // 圆弧
                    cadArc = (AcadArc)cadEnt;
                    if (counts == 0)
                    {
                        counts = counts + 1;

                        lines[counts] = new myline();
                        lines[counts].id = cadArc.ObjectID;
                        lines[counts].type = mylineType.cadArc;   // 圆弧类型
                        lines[counts].xc = ((double[])cadArc.Center)[0];
                        lines[counts].yc = ((double[])cadArc.Center)[1];
                        lines[counts].r = cadArc.Radius;
                        lines[counts].x1 = ((double[])cadArc.StartPoint)[0];
                        lines[counts].y1 = ((double[])cadArc.StartPoint)[1];
                        // ArcLength is added once for the whole arc, even when the arc is split
                        // into two records below.
                        length = length + cadArc.ArcLength;

                        // TotalAngle is in radians; below π the arc stays a single record that
                        // ends at the drawing's end point.
                        if (cadArc.TotalAngle < Math.PI)           // <180度
                        {
                            lines[counts].a = convAngleA(cadArc.StartAngle);
                            lines[counts].ad = cadArc.TotalAngle;
                            lines[counts].x2 = ((double[])cadArc.EndPoint)[0];
                            lines[counts].y2 = ((double[])cadArc.EndPoint)[1];
                        }
                        else
                        {                       // >=180度的圆弧无法计算中点，故分成两个子弧段！
                            // The split point comes from calArcX/calArcY, using the center, the
                            // start point and half the sweep. For example, a 3π/2 arc becomes two
                            // records of 3π/4 each, and the second starts at StartAngle + 3π/4, at
                            // the midpoint where the first ends.
                            lines[counts].a = convAngleA(cadArc.StartAngle);
                            lines[counts].ad = cadArc.TotalAngle / 2.0;
                            lines[counts].x2 = calArcX(((double[])cadArc.Center)[0], ((double[])cadArc.Center)[1], lines[counts].x1, lines[counts].y1, cadArc.TotalAngle / 2.0);
                            lines[counts].y2 = calArcY(((double[])cadArc.Center)[0], ((double[])cadArc.Center)[1], lines[counts].x1, lines[counts].y1, cadArc.TotalAngle / 2.0);

                            // 以下是第2段圆弧
                            counts = counts + 1;

                            lines[counts] = new myline();
                            // Both halves carry the same ObjectID, so one drawing entity owns two
                            // consecutive records and counts grows by two.
                            lines[counts].id = cadArc.ObjectID;
                            lines[counts].type = mylineType.cadArc;   // 圆弧类型
                            lines[counts].xc = ((double[])cadArc.Center)[0];
                            lines[counts].yc = ((double[])cadArc.Center)[1];
                            lines[counts].r = cadArc.Radius;
                            lines[counts].a = convAngleA(cadArc.StartAngle + cadArc.TotalAngle / 2.0);

                            lines[counts].ad = cadArc.TotalAngle / 2.0;
                            // The second half starts exactly at the computed end of the first, so
                            // the two records join without a gap.
                            lines[counts].x1 = lines[counts - 1].x2;
                            lines[counts].y1 = lines[counts - 1].y2;
                            lines[counts].x2 = ((double[])cadArc.EndPoint)[0];
                            lines[counts].y2 = ((double[])cadArc.EndPoint)[1];
                        }
                        // The free end is read from the last record written, which is right
                        // whether one or two records were made.
                        this.sX = ((double[])cadArc.StartPoint)[0];
                        this.sY = ((double[])cadArc.StartPoint)[1];
                        this.eX = lines[counts].x2;
                        this.eY = lines[counts].y2;
                        cadArc.color = ACAD_COLOR.acRed;
                    }
                    else
                    {
                        // Forward attach: the arc's start matches the free end, so the records are
                        // laid out exactly as in the seeding case, running from start to end with
                        // a positive ad.
                        if (isEqual(this.eX, this.eY, ((double[])cadArc.StartPoint)[0], ((double[])cadArc.StartPoint)[1]))
                        {
                            counts = counts + 1;

                            lines[counts] = new myline();
                            lines[counts].id = cadArc.ObjectID;
                            lines[counts].type = mylineType.cadArc;   // 圆弧类型
                            lines[counts].xc = ((double[])cadArc.Center)[0];
                            lines[counts].yc = ((double[])cadArc.Center)[1];
                            lines[counts].r = cadArc.Radius;
                            lines[counts].x1 = ((double[])cadArc.StartPoint)[0];
                            lines[counts].y1 = ((double[])cadArc.StartPoint)[1];
                            length = length + cadArc.ArcLength;

                            if (cadArc.TotalAngle < Math.PI)           // <180度
                            {
                                lines[counts].a = convAngleA(cadArc.StartAngle);
                                lines[counts].ad = cadArc.TotalAngle;
                                lines[counts].x2 = ((double[])cadArc.EndPoint)[0];
                                lines[counts].y2 = ((double[])cadArc.EndPoint)[1];
                            }
                            else
                            {                       // >=180度的圆弧无法计算中点，故分成两个子弧段！
                                lines[counts].a = convAngleA(cadArc.StartAngle);
                                lines[counts].ad = cadArc.TotalAngle / 2.0;
                                lines[counts].x2 = calArcX(((double[])cadArc.Center)[0], ((double[])cadArc.Center)[1], lines[counts].x1, lines[counts].y1, cadArc.TotalAngle / 2.0);
                                lines[counts].y2 = calArcY(((double[])cadArc.Center)[0], ((double[])cadArc.Center)[1], lines[counts].x1, lines[counts].y1, cadArc.TotalAngle / 2.0);

                                // 以下是第2段圆弧
                                counts = counts + 1;

                                lines[counts] = new myline();
                                lines[counts].id = cadArc.ObjectID;
                                lines[counts].type = mylineType.cadArc;   // 圆弧类型
                                lines[counts].xc = ((double[])cadArc.Center)[0];
                                lines[counts].yc = ((double[])cadArc.Center)[1];
                                lines[counts].r = cadArc.Radius;
                                lines[counts].a = convAngleA(cadArc.StartAngle + cadArc.TotalAngle / 2.0);

                                lines[counts].ad = cadArc.TotalAngle / 2.0;
                                lines[counts].x1 = lines[counts - 1].x2;
                                lines[counts].y1 = lines[counts - 1].y2;
                                lines[counts].x2 = ((double[])cadArc.EndPoint)[0];
                                lines[counts].y2 = ((double[])cadArc.EndPoint)[1];
                            }
                            // The free end becomes the arc's end point, taken from the last record
                            // in both the single and the split case.
                            this.eX = lines[counts].x2;
                            this.eY = lines[counts].y2;
                            cadArc.color = ACAD_COLOR.acRed;
                        }
                        else if (isEqual(this.eX, this.eY, ((double[])cadArc.EndPoint)[0], ((double[])cadArc.EndPoint)[1]))
                        {
                            // Reversed attach: the arc's end matches the free end, so the arc is
                            // walked backwards from EndPoint to StartPoint. a starts from
                            // EndAngle, and ad is negated so the sweep runs the opposite way.
                            counts = counts + 1;

                            lines[counts] = new myline();
                            lines[counts].id = cadArc.ObjectID;
                            lines[counts].type = mylineType.cadArc;   // 圆弧类型
                            lines[counts].xc = ((double[])cadArc.Center)[0];
                            lines[counts].yc = ((double[])cadArc.Center)[1];
                            lines[counts].r = cadArc.Radius;
                            lines[counts].x1 = ((double[])cadArc.EndPoint)[0];
                            lines[counts].y1 = ((double[])cadArc.EndPoint)[1];
                            length = length + cadArc.ArcLength;

                            if (cadArc.TotalAngle < Math.PI)           // <180度
                            {
                                lines[counts].a = convAngleA(cadArc.EndAngle);
                                lines[counts].ad = -cadArc.TotalAngle;
                                lines[counts].x2 = ((double[])cadArc.StartPoint)[0];
                                lines[counts].y2 = ((double[])cadArc.StartPoint)[1];
                            }
                            else
                            {                       // >=180度的圆弧无法计算中点，故分成两个子弧段！
                                lines[counts].a = convAngleA(cadArc.EndAngle);
                                lines[counts].ad = -cadArc.TotalAngle / 2.0;
                                // The midpoint is found by turning the end point by minus half the
                                // sweep.
                                lines[counts].x2 = calArcX(((double[])cadArc.Center)[0], ((double[])cadArc.Center)[1], lines[counts].x1, lines[counts].y1, -cadArc.TotalAngle / 2.0);
                                lines[counts].y2 = calArcY(((double[])cadArc.Center)[0], ((double[])cadArc.Center)[1], lines[counts].x1, lines[counts].y1, -cadArc.TotalAngle / 2.0);

                                // 以下是第2段圆弧
                                counts = counts + 1;

                                lines[counts] = new myline();
                                lines[counts].id = cadArc.ObjectID;
                                lines[counts].type = mylineType.cadArc;   // 圆弧类型
                                lines[counts].xc = ((double[])cadArc.Center)[0];
                                lines[counts].yc = ((double[])cadArc.Center)[1];
                                lines[counts].r = cadArc.Radius;
                                // The second half starts at EndAngle − TotalAngle/2; for example,
                                // EndAngle π with a sweep of 3π/2 gives π/4 before convAngleA.
                                lines[counts].a = convAngleA(cadArc.EndAngle - cadArc.TotalAngle / 2.0);

                                lines[counts].ad = -cadArc.TotalAngle / 2.0;
                                lines[counts].x1 = lines[counts - 1].x2;
                                lines[counts].y1 = lines[counts - 1].y2;
                                lines[counts].x2 = ((double[])cadArc.StartPoint)[0];
                                lines[counts].y2 = ((double[])cadArc.StartPoint)[1];
                            }
                            // The free end becomes the arc's start point, which is the far end
                            // when walking in this direction.
                            this.eX = lines[counts].x2;
                            this.eY = lines[counts].y2;
                            cadArc.color = ACAD_COLOR.acRed;
                        }
                    }
                }

                if (isEqual(this.sX, this.sY, this.eX, this.eY)) // 检查是否封闭的多边形（最后一条线的右端点，跟开始线的左端点重合，则这个多边形是封闭的）
                {
                    // isClosed is only ever set to true here; a later open result leaves it as it
                    // was.
                    this.isClosed = true;
                    retn = true;              // 表示，是封闭的。
                }
                else
                {

                    retn = false;             // 不是封闭的，形状有缺口。
                }
                return retn;
            }
        }
    }

}
