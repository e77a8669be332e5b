/*
 * Holds one placed component's package attributes and coordinates, plus the generated outline
 * geometry for lead, BGA and ODD packages. LeadData.GetLeadData and BGAData.GetBGAData build point
 * lists from package dimensions around a given center point. The CCoordinate helpers scale points
 * by Global.g_Ratio, shift them by Global.g_OriginX/g_OriginY, and rotate them by the component
 * angle around panelPt. PanelPoint sets panelPt, which both SetVertexPoint and RotatePoint read,
 * so it needs to run before either of them. MoveLeadPoint shifts the stored lead, ball and foot
 * arrays in place, choosing which lists to shift by pkgType.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace CALROZA
{
	// 3.1 
	// MoveLeadPoint 를 실행하기 위해 필요/추가함.
	internal class CCoordinate
    {
        #region Fields 
        private bool bExcel = false;
		private string locationID = "";
		private string part = "";
        private string package = "";
		private string pkgType = "";
		private string pkgGroup = "";
        private string pkgSubGroup = "";
        // 21.08.25 Mount Type 추가
        private string mountType = "SMD";
		private int padCount = 0;
		
		//UltraGrid에서 가져오는 ComponentLibrary의 Angle값
		private float angle = 0;

		// panel 좌표
		private PointF gerberPt = new PointF(0, 0);
		/// <summary>
		/// Center of the component. RotatePoint rotates around it and SetVertexPoint builds the
		/// outline around it. PanelPoint sets it from a rectangle's center.
		/// </summary>
		private PointF panelPt = new PointF(0, 0);
        // 19.11.04 Package 외곽(Simple View)을 그리기 위해 필요한 network
        private PointF[] panelVertexPt = null;
        private PointF[] gerberEachPadPt = null;
        private RectangleF panelWholePadRectF;
        /// <summary>
        /// Set by PadGerberRectF to a new array whose values are the input divided by
        /// Global.g_Ratio.
        /// </summary>
        private RectangleF[] gerberEachPadRectF;

        // 2.0
        public LeadData leadData = new LeadData();
        /// <summary>
        /// Along with leadData above and oddData below, MoveLeadPoint shifts only the one whose
        /// package matches pkgType. The other two are left untouched.
        /// </summary>
        public BGAData bgaData = new BGAData();
        public ODDData oddData = new ODDData();
        #endregion

        #region Properties 
        public bool BoolExcel
        {
	        get { return bExcel; }
	        set { bExcel = value; }
        }
 
		//LocationID
		public string LocationID
		{
			get {return locationID; }
        	set { locationID = value;}
		}

		//Part
		public string Part
		{
			get {return part;}
            set { part = value; }
        }

		//Package
		public string Package
		{
			get {return package;}
            set { package = value; }
        }

		//Type
		public string PkgType
		{
			get {return pkgType;}
            set { pkgType = value; }
        }

        // 3.0 Mount Type
        public string MountType
        {
            get { return mountType; }
            set { mountType = value; }
        }

        // 21.08.18
        // Package Group 추가
        public string PkgGroup
		{
			get {return pkgGroup;}
            set { pkgGroup = value; }
        }

        // 2.0
        public string PkgSubGroup
        {
            get { return pkgSubGroup; }
            set { pkgSubGroup = value; }
        }

        //PadCount
        public int PadCount
		{
			get {return padCount;}
            set { padCount = value; }
        }

		//Angle
		public float Angle
		{
			get {return angle;}
            set { angle = value; }
        }

        // 21.11.19
        // Panel 좌표
        public PointF PanelPt
        {
	        get { return panelPt; }
	        set { panelPt = value; }
        }

        // Gerber 좌표
        public PointF GerberPt
        {
	        get { return gerberPt; }
	        set { gerberPt = value; }
        }

        /// <summary>
        /// Null until SetVertexPoint runs. After that it holds four corners.
        /// </summary>
        public PointF[] PanelVertexPt
        {
	        get { return panelVertexPt; }
	        set { panelVertexPt = value; }
        }

        public PointF[] GerberEachPadPt
        {
	        get { return gerberEachPadPt; }
	        set { gerberEachPadPt = value; }
        }

        public RectangleF PanelWholePadRectF
        {
	        get { return panelWholePadRectF; }
	        set { panelWholePadRectF = value; }
        }

        /// <summary>
        /// Null until PadGerberRectF or this setter assigns it.
        /// </summary>
        public RectangleF[] GerberEachPadRectF
        {
	        get { return gerberEachPadRectF; }
	        set { gerberEachPadRectF = value; }
        }
        #endregion

        #region Method
        /// <summary>
        /// Builds an axis-aligned rectangle of sizeX by sizeY centered on panelPt, ignoring angle.
        /// Corner order is (-,-), (+,-), (+,+), (-,+) relative to the center. For example, center
        /// (10,10) with size 4x2 gives (8,9), (12,9), (12,11), (8,11). Each call replaces the
        /// array, so set panelPt first.
        /// </summary>
        public void SetVertexPoint(float sizeX, float sizeY)
        {
            // 변종인데 Point 가 Angle 의 영향을 안받도록 하자
            panelVertexPt = new PointF[4];
            panelVertexPt[0].X = panelPt.X - (sizeX) / 2f;
            panelVertexPt[0].Y = panelPt.Y - (sizeY) / 2f;

            panelVertexPt[1].X = panelPt.X + (sizeX) / 2f;
            panelVertexPt[1].Y = panelPt.Y - (sizeY) / 2f;

            panelVertexPt[2].X = panelPt.X + (sizeX) / 2f;
            panelVertexPt[2].Y = panelPt.Y + (sizeY) / 2f;

            panelVertexPt[3].X = panelPt.X - (sizeX) / 2f;
            panelVertexPt[3].Y = panelPt.Y + (sizeY) / 2f;
        }


        // Gerber 좌표계를 Panel 좌표계로 바꿔줍니다.
        public PointF[] RatioPoint(PointF[] pt)
        {
            // Returns a new array with each X and Y multiplied by Global.g_Ratio; the input array
            // is left unchanged. With ratio 2, (3,4) becomes (6,8). An empty input gives an empty
            // result.
            PointF[] tmpPts = new PointF[pt.Length];
            for (int i = 0; i < tmpPts.Length; i++)
            {
                tmpPts[i].X = pt[i].X * Global.g_Ratio;
                tmpPts[i].Y = pt[i].Y * Global.g_Ratio;
            }


            return tmpPts;
        }


        /// <summary>
        /// Rotates each point about panelPt by the negated angle and returns a new array; the input
        /// is not modified.
        /// </summary>
        public PointF[] RotatePoint(PointF[] pt)
        {
            // For example, angle 90 gives dAngle = -PI/2, so cos = 0 and sin = -1. An offset of
            // (1,0) from panelPt then maps to (0,-1), and (0,1) maps to (1,0).
            double dAngle = angle / 180d * Math.PI * -1;
            PointF[] tmpPts = new PointF[pt.Length];

            for (int i = 0; i < tmpPts.Length; i++)
            {
                // Standard 2D rotation of the offset from panelPt, then translated back. Both
                // lines read the original pt[i], so X and Y are computed from the same unrotated
                // point.
                tmpPts[i].X = Convert.ToSingle(Math.Cos(dAngle) * (pt[i].X - panelPt.X) - Math.Sin(dAngle) * (pt[i].Y - panelPt.Y)) + panelPt.X;
                tmpPts[i].Y = Convert.ToSingle(Math.Sin(dAngle) * (pt[i].X - panelPt.X) + Math.Cos(dAngle) * (pt[i].Y - panelPt.Y)) + panelPt.Y;
            }
            return tmpPts;
        }

        /// <summary>
        /// PointF is a struct, so rPt is a copy and the caller's point stays unchanged. X is
        /// shifted by +g_OriginX while Y is shifted by -g_OriginY. For example, origin (5,3) turns
        /// (1,1) into (6,-2).
        /// </summary>
        public PointF OriginPoint(PointF pt)
        {
            PointF rPt = pt;
            rPt.X += Global.g_OriginX;
            rPt.Y -= Global.g_OriginY;

            return rPt;
        }

        /// <summary>
        /// Array form of the same shift, writing into a new array of equal length.
        /// </summary>
        public PointF[] OriginPoint(PointF[] pt)
        {
            PointF[] tmpPts = new PointF[pt.Length];
            for (int i = 0; i < pt.Length; i++)
            {
                tmpPts[i].X = pt[i].X + Global.g_OriginX;
                tmpPts[i].Y = pt[i].Y - Global.g_OriginY;
            }
            return tmpPts;
        }

        /// <summary>
        /// Sets panelPt to the rectangle's center. For example, a rect at (10,20) of size 4x6 gives
        /// (12,23).
        /// </summary>
        public void PanelPoint(RectangleF rectF)
        {
            panelPt.X = rectF.X + rectF.Width / 2;
            panelPt.Y = rectF.Y + rectF.Height / 2;
        }

        public void PadPoint(PointF[] padPt)
        {
            // gerberEachPadPt becomes the caller's own array, not a copy, and its length is whatever
            // the caller passed, not padCount.
            gerberEachPadPt = padPt;
        }

        /// <summary>
        /// Stores a new array with every field divided by Global.g_Ratio, the inverse of
        /// RatioPoint's multiply. With ratio 2, a rect of (6,8,4,2) becomes (3,4,2,1).
        /// </summary>
        public void PadGerberRectF(RectangleF[] rectF)
        {
            RectangleF[] tmpRect = new RectangleF[rectF.Length];
            for (int i = 0; i < rectF.Length; i++)
            {
                tmpRect[i].X = rectF[i].X / Global.g_Ratio;
                tmpRect[i].Y = rectF[i].Y / Global.g_Ratio;
                tmpRect[i].Width = rectF[i].Width / Global.g_Ratio;
                tmpRect[i].Height = rectF[i].Height / Global.g_Ratio;
            }
            gerberEachPadRectF = tmpRect;
        }

        // 3.1
        // Lead Package 의 좌표를 변경해줍니다.
        public void MoveLeadPoint(bool bAxis, float tmpDiff)
        {
            // pkgType is compared by exact, case-sensitive string equality. Any other value leaves
            // everything unchanged. bAxis true subtracts tmpDiff from X, and false adds it to Y.
            // For example, tmpDiff 0.5 moves (3,4) to (2.5,4) or to (3,4.5). panelPt and the pad
            // fields are not touched.
            if (pkgType.Equals("LEAD"))
            {
                #region Lead Type
                for (int i = 0; i < leadData.listLeadData.Count; i++)
                {
                    // tmpPadpt refers to the same array stored in the list. Assigning through
                    // tmpPadpt[j] therefore changes the stored points even though PointF is a
                    // struct.
                    PointF[] tmpPadpt = leadData.listLeadData[i];
                    for (int j = 0; j < tmpPadpt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpPadpt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpPadpt[j].Y += tmpDiff;
                        }
                    }
                }
                // Foot lists are shifted separately from lead lists because they are independent
                // arrays. Skipping this loop would leave the feet behind the moved leads.
                for (int i = 0; i < leadData.listFootData.Count; i++)
                {
                    PointF[] tmpFootPt = leadData.listFootData[i];
                    for (int j = 0; j < tmpFootPt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpFootPt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpFootPt[j].Y += tmpDiff;
                        }
                    }
                }
                #endregion
            }
            else if (pkgType.Equals("BGA"))
            {
                #region BGA Type
                // BGA balls are single-point arrays, so each inner loop runs once per entry.
                for (int i = 0; i < bgaData.listBallData.Count; i++)
                {
                    PointF[] tmpPadpt = bgaData.listBallData[i];
                    for (int j = 0; j < tmpPadpt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpPadpt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpPadpt[j].Y += tmpDiff;
                        }
                    }
                }
                for (int i = 0; i < bgaData.listFootData.Count; i++)
                {
                    PointF[] tmpFootPt = bgaData.listFootData[i];
                    for (int j = 0; j < tmpFootPt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpFootPt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpFootPt[j].Y += tmpDiff;
                        }
                    }
                }
                #endregion
            }
            else if (pkgType.Equals("ODD"))
            {
                #region ODD Type
                // ODD packages keep four separate lead sets, one per side. Each set has its own
                // lead and foot lists, and all eight lists receive the same shift.
                for (int i = 0; i < oddData.leftLead.listLeadData.Count; i++)
                {
                    PointF[] tmpPadpt = oddData.leftLead.listLeadData[i];
                    for (int j = 0; j < tmpPadpt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpPadpt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpPadpt[j].Y += tmpDiff;
                        }
                    }
                }
                for (int i = 0; i < oddData.leftLead.listFootData.Count; i++)
                {
                    PointF[] tmpFootPt = oddData.leftLead.listFootData[i];
                    for (int j = 0; j < tmpFootPt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpFootPt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpFootPt[j].Y += tmpDiff;
                        }
                    }
                }
                for (int i = 0; i < oddData.rightLead.listLeadData.Count; i++)
                {
                    PointF[] tmpPadpt = oddData.rightLead.listLeadData[i];
                    for (int j = 0; j < tmpPadpt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpPadpt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpPadpt[j].Y += tmpDiff;
                        }
                    }
                }
                for (int i = 0; i < oddData.rightLead.listFootData.Count; i++)
                {
                    PointF[] tmpFootPt = oddData.rightLead.listFootData[i];
                    for (int j = 0; j < tmpFootPt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpFootPt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpFootPt[j].Y += tmpDiff;
                        }
                    }
                }
                for (int i = 0; i < oddData.topLead.listLeadData.Count; i++)
                {
                    PointF[] tmpPadpt = oddData.topLead.listLeadData[i];
                    for (int j = 0; j < tmpPadpt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpPadpt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpPadpt[j].Y += tmpDiff;
                        }
                    }
                }
                for (int i = 0; i < oddData.topLead.listFootData.Count; i++)
                {
                    PointF[] tmpFootPt = oddData.topLead.listFootData[i];
                    for (int j = 0; j < tmpFootPt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpFootPt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpFootPt[j].Y += tmpDiff;
                        }
                    }
                }
                for (int i = 0; i < oddData.botLead.listLeadData.Count; i++)
                {
                    PointF[] tmpPadpt = oddData.botLead.listLeadData[i];
                    for (int j = 0; j < tmpPadpt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpPadpt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpPadpt[j].Y += tmpDiff;
                        }
                    }
                }
                for (int i = 0; i < oddData.botLead.listFootData.Count; i++)
                {
                    PointF[] tmpFootPt = oddData.botLead.listFootData[i];
                    for (int j = 0; j < tmpFootPt.Length; j++)
                    {
                        if (bAxis)
                        {
                            tmpFootPt[j].X -= tmpDiff;
                        }
                        else
                        {
                            tmpFootPt[j].Y += tmpDiff;
                        }
                    }
                }
                #endregion
            }
        }
        #endregion

    }

    
    // 3.1
    // Simualte/ Draw class 가 공유할 data 만 담을 수 있는 class
    public class LeadData
    {
        /// <summary>
        /// Number of leads generated on each side. A count of 0 skips that side in GetLeadData.
        /// </summary>
        public int leftCount = 0;
        public int rightCount = 0;
        public int topCount = 0;
        public int botCount = 0;
        /// <summary>
        /// Body dimensions used to center each side's row of leads and to place the body edges.
        /// </summary>
        public float sizeX = 0f;
        public float sizeY = 0f;
        public float sizeZ = 0f;
        /// <summary>
        /// How far each lead sticks out from the body edge on that side.
        /// </summary>
        public float leftLength = 0f;
        public float rightLength = 0f;
        public float topLength = 0f;
        public float botLength = 0f;
        /// <summary>
        /// Size of each lead measured along its side of the body.
        /// </summary>
        public float leftWidth = 0f;
        public float rightWidth = 0f;
        public float topWidth = 0f;
        public float botWidth = 0f;
        /// <summary>
        /// Distance between the starts of consecutive leads on a side.
        /// </summary>
        public float leftPitch = 0f;
        public float rightPitch = 0f;
        public float topPitch = 0f;
        public float botPitch = 0f;
        /// <summary>
        /// Foot length, measured from the lead's outer end back toward the body. A value of 0 means
        /// no foot is generated for that side.
        /// </summary>
        public float leftFoot = 0f;
        public float rightFoot = 0f;
        public float topFoot = 0f;
        public float botFoot = 0f;
                
        /// <summary>
        /// Each entry is a four-corner polygon. listFootData can be shorter than listLeadData when
        /// some feet are 0, so the indices of the two lists do not line up.
        /// </summary>
        public List<PointF[]> listLeadData = new List<PointF[]>();
        public List<PointF[]> listFootData = new List<PointF[]>();

        /// <summary>
        /// Zeros every dimension and empties both lists. GetLeadData only appends, so call Clear
        /// before regenerating to avoid duplicate leads.
        /// </summary>
        public void Clear()
        {
            leftCount = 0;
            rightCount = 0;
            topCount = 0;
            botCount = 0;
            sizeX = 0f;
            sizeY = 0f;
            sizeZ = 0f;
            leftLength = 0f;
            rightLength = 0f;
            topLength = 0f;
            botLength = 0f;
            leftWidth = 0f;
            rightWidth = 0f;
            topWidth = 0f;
            botWidth = 0f;
            leftPitch = 0f;
            rightPitch = 0f;
            topPitch = 0f;
            botPitch = 0f;
            leftFoot = 0f;
            rightFoot = 0f;
            topFoot = 0f;
            botFoot = 0f;
            listLeadData.Clear();
            listFootData.Clear();
        }

        // Origin 좌표를 받아서 Lead 와 Foot 좌표를 구합니다.
        public void GetLeadData(PointF centerPt)
        {
            // Appends leads in the order left, right, top, bottom. Left and right rows advance in
            // +Y, and top and bottom rows advance in +X. Each side is centered on centerPt using
            // its count, width and pitch. pt is reused as the running start corner of the current
            // lead.
            PointF pt = new PointF();

            #region Left Lead
            pt.X = centerPt.X - sizeX / 2;
            // Centers the row vertically. The row spans leftWidth + leftPitch*(leftCount-1), and
            // the remaining space is split evenly on both sides. For example, sizeY 10, width 1,
            // pitch 2 and count 3 give a span of 5 and an offset of 2.5. The leads then start at
            // center.Y - 2.5, -0.5 and +1.5.
            pt.Y = centerPt.Y - sizeY / 2 + (sizeY - (leftWidth + leftPitch * (leftCount - 1))) / 2;
            for (int i = 0; i < leftCount; i++)
            {
                PointF[] tmpLead = new PointF[4];
                PointF[] tmpFoot = new PointF[4];

                #region

                // The lead runs from the left body edge (pt.X) outward to pt.X - leftLength, with
                // height leftWidth.
                tmpLead[0].X = pt.X - leftLength;
                tmpLead[0].Y = pt.Y;
                tmpLead[1].X = pt.X;
                tmpLead[1].Y = pt.Y;
                tmpLead[2].X = pt.X;
                tmpLead[2].Y = pt.Y + leftWidth;
                tmpLead[3].X = pt.X - leftLength;
                tmpLead[3].Y = pt.Y + leftWidth;

                // The left foot starts at the lead's outer end and reaches leftFoot toward the
                // body, sharing corners 0 and 3 with the lead.
                if (leftFoot != 0)
                {
                    tmpFoot[0] = tmpLead[0];
                    tmpFoot[1].X = tmpFoot[0].X + leftFoot;
                    tmpFoot[1].Y = tmpFoot[0].Y;
                    tmpFoot[2].X = tmpFoot[0].X + leftFoot;
                    tmpFoot[2].Y = tmpFoot[0].Y + leftWidth;
                    tmpFoot[3] = tmpLead[3];
                    listFootData.Add(tmpFoot);
                }
                listLeadData.Add(tmpLead);
                #endregion

                // Moves to the next lead on the left side.
                pt.Y += leftPitch;
            }
            #endregion

            #region Right Lead
            pt.X = centerPt.X + sizeX / 2;
            // Same vertical centering as the left side, but with the right side's own width, pitch
            // and count.
            pt.Y = centerPt.Y - sizeY / 2 + (sizeY - (rightWidth + rightPitch * (rightCount - 1))) / 2;
            for (int i = 0; i < rightCount; i++)
            {
                PointF[] tmpLead = new PointF[4];
                PointF[] tmpFoot = new PointF[4];

                #region

                // The lead runs from the right body edge outward to pt.X + rightLength.
                tmpLead[0].X = pt.X;
                tmpLead[0].Y = pt.Y;
                tmpLead[1].X = pt.X + rightLength;
                tmpLead[1].Y = pt.Y;
                tmpLead[2].X = pt.X + rightLength;
                tmpLead[2].Y = pt.Y + rightWidth;
                tmpLead[3].X = pt.X;
                tmpLead[3].Y = pt.Y + rightWidth;

                if (rightFoot != 0)
                {
                    // The right foot is anchored at the outer right end (tmpLead[1..2]) and
                    // reaches rightFoot back toward the body.
                    tmpFoot[0].X = tmpLead[1].X - rightFoot;
                    tmpFoot[0].Y = tmpLead[1].Y;
                    tmpFoot[1] = tmpLead[1];
                    tmpFoot[2] = tmpLead[2];
                    tmpFoot[3].X = tmpFoot[2].X - rightFoot;
                    tmpFoot[3].Y = tmpFoot[2].Y;
                    listFootData.Add(tmpFoot);
                }

                listLeadData.Add(tmpLead);

                #endregion

                pt.Y += rightPitch;
            }
            #endregion

            #region Top Lead
            // Centers the top row horizontally the same way the left side is centered vertically.
            pt.X = centerPt.X - sizeX / 2 + (sizeX - (topWidth + topPitch * (topCount - 1))) / 2;
            pt.Y = centerPt.Y - sizeY / 2;
            for (int i = 0; i < topCount; i++)
            {
                PointF[] tmpLead = new PointF[4];
                PointF[] tmpFoot = new PointF[4];

                #region

                // Top leads extend upward (toward smaller Y) from the top body edge by topLength.
                tmpLead[0].X = pt.X;
                tmpLead[0].Y = pt.Y - topLength;
                tmpLead[1].X = pt.X + topWidth;
                tmpLead[1].Y = pt.Y - topLength;
                tmpLead[2].X = pt.X + topWidth;
                tmpLead[2].Y = pt.Y;
                tmpLead[3].X = pt.X;
                tmpLead[3].Y = pt.Y;

                // The top foot spans the lead's outer edge (corners 0 and 1) and reaches topFoot
                // back toward the body.
                if (topFoot != 0)
                {
                    tmpFoot[0] = tmpLead[0];
                    tmpFoot[1] = tmpLead[1];
                    tmpFoot[2].X = tmpFoot[1].X;
                    tmpFoot[2].Y = tmpFoot[1].Y + topFoot;
                    tmpFoot[3].X = tmpFoot[0].X;
                    tmpFoot[3].Y = tmpFoot[2].Y;
                    listFootData.Add(tmpFoot);
                }

                listLeadData.Add(tmpLead);

                #endregion

                pt.X += topPitch;
            }
            #endregion

            #region Bot Lead
            // Centers the bottom row horizontally; pt.Y is the bottom body edge.
            pt.X = centerPt.X - sizeX / 2 + (sizeX - (botWidth + botPitch * (botCount - 1))) / 2;
            pt.Y = centerPt.Y + sizeY / 2;
            for (int i = 0; i < botCount; i++)
            {
                PointF[] tmpLead = new PointF[4];
                PointF[] tmpFoot = new PointF[4];

                #region

                // Bottom leads extend toward larger Y from the bottom body edge by botLength.
                tmpLead[0].X = pt.X;
                tmpLead[0].Y = pt.Y;
                tmpLead[1].X = pt.X + botWidth;
                tmpLead[1].Y = pt.Y;
                tmpLead[2].X = pt.X + botWidth;
                tmpLead[2].Y = pt.Y + botLength;
                tmpLead[3].X = pt.X;
                tmpLead[3].Y = pt.Y + botLength;

                // The bottom foot shares the lead's outer corners 2 and 3 and reaches botFoot back
                // toward the body.
                if (botFoot != 0)
                {
                    tmpFoot[0].X = tmpLead[3].X;
                    tmpFoot[0].Y = tmpLead[3].Y - botFoot;
                    tmpFoot[1].X = tmpLead[2].X;
                    tmpFoot[1].Y = tmpLead[2].Y - botFoot;
                    tmpFoot[2] = tmpLead[2];
                    tmpFoot[3] = tmpLead[3];
                    listFootData.Add(tmpFoot);
                }


                listLeadData.Add(tmpLead);
                #endregion
                pt.X += botPitch;
            }
            #endregion
        }
    }

    // 3.1
    public class BGAData
    {
        /// <summary>
        /// Chooses which generator GetBGAData uses: a character map (true) or a full or checkered
        /// grid (false).
        /// </summary>
        public bool missingBall = false;
        public int countX = 0;
        public int countY = 0;
        public float sizeX = 0f;
        public float sizeY = 0f;
        public float sizeZ = 0f;
        public float pitchX = 0f;
        public float pitchY = 0f;
        public string leadType = "";
        /// <summary>
        /// Read by GetMissingBall: lines are split on '\n', and each character is one column
        /// position.
        /// </summary>
        public string missingBallInfo = "";
        /// <summary>
        /// Matched exactly against "Checker BGA" and "Reverse Checker BGA" in GetNonMissingBall.
        /// Any other value produces a full grid.
        /// </summary>
        public string subGroup = "";
        public float ballHeight = 0f;
        /// <summary>
        /// Ball size. It enters only the centering offset in GetBGAData.
        /// </summary>
        public float diameter = 0f;
        public float holeSize = 0f;

        /// <summary>
        /// Each entry is a one-element array holding a single ball position.
        /// </summary>
        public List<PointF[]> listBallData = new List<PointF[]>();
        public List<PointF[]> listFootData = new List<PointF[]>();

        /// <summary>
        /// Resets the grid settings and empties listBallData. GetBGAData appends, so this should
        /// run before regenerating.
        /// </summary>
        public void Clear()
        {
            missingBall = false;
            countX = 0;
            countY = 0;
            sizeX = 0f;
            sizeY = 0f;
            sizeZ = 0f;
            pitchX = 0f;
            pitchY = 0f;
            ballHeight = 0f;
            diameter = 0f;
            holeSize = 0f;
            leadType = "";
            missingBallInfo = "";
            subGroup = "";
            listBallData.Clear();
        }

        public void GetBGAData(PointF centerPt)
        {
            // Computes the grid's starting corner so that the whole ball array is centered in the
            // body. It then dispatches to one generator, which appends positions to listBallData.
            PointF pt = new PointF();

            pt.X = centerPt.X - sizeX / 2;
            pt.Y = centerPt.Y - sizeY / 2;
            // The array spans pitchX*(countX-1) + diameter, and the remaining space is split
            // evenly. For example, sizeX 10, pitchX 1, countX 5 and diameter 0.5 give a span of
            // 4.5 and an offset of 2.75. pt.X becomes center.X - 2.25, the edge of the first ball
            // rather than its center.
            pt.X += (sizeX - (pitchX * (countX - 1) + diameter)) / 2;
            pt.Y += (sizeY - (pitchY * (countY - 1) + diameter)) / 2;

            #region selection
            if (missingBall) GetMissingBall(pt);
            else GetNonMissingBall(pt);
            #endregion

        }

        /// <summary>
        /// Walks the map row by row. Each character advances X by pitchX, and each line resets X to
        /// pt.X and advances Y by pitchY. A '1' records the current position. The positions depend
        /// only on the map text, not on countX or countY.
        /// </summary>
        private void GetMissingBall(PointF pt)
        {
            // Split only on '\n'. Any other character left in a line, such as a '\r', is still
            // treated as a column.
            string[] strArr = missingBallInfo.Split('\n');
            PointF[] padPt = new PointF[1];
            padPt[0] = pt;

            for (int i = 0; i < strArr.Length; i++)
            {
                for (int j = 0; j < strArr[i].Length; j++)
                {
                    char chData = strArr[i][j];
                    PointF[] tmp = new PointF[1];
                    if (chData.Equals('1'))
                    {
                        tmp[0].X = padPt[0].X;
                        tmp[0].Y = padPt[0].Y;
                    }
                    padPt[0].X += pitchX;

                    listBallData.Add(tmp);
                }
                // Returns to the first column and steps down one row for the next line.
                padPt[0].X = pt.X;
                padPt[0].Y += pitchY;
            }
        }

        /// <summary>
        /// Generates positions column by column. The outer loop steps X over countX columns, and
        /// the inner loop steps Y over countY rows, so balls are listed top to bottom within each
        /// column.
        /// </summary>
        private void GetNonMissingBall(PointF pt)
        {
            PointF[] padPt = new PointF[1];
            padPt[0] = pt;
            for (int i = 0; i < countX; i++)
            {
                for (int j = 0; j < countY; j++)
                {
                    // Checker skips cells where i + j is odd, keeping (0,0), (1,1) and so on.
                    // Reverse Checker skips cells where i + j is even. Skipped cells still advance
                    // Y, so the kept balls stay on the full grid.
                    if (subGroup.Equals("Checker BGA"))
                    {
                        if ((i % 2 == 1 && j % 2 == 0) || (i % 2 == 0 && j % 2 == 1))
                        {
                            padPt[0].Y += pitchY;
                            continue;
                        }
                    }
                    else if (subGroup.Equals("Reverse Checker BGA"))
                    {
                        if ((i % 2 == 0 && j % 2 == 0) || (i % 2 == 1 && j % 2 == 1))
                        {
                            padPt[0].Y += pitchY;
                            continue;
                        }
                    }

                    // Copies the current position into a new array so that later increments of
                    // padPt do not change stored entries.
                    PointF[] tmpPad = new PointF[1];
                    tmpPad[0].X = padPt[0].X;
                    tmpPad[0].Y = padPt[0].Y;
                    padPt[0].Y += pitchY;
                    
                    listBallData.Add(tmpPad);
                }
                // Resets Y to the first row and moves to the next column.
                padPt[0].Y = pt.Y;
                padPt[0].X += pitchX;
            }
        }
    }
}
