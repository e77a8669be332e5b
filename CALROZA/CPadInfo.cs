/*
 * Public data record for one pad entry: two positions, a bounding rectangle, angles, radius,
 * sizes, flags, an index and text labels.
 */
using System.Drawing;

namespace CALROZA
{
    public class CPadInfo
    {
        public PointF rectCenterPos;
        public PointF gerberPos;
        public RectangleF rectF;
        public bool bMacro;
        public bool bSelect;
        public bool bPad;
        public float stAngle;
        public float endAngle;
        public float radius;
        public float width;
        public float height;
        /// <summary>
        /// Starts at -1, which marks an entry not yet given an index.
        /// </summary>
        public int index = -1;
        public string shape = "";
        public string strType = "";
        public string code = "";
    }
}
