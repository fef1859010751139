/*
 * Gives TrumpfNCPG parts the same mapping from laser cut type to AutoCAD drawing colour that
 * BystronicNCPG.ncPart.lineColor uses.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace mibevex
{
    internal partial class commfuncModule
    {
        public partial class TrumpfNCPG
        {
            public partial class ncPart
            {
                /// <summary>
                /// Cut is red, engrave magenta, laser-off yellow, vapour green and unknown white;
                /// any other value leaves the switch and returns the zero value of ACAD_COLOR.
                /// </summary>
                public AutoCAD.ACAD_COLOR lineColor(myLaserCutType ct)
                {
                    switch (ct)
                    {
                        case var @case when @case == myLaserCutType.laserCut:
                            {
                                return AutoCAD.ACAD_COLOR.acRed;
                            }

                        case var case1 when case1 == myLaserCutType.laserEngrave:
                            {
                                return AutoCAD.ACAD_COLOR.acMagenta;
                            }

                        case var case2 when case2 == myLaserCutType.laserOff:
                            {
                                return AutoCAD.ACAD_COLOR.acYellow;
                            }

                        case var case3 when case3 == myLaserCutType.laserVapour:
                            {
                                return AutoCAD.ACAD_COLOR.acGreen;
                            }

                        case var case4 when case4 == myLaserCutType.laserUn:
                            {
                                return AutoCAD.ACAD_COLOR.acWhite;
                            }

                    }
                    return default(AutoCAD.ACAD_COLOR);
                }
            }
        }
    }
}
