/*
 * Builds a CJob's aperture, macro and location lists by hand and draws them with DrawRead into a
 * 120×120 bitmap. Each test then checks the pads recorded while drawing and how many pixels carry
 * the pad colour. The constructor sets a 0–100 extent at ratio 1, so from the asserted numbers a
 * Gerber point (x, y) lands on pixel (x, 100 − y): the D10 flash at (10, 90) is recorded as (8, 8,
 * 4, 4). Loc appends one location record, and Flash pairs an aperture selection with a D03. Every
 * pad query follows a Draw, which records the pads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace CALROZA.Tests
{
    /// <summary>CJob, one artwork layer, filled as a Gerber reader would fill it and drawn into a bitmap.</summary>
    public class CJobTests : IDisposable
    {
        /// <summary>
        /// Opaque, so a pixel painted in this colour reads back from GetPixel with exactly the ARGB
        /// that Painted compares against.
        /// </summary>
        static readonly Color Pad = Color.FromArgb(255, 200, 0, 0);
        /// <summary>
        /// Upper-case "PAD" is the mode in which every flash and polygon is recorded as a pad; a
        /// later test sets "pad" and then only the macro flash is recorded.
        /// </summary>
        readonly CJob job = new CJob { GerberMode = "PAD", PadColor = Pad };
        /// <summary>
        /// 120 pixels leave room beyond the 0–100 extent set in the constructor.
        /// </summary>
        readonly Bitmap bmp = new Bitmap(120, 120);

        public CJobTests()
        {
            // Global is shared static state, so it is reset here and in Dispose; the extent 0–100
            // with ratio 1 makes one Gerber unit one pixel.
            Fresh.State();
            Global.xMin = 0;
            Global.yMin = 0;
            Global.xMax = 100;
            Global.yMax = 100;
            Global.g_Ratio = 1;
            // D11 and D14 are the same 6×2 rectangle, one turned by 90°, which the FindSimularPad
            // test relies on; D12 is an obround with D14's 2×6 footprint.
            job.ArAperture.Add(new CApertureType { name = "D10", type = "C", diameter = 4 });
            job.ArAperture.Add(new CApertureType { name = "D11", type = "R", xSize = 6, ySize = 2 });
            job.ArAperture.Add(new CApertureType { name = "D12", type = "O", xSize = 2, ySize = 6 });
            job.ArAperture.Add(new CApertureType { name = "D13", bMacro = true, macroname = "MAC" });
            job.ArAperture.Add(new CApertureType { name = "D14", type = "R", xSize = 2, ySize = 6 });
            // Both rows share the name MAC, so D13 draws their union: a circle of diameter 2 at
            // the flash point and a 6×2 rectangle centred 2 units above it. Flashed at (70, 90),
            // the circle spans pixels x 69–71, y 9–11 and the rectangle x 67–73, y 7–9, which
            // gives the asserted bounds (67, 7, 6, 4).
            job.ArMacro.Add(new CMacroType { name = "MAC", type = 1, diameter = 2 });
            job.ArMacro.Add(new CMacroType { name = "MAC", type = 21, width = 6, height = 2, pCenter = new PointF(0, 2) });
        }

        public void Dispose()
        {
            Fresh.State();
        }

        /// <summary>
        /// An x left at infinity means the record has no coordinate, so p keeps its default, as
        /// G36, G37 and aperture selections need; i and j are the arc centre offsets from the
        /// current point.
        /// </summary>
        void Loc(string gcode, string dcode, float x = float.PositiveInfinity, float y = float.PositiveInfinity, float i = 0, float j = 0)
        {
            CAbsolutecoordinate ac = new CAbsolutecoordinate { gcode = gcode, dcode = dcode, icode = i, jcode = j };
            if (!float.IsInfinity(x)) ac.p = new PointF(x, y);
            job.ArLocation.Add(ac);
        }

        /// <summary>
        /// A flash is two records: the aperture selection, then D03 at the point.
        /// </summary>
        void Flash(string aperture, float x, float y)
        {
            Loc("", aperture);
            Loc("", "D03", x, y);
        }

        /// <summary>
        /// Clears to white before DrawRead so that only what this call draws has the pad colour,
        /// then Render copies the buffer onto the bitmap.
        /// </summary>
        void Draw()
        {
            using (Graphics g = Graphics.FromImage(bmp))
            using (BufferedGraphicsContext context = new BufferedGraphicsContext())
            {
                BufferedGraphics buffer = context.Allocate(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                buffer.Graphics.Clear(Color.White);
                job.DrawRead(ref buffer);
                buffer.Render();
                buffer.Dispose();
            }
        }

        /// <summary>
        /// Counts pixels in [x, x + width) × [y, y + height) that equal Pad exactly; for example,
        /// Painted(9, 9, 2, 2) == 4 means all four pixels in the middle of the 4-unit circle are
        /// filled.
        /// </summary>
        int Painted(int x, int y, int width, int height)
        {
            int n = 0;
            for (int i = x; i < x + width; i++)
                for (int j = y; j < y + height; j++)
                    if (bmp.GetPixel(i, j).ToArgb() == Pad.ToArgb()) n++;
            return n;
        }

        /// <summary>
        /// The region (-1, -1) to (199, 199) covers the whole board, so this returns every recorded
        /// pad in recording order.
        /// </summary>
        List<CPadInfo> All()
        {
            return job.SelectPad(new RectangleF(-1, -1, 200, 200)).ToList();
        }

        /// <summary>
        /// The five flashes sit on Gerber row 90, pixel row 10. A G36 square 20–30 follows, then a
        /// line (10, 50)–(60, 50) and a clockwise arc from (70, 40) to (80, 50) whose offset (10,
        /// 0) puts its centre at (80, 40), radius 10.
        /// </summary>
        void Layer()
        {
            Flash("D10", 10, 90);
            Flash("D11", 30, 90);
            Flash("D12", 50, 90);
            Flash("D13", 70, 90);
            Flash("D14", 90, 90);
            // A G37 with no region open is passed over: the pads still contain exactly one
            // polygon.
            Loc("G37", "");
            Loc("G36", "");
            Loc("", "D02", 20, 20);
            Loc("", "D01", 30, 20);
            Loc("", "D01", 30, 30);
            Loc("", "D01", 20, 30);
            Loc("G37", "");
            Loc("", "D02", 10, 50);
            Loc("", "D01", 60, 50);
            Loc("", "D02", 70, 40);
            Loc("G02", "", 80, 50, 10, 0);
        }

        [Fact]
        public void DrawRead_DrawsLinesArcsFlashesMacrosAndPolygonsAndRecordsThePads()
        {
            Layer();
            Draw();

            List<CPadInfo> pads = All();
            // Pads come in location order. The line and the arc are not pads, the circle is
            // recorded as "Pie", the obround as "RoundRect", and the polygon comes after the
            // flashes.
            Assert.Equal(new[] { "Pie", "Rect", "RoundRect", "Macro", "Rect", "Polygon" }, pads.Select(p => p.shape));
            Assert.Equal(Enumerable.Range(0, 6), pads.Select(p => p.index));
            Assert.Equal(new RectangleF(8, 8, 4, 4), pads[0].rectF);
            // rectCenterPos is in pixels, flipped from Gerber (30, 90), while gerberPos below
            // keeps the Gerber centre of the 20–30 square.
            Assert.Equal(new PointF(30, 10), pads[1].rectCenterPos);
            Assert.Equal(new RectangleF(67, 7, 6, 4), pads[3].rectF);
            Assert.Equal(new PointF(25, 25), pads[5].gerberPos);
            Assert.Equal(new RectangleF(20, 70, 10, 10), pads[5].rectF);

            Assert.True(Painted(9, 9, 2, 2) == 4, "circle flash");
            Assert.True(Painted(26, 9, 8, 2) > 10, "rectangle flash");
            // The 2×6 obround at pixel (50, 10) covers x 49–51, y 7–13, so this inner 2×4 block is
            // full.
            Assert.True(Painted(49, 9, 2, 4) == 8, "obround flash");
            Assert.True(Painted(68, 7, 4, 2) == 8, "macro rectangle");
            // The square's interior, pixels 21–28 both ways, is fully filled.
            Assert.True(Painted(21, 71, 8, 8) == 64, "polygon");
            // The line lies on pixel row 50, and its 40 inner pixels from x 15 are all painted.
            Assert.True(Painted(15, 50, 40, 1) == 40, "line");
            // In pixels the arc runs from (70, 60) to (80, 50) about (80, 60), so clockwise it
            // bows into the box up and to the left of its centre.
            Assert.True(Painted(70, 50, 11, 11) > 5, "arc");
            // The area below the line and left of the arc stays untouched.
            Assert.Equal(0, Painted(35, 60, 10, 10));
        }

        [Fact]
        public void DrawRead_ArcsTurnTheirOwnWayAndMoveThePen()
        {
            // G03 from (90, 40) with offset (-10, 0) turns counter-clockwise about (80, 40)
            // through the upper-right quarter, pixels x 80–90, y 50–60.
            Loc("", "D02", 90, 40);
            Loc("G03", "", 80, 50, -10, 0);
            Loc("", "D01", 60, 50);
            Loc("G36", "");
            Loc("", "D02", 20, 20);
            Loc("", "D01", 40, 20);
            Loc("G03", "", 40, 40, 0, 10);
            Loc("", "D01", 20, 40);
            Loc("G37", "");
            Draw();

            Assert.True(Painted(81, 51, 9, 9) > 5, "counter-clockwise arc");
            // A clockwise turn from (90, 40) to (80, 50) would pass below the centre, through
            // pixel rows 61–70, which stay empty.
            Assert.Equal(0, Painted(70, 61, 21, 10));
            // The D01 after the arc starts at its end point (80, 50), not at (90, 40), so pixel
            // row 50 is painted from x 61 to 78.
            Assert.Equal(18, Painted(61, 50, 18, 1));
            // Inside the region the G03 about (40, 30) also moves the pen to (40, 40). Had it not,
            // the outline would close as the triangle (20, 20), (40, 20), (20, 40), and Gerber
            // (37, 38), pixel (37, 62), would lie outside it.
            Assert.Equal(9, Painted(36, 61, 3, 3));
        }

        [Fact]
        public void DrawRead_MacroPartsSitAtTheirOffsetsAndEachIsFilled()
        {
            // Every OFF part is offset from the flash point (30, 30): a circle of diameter 4 at
            // (6, 0), a type 4 outline square from (0, 4) to (2, 6), and a 2-wide type 20 line
            // from (-6, -4) to (-6, -8). There is also a 3×2 type 22 rectangle placed by its
            // corner (4, -6) and a 2×2 type 21 rectangle centred at (-4, 4).
            job.ArAperture.Add(new CApertureType { name = "D15", bMacro = true, macroname = "OFF" });
            CMacroType outline = new CMacroType { name = "OFF", type = 4, pStart = new PointF(0, 4), pointcount = 3 };
            outline.arPoint.AddRange(new object[] { new PointF(2, 4), new PointF(2, 6), new PointF(0, 6) });
            job.ArMacro.Add(new CMacroType { name = "OFF", type = 1, diameter = 4, pCenter = new PointF(6, 0) });
            job.ArMacro.Add(outline);
            job.ArMacro.Add(new CMacroType { name = "OFF", type = 20, width = 2, pStart = new PointF(-6, -4), pEnd = new PointF(-6, -8) });
            job.ArMacro.Add(new CMacroType { name = "OFF", type = 22, width = 3, height = 2, pStart = new PointF(4, -6) });
            job.ArMacro.Add(new CMacroType { name = "OFF", type = 21, width = 2, height = 2, pCenter = new PointF(-4, 4) });
            Flash("D15", 30, 30);
            Loc("G36", "");
            Loc("", "D02", 60, 30);
            Loc("", "D01", 70, 40);
            Loc("", "D01", 60, 50);
            Loc("", "D01", 50, 40);
            Loc("G37", "");
            Draw();

            // Each block lies fully inside one part: the circle at Gerber (36, 30) is pixel (36,
            // 70); the outline square x 30–32, pixel y 64–66; the line x 23–25, pixel y 74–78; the
            // corner rectangle x 34–37, pixel y 74–76; the centred square x 25–27, pixel y 65–67.
            Assert.Equal(4, Painted(35, 69, 2, 2));
            Assert.Equal(4, Painted(30, 64, 2, 2));
            Assert.Equal(8, Painted(23, 74, 2, 4));
            Assert.Equal(6, Painted(34, 74, 3, 2));
            Assert.Equal(4, Painted(25, 65, 2, 2));
            List<CPadInfo> pads = All();
            // The macro's bounds join all parts: x from 23, the line's left edge, to 38, the
            // circle's right edge, and pixel y from 64 to 78.
            Assert.Equal(new RectangleF(23, 64, 15, 14), pads[0].rectF);
            // The diamond (60, 30), (70, 40), (60, 50), (50, 40) spans Gerber y 30–50, which is
            // pixel y 50–70.
            Assert.Equal(new RectangleF(50, 50, 20, 20), pads[1].rectF);
            Assert.Equal(new PointF(60, 60), pads[1].rectCenterPos);
        }

        [Fact]
        public void DrawRead_RecordsOnlyInPadModeStopsAtAFlashWithoutAperture()
        {
            Layer();
            // The mode comparison is case-sensitive: with "pad" only the macro flash is recorded.
            job.GerberMode = "pad";
            Draw();
            Assert.Equal(new[] { "Macro" }, All().Select(p => p.shape));

            // With Visible off, drawing still leaves exactly one recorded pad.
            job.Visible = false;
            job.GerberMode = "PAD";
            Draw();
            Assert.Single(All());

            job.Visible = true;
            job.ArLocation.Clear();
            // A D03 before any aperture is selected ends drawing: nothing is recorded, and even
            // the D10 flash after it paints no pixel.
            Loc("", "D03", 40, 40);
            Flash("D10", 10, 90);
            Draw();
            Assert.Empty(All());
            Assert.Equal(0, Painted(0, 0, 120, 120));
        }

        [Fact]
        public void Select_TakesPadsStrictlyInsideTheRegion()
        {
            Layer();
            Draw();

            // A pad is taken when its centre lies strictly inside. The circle's centre x is 10, so
            // a region starting at 10 or ending at 10 misses it, while one starting at 9.9 takes
            // it.
            Assert.Empty(job.SelectPad(new RectangleF(10, 0, 10, 20)));
            Assert.Equal("Pie", job.SelectPad(new RectangleF(9.9f, 0, 10, 20)).Single().shape);
            Assert.Empty(job.SelectPad(new RectangleF(0, 0, 10, 20)));

            // With a list, each region is searched in turn and the results are concatenated, so
            // the rectangle at x 30, inside both regions, appears twice.
            List<CPadInfo> twice = job.SelectPad(new List<RectangleF> { new RectangleF(0, 0, 40, 20), new RectangleF(20, 0, 20, 20) });
            Assert.Equal(new[] { "Pie", "Rect", "Rect" }, twice.Select(p => p.shape));
            // The union of the circle (8, 8, 4, 4) and the rectangle (27, 9, 6, 2) spans x 8–33, y
            // 8–12.
            Assert.Equal(new RectangleF(8, 8, 25, 4), job.GetDrawPadRegion(twice));
            Assert.Equal(new[] { new RectangleF(8, 8, 4, 4), new RectangleF(27, 9, 6, 2), new RectangleF(27, 9, 6, 2) }, job.GetListDrawPadRegion(twice));

            // Given two regions, only the pad inside both, the obround at x 50, is returned.
            Assert.Equal(new[] { "RoundRect" }, job.SelectPad(new RectangleF(0, 0, 100, 20), new RectangleF(40, 0, 20, 20)).Select(p => p.shape));

            // GetArFiducial is true while no fiducials are held. SelectFiducial stores the obround
            // and the macro found in x 40–80, which turns it false, and ClearArFiducial turns it
            // true again.
            Assert.True(job.GetArFiducial());
            List<CPadInfo> fiducials = job.SelectFiducial(new RectangleF(40, 0, 40, 20));
            Assert.Equal(new[] { "RoundRect", "Macro" }, fiducials.Select(p => p.shape));
            Assert.False(job.GetArFiducial());
            // The obround (49, 7, 2, 6) joined with the macro (67, 7, 6, 4) gives x 49–73, y 7–13.
            Assert.Equal(new RectangleF(49, 7, 24, 6), job.GetDrawFiducialRegion(fiducials));
            job.ClearArFiducial();
            Assert.True(job.GetArFiducial());
            // After clearing, the region is empty even though the same list is passed.
            Assert.Equal(RectangleF.Empty, job.GetDrawFiducialRegion(fiducials));
        }

        [Fact]
        public void FindSimularPad_MatchesTheSameShapeAndSizeTurnedOrNot()
        {
            Layer();
            Draw();
            List<CPadInfo> pads = All();

            // The 6×2 rectangle matches the turned 2×6 one at index 4 but not itself, and passing
            // it twice still yields one match.
            Assert.Equal(new[] { 4 }, job.FindSimularPad(new List<CPadInfo> { pads[1], pads[1] }).Select(p => p.index));
            Assert.Equal(new[] { 1 }, job.FindSimularPad(new List<CPadInfo> { pads[4] }).Select(p => p.index));
            // The circle and the obround have no other pad of the same shape and size.
            Assert.Empty(job.FindSimularPad(new List<CPadInfo> { pads[0], pads[2] }));
            // The region limits the candidates: pad 4 at x 90 lies outside x 0–80, while pad 1 at
            // x 30 lies inside.
            Assert.Empty(job.FindSimularPad(new List<CPadInfo> { pads[1] }, new RectangleF(0, 0, 80, 20)));
            Assert.Equal(new[] { 1 }, job.FindSimularPad(new List<CPadInfo> { pads[4] }, new RectangleF(0, 0, 80, 20)).Select(p => p.index));
        }

        [Fact]
        public void RotatePointAndSymmetryDrawMoveTheLocations()
        {
            Loc("", "D03", 1, 0, 2, 3);
            // A 90° turn maps (x, y) to (-y, x) for both the point and the arc offsets: (1, 0)
            // becomes (0, 1) and (2, 3) becomes (-3, 2).
            job.RotatePoint(90);
            CAbsolutecoordinate ac = (CAbsolutecoordinate)job.ArLocation[0];
            Assert.Equal(0, ac.p.X, 5);
            Assert.Equal(1, ac.p.Y, 5);
            Assert.Equal(-3, ac.icode, 5);
            Assert.Equal(2, ac.jcode, 5);
            // The turn also swaps D11's sizes, so 6×2 becomes 2×6.
            CApertureType r = (CApertureType)job.ArAperture[1];
            Assert.Equal(new[] { 2f, 6f }, new[] { r.xSize, r.ySize });

            Global.xMin = 100;
            Global.xMax = 500;
            ac.p = new PointF(200, 7);
            ac.gcode = "G02";
            // Mirroring reflects x across the middle of xMin–xMax, so 100 + 500 − 200 = 400. It
            // also swaps G02 with G03 and negates i, turning -3 into 3. A second call restores
            // both the point and the code.
            job.SymmetryDraw();
            Assert.Equal(new PointF(400, 7), ac.p);
            Assert.Equal("G03", ac.gcode);
            Assert.Equal(3, ac.icode, 5);
            job.SymmetryDraw();
            Assert.Equal(new PointF(200, 7), ac.p);
            Assert.Equal("G02", ac.gcode);
        }

        [Fact]
        public void ColourCentresAndMidpoints()
        {
            job.Alpha = 90;
            // RandomColor also stores the colour as PadColor, takes its alpha from Alpha and keeps
            // each channel within 10–229.
            Color color = job.RandomColor();
            Assert.Equal(color, job.PadColor);
            Assert.Equal(90, color.A);
            Assert.All(new int[] { color.R, color.G, color.B }, c => Assert.InRange(c, 10, 229));

            // Given x, y, width and height, the centre is (1 + 4/2, 2 + 6/2) = (3, 5).
            Assert.Equal(new PointF(3, 5), job.GetCenterPosition(1, 2, 4, 6));
            // For points, the square's centre is the same in either vertex order, and a single
            // point is its own centre.
            Assert.Equal(new PointF(1, 1), job.GetCenterPosition(new[] { new PointF(0, 0), new PointF(2, 0), new PointF(2, 2), new PointF(0, 2) }));
            Assert.Equal(new PointF(1, 1), job.GetCenterPosition(new[] { new PointF(0, 2), new PointF(2, 2), new PointF(2, 0), new PointF(0, 0) }));
            Assert.Equal(new PointF(7, 8), job.GetCenterPosition(new[] { new PointF(7, 8) }));
            Assert.Equal(new PointF(2, 3), job.GetMidpoint(new PointF(1, 1), new PointF(3, 5)));
        }
    }
}
