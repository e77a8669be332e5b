/*
 * Plain data record pairing a point with text codes, two floats and a flag.
 */
using System;
using System.Drawing;

namespace CALROZA
{
    internal class CAbsolutecoordinate
    {
        public String  name = string.Empty;
        public PointF p;
        public String gcode = string.Empty;
        public String dcode = string.Empty;
        public float icode;
        public float jcode;
        public bool bLP;

        public CAbsolutecoordinate()
        {
            // Both axes start at positive infinity, so a point never assigned can be told apart
            // from the origin.
            p.X = float.PositiveInfinity;
            p.Y = float.PositiveInfinity;
        }
    }
}
