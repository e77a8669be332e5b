/*
 * Data record for one macro item, with integer type and exposure fields, several geometry values
 * and a variable-length point list.
 */
using System;
using System.Collections;
using System.Drawing;

namespace CALROZA
{
    internal class CMacroType
    {
        public String name = string.Empty;
        public int type = 0;
        public int exposure = 0;
        public PointF pCenter = new PointF(0,0);
        public PointF pStart = new PointF(0, 0);
        public PointF pEnd = new PointF(0, 0);
        public float width = 0;
        public float height = 0;
        public float degree = 0;
        public float diameter = 0;
        public int pointcount = 0;
        /// <summary>
        /// Untyped ArrayList, so each item must be cast when read; nothing here keeps pointcount
        /// equal to its Count.
        /// </summary>
        public ArrayList arPoint = new ArrayList();

        public CMacroType() { }
    }
}
