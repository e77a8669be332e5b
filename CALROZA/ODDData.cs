/*
 * Builds drawable outlines for the leads around a rectangular package body. ODDData holds the body
 * size and one ODDLeadData for each side. GetODDData finds the body corner that each side starts
 * from, and the side centres its lead row along the body edge. It then appends one four-point lead
 * rectangle and one four-point foot rectangle per lead to its two lists. Y grows downward: the top
 * side sits at the smaller Y, and top leads extend toward smaller Y. The lists are only appended
 * to, so Clear must run before the geometry is rebuilt, or the new outlines follow the old ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CALROZA
{
    public class ODDData
    {
        /// <summary>
        /// Body extents. GetODDData uses only sizeX and sizeY; sizeZ is only reset by Clear.
        /// </summary>
        public float sizeX = 0;
        public float sizeY = 0;
        public float sizeZ = 0;
        /// <summary>
        /// Zeroes the body size and fully resets all four sides, including their outline lists.
        /// </summary>
        public void Clear()
        {
            sizeX = 0;
            sizeY = 0;
            sizeZ = 0;
            leftLead.Clear();
            rightLead.Clear();
            topLead.Clear();
            botLead.Clear();
        }
        public ODDLeadData leftLead = new ODDLeadData();
        public ODDLeadData rightLead = new ODDLeadData();
        public ODDLeadData topLead = new ODDLeadData();
        public ODDLeadData botLead = new ODDLeadData();

        /// <summary>
        /// centerPt is the body centre. Each side receives the corner where its edge starts and the
        /// edge length, sizeY for the left and right sides and sizeX for the top and bottom. PointF
        /// is a struct, so each side gets its own copy of pt and cannot move the caller's point.
        /// </summary>
        public void GetODDData(PointF centerPt)
        {
            PointF pt = new PointF();

            // Left side: top-left corner, so leads run down the left edge.
            pt.X = centerPt.X - sizeX / 2;
            pt.Y = centerPt.Y - sizeY / 2;
            leftLead.GetLeftODDData(pt, sizeY);
            // Right side: top-right corner.
            pt.X = centerPt.X + sizeX / 2;
            pt.Y = centerPt.Y - sizeY / 2;
            rightLead.GetRightODDData(pt, sizeY);
            // Top side: also the top-left corner, but leads run along X.
            pt.X = centerPt.X - sizeX / 2;
            pt.Y = centerPt.Y - sizeY / 2;
            topLead.GetTopODDData(pt, sizeX);
            // Bottom side: bottom-left corner.
            pt.X = centerPt.X - sizeX / 2;
            pt.Y = centerPt.Y + sizeY / 2;
            botLead.GetBotODDData(pt, sizeX);
        }
        /// <summary>
        /// One side's lead layout, with up to four consecutive groups. Each group has its own
        /// count, pitch, width, length and foot, and pitchN_M separates two neighbouring groups.
        /// </summary>
        public class ODDLeadData
        {
            /// <summary>
            /// Only tested for zero, which skips the whole side. The count1–count4 values decide
            /// which groups are actually placed.
            /// </summary>
            public int groupCount = 0;
            /// <summary>
            /// Number of leads in each group. A group with count 0 is skipped, and so is the gap
            /// joining it to its neighbours.
            /// </summary>
            public int count1 = 0;
            public int count2 = 0;
            public int count3 = 0;
            public int count4 = 0;

            public float length1 = 0;
            public float length2 = 0;
            public float length3 = 0;
            public float length4 = 0;

            public float width1 = 0;
            public float width2 = 0;
            public float width3 = 0;
            public float width4 = 0;

            /// <summary>
            /// Centre-to-centre spacing between neighbouring leads of one group. Within a group all
            /// leads share one width, so this is also start-to-start spacing.
            /// </summary>
            public float pitch1 = 0;
            public float pitch2 = 0;
            public float pitch3 = 0;
            public float pitch4 = 0;

            /// <summary>
            /// How far from the outer tip the foot rectangle reaches back toward the body along
            /// each lead of the group.
            /// </summary>
            public float foot1 = 0;
            public float foot2 = 0;
            public float foot3 = 0;
            public float foot4 = 0;

            /// <summary>
            /// Centre-to-centre distance from the last lead of one group to the first lead of the
            /// next. For example, with width1 = 0.2, width2 = 0.4 and pitch1_2 = 1.0, the next
            /// group starts 1.0 − 0.1 − 0.2 = 0.7 past the end of the previous lead.
            /// </summary>
            public float pitch1_2 = 0;
            public float pitch2_3 = 0;
            public float pitch3_4 = 0;

            /// <summary>
            /// Must be non-null before any lead is generated, because Equals is called on it. Only
            /// "Gull" or an empty string produce outlines; any other value places nothing. Clear
            /// leaves it unchanged.
            /// </summary>
            public string leadType;
            /// <summary>
            /// One entry per generated lead: the lead rectangle and, at the same index, its foot
            /// rectangle.
            /// </summary>
            public List<PointF[]> listLeadData = new List<PointF[]>();
            public List<PointF[]> listFootData = new List<PointF[]>();

            /// <summary>
            /// Resets every number and empties both lists, but keeps leadType.
            /// </summary>
            public void Clear()
            {
                groupCount = 0;
                count1 = 0;
                count2 = 0;
                count3 = 0;
                count4 = 0;
                length1 = 0;
                length2 = 0;
                length3 = 0;
                length4 = 0;
                width1 = 0;
                width2 = 0;
                width3 = 0;
                width4 = 0;
                pitch1 = 0;
                pitch2 = 0;
                pitch3 = 0;
                pitch4 = 0;
                foot1 = 0;
                foot2 = 0;
                foot3 = 0;
                foot4 = 0;
                pitch1_2 = 0;
                pitch2_3 = 0;
                pitch3_4 = 0;
                listLeadData.Clear();
                listFootData.Clear();
            }
            /// <summary>
            /// First sums the span of all placed leads, then shifts the start so that span is
            /// centred on the edge of length sizeY. It then steps down the edge group by group,
            /// adding one outline per lead.
            /// </summary>
            public void GetLeftODDData(PointF startPt, float sizeY)
            {
                float distLead = 0;

                if (groupCount == 0) return;
                if (count1 > 0)
                {
                    // Span of one group: from the first lead's start to the last lead's end. For
                    // example, count1 = 3, pitch1 = 0.5 and width1 = 0.2 give 0.5 × 2 + 0.2 = 1.2.
                    distLead = pitch1 * (count1 - 1) + width1;
                }
                if (count2 > 0)
                {
                    if (count1 > 0)
                    {
                        // Adding the centre-to-centre gap and removing the two half widths gives
                        // the free space between the two groups.
                        distLead += pitch1_2;
                        distLead -= width1 / 2 + width2 / 2;
                    }
                    distLead += pitch2 * (count2 - 1) + width2;
                }
                if (count3 > 0)
                {
                    if (count2 > 0)
                    {
                        distLead += pitch2_3;
                        distLead -= width2 / 2 + width3 / 2;
                    }
                    distLead += pitch3 * (count3 - 1) + width3;
                }
                if (count4 > 0)
                {
                    if (count3 > 0)
                    {
                        distLead += pitch3_4;
                        distLead -= width3 / 2 + width4 / 2;
                    }
                    distLead += pitch4 * (count4 - 1) + width4;
                }

                // Centres the row. With sizeY = 2 and a span of 1.2, the first lead starts 0.4
                // below the corner and the last one ends 0.4 above the far corner. If the span is
                // larger than sizeY, the start moves before the corner.
                startPt.Y += (sizeY - distLead) / 2;

                // Each lead advances by the pitch, but the last one advances only by its width.
                // That leaves startPt at the group's far edge, where the gap step expects it.
                for (int leadCnt = 0; leadCnt < count1; leadCnt++)
                {
                    GetLeftLead(startPt, width1, length1, foot1, leadType);
                    if (count1 - 1 == leadCnt)
                    {
                        startPt.Y += width1;
                        break;
                    }
                    startPt.Y += pitch1;
                }
                // The gap between two groups is added only when both have leads, as in the span
                // calculation above.
                if (count1 > 0 && count2 > 0)
                {
                    startPt.Y += pitch1_2;
                    startPt.Y -= width1 / 2 + width2 / 2;
                }
                for (int leadCnt = 0; leadCnt < count2; leadCnt++)
                {
                    GetLeftLead(startPt, width2, length2, foot2, leadType);
                    if (count2 - 1 == leadCnt)
                    {
                        startPt.Y += width2;
                        break;
                    }
                    startPt.Y += pitch2;
                }
                // An empty middle group adds no gap on either side. For example, with count2 = 0,
                // group 3 starts right at the end of group 1's last lead.
                if (count2 > 0 && count3 > 0)
                {
                    startPt.Y += pitch2_3;
                    startPt.Y -= width2 / 2 + width3 / 2;
                }
                for (int leadCnt = 0; leadCnt < count3; leadCnt++)
                {
                    GetLeftLead(startPt, width3, length3, foot3, leadType);
                    if (count3 - 1 == leadCnt)
                    {
                        startPt.Y += width3;
                        break;
                    }
                    startPt.Y += pitch3;
                }
                if (count3 > 0 && count4 > 0)
                {
                    startPt.Y += pitch3_4;
                    startPt.Y -= width3 / 2 + width4 / 2;
                }
                for (int leadCnt = 0; leadCnt < count4; leadCnt++)
                {
                    GetLeftLead(startPt, width4, length4, foot4, leadType);
                    if (count4 - 1 == leadCnt)
                    {
                        startPt.Y += width4;
                        break;
                    }
                    startPt.Y += pitch4;
                }
            }
            /// <summary>
            /// Builds the outline for a lead sticking out to the left of the body. pt is where the
            /// lead meets the body edge.
            /// </summary>
            private void GetLeftLead(PointF pt, float width, float length, float foot, string leadType)
            {
                PointF[] ptLead = new PointF[4];
                PointF[] ptFoot = new PointF[4];

                if (leadType.Equals("Gull") || leadType.Equals(""))
                {
                    // Corners in order: body edge start, body edge end (+width in Y), outer end,
                    // outer start. The rectangle extends length toward smaller X.
                    ptLead[0] = pt;
                    ptLead[1].X = pt.X;
                    ptLead[1].Y = pt.Y + width;
                    ptLead[2].X = pt.X - length;
                    ptLead[2].Y = pt.Y + width;
                    ptLead[3].X = pt.X - length;
                    ptLead[3].Y = pt.Y;
                    listLeadData.Add(ptLead);

                    // The foot covers the outermost `foot` of the lead: it starts `foot` in from
                    // the tip, toward the body, and ends at the tip corners ptLead[2] and
                    // ptLead[3].
                    ptFoot[0].X = ptLead[3].X + foot;
                    ptFoot[0].Y = ptLead[0].Y;
                    ptFoot[1].X = ptLead[2].X + foot;
                    ptFoot[1].Y = ptLead[1].Y;
                    ptFoot[2] = ptLead[2];
                    ptFoot[3] = ptLead[3];
                    listFootData.Add(ptFoot);
                }
            }

            /// <summary>
            /// Same centring and group stepping as GetLeftODDData, along the right edge, with leads
            /// built by GetRightLead.
            /// </summary>
            public void GetRightODDData(PointF startPt, float sizeY)
            {
                float distLead = 0;

                if (groupCount == 0) return;
                if (count1 > 0)
                {
                    distLead = pitch1 * (count1 - 1) + width1;
                }
                if (count2 > 0)
                {
                    if (count1 > 0)
                    {
                        distLead += pitch1_2;
                        distLead -= width1 / 2 + width2 / 2;
                    }
                    distLead += pitch2 * (count2 - 1) + width2;
                }
                if (count3 > 0)
                {
                    if (count2 > 0)
                    {
                        distLead += pitch2_3;
                        distLead -= width2 / 2 + width3 / 2;
                    }
                    distLead += pitch3 * (count3 - 1) + width3;
                }
                if (count4 > 0)
                {
                    if (count3 > 0)
                    {
                        distLead += pitch3_4;
                        distLead -= width3 / 2 + width4 / 2;
                    }
                    distLead += pitch4 * (count4 - 1) + width4;
                }

                // Same centring as on the left side: half of the unused edge length goes before
                // the first lead.
                startPt.Y += (sizeY - distLead) / 2;

                for (int leadCnt = 0; leadCnt < count1; leadCnt++)
                {
                    GetRightLead(startPt, width1, length1, foot1, leadType);
                    if (count1 - 1 == leadCnt)
                    {
                        startPt.Y += width1;
                        break;
                    }
                    startPt.Y += pitch1;
                }
                if (count1 > 0 && count2 > 0)
                {
                    startPt.Y += pitch1_2;
                    startPt.Y -= width1 / 2 + width2 / 2;
                }
                for (int leadCnt = 0; leadCnt < count2; leadCnt++)
                {
                    GetRightLead(startPt, width2, length2, foot2, leadType);
                    if (count2 - 1 == leadCnt)
                    {
                        startPt.Y += width2;
                        break;
                    }
                    startPt.Y += pitch2;
                }
                if (count2 > 0 && count3 > 0)
                {
                    startPt.Y += pitch2_3;
                    startPt.Y -= width2 / 2 + width3 / 2;
                }
                for (int leadCnt = 0; leadCnt < count3; leadCnt++)
                {
                    GetRightLead(startPt, width3, length3, foot3, leadType);
                    if (count3 - 1 == leadCnt)
                    {
                        startPt.Y += width3;
                        break;
                    }
                    startPt.Y += pitch3;
                }
                if (count3 > 0 && count4 > 0)
                {
                    startPt.Y += pitch3_4;
                    startPt.Y -= width3 / 2 + width4 / 2;
                }
                for (int leadCnt = 0; leadCnt < count4; leadCnt++)
                {
                    GetRightLead(startPt, width4, length4, foot4, leadType);
                    if (count4 - 1 == leadCnt)
                    {
                        startPt.Y += width4;
                        break;
                    }
                    startPt.Y += pitch4;
                }
            }
            /// <summary>
            /// Mirror of GetLeftLead: the lead extends length toward larger X from the body edge.
            /// </summary>
            private void GetRightLead(PointF pt, float width, float length, float foot, string leadType)
            {
                PointF[] ptLead = new PointF[4];
                PointF[] ptFoot = new PointF[4];

                if (leadType.Equals("Gull") || leadType.Equals(""))
                {
                    ptLead[0] = pt;
                    ptLead[1].X = pt.X;
                    ptLead[1].Y = pt.Y + width;
                    ptLead[2].X = pt.X + length;
                    ptLead[2].Y = pt.Y + width;
                    ptLead[3].X = pt.X + length;
                    ptLead[3].Y = pt.Y;
                    listLeadData.Add(ptLead);

                    // The foot starts `foot` back toward the body from the outer tip, so it again
                    // covers the outermost part of the lead.
                    ptFoot[0].X = ptLead[3].X - foot;
                    ptFoot[0].Y = ptLead[0].Y;
                    ptFoot[1].X = ptLead[2].X - foot;
                    ptFoot[1].Y = ptLead[1].Y;
                    ptFoot[2] = ptLead[2];
                    ptFoot[3] = ptLead[3];
                    listFootData.Add(ptFoot);
                }
            }

            /// <summary>
            /// Same span and group stepping as the left side, with all steps along X. It starts
            /// from the top-left corner and centres the row on an edge of length sizeX.
            /// </summary>
            public void GetTopODDData(PointF startPt, float sizeX)
            {
                float distLead = 0;

                if (groupCount == 0) return;
                if (count1 > 0)
                {
                    distLead = pitch1 * (count1 - 1) + width1;
                }
                if (count2 > 0)
                {
                    if (count1 > 0)
                    {
                        distLead += pitch1_2;
                        distLead -= width1 / 2 + width2 / 2;
                    }
                    distLead += pitch2 * (count2 - 1) + width2;
                }
                if (count3 > 0)
                {
                    if (count2 > 0)
                    {
                        distLead += pitch2_3;
                        distLead -= width2 / 2 + width3 / 2;
                    }
                    distLead += pitch3 * (count3 - 1) + width3;
                }
                if (count4 > 0)
                {
                    if (count3 > 0)
                    {
                        distLead += pitch3_4;
                        distLead -= width3 / 2 + width4 / 2;
                    }
                    distLead += pitch4 * (count4 - 1) + width4;
                }

                // Leads are centred in X, and the Y of the top edge stays fixed for every lead.
                startPt.X += (sizeX - distLead) / 2;

                for (int leadCnt = 0; leadCnt < count1; leadCnt++)
                {
                    GetTopLead(startPt, width1, length1, foot1, leadType);
                    if (count1 - 1 == leadCnt)
                    {
                        startPt.X += width1;
                        break;
                    }
                    startPt.X += pitch1;
                }
                if (count1 > 0 && count2 > 0)
                {
                    startPt.X += pitch1_2;
                    startPt.X -= width1 / 2 + width2 / 2;
                }
                for (int leadCnt = 0; leadCnt < count2; leadCnt++)
                {
                    GetTopLead(startPt, width2, length2, foot2, leadType);
                    if (count2 - 1 == leadCnt)
                    {
                        startPt.X += width2;
                        break;
                    }
                    startPt.X += pitch2;
                }
                if (count2 > 0 && count3 > 0)
                {
                    startPt.X += pitch2_3;
                    startPt.X -= width2 / 2 + width3 / 2;
                }
                for (int leadCnt = 0; leadCnt < count3; leadCnt++)
                {
                    GetTopLead(startPt, width3, length3, foot3, leadType);
                    if (count3 - 1 == leadCnt)
                    {
                        startPt.X += width3;
                        break;
                    }
                    startPt.X += pitch3;
                }
                if (count3 > 0 && count4 > 0)
                {
                    startPt.X += pitch3_4;
                    startPt.X -= width3 / 2 + width4 / 2;
                }
                for (int leadCnt = 0; leadCnt < count4; leadCnt++)
                {
                    GetTopLead(startPt, width4, length4, foot4, leadType);
                    if (count4 - 1 == leadCnt)
                    {
                        startPt.X += width4;
                        break;
                    }
                    startPt.X += pitch4;
                }
            }
            /// <summary>
            /// Builds a lead that extends length toward smaller Y, above the body. Its corners go
            /// along the edge by width, then out to the tip.
            /// </summary>
            private void GetTopLead(PointF pt, float width, float length, float foot, string leadType)
            {
                PointF[] ptLead = new PointF[4];
                PointF[] ptFoot = new PointF[4];

                if (leadType.Equals("Gull") || leadType.Equals(""))
                {
                    ptLead[0] = pt;
                    ptLead[1].X = pt.X + width;
                    ptLead[1].Y = pt.Y;
                    ptLead[2].X = pt.X + width;
                    // Here "out" means smaller Y, because the top edge is at centre Y − sizeY / 2.
                    ptLead[2].Y = pt.Y - length;
                    ptLead[3].X = pt.X;
                    ptLead[3].Y = pt.Y - length;
                    listLeadData.Add(ptLead);

                    // The foot keeps the lead's X extent and runs from `foot` below the tip up to
                    // the tip.
                    ptFoot[0].X = ptLead[0].X;
                    ptFoot[0].Y = ptLead[3].Y + foot;
                    ptFoot[1].X = ptLead[1].X;
                    ptFoot[1].Y = ptLead[2].Y + foot;
                    ptFoot[2] = ptLead[2];
                    ptFoot[3] = ptLead[3];
                    listFootData.Add(ptFoot);
                }
            }
            /// <summary>
            /// Same as GetTopODDData, but along the bottom edge, where leads extend toward larger
            /// Y.
            /// </summary>
            public void GetBotODDData(PointF startPt, float sizeX)
            {
                float distLead = 0;

                if (groupCount == 0) return;
                if (count1 > 0)
                {
                    distLead = pitch1 * (count1 - 1) + width1;
                }
                if (count2 > 0)
                {
                    if (count1 > 0)
                    {
                        distLead += pitch1_2;
                        distLead -= width1 / 2 + width2 / 2;
                    }
                    distLead += pitch2 * (count2 - 1) + width2;
                }
                if (count3 > 0)
                {
                    if (count2 > 0)
                    {
                        distLead += pitch2_3;
                        distLead -= width2 / 2 + width3 / 2;
                    }
                    distLead += pitch3 * (count3 - 1) + width3;
                }
                if (count4 > 0)
                {
                    if (count3 > 0)
                    {
                        distLead += pitch3_4;
                        distLead -= width3 / 2 + width4 / 2;
                    }
                    distLead += pitch4 * (count4 - 1) + width4;
                }

                // Same horizontal centring as the top side. For example, a span of 3 on a sizeX of
                // 5 starts 1 to the right of the bottom-left corner.
                startPt.X += (sizeX - distLead) / 2;

                for (int leadCnt = 0; leadCnt < count1; leadCnt++)
                {
                    GetBotLead(startPt, width1, length1, foot1, leadType);
                    if (count1 - 1 == leadCnt)
                    {
                        startPt.X += width1;
                        break;
                    }
                    startPt.X += pitch1;
                }
                if (count1 > 0 && count2 > 0)
                {
                    startPt.X += pitch1_2;
                    startPt.X -= width1 / 2 + width2 / 2;
                }
                for (int leadCnt = 0; leadCnt < count2; leadCnt++)
                {
                    GetBotLead(startPt, width2, length2, foot2, leadType);
                    if (count2 - 1 == leadCnt)
                    {
                        startPt.X += width2;
                        break;
                    }
                    startPt.X += pitch2;
                }
                if (count2 > 0 && count3 > 0)
                {
                    startPt.X += pitch2_3;
                    startPt.X -= width2 / 2 + width3 / 2;
                }
                for (int leadCnt = 0; leadCnt < count3; leadCnt++)
                {
                    GetBotLead(startPt, width3, length3, foot3, leadType);
                    if (count3 - 1 == leadCnt)
                    {
                        startPt.X += width3;
                        break;
                    }
                    startPt.X += pitch3;
                }
                if (count3 > 0 && count4 > 0)
                {
                    startPt.X += pitch3_4;
                    startPt.X -= width3 / 2 + width4 / 2;
                }
                for (int leadCnt = 0; leadCnt < count4; leadCnt++)
                {
                    GetBotLead(startPt, width4, length4, foot4, leadType);
                    if (count4 - 1 == leadCnt)
                    {
                        startPt.X += width4;
                        break;
                    }
                    startPt.X += pitch4;
                }
            }
            /// <summary>
            /// Mirror of GetTopLead: the lead extends from the bottom edge toward larger Y.
            /// </summary>
            private void GetBotLead(PointF pt, float width, float length, float foot, string leadType)
            {
                PointF[] ptLead = new PointF[4];
                PointF[] ptFoot = new PointF[4];

                if (leadType.Equals("Gull") || leadType.Equals(""))
                {
                    ptLead[0] = pt;
                    ptLead[1].X = pt.X + width;
                    ptLead[1].Y = pt.Y;
                    ptLead[2].X = pt.X + width;
                    ptLead[2].Y = pt.Y + length;
                    ptLead[3].X = pt.X;
                    ptLead[3].Y = pt.Y + length;
                    listLeadData.Add(ptLead);

                    ptFoot[0].X = ptLead[0].X;
                    // The foot's inner edge sits `foot` above the tip, so the foot covers the
                    // outermost part of the lead.
                    ptFoot[0].Y = ptLead[3].Y - foot;
                    ptFoot[1].X = ptLead[1].X;
                    ptFoot[1].Y = ptLead[2].Y - foot;
                    ptFoot[2] = ptLead[2];
                    ptFoot[3] = ptLead[3];
                    listFootData.Add(ptFoot);
                }
            }
        }
    }
}
