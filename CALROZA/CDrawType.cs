/*
 * Public data record holding code strings, a point array, a single point, two sizes, two extra
 * floats and a flag.
 */
using System;
using System.Drawing;

namespace CALROZA
{
    public class CDrawType
    {
        public string code = string.Empty;
        public string type = string.Empty;
        public String gCode = string.Empty;
        public String dCode = string.Empty;
        /// <summary>
        /// Left null until assigned, so readers must check it before use.
        /// </summary>
        public PointF[] points;
        public float jCode = 0;
        public float iCode = 0;
        public float xSize;
        public float ySize;
        public PointF point = new PointF();
        public bool bPad = false;
    }
}
