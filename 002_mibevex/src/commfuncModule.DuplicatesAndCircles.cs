using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace mibevex
{
    internal partial class commfuncModule
    {
        /// <summary>
        /// Reads one coordinate of a point-valued property through runtime (late-bound) lookup,
        /// passing the index as the property argument and converting the result to double; for
        /// example index 0 gives x and index 1 gives y.
        /// </summary>
        private static double latePointCoordinate(AutoCAD.AcadEntity cadEnt, string propertyName, int index)
        {
            return Conversions.ToDouble(NewLateBinding.LateGet(cadEnt, null, propertyName, new object[] { index }, null, null, null));
        }

        /// <summary>
        /// Only the x and y coordinates (indices 0 and 1) are passed to isEqual, so two points that
        /// differ only in z count as equal here.
        /// </summary>
        private static bool latePointEqual(AutoCAD.AcadEntity cadEnt1, string propertyName1, AutoCAD.AcadEntity cadEnt2, string propertyName2)
        {
            return isEqual(latePointCoordinate(cadEnt1, propertyName1, 0), latePointCoordinate(cadEnt1, propertyName1, 1), latePointCoordinate(cadEnt2, propertyName2, 0), latePointCoordinate(cadEnt2, propertyName2, 1));
        }

        /// <summary>
        /// Returns true only when both entities have the same ObjectName and are lines, circles or
        /// arcs that trace the same geometry; any other entity type returns false.
        /// </summary>
        public static bool isDuplication(AutoCAD.AcadEntity cadEnt1, AutoCAD.AcadEntity cadEnt2)
        {
            bool flag = false;
            if (cadEnt1.ObjectName.Equals(cadEnt2.ObjectName))
            {
                if (Operators.CompareString(cadEnt1.ObjectName, "AcDbLine", false) == 0)
                {
                    // Lines match whether they are drawn the same way or reversed. The
                    // non-short-circuit & means all four point reads always run.
                    if (latePointEqual(cadEnt1, "StartPoint", cadEnt2, "StartPoint") & latePointEqual(cadEnt1, "EndPoint", cadEnt2, "EndPoint"))
                    {
                        flag = true;
                    }
                    if (latePointEqual(cadEnt1, "EndPoint", cadEnt2, "StartPoint") & latePointEqual(cadEnt1, "StartPoint", cadEnt2, "EndPoint"))
                    {
                        flag = true;
                    }
                }
                else if (Operators.CompareString(cadEnt1.ObjectName, "AcDbCircle", false) == 0)
                {
                    // The radii are compared for exact equality, with no tolerance, unlike the
                    // centre, which goes through isEqual.
                    object sameRadius = Operators.CompareObjectEqual(NewLateBinding.LateGet(cadEnt1, null, "Radius", new object[0], null, null, null), NewLateBinding.LateGet(cadEnt2, null, "Radius", new object[0], null, null, null), false);
                    if (Conversions.ToBoolean(Operators.AndObject(sameRadius, latePointEqual(cadEnt1, "Center", cadEnt2, "Center"))))
                    {
                        flag = true;
                    }
                }
                else if (Operators.CompareString(cadEnt1.ObjectName, "AcDbArc", false) == 0)
                {
                    if (latePointEqual(cadEnt1, "StartPoint", cadEnt2, "StartPoint") & latePointEqual(cadEnt1, "EndPoint", cadEnt2, "EndPoint") & latePointEqual(cadEnt1, "Center", cadEnt2, "Center"))
                    {
                        flag = true;
                    }
                    // A reversed arc counts as a duplicate only when its normal points the
                    // opposite way, for example normal z values of 1 and -1 give a product of -1.
                    // Flipping the normal together with swapping the ends traces the same curve.
                    if (latePointEqual(cadEnt1, "EndPoint", cadEnt2, "StartPoint") & latePointEqual(cadEnt1, "StartPoint", cadEnt2, "EndPoint") & latePointEqual(cadEnt1, "Center", cadEnt2, "Center") & (latePointCoordinate(cadEnt1, "Normal", 2) * latePointCoordinate(cadEnt2, "Normal", 2) < 0))
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Numbers the dimensions on layer "biaozhu" in block order. Each one gets a circle at its
        /// text position with a sequence number inside it, and its own text height is then shrunk.
        /// </summary>
        public static void dim2Pop(AutoCAD.AcadDocument cadDoc, double PopRadius)
        {
            int number = 1;
            double[] point = new double[3];
            AutoCAD.AcadBlock block = cadDoc.Blocks.Item(0);
            // The upper bound is read once, so entities appended past it during the loop are not
            // visited.
            int num2 = block.Count - 1;
            int i = 0;
            while (i <= num2)
            {
                AutoCAD.AcadEntity cadEnt = block.Item(i);
                AutoCAD.AcadDimension associatedObject;
                // IndexOf must be greater than 0, so "Dimension" must appear after the start of
                // the name, as in "AcDbRotatedDimension".
                if ((cadEnt.ObjectName.IndexOf("Dimension") > 0) & (Operators.CompareString(cadEnt.Layer, "biaozhu", false) == 0))
                {
                    associatedObject = (AutoCAD.AcadDimension)cadEnt;
                    // When the caller passes 0, the first matching dimension's text height becomes
                    // the radius, and that radius is kept for all later dimensions.
                    if (PopRadius == 0)
                    {
                        PopRadius = associatedObject.TextHeight;
                    }
                    cadDoc.ModelSpace.AddCircle(associatedObject.TextPosition, PopRadius);
                    // Numbers from 10 up are shifted further left to centre two digits. With
                    // radius 3, x moves by 2 instead of 1, and y moves down by 1.5 in both cases.
                    if (number > 9)
                    {
                        point[0] = Conversions.ToDouble(Operators.SubtractObject(NewLateBinding.LateIndexGet(associatedObject.TextPosition, new object[] { 0 }, null), PopRadius / 1.5));
                        point[1] = Conversions.ToDouble(Operators.SubtractObject(NewLateBinding.LateIndexGet(associatedObject.TextPosition, new object[] { 1 }, null), PopRadius / 2.0));
                    }
                    else
                    {
                        point[0] = Conversions.ToDouble(Operators.SubtractObject(NewLateBinding.LateIndexGet(associatedObject.TextPosition, new object[] { 0 }, null), PopRadius / 3.0));
                        point[1] = Conversions.ToDouble(Operators.SubtractObject(NewLateBinding.LateIndexGet(associatedObject.TextPosition, new object[] { 1 }, null), PopRadius / 2.0));
                    }
                    cadDoc.ModelSpace.AddText(number.ToString(), point, PopRadius);
                    associatedObject.TextHeight = 0.21;
                    number = number + 1;
                }
                i = i + 1;
            }
            cadDoc.Application.ZoomExtents();
        }

        /// <summary>
        /// Replaces circles on layer "0" whose diameter is within m_PRECISIONLENGTH of oldD with
        /// green circles of diameter newD on a temporary layer, and returns how many were replaced.
        /// </summary>
        public static long circle2Circle(AutoCAD.AcadDocument cadDoc, double oldD, double newD)
        {
            long num = 0;
            cadDoc.Layers.Add("临时圆");
            AutoCAD.AcadBlock item = cadDoc.Blocks.Item(0);
            int i = item.Count - 1;
            // The loop walks backwards because Delete removes entities; going from the end keeps
            // the indices not yet visited valid.
            while (i >= 0)
            {
                if ((Operators.CompareString(item.Item(i).Layer, "0", false) == 0) && (Operators.CompareString(item.Item(i).ObjectName, "AcDbCircle", false) == 0))
                {
                    AutoCAD.AcadCircle circleEnt = (AutoCAD.AcadCircle)item.Item(i);
                    if (Math.Abs(circleEnt.Diameter - oldD) <= m_PRECISIONLENGTH)
                    {
                        // The new circle keeps the old centre, and its radius is half of newD, so
                        // newD = 12 gives a radius of 6.
                        AutoCAD.AcadCircle radius = cadDoc.ModelSpace.AddCircle(circleEnt.Center, newD / 2.0);
                        radius.Layer = "临时圆";
                        radius.color = AutoCAD.ACAD_COLOR.acGreen;
                        circleEnt.Delete();
                        num = num + 1;
                    }
                }
                i = i + -1;
            }
            return num;
        }

        /// <summary>
        /// Adds a circle on a temporary layer over each hatch, leaving the hatch itself in place.
        /// </summary>
        public static void replaceHatchCircle(AutoCAD.AcadDocument cadDoc)
        {
            double distlen = 0;
            double[] minPoint = new double[3];
            double[] maxPoint = new double[3];
            double[] circlePoint = new double[3];
            AutoCAD.AcadCircle circle;
            cadDoc.Layers.Add("临时圆层");
            AutoCAD.AcadBlock modelSpace = cadDoc.Blocks.Item(0);
            int index = modelSpace.Count - 1;
            while (index >= 0)
            {
                string entryType = modelSpace.Item(index).ObjectName;
                if (Operators.CompareString(entryType, "AcDbHatch", false) == 0)
                {
                    AutoCAD.AcadHatch hatchEnt = (AutoCAD.AcadHatch)modelSpace.Item(index);
                    object minBox = minPoint;
                    object maxBox = maxPoint;
                    // GetBoundingBox takes its outputs as objects, cast back afterwards.
                    hatchEnt.GetBoundingBox(out minBox, out maxBox);
                    maxPoint = (double[])maxBox;
                    minPoint = (double[])minBox;
                    // The circle is centred on the bounding box. Its radius is half the box width
                    // only, so a box from (0,0) to (10,4) gives centre (5,2) and radius 5, and the
                    // height is ignored.
                    circlePoint[0] = (minPoint[0] + maxPoint[0]) * 0.5;
                    circlePoint[1] = (minPoint[1] + maxPoint[1]) * 0.5;
                    distlen = (maxPoint[0] - minPoint[0]) * 0.5;
                    circle = cadDoc.ModelSpace.AddCircle(circlePoint, distlen);
                    circle.Layer = "临时圆层";
                }
                index = index + -1;
            }
        }
    }
}
