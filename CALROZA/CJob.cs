/*
 * Draws one Gerber layer into a BufferedGraphics and keeps a list of the pads it drew, so that
 * pads can later be picked by region or by matching size and shape. DrawRead walks ArLocation in
 * order and looks up apertures in ArAperture and macro primitives in ArMacro. It maps each point
 * to the screen with (X - xMin) * g_Ratio and (yMax - Y) * g_Ratio, and in "PAD" mode records a
 * CPadInfo for each flashed pad and each filled polygon in arGerberPos. The Select and
 * FindSimularPad methods only read arGerberPos, so they reflect the most recent DrawRead.
 * RotatePoint and SymmetryDraw rewrite the stored coordinates in place before the next draw.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using static CALROZA.Global;
using static CALROZA.GlobalDefine;

namespace CALROZA
{
    /// <summary>
    /// Holds one layer's parsed data in public ArrayLists and private result lists. Callers fill
    /// ArLocation, ArAperture and ArMacro; DrawRead rebuilds arGerberPos from them; the selection
    /// methods then fill arPad and arFiducial from arGerberPos.
    /// </summary>
    class CJob
    {
        /// <summary>
        /// Full path of the job file; it is set only through JobFileName, which also updates
        /// m_FileName.
        /// </summary>
        private string  m_File      = string.Empty;
        /// <summary>
        /// Compared with "PAD" in DrawRead; only in that mode are polygon, circle, rectangle and
        /// rounded pads recorded in arGerberPos, while macro pads are recorded in any mode.
        /// </summary>
        private string  m_Mode      = string.Empty;
        /// <summary>
        /// Alpha channel used by RandomColor; 150 makes pads drawn with that colour partly
        /// transparent, so overlapping layers stay visible.
        /// </summary>
        private int     m_Alpha     = 150;
      
        private int     m_Red       = 0;
        private int     m_Green     = 0;
        private int     m_Blue      = 0;
        /// <summary>
        /// Starts with every ARGB component at 0, which is fully transparent, so a layer draws
        /// invisibly until PadColor is set or RandomColor is called.
        /// </summary>
        private Color   m_Color     = Color.FromArgb(0, 0, 0, 0);
        private string  m_FileName  = string.Empty;

        public string JobFileName
        {
            get { return m_File; }
            // The setter keeps the full path and also stores the name part in FileName, so
            // "gerber\top.gbr" leaves FileName as "top.gbr".
            set
            {
                m_File = value;
                this.FileName = Path.GetFileName(m_File);
            }
        }

        /// <summary>
        /// When false, DrawRead returns before clearing arGerberPos, so the pad list from the
        /// previous visible draw stays in place.
        /// </summary>
        public bool Visible
        {
            get { return this.m_bVisible; }
            set { this.m_bVisible = value; }
        }

        public string FileName
        {
            get { return this.m_FileName; }
            set { this.m_FileName = value; }
        }

        public string GerberMode
        {
            get { return this.m_Mode; }
            set { this.m_Mode = value; }
        }

        public int Alpha
        {
            get { return this.m_Alpha; }
            set { this.m_Alpha = value; }
        }

        public int Red
        {
            get { return this.m_Red; }
            set { this.m_Red = value; }
        }

        public int Green
        {
            get { return this.m_Green; }
            set { this.m_Green = value; }
        }

        public int Blue
        {
            get { return this.m_Blue; }
            set { this.m_Blue = value; }
        }

        /// <summary>
        /// This brush colour is used by every fill and line that DrawRead and DrawArcs produce for
        /// this layer.
        /// </summary>
        public Color PadColor  
        {
            get { return this.m_Color; }
            set { this.m_Color = value; }
        }

        /// <summary>
        /// Picks each of red, green and blue from 10 to 229, since the upper bound of Random.Next
        /// is exclusive. The result combines them with the current Alpha, and it is stored in Red,
        /// Green, Blue and PadColor as well as returned.
        /// </summary>
        public Color RandomColor()
        {
            // A new Random is seeded on each call, so calls made very close together can return
            // the same colour.
            Random random = new Random();

            // R G B Alpha (0 ~ 255 사이)
            Red = random.Next(10, 230);
            Blue = random.Next(10, 230);
            Green = random.Next(10, 230);
            // Color.FromArgb expects each argument in 0 to 255; Alpha is not range-checked here,
            // so an out-of-range Alpha set by a caller would make this call throw.
            PadColor = Color.FromArgb(Alpha, Red, Green, Blue);

            return PadColor;
        }

        /// <summary>
        /// 선 그리기
        /// </summary>
        public void DrawLine()
        {
        }

        /// <summary>
        /// 원호 그리기
        /// </summary>
        public void DrawAperture()
        {
        }

        /// <summary>
        /// 매크로 형상 그리기
        /// </summary>
        public void DrawMacro()
        {
        }

        /// <summary>
        /// 원호 그리기
        /// </summary>
        public bool DrawArc()
        {
            return false;
        }

        /// <summary>
        /// Read by the Visible property; defaults to true, so a new job draws.
        /// </summary>
        private bool m_bVisible = true;
        /// <summary>
        /// Entries are cast to CMacroType in DrawRead; each one is a primitive matched to an
        /// aperture by its name.
        /// </summary>
        public System.Collections.ArrayList ArMacro = new ArrayList();
        /// <summary>
        /// Entries are CAbsolutecoordinate steps that DrawRead processes in list order, and
        /// RotatePoint and SymmetryDraw change them in place.
        /// </summary>
        public ArrayList ArLocation = new ArrayList();
        /// <summary>
        /// Entries are CApertureType, looked up by name through GetExistAperture and GetAperture.
        /// </summary>
        public ArrayList ArAperture = new ArrayList();
        ArrayList arMacroPad = new ArrayList();         // MacroPad 리스트.
        /// <summary>
        /// Filled by SelectFiducial and returned by reference, so each later SelectFiducial or
        /// ClearArFiducial call changes the list a caller already holds.
        /// </summary>
        List<CPadInfo> arFiducial = new List<CPadInfo>();
        /// <summary>
        /// Shared by all three SelectPad overloads; each call clears it and returns the same list
        /// object.
        /// </summary>
        List<CPadInfo> arPad = new List<CPadInfo>();
        /// <summary>
        /// Rebuilt by every visible DrawRead; its entries carry both the scaled screen rectangle
        /// and the raw Gerber position.
        /// </summary>
        List<CPadInfo> arGerberPos = new List<CPadInfo>();
        /// <summary>
        /// 선택된 Aperture가 있는지 확인한다.
        /// </summary>
        /// <param name="name"></param>
        private bool GetExistAperture(string name)
        {
            // ArAperture
            for (int i = 0; i < ArAperture.Count; i++)
            {
                // Linear search by exact name; it returns true at the first match, so duplicate
                // names count once.
                CApertureType type = (CApertureType)ArAperture[i];
                if (type.name == name)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 선택된 Aperture를 리턴한다.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private CApertureType GetAperture(string name)
        {
            // Stays null when no aperture has this name; DrawRead checks for null and stops
            // drawing when it gets it.
            CApertureType type = null;

            // ArAperture
            for (int i = 0; i < ArAperture.Count; i++)
            {
                CApertureType apType = (CApertureType)ArAperture[i];
                if (apType.name == name)
                {
                    type = apType;
                    break;
                }
            }

            return type;
        }

        /// <summary>
        /// Plain Euclidean distance; (0,0) and (3,4) give 5.
        /// </summary>
        private float GetCalcDist(PointF p1, PointF p2) // 점과 점사이의 거리 계산
        {
            return (float)Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2));
        }

        /// <summary>
        /// Returns the angle in degrees from the +X axis to the point sp around cp, in flipped
        /// screen coordinates where Y grows downward. This matches the clockwise angle that
        /// Graphics.DrawArc expects. PointF is a struct, so the edits to sp stay inside this
        /// method.
        /// </summary>
        private double GetStartAngle(PointF sp, PointF cp, float radius)
        {
            // The point is made relative to the centre. The dot product with the horizontal vector
            // (radius, 0) then reduces to sp.X * radius.
            sp.X = (sp.X - cp.X);
            sp.Y = (sp.Y - cp.Y);
            double dot = (sp.X * radius);
            double spLength = Math.Sqrt(Math.Pow(sp.X, 2) + Math.Pow(sp.Y, 2));
            double radiusLength = Math.Sqrt(Math.Pow(radius, 2));
            // Acos yields 0 to 180 only. For a point straight above the centre on screen, relative
            // (0, -r), it gives 90, and the test below turns that into 270.
            double angle = Math.Acos(dot / (spLength * radiusLength));
            angle *= (180 / Math.PI);
            // radius is positive when this is reached, so this is a test on sp.Y: points at or
            // above the centre on screen are moved into the 180 to 360 half.
            if ((sp.Y * radius) <= 0)
            {
                angle = 360 - angle;
            }
            return angle;
        }

        /// <summary>
        /// DrawArc 시에 각도 구하기
        /// </summary>
        /// <param name="sp"></param>
        /// <param name="ep"></param>
        /// <param name="cp"></param>
        /// <param name="radius"></param>
        /// <param name="bClock"></param>
        /// <returns></returns>
        private double GetSweepAngle(PointF sp, PointF ep, PointF cp, float radius, bool bClock)
        {
            // Both ends become vectors from the centre; the caller's points are unchanged because
            // PointF is passed by value.
            sp.X = (sp.X - cp.X);
            sp.Y = (sp.Y - cp.Y);
            ep.X = (ep.X - cp.X);
            ep.Y = (ep.Y - cp.Y);

            // The dot product over the product of the lengths is the cosine of the angle between
            // the two radii; rounding can push it just past 1, and then Acos returns NaN, which
            // DrawArcs checks for.
            double dot = ((sp.X) * (ep.X)) + ((sp.Y) * (ep.Y));
            double spLength = Math.Sqrt(Math.Pow(sp.X, 2) + Math.Pow(sp.Y, 2));
            double epLength = Math.Sqrt(Math.Pow(ep.X, 2) + Math.Pow(ep.Y, 2));
            double angle = Math.Acos(dot / (spLength * epLength));
            angle *= (180 / Math.PI);
            // Acos gives the short way round. The arc is drawn clockwise on screen, from sp for a
            // clockwise arc and from ep for a counter-clockwise one, so the long way is taken when
            // the short way from sp to ep turns the other way (the sign of the cross product).
            if ((sp.X * ep.Y - sp.Y * ep.X < 0) == bClock)
            {
                angle = 360 - angle;
            }
            return angle;
        }

        /// <summary>
        /// Arc을 그린다.
        /// </summary>
        /// <param name="sp"></param>
        /// <param name="ep"></param>
        /// <param name="I"></param>
        /// <param name="J"></param>
        /// <param name="bDirection"></param>
        /// <param name="buffg"></param>
        private void DrawArcs(PointF sp, PointF ep, float I, float J, bool bDirection, ref BufferedGraphics buffg, ref CPadInfo cPadInfo, string gCode)
        {
            // Draws one G02 or G03 arc from sp to ep, whose centre is at sp plus (I, J). sp and ep
            // arrive in Gerber units and are flipped here into unscaled screen units; g_Ratio is
            // applied only when the box is passed to DrawArc.
            PointF cp = new PointF(); //절대 중심(원래의)
            PointF boxPt = new PointF();
            float radius = 0;

            float startAngle;
            float sweepAngle;              // Sweep 각도
            float width;

            // Y is flipped against yMax and X shifted by xMin, the same mapping DrawRead uses for
            // lines and pads.
            sp.Y = Global.yMax - sp.Y;
            ep.Y = Global.yMax - ep.Y;

            sp.X = sp.X - Global.xMin;
            ep.X = ep.X - Global.xMin;

            startAngle = 0;

            // J is subtracted because Y is already flipped: a centre J units above the start in
            // Gerber space lies J units lower in screen Y.
            cp.X = sp.X + I;  //중심좌표 X
            cp.Y = sp.Y - J;  //중심좌표 Y
            radius = GetCalcDist(sp, cp);  //시작점에서 중심까지의 거리. (반지름)

            if (radius <= 0 || float.IsNaN(radius) || float.IsInfinity(radius))
            {
                return;
            }

            boxPt.X = cp.X - radius;  //바운드 박스 시작 X
            boxPt.Y = cp.Y - radius;  //바운드 박스 시작 Y

            // GDI+ always sweeps clockwise on screen, so a clockwise arc starts at sp, and a
            // counter-clockwise one is drawn backwards starting at ep.
            if (bDirection == false)
                startAngle = System.Convert.ToSingle(GetStartAngle(ep, cp, radius));
            else
                startAngle = System.Convert.ToSingle(GetStartAngle(sp, cp, radius));

            // Both angles are computed in double and narrowed to float for the Graphics call.
            sweepAngle = System.Convert.ToSingle(GetSweepAngle(sp, ep, cp, radius, bDirection));
            // The bounding square of the full circle is 2 * radius on a side, scaled; a radius of
            // 5 with g_Ratio 2 gives a 20 by 20 box.
            width = radius * 2 * g_Ratio;  //바운드 박스의 width, height

            // Any NaN or infinite angle, or a box with no size, ends the call without drawing, so
            // one bad arc doesn't throw inside Graphics.DrawArc.
            if (float.IsNaN(startAngle) ||
                float.IsInfinity(startAngle) ||
                float.IsNaN(sweepAngle) ||
                float.IsInfinity(sweepAngle) ||
                width <= 0 ||
                float.IsNaN(width) ||
                float.IsInfinity(width))
            {
                return;
            }

            // Only the box origin is scaled here, because width already includes g_Ratio.
            buffg.Graphics.DrawArc(
                new Pen(
                     new SolidBrush(PadColor)), 
                boxPt.X * g_Ratio,
                boxPt.Y * g_Ratio,
                width, width, 
                startAngle, 
                sweepAngle);
        }

        /// <summary>
        /// Point를 각 angle만큼 회전시킨다.
        /// </summary>
        /// <param name="pnt"></param>
        public void RotatePoint(float angle)
        {
            // Rotates every stored location counter-clockwise about the origin of Gerber space by
            // angle degrees. With 90, a point (10, 0) becomes about (0, 10), as cos rounds to a
            // tiny value instead of exact 0.
            double theta = angle / 180.0 * Math.PI;

            for (int i = 0; i < ArLocation.Count; i++)
            {
                PointF pnt = new PointF();

                CAbsolutecoordinate ac = (CAbsolutecoordinate)ArLocation[i];
                pnt.X = ac.p.X;
                pnt.Y = ac.p.Y;

                // The original X is kept in pnt because the new Y needs it after ac.p.X has been
                // overwritten.
                ac.p.X = System.Convert.ToSingle(Math.Cos(theta) * pnt.X - Math.Sin(theta) * pnt.Y);
                ac.p.Y = System.Convert.ToSingle(Math.Sin(theta) * pnt.X + Math.Cos(theta) * pnt.Y);
                // The arc centre offset turns with the point.
                float temp = ac.icode;
                ac.icode = System.Convert.ToSingle(Math.Cos(theta) * temp - Math.Sin(theta) * ac.jcode);
                ac.jcode = System.Convert.ToSingle(Math.Sin(theta) * temp + Math.Cos(theta) * ac.jcode);
            }

            // Every aperture gets its xSize and ySize swapped on each call, whatever the angle
            // passed in.
            for (int i = 0; i < ArAperture.Count; i++)
            {
                CApertureType pType = (CApertureType)ArAperture[i];
                float temp = pType.ySize;
                pType.ySize = pType.xSize;
                pType.xSize = temp;
            }
        }

        /// <summary>
        /// Mirrors X about the midpoint of xMin and xMax. Example: with xMin 100 and xMax 500 the
        /// axis is 300, so X 200 becomes 400. An arc's I offset and its direction (G02, G03) are
        /// mirrored too; Y and apertures are unchanged.
        /// </summary>
        public void SymmetryDraw()
        {
            // The mirror axis is the midpoint of the global X bounds.
            float xPos = (Global.xMax + Global.xMin) / 2f;
            for (int i = 0; i < ArLocation.Count; i++)
            {
                PointF pnt = new PointF();

                CAbsolutecoordinate ac = (CAbsolutecoordinate)ArLocation[i];
                pnt.X = ac.p.X;
                // Both branches compute 2 * xPos - X, so a point exactly on the axis stays where
                // it is.
                if( pnt.X >= xPos)
                {
                    ac.p.X = xPos - (pnt.X - xPos);
                }
                else if( pnt.X < xPos )
                {
                    ac.p.X = xPos + (xPos - pnt.X);
                }
                ac.icode = -ac.icode;
                if (ac.gcode == "G02") ac.gcode = "G03";
                else if (ac.gcode == "G03") ac.gcode = "G02";
            }
        }

        /// <summary>
        /// Collects pads whose screen centre lies strictly inside recRegion. A centre exactly on an
        /// edge is left out, because the comparisons are strict on both sides.
        /// </summary>
        public List<CPadInfo> SelectFiducial(RectangleF recRegion)
        {
            arFiducial.Clear();

            foreach (var pad in arGerberPos)
            {
                // recRegion is compared directly with rectCenterPos, so it must be in the same
                // scaled screen units that DrawRead stores.
                if (recRegion.X < pad.rectCenterPos.X && pad.rectCenterPos.X < recRegion.X + recRegion.Width)
                {
                    if (recRegion.Y < pad.rectCenterPos.Y && pad.rectCenterPos.Y < recRegion.Y + recRegion.Height)
                    {
                        arFiducial.Add(pad);
                    }
                }
            }

            return arFiducial;
        }

        /// <summary>
        /// Same test as SelectFiducial, but the result goes into arPad, so fiducial and pad
        /// selections are kept apart.
        /// </summary>
        public List<CPadInfo> SelectPad(RectangleF recRegion)
        {
            arPad.Clear();

            foreach (var pad in arGerberPos)
            {
                if (recRegion.X < pad.rectCenterPos.X && pad.rectCenterPos.X < recRegion.X + recRegion.Width)
                {
                    if (recRegion.Y < pad.rectCenterPos.Y && pad.rectCenterPos.Y < recRegion.Y + recRegion.Height)
                    {
                        arPad.Add(pad);
                    }
                }
            }

            return arPad;
        }

        /// <summary>
        /// Keeps pads whose centre lies in any of the given rectangles.
        /// </summary>
        public List<CPadInfo> SelectPad(List<RectangleF> recRegion)
        {
            arPad.Clear();

            foreach (var pad in arGerberPos)
            {
                // The rectangles are not merged, so a pad inside two overlapping rectangles is
                // added once for each of them.
                for (int k = 0, cntBound = recRegion.Count; k < cntBound; k++)
                {
                    if (recRegion[k].X < pad.rectCenterPos.X)
                    {
                        if (pad.rectCenterPos.X < recRegion[k].X + recRegion[k].Width)
                        {
                            if (recRegion[k].Y < pad.rectCenterPos.Y)
                            {
                                if (pad.rectCenterPos.Y < recRegion[k].Y + recRegion[k].Height)
                                {
                                    arPad.Add(pad);
                                }
                            }
                        }
                    }
                }
            }

            return arPad;
        }

        /// <summary>
        /// 수동으로 동일한 Pad를 찾는 함수.
        /// 확대한 이미지 안에 찾는 것.
        /// </summary>
        /// <param name="recRegion"></param>
        /// <param name="recSimularRegion"></param>
        /// <returns></returns>
        public List<CPadInfo> SelectPad(RectangleF recRegion, RectangleF recSimularRegion)
        {
            arPad.Clear();

            foreach (var pad in arGerberPos)
            {
                // recSimularRegion is multiplied by g_Ratio before the test and recRegion is not.
                // The first is therefore in unscaled units and the second in scaled ones, and a
                // pad must lie inside both.
                if (recSimularRegion.X * g_Ratio < pad.rectCenterPos.X && pad.rectCenterPos.X < (recSimularRegion.X + recSimularRegion.Width) * g_Ratio)
                {
                    if (recSimularRegion.Y * g_Ratio < pad.rectCenterPos.Y && pad.rectCenterPos.Y < (recSimularRegion.Y + recSimularRegion.Height) * g_Ratio)
                    {
                        if (recRegion.X < pad.rectCenterPos.X && pad.rectCenterPos.X < recRegion.X + recRegion.Width)
                        {
                            if (recRegion.Y < pad.rectCenterPos.Y && pad.rectCenterPos.Y < recRegion.Y + recRegion.Height)
                            {
                                arPad.Add(pad);
                            }
                        }
                    }
                }
            }

            return arPad;
        }

        /// <summary>
        /// Fiducial 영역을 리턴한다.
        /// </summary>
        /// <param name="listPad"></param>
        /// <returns></returns>
        public RectangleF GetDrawFiducialRegion(List<CPadInfo> listPad)
        {
            // Builds the bounding box of the pads currently held in arFiducial, that is, the
            // result of the last SelectFiducial call.
            List<RectangleF> listRect = new List<RectangleF>();
            for (int i = 0; i < arFiducial.Count; i++)
            {
                CPadInfo info = arFiducial[i];
                listRect.Add(info.rectF);
            }

            return GetRectRegion(listRect);
        }

        /// <summary>
        /// Returns the smallest rectangle that covers the rectF of every pad in the list; an empty
        /// list gives an all-zero RectangleF.
        /// </summary>
        public RectangleF GetDrawPadRegion(List<CPadInfo> listPad)
        {
            List<RectangleF> listRect = new List<RectangleF>();
            for (int i = 0; i < listPad.Count; i++)
            {
                listRect.Add(listPad[i].rectF);
            }

            return GetRectRegion(listRect);
        }

        /// <summary>
        /// Gives back one rectangle per pad, in list order.
        /// </summary>
        public List<RectangleF> GetListDrawPadRegion(List<CPadInfo> listPad)
        {
            List<RectangleF> listRect = new List<RectangleF>();
            List<RectangleF> resultRect = new List<RectangleF>();

            for (int i = 0; i < listPad.Count; i++)
            {
                CPadInfo info = listPad[i];
                listRect.Add(info.rectF);

                // listRect holds one rectangle at this point, so each result equals that pad's own
                // rectF; it is cleared again before the next pad.
                resultRect.Add(GetRectRegion(listRect));
                listRect.Clear();
            }

            return resultRect;
        }

        /// <summary>
        /// For each reference pad, finds the other pads in arGerberPos with the same shape and the
        /// same width and height, in either orientation. A pad found for several references appears
        /// in the result once per reference.
        /// </summary>
        public List<CPadInfo> FindSimularPad(List<CPadInfo> listSimularValue)
        {
            float w = 0.0f;
            float h = 0.0f;
            string shape = "";
            List<CPadInfo> listResultValue = new List<CPadInfo>();

            for (int i = 0; i < listSimularValue.Count; i++)
            {
                // A reference whose size and shape equal the previous reference's is skipped,
                // because its matches were just added. Only consecutive repeats are skipped this
                // way.
                if (w != listSimularValue[i].rectF.Width ||
                    h != listSimularValue[i].rectF.Height ||
                    shape.Equals(listSimularValue[i].shape) == false)
                {
                    w = listSimularValue[i].rectF.Width;
                    h = listSimularValue[i].rectF.Height;
                    shape = listSimularValue[i].shape;

                    for (int j = 0; j < arGerberPos.Count; j++)
                    {
                        CPadInfo pad = arGerberPos[j];
                        // A candidate is left out when it shares either the reference's Gerber
                        // position or its index, so the reference never matches itself.
                        if (pad.gerberPos != listSimularValue[i].gerberPos &&
                            pad.index != listSimularValue[i].index)
                        {
                            // Exact float equality is used; a 2 by 4 reference matches both 2 by 4
                            // and 4 by 2 pads of its shape.
                            if ((w == pad.rectF.Width && h == pad.rectF.Height) ||
                                (w == pad.rectF.Height && h == pad.rectF.Width))
                            {
                                if (shape.Equals(pad.shape))
                                {
                                    listResultValue.Add(pad);
                                }
                            }
                        }
                    }
                }
            }

            return listResultValue;
        }

        /// <summary>
        /// 수동으로 동일한 Pad를 찾는 함수.
        /// 확대한 이미지 안에 찾는 것.
        /// </summary>
        /// <param name="recRegion"></param>
        /// <param name="recSimularRegion"></param>
        /// <returns></returns>
        public List<CPadInfo> FindSimularPad(
            List<CPadInfo> listSimularValue, RectangleF recSimularRegion)
        {
            float w = 0.0f;
            float h = 0.0f;
            string shape = "";
            List<CPadInfo> listResultValue = new List<CPadInfo>();

            for (int i = 0; i < listSimularValue.Count; i++)
            {
                if (w != listSimularValue[i].rectF.Width ||
                    h != listSimularValue[i].rectF.Height ||
                    shape.Equals(listSimularValue[i].shape) == false)
                {
                    w = listSimularValue[i].rectF.Width;
                    h = listSimularValue[i].rectF.Height;
                    shape = listSimularValue[i].shape;

                    for (int j = 0; j < arGerberPos.Count; j++)
                    {
                        CPadInfo pad = arGerberPos[j];
                        if (pad.gerberPos != listSimularValue[i].gerberPos &&
                            pad.index != listSimularValue[i].index)
                        {
                            // Same matching as the overload above, plus the candidate's screen
                            // centre must fall strictly inside recSimularRegion after scaling it
                            // by g_Ratio.
                            if (recSimularRegion.X * g_Ratio < pad.rectCenterPos.X &&
                                pad.rectCenterPos.X < (recSimularRegion.X + recSimularRegion.Width) * g_Ratio)
                            {
                                if (recSimularRegion.Y * g_Ratio < pad.rectCenterPos.Y && 
                                    pad.rectCenterPos.Y < (recSimularRegion.Y + recSimularRegion.Height) * g_Ratio)
                                {
                                    if ((w == pad.rectF.Width && h == pad.rectF.Height) ||
                                        (w == pad.rectF.Height && h == pad.rectF.Width))
                                    {
                                        if (shape.Equals(pad.shape))
                                        {
                                            listResultValue.Add(pad);
                                        }
                                    };
                                }
                            }
                        }
                    }
                }
            }

            return listResultValue;
        }

        /// <summary>
        /// Returns the union bounding box of the rectangles by tracking the smallest left and top
        /// edges and the largest right and bottom edges.
        /// </summary>
        private RectangleF GetRectRegion(List<RectangleF> listRect)
        {
            PointF[] convertPointF = new PointF[2];
            RectangleF convertRect = new RectangleF();
            // No rectangles gives an all-zero RectangleF instead of the starting sentinels.
            if (listRect.Count == 0)
            {
                return convertRect;
            }

            // The ±100000000 starting values are replaced by the first rectangle, so coordinates
            // are expected to stay inside that range.
            convertPointF[0].X = 100000000.0f;
            convertPointF[0].Y = 100000000.0f;
            convertPointF[1].X = -100000000.0f;
            convertPointF[1].Y = -100000000.0f;

            for (int i = 0; i < listRect.Count; i++)
            {
                if (listRect[i].X <= convertPointF[0].X)
                {
                    convertPointF[0].X = listRect[i].X;
                }
                if ((listRect[i].X + listRect[i].Width) >= convertPointF[1].X)
                {
                    convertPointF[1].X = listRect[i].X + listRect[i].Width;
                }

                if (listRect[i].Y <= convertPointF[0].Y)
                {
                    convertPointF[0].Y = listRect[i].Y;
                }
                if ((listRect[i].Y + listRect[i].Height) >= convertPointF[1].Y)
                {
                    convertPointF[1].Y = listRect[i].Y + listRect[i].Height;
                }
            }

            convertRect.X = convertPointF[0].X;
            convertRect.Y = convertPointF[0].Y;
            convertRect.Width = convertPointF[1].X - convertPointF[0].X;
            convertRect.Height = convertPointF[1].Y - convertPointF[0].Y;

            return convertRect;
        }

        /// <summary>
        /// Returns true when no fiducial is currently selected, false otherwise.
        /// </summary>
        public bool GetArFiducial()
        {
            if (arFiducial.Count == 0)
            {
                return true;
            }

            return false;
        }

        public void ClearArFiducial()
        {
            arFiducial.Clear();
        }

        /// <summary>
        /// Centre of an axis-aligned box; (10, 20) with size 4 by 6 gives (12, 23).
        /// </summary>
        public PointF GetCenterPosition(float startX, float startY, float width, float height)
        {
            PointF center = new PointF();
            
            center.X = startX + (width / 2);
            center.Y = startY + (height / 2);

            return center;
        }

        /// <summary>
        /// Area centroid of a closed polygon by the shoelace formula; the last point is joined back
        /// to the first.
        /// </summary>
        public PointF GetCenterPosition(PointF[] arPoint)
        {
            // A single point is its own centre. With no points or only collinear ones, A stays 0
            // and the divide below gives NaN or infinite values.
            if (arPoint.Length == 1)
            {
                return arPoint[0];
            }

            float A = 0;
            float a = 0;
            PointF center = new PointF();

            for (int i = 0; i < arPoint.Length; i++)
            {
                // The modulo wraps the last edge back to point 0. For the square (0,0), (2,0),
                // (2,2), (0,2), A sums to 8, both coordinate sums to 24, and 24 / (8 * 3) gives
                // (1, 1).
                int j = (i + 1) % arPoint.Length;
                a = arPoint[i].X * arPoint[j].Y - arPoint[j].X * arPoint[i].Y;
                A += a;
                center.X += (arPoint[i].X + arPoint[j].X) * a;
                center.Y += (arPoint[i].Y + arPoint[j].Y) * a;
            }

            // A holds twice the signed area, so times 3 gives the signed area times 6; the sign
            // cancels, so clockwise and counter-clockwise input give the same centre.
            A *= 3.0f;
            // Multiplying by the reciprocal applies the single division to both coordinates.
            a = 1.0f / A;
            center.X *= a;
            center.Y *= a;

            return center;
        }

        // Polygon 중심좌표
        private PointF GetPolygonCenterPosition(PointF[] polPoint)
        {
            PointF max = new PointF();
            PointF min = new PointF();
            PointF posCenter = new PointF();

            // Returns the centre of the points' bounding box, not the area centroid, so (0,0),
            // (4,0), (4,2), (1,2) give (2, 1).
            max.X = -100000000.0f;
            max.Y = -100000000.0f;
            min.X = 100000000.0f;
            min.Y = 100000000.0f;
            for (int i = 0; i < polPoint.Length; i++)
            {
                if (polPoint[i].X >= max.X)
                {
                    max.X = polPoint[i].X;
                }
                if (polPoint[i].Y >= max.Y)
                {
                    max.Y = polPoint[i].Y;
                }
                if (polPoint[i].X < min.X)
                {
                    min.X = polPoint[i].X;
                }
                if (polPoint[i].Y < min.Y)
                {
                    min.Y = polPoint[i].Y;
                }
            }

            // Half the extent added to the minimum gives the midpoint of each axis.
            posCenter.X = min.X + ((max.X - min.X) / 2);
            posCenter.Y = min.Y + ((max.Y - min.Y) / 2);
            return posCenter;

        }

        /// <summary>
        /// Average of the two points on each axis.
        /// </summary>
        public PointF GetMidpoint(PointF pt1, PointF pt2) // 두 좌표의 중간값을 리턴.
        {
            return new PointF((pt1.X + pt2.X) / 2.0F, (pt1.Y + pt2.Y) / 2.0F);
        }

        /// <summary>
        /// 매크로 패드 꼭지점
        /// </summary>
        /// <param name="vertex"></param>
        private void LocateMacroVertex(PointF[] vertex, PointF[] compareVer)
        {
            // Each corner takes the extreme X and the extreme Y on its own, so the four corners
            // bound every point, whatever the shape.
            for (int i = 0; i < compareVer.Length; i++)
            {
                // The four slots stay in fixed roles: 0 is (min X, max Y), 1 is (max X, max Y), 2
                // is (max X, min Y) and 3 is (min X, min Y). They grow over calls, so several
                // primitives of one macro widen the same box.
                vertex[0].X = Math.Min(vertex[0].X, compareVer[i].X);
                vertex[0].Y = Math.Max(vertex[0].Y, compareVer[i].Y);
                vertex[1].X = Math.Max(vertex[1].X, compareVer[i].X);
                vertex[1].Y = Math.Max(vertex[1].Y, compareVer[i].Y);
                vertex[2].X = Math.Max(vertex[2].X, compareVer[i].X);
                vertex[2].Y = Math.Min(vertex[2].Y, compareVer[i].Y);
                vertex[3].X = Math.Min(vertex[3].X, compareVer[i].X);
                vertex[3].Y = Math.Min(vertex[3].Y, compareVer[i].Y);
            }
        }

        /// <summary>
        /// vertex 배열의 X, Y 값들을 이용해서 RectangleF를 만든 뒤 리턴한다.
        /// </summary>
        /// <param name="vertex"></param>
        /// <returns></returns>
        private RectangleF GetRectangle(PointF[] vertex)
        {
            RectangleF rect = new RectangleF();
            PointF[] convertPointF = new PointF[2];

            // Same min and max sweep as GetRectRegion, but over points rather than rectangles,
            // giving the box that encloses every vertex.
            convertPointF[0].X = 100000000.0f;
            convertPointF[0].Y = 100000000.0f;
            convertPointF[1].X = -100000000.0f;
            convertPointF[1].Y = -100000000.0f;
            for (int i = 0; i < vertex.Length; i++)
            {
                if (vertex[i].X <= convertPointF[0].X)
                {
                    convertPointF[0].X = vertex[i].X;
                }
                if (vertex[i].X >= convertPointF[1].X)
                {
                    convertPointF[1].X = vertex[i].X;
                }
                if (vertex[i].Y <= convertPointF[0].Y)
                {
                    convertPointF[0].Y = vertex[i].Y;
                }
                if (vertex[i].Y >= convertPointF[1].Y)
                {
                    convertPointF[1].Y = vertex[i].Y;
                }
            }

            rect.X = convertPointF[0].X;
            rect.Y = convertPointF[0].Y;
            rect.Width = convertPointF[1].X - convertPointF[0].X;
            rect.Height = convertPointF[1].Y - convertPointF[0].Y;

            return rect;
        }

        /// <summary>
        /// Places a square of side diameter at (ptX, ptY), so the box covers the whole circle.
        /// </summary>
        private RectangleF GetPieRectangle(float ptX, float ptY, float diameter)
        {
            RectangleF rect = new RectangleF();

            rect.X = ptX;
            rect.Y = ptY;
            rect.Width = diameter;
            rect.Height = diameter;
            return rect;
        }

        /// <summary>
        ///  Gerber พืญ Draw ฑโดษ
        /// </summary>    
        public void DrawRead(ref BufferedGraphics buffg)
        {
            // Returning here keeps arGerberPos from the last visible draw.
            if (Visible == false) return;

            // Set by G36 and cleared by G37. While set, D01, D02 and arc end points are gathered
            // into lstPoints as polygon vertices.
            bool bPolygon = false;                   // Polygon Draw Flag
            // Running index given to each recorded pad, so the indices in arGerberPos go 0, 1, 2
            // in drawing order.
            int count = 0;

            string Pad      = string.Empty;

            // Current pen position in unscaled screen units: X minus xMin, and yMax minus Y. It
            // starts at the screen origin until the first move.
            float posX = 0f;
            float posY = 0f;

            float width = 0f;
            float height = 0f;

            PointF pnt;
            // Polygon vertices kept in raw Gerber coordinates; they are converted only when the
            // polygon is filled at G37.
            ArrayList lstPoints = new ArrayList(); // Polygon draw data.
            // The pad list is rebuilt from scratch, so pads recorded by a previous draw never
            // survive into this one.
            arGerberPos.Clear();

            // Absolutecoordinate List 갯수만큼 반복한다.
            for (int i = 0; i < ArLocation.Count; i++)
            {
                // A fresh CPadInfo and vertex box are made per location, so values from an earlier
                // location don't leak into the entry recorded for this one.
                PointF[] vertex = new PointF[4];
                CPadInfo cPadInfo = new CPadInfo();

                // The sentinels sit at the opposite extremes of each slot's role, so the first
                // point passed to LocateMacroVertex replaces every one of them.
                vertex[0].X = 100000000.0f;
                vertex[0].Y = -100000000.0f;
                vertex[1].X = -100000000.0f;
                vertex[1].Y = -100000000.0f;
                vertex[2].X = -100000000.0f;
                vertex[2].Y = 100000000.0f;
                vertex[3].X = 100000000.0f;
                vertex[3].Y = 100000000.0f;

                CAbsolutecoordinate ac = (CAbsolutecoordinate)ArLocation[i];

                // ac.dcode가 있는지 확인
                if (this.GetExistAperture(ac.dcode))
                {
                    // The last dcode naming a known aperture stays current, and later D03 flashes
                    // use it until another aperture is selected.
                    Pad = ac.dcode;
                }

                switch (ac.gcode)
                {
                    case "G36":
                        // From here on the boundary points are gathered, and the polygon is filled
                        // only when G37 arrives.
                        bPolygon=true;
                    break;

                    case "G37":
                        // A G37 without an open G36 does nothing, and lstPoints is left as it is.
                        if (!bPolygon)
                        {
                            break;
                        }
                        PointF[] polPts;
                        PointF[] compareVer;
                        PointF centerPos = new PointF();
                        
                        int j = 0;

                        // polPts receives the scaled screen points to fill, and compareVer keeps
                        // the raw Gerber points for the centre calculation.
                        polPts = new PointF[lstPoints.Count];
                        compareVer = new PointF[lstPoints.Count];
                        while (j < lstPoints.Count)
                        {
                            compareVer[j] = (PointF)lstPoints[j];
                            polPts[j] = (PointF)lstPoints[j];

                            // Same mapping as the rest of the draw. With xMin 100, yMax 500 and
                            // g_Ratio 2, the Gerber point (150, 400) lands at (100, 200).
                            polPts[j].Y = (yMax - polPts[j].Y) * g_Ratio;
                            polPts[j].X = (polPts[j].X - xMin) * g_Ratio;
                            j++;
                        }

                        buffg.Graphics.FillPolygon(new SolidBrush(PadColor), polPts);

                        // The box is built from screen points, so rectF is in scaled screen units
                        // while gerberPos below is in Gerber units.
                        LocateMacroVertex(vertex, polPts);
                        // gerberPos for a polygon is the centre of its bounding box, not its area
                        // centroid.
                        centerPos = GetPolygonCenterPosition(compareVer);

                        // Polygons are recorded only in "PAD" mode; in other modes they are drawn
                        // but not kept.
                        if (m_Mode.Equals("PAD"))
                        {
                            cPadInfo.rectF = GetRectangle(vertex);
                            cPadInfo.rectCenterPos.X = cPadInfo.rectF.X + (cPadInfo.rectF.Width / 2);
                            cPadInfo.rectCenterPos.Y = cPadInfo.rectF.Y + (cPadInfo.rectF.Height / 2);
                            cPadInfo.gerberPos.X = centerPos.X;
                            cPadInfo.gerberPos.Y = centerPos.Y;
                            Console.WriteLine("X : "+ centerPos.X + " Y : "+ centerPos.Y );
                            cPadInfo.shape = "Polygon";
                            cPadInfo.bMacro = false;
                            cPadInfo.index = count;
                            count++;

                            arGerberPos.Add(cPadInfo);
                        }

                        //                      Pad Clear
                        bPolygon = false;
                        lstPoints.Clear();
                    break;

                    case "G02":
                    case "G03":
                        // Arc: G02 turns clockwise, G03 counter-clockwise.
                        pnt = new PointF((posX + xMin), -(posY - yMax));
                        // pnt rebuilds the previous pen position in Gerber units (posX + xMin,
                        // yMax - posY) because DrawArcs expects Gerber input. The arc therefore
                        // starts where the last move or line ended.
                        DrawArcs(pnt, ac.p, ac.icode, ac.jcode, ac.gcode == "G02", ref buffg, ref cPadInfo, ac.gcode);
                        // The pen moves to the arc's end, and inside a G36 block the end is a
                        // polygon vertex, as for D01.
                        posX = ac.p.X - xMin;
                        posY = yMax - ac.p.Y;
                        if (bPolygon) lstPoints.Add(new PointF(ac.p.X, ac.p.Y));

                        break;

                    case "G75":
                    break;

                    case "G01":
                    break;

                    case "G54":
                    break;
                }

                // 빈좌표가 아닌경우
                if (ac.p.X != float.PositiveInfinity &&
                    ac.p.Y != float.PositiveInfinity &&
                    ac.gcode != "G02" && ac.gcode != "G03" && 
                    ac.gcode != "G74" && ac.gcode != "G75")
                {
                    // Arcs, G74, G75 and points whose X or Y is PositiveInfinity are kept out of
                    // this switch; the arc codes were already drawn above.
                    switch (ac.dcode)
                    {
                        case "D1":                          // Draw Normal Line
                        case "D01":

                            // A line segment goes from the pen position to the new point; its
                            // width is the default 1-pixel pen, not the aperture.
                            buffg.Graphics.DrawLine(new Pen(
                                   new SolidBrush(PadColor)),
                                 posX * g_Ratio,
                                 posY * g_Ratio,
                                 (ac.p.X - xMin) * g_Ratio,
                                 (yMax - ac.p.Y) * g_Ratio);

                            // The pen moves to the end of the segment, so consecutive D01 steps
                            // draw a connected path.
                            posX = ac.p.X - xMin;
                            posY = yMax - ac.p.Y;

                            if (bPolygon)
                            {
                                pnt = new PointF(ac.p.X, ac.p.Y);
                                lstPoints.Add(pnt); // Polygon data
                            }

                            break;

                        case "D2":
                        // D02 moves the pen without drawing, but inside a G36 block the point
                        // still becomes a polygon vertex.
                        case "D02":                        // Pad Off
                            posX = ac.p.X - xMin;
                            posY = yMax - ac.p.Y;
                            if (bPolygon)
                            {
                                pnt = new PointF(ac.p.X, ac.p.Y);
                                lstPoints.Add(pnt); // Polygon data
                            }
                            break;

                        case "D3":
                        case "D03":                         // Pad On

                            // Uses the aperture most recently selected by a dcode, not the D03
                            // code itself.
                            CApertureType apType = GetAperture(Pad);
                            if (apType == null)
                            {
                                // With no aperture selected, this returns from DrawRead entirely,
                                // so no later location in ArLocation is drawn or recorded.
                                return;
                            }

                            width = 0;
                            height = 0;

                            if (apType.bMacro == false)
                            {
                                switch (apType.type)
                                {
                                    case "C":
                                        // Pie를 Draw 한다.
                                        width = ac.p.X - xMin - (apType.diameter / 2);
                                        // width and height hold the top-left corner of the pad's
                                        // box, not its size. A diameter of 4 at Gerber (10, 20),
                                        // with xMin 0 and yMax 50, gives the corner (8, 28) before
                                        // scaling.
                                        height = yMax - ac.p.Y - (apType.diameter / 2);

                                        // A full 360-degree pie fills the whole circle inside the
                                        // square box.
                                        buffg.Graphics.FillPie(
                                            new SolidBrush(PadColor),
                                              width * g_Ratio,
                                              height * g_Ratio,
                                              apType.diameter * g_Ratio,
                                              apType.diameter * g_Ratio, 0,
                                              360);

                                        // The circle is recorded by its bounding square, and its
                                        // centre equals the flashed point in screen units.
                                        if (m_Mode.Equals("PAD"))
                                        {
                                            cPadInfo.rectF = GetPieRectangle(
                                                width * g_Ratio,
                                                height * g_Ratio,
                                                apType.diameter * g_Ratio);
                                            cPadInfo.rectCenterPos.X = cPadInfo.rectF.X + (cPadInfo.rectF.Width / 2);
                                            cPadInfo.rectCenterPos.Y = cPadInfo.rectF.Y + (cPadInfo.rectF.Height / 2);
                                            cPadInfo.gerberPos.X = ac.p.X;
                                            cPadInfo.gerberPos.Y = ac.p.Y;
                                            cPadInfo.shape = "Pie";
                                            cPadInfo.bMacro = false;
                                            cPadInfo.index = count;
                                            count++;

                                            arGerberPos.Add(cPadInfo);
                                        }
                                        break;

                                    case "R":
                                        // The rectangle is centred on the flash point by taking
                                        // half of xSize and ySize off the point.
                                        width = ac.p.X - xMin - (apType.xSize / 2);
                                        height = yMax - ac.p.Y - (apType.ySize / 2);

                                        buffg.Graphics.FillRectangle(
                                            new SolidBrush(PadColor),
                                              width * g_Ratio,
                                              height * g_Ratio,
                                              apType.xSize * g_Ratio,
                                              apType.ySize * g_Ratio);

                                        if (m_Mode.Equals("PAD"))
                                        {
                                            cPadInfo.rectF.X = width * g_Ratio;
                                            cPadInfo.rectF.Y = height * g_Ratio;
                                            cPadInfo.rectF.Width = apType.xSize * g_Ratio;
                                            cPadInfo.rectF.Height = apType.ySize * g_Ratio;
                                             
                                            cPadInfo.rectCenterPos.X = cPadInfo.rectF.X + (cPadInfo.rectF.Width / 2);
                                            cPadInfo.rectCenterPos.Y = cPadInfo.rectF.Y + (cPadInfo.rectF.Height / 2);
                                            cPadInfo.gerberPos.X = ac.p.X;
                                            cPadInfo.gerberPos.Y = ac.p.Y;
                                            cPadInfo.shape = "Rect";
                                            cPadInfo.bMacro = false;
                                            cPadInfo.index = count;
                                            count++;

                                            arGerberPos.Add(cPadInfo);
                                        }
                                        break;

                                    case "O":
                                        width = ac.p.X - xMin - (apType.xSize / 2);
                                        height = yMax - ac.p.Y - (apType.ySize / 2);

                                        // FillRoundedRectangle is not a Graphics method, so it
                                        // comes from an extension elsewhere in the program; the
                                        // box here is the same as for "R".
                                        buffg.Graphics.FillRoundedRectangle(
                                            new SolidBrush(PadColor),
                                              width * g_Ratio,
                                              height * g_Ratio,
                                              (apType.xSize * g_Ratio),
                                              (apType.ySize * g_Ratio), 10);
                                        
                                        if (m_Mode.Equals("PAD"))
                                        {
                                            cPadInfo.rectF.X = width * g_Ratio;
                                            cPadInfo.rectF.Y = height * g_Ratio;
                                            cPadInfo.rectF.Width = apType.xSize * g_Ratio;
                                            cPadInfo.rectF.Height = apType.ySize * g_Ratio;

                                            cPadInfo.rectCenterPos.X = cPadInfo.rectF.X + (cPadInfo.rectF.Width / 2);
                                            cPadInfo.rectCenterPos.Y = cPadInfo.rectF.Y + (cPadInfo.rectF.Height / 2);
                                            cPadInfo.gerberPos.X = ac.p.X;
                                            cPadInfo.gerberPos.Y = ac.p.Y;
                                            cPadInfo.shape = "RoundRect";
                                            cPadInfo.bMacro = false;
                                            cPadInfo.index = count;
                                            count++;

                                            arGerberPos.Add(cPadInfo);
                                        }

                                        break;
                                }
                            }
                            else
                            {
                                // A macro flash draws every primitive in ArMacro whose name
                                // matches the aperture's macro name, and the vertex box grows to
                                // cover all of them.
                                arMacroPad.Clear();
                                for (int k = 0; k < ArMacro.Count; k++)
                                {
                                    PointF[] pnts = new PointF[4];
                                    CMacroType pType = (CMacroType)ArMacro[k];
                                    // When no primitive matches, vertex keeps its sentinels and
                                    // the recorded rectF spans -100000000 to 100000000 on each
                                    // axis.
                                    if (pType.name == apType.macroname)
                                    {
                                        switch (pType.type)
                                        {
                                            case (int)MacroPad.EMT_Circle:
                                                PointF pos = new PointF();
                                                // Macro offsets are added to X and subtracted from
                                                // the flipped Y, as in every case below.
                                                pos.X = ac.p.X + pType.pCenter.X - xMin - (pType.diameter / 2);
                                                pos.Y = yMax - ac.p.Y - pType.pCenter.Y - (pType.diameter / 2);

                                                // Pie를 Draw 한다.
                                                buffg.Graphics.FillPie(
                                                    new SolidBrush(PadColor),
                                                      pos.X * g_Ratio,
                                                      pos.Y * g_Ratio,
                                                      pType.diameter * g_Ratio,
                                                      pType.diameter * g_Ratio, 0,
                                                      360);

                                                // The four corners of the circle's bounding square,
                                                // in scaled screen units, are fed to the vertex box.
                                                pnts[0].X = pos.X * g_Ratio;
                                                pnts[0].Y = (pos.Y * g_Ratio) + (pType.diameter * g_Ratio);
                                                pnts[1].X = (pos.X * g_Ratio) + (pType.diameter * g_Ratio);
                                                pnts[1].Y = (pos.Y * g_Ratio) + (pType.diameter * g_Ratio);
                                                pnts[2].X = (pos.X * g_Ratio) + (pType.diameter * g_Ratio);
                                                pnts[2].Y = (pos.Y * g_Ratio);
                                                pnts[3].X = (pos.X * g_Ratio);
                                                pnts[3].Y = (pos.Y * g_Ratio);
                                                LocateMacroVertex(vertex, pnts);
                                                break;

                                            case (int)MacroPad.EMT_VectorLine:
                                            case (int)MacroPad.EMT_OutlineDraw:
                                                PointF[] pf2 = new PointF[4];
                                                // The width is laid across the line, whatever its direction.
                                                double rad = Math.Atan2(pType.pEnd.Y - pType.pStart.Y, pType.pEnd.X - pType.pStart.X);
                                                // wx and wy are the half-width offset turned 90
                                                // degrees from the line's direction. A horizontal
                                                // line has rad 0, so wx is 0, wy is width / 2, and
                                                // the corners sit half a width above and below each
                                                // end.
                                                float wx = (float)(Math.Sin(rad) * pType.width / 2);
                                                float wy = (float)(Math.Cos(rad) * pType.width / 2);
                                                // Corners go start+, start-, end-, end+, so the four
                                                // points trace the outline without crossing.
                                                pf2[0] = new PointF((ac.p.X + pType.pStart.X + wx - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pStart.Y + wy) * g_Ratio);
                                                pf2[1] = new PointF((ac.p.X + pType.pStart.X - wx - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pStart.Y - wy) * g_Ratio);
                                                pf2[2] = new PointF((ac.p.X + pType.pEnd.X - wx - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pEnd.Y - wy) * g_Ratio);
                                                pf2[3] = new PointF((ac.p.X + pType.pEnd.X + wx - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pEnd.Y + wy) * g_Ratio);

                                                buffg.Graphics.FillPolygon(new SolidBrush(PadColor), pf2);


                                                LocateMacroVertex(vertex, pf2);
                                                break;

                                            case (int)MacroPad.EMT_Polygon:

                                                // The start point goes first, followed by pointcount
                                                // points from arPoint, each offset from the flash
                                                // point in the same way.
                                                PointF[] points = new PointF[pType.pointcount + 1];
                                                points[0] = new PointF((ac.p.X + pType.pStart.X - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pStart.Y) * g_Ratio);    // Start Position
                                                for (int j = 0; j < pType.pointcount; j++)
                                                {
                                                    pnt = (PointF)pType.arPoint[j];
                                                    points[j + 1] = new PointF((ac.p.X + pnt.X - xMin) * g_Ratio, (yMax - ac.p.Y - pnt.Y) * g_Ratio);
                                                }
                                                buffg.Graphics.FillPolygon(new SolidBrush(PadColor), points);
                                                LocateMacroVertex(vertex, points);
                                                break;

                                            case (int)MacroPad.EMT_Moir:
                                                // Float division, so a pointcount of 7 gives
                                                // 51.43 degrees and the points close evenly.
                                                float angle = 360f / pType.pointcount;

                                                // du is the radius: pointcount vertices are spaced
                                                // evenly around a circle of diameter pType.diameter
                                                // centred at pCenter, starting on the +X side.
                                                float du = pType.diameter / 2;
                                                PointF[] pptPos = new PointF[pType.pointcount];
                                                float tx;
                                                float ty = 0.0f;

                                                for (int ix = 0; ix < pType.pointcount; ix++)
                                                {
                                                    float dRad = (float)((ix * angle) * Math.PI / 180.0F);
                                                    // This rotates (du, 0) by dRad; the zero terms are
                                                    // the Y part of that starting vector.
                                                    tx = System.Convert.ToSingle(Math.Cos(dRad) * du - Math.Sin(dRad) * 0);
                                                    ty = System.Convert.ToSingle(Math.Sin(dRad) * du + Math.Cos(dRad) * 0);
                                                    tx = (ac.p.X + pType.pCenter.X + tx - xMin) * g_Ratio;
                                                    ty = (yMax - ac.p.Y - pType.pCenter.Y + ty) * g_Ratio;
                                                    pptPos[ix] = new PointF(tx, ty);
                                                }

                                                buffg.Graphics.FillPolygon(
                                                    new SolidBrush(PadColor), pptPos);

                                                LocateMacroVertex(vertex, pptPos);
                                                break;

                                            case (int)MacroPad.EMT_Rect:
                                                PointF[] pf3 = new PointF[4];
                                                // A width by height rectangle centred on pCenter,
                                                // listed corner by corner around its edge.
                                                pf3[0] = new PointF((ac.p.X + pType.pCenter.X - (pType.width / 2) - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pCenter.Y - (pType.height / 2)) * g_Ratio);
                                                pf3[1] = new PointF((ac.p.X + pType.pCenter.X + (pType.width / 2) - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pCenter.Y - (pType.height / 2)) * g_Ratio);
                                                pf3[2] = new PointF((ac.p.X + pType.pCenter.X + (pType.width / 2) - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pCenter.Y + (pType.height / 2)) * g_Ratio);
                                                pf3[3] = new PointF((ac.p.X + pType.pCenter.X - (pType.width / 2) - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pCenter.Y + (pType.height / 2)) * g_Ratio);

                                                buffg.Graphics.FillPolygon(new SolidBrush(PadColor), pf3);
                                                LocateMacroVertex(vertex, pf3);
                                                break;

                                            // A width by height rectangle from its lower-left corner.
                                            case (int)MacroPad.EMT_Line:
                                                PointF[] pf4 = new PointF[4];
                                                pf4[0] = new PointF((ac.p.X + pType.pStart.X - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pStart.Y) * g_Ratio);
                                                pf4[1] = new PointF((ac.p.X + pType.pStart.X - xMin) * g_Ratio, (yMax - ac.p.Y - pType.pStart.Y - pType.height) * g_Ratio);
                                                pf4[2] = new PointF((ac.p.X + pType.pStart.X - xMin + pType.width) * g_Ratio, (yMax - ac.p.Y - pType.pStart.Y - pType.height) * g_Ratio);
                                                pf4[3] = new PointF((ac.p.X + pType.pStart.X - xMin + pType.width) * g_Ratio, (yMax - ac.p.Y - pType.pStart.Y) * g_Ratio);
                                                buffg.Graphics.FillPolygon(new SolidBrush(PadColor), pf4);
                                                LocateMacroVertex(vertex, pf4);
                                                break;
                                        }
                                    }
                                }

                                // Macro pads are recorded whatever m_Mode is, with the union box
                                // of all their drawn primitives as rectF and the flash point as
                                // gerberPos.
                                cPadInfo.rectF = GetRectangle(vertex);
                                cPadInfo.rectCenterPos.X = cPadInfo.rectF.X + (cPadInfo.rectF.Width / 2);
                                cPadInfo.rectCenterPos.Y = cPadInfo.rectF.Y + (cPadInfo.rectF.Height / 2);
                                cPadInfo.gerberPos.X = ac.p.X;
                                cPadInfo.gerberPos.Y = ac.p.Y;
                                cPadInfo.shape = "Macro";
                                cPadInfo.bMacro = true;
                                cPadInfo.index = count;
                                count++;

                                arGerberPos.Add(cPadInfo);
                            }
                            break;
                    }
                }
            }
        }
    }
}
