/*
 * Checks, with hand-worked numbers, the outlines that LeadData, BGAData and ODDData build around a
 * centre point, and the transforms CCoordinate applies to panel points. The lead, ball and ODD
 * tests set a package's fields, call its builder, then compare chosen corner points with values
 * traced from size, count, pitch, width, length and foot. The constructor and Dispose both reset
 * the static state through Fresh.State, because CCoordinate reads Global.g_Ratio and the origin,
 * which one test changes.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace CALROZA.Tests
{
    /// <summary>LeadData, BGAData, ODDData and CCoordinate: the package geometry the jobs draw.</summary>
    public class GeometryTests : IDisposable
    {
        public GeometryTests()
        {
            // Resetting both before and after keeps one test's changes to Global (ratio, origin,
            // lists) from reaching the next; tests run one at a time.
            Fresh.State();
        }

        public void Dispose()
        {
            Fresh.State();
        }

        static void Near(PointF expected, PointF actual)
        {
            // Compares to four decimal places, since float results such as -2 - 0.15 need not land
            // exactly.
            Assert.Equal(expected.X, actual.X, 4);
            Assert.Equal(expected.Y, actual.Y, 4);
        }

        [Fact]
        public void LeadData_CentresEachSideAndAddsFeetAtTheOuterEnd()
        {
            // The body is 10 by 10 around (0,0), so the sides sit at x = ±5 and y = ±5. No bottom
            // foot is set.
            LeadData lead = new LeadData { sizeX = 10, sizeY = 10, leftCount = 9, leftWidth = 0.3f, leftPitch = 0.5f, leftLength = 1, leftFoot = 0.4f, rightCount = 1, rightWidth = 2, rightLength = 1, rightFoot = 0.5f, topCount = 2, topWidth = 0.5f, topPitch = 1, topLength = 2, topFoot = 1, botCount = 2, botWidth = 0.5f, botPitch = 1, botLength = 2 };
            lead.GetLeadData(new PointF(0, 0));

            // 9 left + 1 right + 2 top + 2 bottom = 14 leads, in that side order. With botFoot
            // left at zero the bottom leads add no feet, so there are 12.
            Assert.Equal(14, lead.listLeadData.Count);
            Assert.Equal(12, lead.listFootData.Count);
            // Left lead 0: the 9 leads span 8 × 0.5 = 4 and are centred, so the first centre is y
            // = -2. Its corner is -2 - 0.3/2 = -2.15, at the outer end x = -5 - 1 = -6.
            Near(new PointF(-6, -2.15f), lead.listLeadData[0][0]);
            // Point 2 is the opposite corner: inner end x = -5, y = -2.15 + 0.3.
            Near(new PointF(-5, -1.85f), lead.listLeadData[0][2]);
            // The foot runs inward from the outer end: -6 + 0.4 = -5.6.
            Near(new PointF(-5.6f, -2.15f), lead.listFootData[0][1]);
            Near(new PointF(-6, 1.85f), lead.listLeadData[8][0]);
            // The single right lead is centred at y = 0, so width 2 puts its corner at y = -1. It
            // starts at the body edge x = 5, and its foot starts at 5 + 1 - 0.5 = 5.5.
            Near(new PointF(5, -1), lead.listLeadData[9][0]);
            Near(new PointF(5.5f, -1), lead.listFootData[9][0]);
            // Top leads lie on the negative-y side: outer end y = -5 - 2 = -7. The first centre is
            // x = -0.5, so the corner is at -0.75. The foot's point 3 is at -7 + 1 = -6.
            Near(new PointF(-0.75f, -7), lead.listLeadData[10][0]);
            Near(new PointF(-0.75f, -6), lead.listFootData[10][3]);
            // Lead 13 is the second bottom lead: centre x = 0.5, corner 0.25, spanning y from 5 to
            // 7.
            Near(new PointF(0.25f, 5), lead.listLeadData[13][0]);
            Near(new PointF(0.75f, 7), lead.listLeadData[13][2]);

            lead.Clear();
            Assert.Empty(lead.listLeadData);
            Assert.Empty(lead.listFootData);
        }

        [Fact]
        public void BGAData_GridCheckersAndMissingBallMap()
        {
            BGAData bga = new BGAData { sizeX = 4, sizeY = 3, countX = 3, countY = 2, pitchX = 1, pitchY = 1, diameter = 0.5f };
            bga.GetBGAData(new PointF(0, 0));
            // Each ball is one point, its centre less the radius 0.25: centre (-1, -0.5) gives
            // (-1.25, -0.75). The order runs down each column, with y changing first.
            Assert.Equal(new[] { new PointF(-1.25f, -0.75f), new PointF(-1.25f, 0.25f), new PointF(-0.25f, -0.75f) }, bga.listBallData.Take(3).Select(b => b.Single()));
            Assert.Equal(6, bga.listBallData.Count);

            bga = new BGAData { sizeX = 3, sizeY = 3, countX = 3, countY = 3, pitchX = 1, pitchY = 1, subGroup = "Checker BGA" };
            bga.GetBGAData(new PointF(0, 0));
            // With no diameter the point is the centre itself. Checker keeps the grid positions
            // where column + row is even (5 of 9), and Reverse Checker keeps the odd ones (4).
            Assert.Equal(new[] { new PointF(-1, -1), new PointF(-1, 1), new PointF(0, 0), new PointF(1, -1), new PointF(1, 1) }, bga.listBallData.Select(b => b[0]));
            // Cleared so that only the reverse build's points are compared.
            bga.listBallData.Clear();
            bga.subGroup = "Reverse Checker BGA";
            bga.GetBGAData(new PointF(0, 0));
            Assert.Equal(new[] { new PointF(-1, 0), new PointF(0, -1), new PointF(0, 1), new PointF(1, 0) }, bga.listBallData.Select(b => b[0]));

            bga = new BGAData { sizeX = 3, sizeY = 2, countX = 3, countY = 2, pitchX = 1, pitchY = 1, missingBall = true, missingBallInfo = "101\n011" };
            bga.GetBGAData(new PointF(10, 10));
            // With a map, the points run row by row along its lines, centred on (10,10). A '0'
            // leaves PointF.Empty in place, so each index still matches its map position: row
            // "101" gives (9, 9.5), Empty, (11, 9.5).
            Assert.Equal(new[] { new PointF(9, 9.5f), PointF.Empty, new PointF(11, 9.5f), PointF.Empty, new PointF(10, 10.5f), new PointF(11, 10.5f) }, bga.listBallData.Select(b => b[0]));
        }

        [Fact]
        public void ODDData_GroupsKeepTheirGapsAndOnlyGullOrBlankLeadsAreBuilt()
        {
            ODDData odd = new ODDData { sizeX = 4, sizeY = 10 };
            odd.leftLead = new ODDData.ODDLeadData { groupCount = 2, count1 = 2, width1 = 0.4f, pitch1 = 1, length1 = 1, foot1 = 0.3f, count2 = 1, width2 = 0.6f, length2 = 2, pitch1_2 = 2, leadType = "Gull" };
            odd.rightLead = new ODDData.ODDLeadData { groupCount = 1, count1 = 1, width1 = 1, length1 = 1, foot1 = 0.5f, leadType = "" };
            odd.topLead = new ODDData.ODDLeadData { groupCount = 0, count1 = 3, width1 = 1, leadType = "" };
            odd.botLead = new ODDData.ODDLeadData { groupCount = 1, count1 = 2, width1 = 1, leadType = "J" };
            odd.GetODDData(new PointF(0, 0));

            // Group 1 has two leads at pitch 1, and group 2 sits 2 from it, centre to centre. The
            // centres -1.55, -0.55 and 1.45 put the outer edges at -1.55 - 0.2 = -1.75 and 1.45 +
            // 0.3 = 1.75, so the set is centred edge to edge.
            Assert.Equal(new[] { -1.75f, -0.75f, 1.15f }, odd.leftLead.listLeadData.Select(l => (float)Math.Round(l[0].Y, 4)));
            Near(new PointF(-2, -1.75f), odd.leftLead.listLeadData[0][0]);
            // Group 2's own length of 2 puts its outer end at x = -2 - 2 = -4.
            Near(new PointF(-4, 1.75f), odd.leftLead.listLeadData[2][2]);
            // The foot runs from the outer end: -2 - 1 + 0.3 = -2.7.
            Near(new PointF(-2.7f, -1.75f), odd.leftLead.listFootData[0][0]);
            // A blank lead type builds like Gull. The right lead is centred with width 1, so y =
            // -0.5 at edge x = 2, and its foot starts at 3 - 0.5.
            Near(new PointF(2, -0.5f), odd.rightLead.listLeadData[0][0]);
            Near(new PointF(2.5f, -0.5f), odd.rightLead.listFootData[0][0]);
            // Top has zero groups, so nothing is built even with count1 set. Bottom's type J
            // builds nothing.
            Assert.Empty(odd.topLead.listLeadData);
            Assert.Empty(odd.botLead.listLeadData);

            odd.Clear();
            Assert.Empty(odd.leftLead.listLeadData);
            // Clear resets the group count as well as the lists.
            Assert.Equal(0, odd.leftLead.groupCount);
        }

        [Fact]
        public void CCoordinate_PanelPointVertexRatioRotateOriginAndPadRects()
        {
            CCoordinate cood = new CCoordinate { Angle = 90 };
            cood.PanelPoint(new RectangleF(8, 18, 4, 4));
            // PanelPt is the rectangle's centre: (8 + 4/2, 18 + 4/2).
            Assert.Equal(new PointF(10, 20), cood.PanelPt);

            cood.SetVertexPoint(4, 2);
            // A 4 by 2 box around PanelPt, corners clockwise from top-left. Angle 90 does not turn
            // these corners.
            Assert.Equal(new[] { new PointF(8, 19), new PointF(12, 19), new PointF(12, 21), new PointF(8, 21) }, cood.PanelVertexPt);
            // RotatePoint turns about PanelPt: the offset (1, 0) becomes (0, -1).
            Near(new PointF(10, 19), cood.RotatePoint(new[] { new PointF(11, 20) })[0]);

            Global.g_Ratio = 2;
            // RatioPoint multiplies by g_Ratio. PadGerberRectF divides each of x, y, width and
            // height by it.
            Assert.Equal(new[] { new PointF(22, 40) }, cood.RatioPoint(new[] { new PointF(11, 20) }));
            cood.PadGerberRectF(new[] { new RectangleF(2, 4, 6, 8) });
            Assert.Equal(new RectangleF(1, 2, 3, 4), cood.GerberEachPadRectF.Single());

            Global.g_OriginX = 3;
            Global.g_OriginY = 5;
            // OriginPoint adds g_OriginX to x and subtracts g_OriginY from y: (1 + 3, 1 - 5).
            Assert.Equal(new PointF(4, -4), cood.OriginPoint(new PointF(1, 1)));
            Assert.Equal(new[] { new PointF(4, -4), new PointF(5, -3) }, cood.OriginPoint(new[] { new PointF(1, 1), new PointF(2, 2) }));
            // Restores the origin so that later tests start at zero.
            Global.g_OriginX = Global.g_OriginY = 0;

            PointF[] pads = { new PointF(1, 1) };
            cood.PadPoint(pads);
            // PadPoint keeps the caller's array itself, not a copy.
            Assert.Same(pads, cood.GerberEachPadPt);
        }

        [Fact]
        public void CCoordinate_MoveLeadPointMovesTheLeadsOfItsOwnType()
        {
            CCoordinate cood = new CCoordinate { PkgType = "LEAD" };
            cood.leadData.listLeadData.Add(new[] { new PointF(1, 1) });
            cood.leadData.listFootData.Add(new[] { new PointF(2, 2) });
            cood.bgaData.listBallData.Add(new[] { new PointF(3, 3) });
            cood.oddData.botLead.listFootData.Add(new[] { new PointF(4, 4) });

            // The flag picks the axis: true moves x by minus the amount and false moves y by plus
            // it, so (1,1) becomes (1 - 2, 1 + 3). Only the lists of the type named in PkgType
            // move.
            cood.MoveLeadPoint(true, 2);
            cood.MoveLeadPoint(false, 3);
            Assert.Equal(new PointF(-1, 4), cood.leadData.listLeadData[0][0]);
            Assert.Equal(new PointF(0, 5), cood.leadData.listFootData[0][0]);
            Assert.Equal(new PointF(3, 3), cood.bgaData.listBallData[0][0]);

            cood.PkgType = "BGA";
            cood.MoveLeadPoint(true, -1);
            // For BGA, x moves by -(-1) = +1.
            Assert.Equal(new PointF(4, 3), cood.bgaData.listBallData[0][0]);

            cood.PkgType = "ODD";
            cood.MoveLeadPoint(false, 1);
            // For ODD the bottom feet move, while the ball list stays where the BGA step left it.
            Assert.Equal(new PointF(4, 5), cood.oddData.botLead.listFootData[0][0]);
            Assert.Equal(new PointF(4, 3), cood.bgaData.listBallData[0][0]);
        }
    }
}
