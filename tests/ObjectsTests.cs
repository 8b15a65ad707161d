/*
 * Checks the geometry classes the model is built on: PolygonObject ordering, area, centroid, the
 * 45° split and point, line and polygon location; LineObject length, angle, crossing, containment,
 * subtraction and division; the Lines and Points searches and LineSortComparer; and the Fkit and
 * SS7 CSV readers. Every test builds small shapes in millimetres with y increasing upwards and
 * checks the results against coordinates worked by hand. The reader tests write sections headed
 * "name=" followed by "<data>" rows to fixed temp files and then read the grid spans, beams,
 * columns and braces back from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using SYRALIO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The drawing objects the model rests on: polygon order, area and containment; line length,
    /// angle, crossing and cutting; the searches Fd.GetOpenings makes; and the SS7 and Fkit readers.
    /// </summary>
    public class ObjectsTests
    {
        static PointF P(float x, float y) { return new PointF(x, y); }

        /// <summary>
        /// The corners run counter-clockwise from (x0, y0) when x0 &lt; x1 and y0 &lt; y1.
        /// </summary>
        static PolygonObject Box(float x0, float y0, float x1, float y1)
        {
            return new PolygonObject(new[] { P(x0, y0), P(x1, y0), P(x1, y1), P(x0, y1) });
        }

        /// <summary>
        /// Uses a fixed file name under the temp folder, so each run overwrites the previous file.
        /// </summary>
        static string Write(string name, params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllLines(path, lines, Encoding.Default);
            return path;
        }

        [Fact]
        public void PolygonIsOrderedAndMeasured()
        {
            // An L (right-top quarter missing) given clockwise from its top-left: kept counter-clockwise from
            // the left-bottom point, so its sides run bottom, right, ... as Slab.GetSlabShape reads them.
            var l = new PolygonObject(new[] { P(0, 4000), P(2000, 4000), P(2000, 2000), P(4000, 2000), P(4000, 0), P(0, 0), P(0, 4000) });
            // The repeated closing point is dropped, so seven input points become six.
            Assert.Equal(new[] { P(0, 0), P(4000, 0), P(4000, 2000), P(2000, 2000), P(2000, 4000), P(0, 4000) }, l.Points);
            Assert.Equal(new[] { 4000f, 2000f, 2000f, 2000f, 2000f, 4000f }, l.Side.Select(s => s.GetLength()));
            // 4000 x 4000 minus the missing 2000 x 2000 quarter gives 12,000,000 mm².
            Assert.Equal(12000000f, l.GetArea());
            // Gx is the centroid's x: (2000 x 16e6 - 3000 x 4e6) / 12e6 = 1666.67.
            Assert.Equal(1666.667f, l.Gx, 2);
            Assert.Equal(P(4000, 0), l.Right.Start);
            Assert.Equal(4000f, l.Top.Sy);
            Assert.False(l.IsRectangle);

            // A rectangle is given by its left-top corner; the 45° split of a 4000 x 2000 slab gives
            // trapezoids on the long sides and triangles on the short ones.
            var r = new RectangleObject(P(0, 2000), new SizeF(4000, 2000));
            // The left-top corner is at y = 2000 and the height runs downward, which puts the
            // left-bottom corner at the origin.
            Assert.Equal(P(0, 0), r.LeftBottom);
            Assert.True(r.ToPolygon().IsRectangle);
            Assert.True(r.BottomSide.IsDuplicate(new LineObject(P(0, 0), P(4000, 0))));
            // The 45° lines from the bottom corners meet at half the short side, y = 1000, and cut
            // the top edge of the trapezoid from 1000 to 3000.
            Assert.Equal(new[] { P(0, 0), P(4000, 0), P(3000, 1000), P(1000, 1000) }, r.BottomTrapezoid.Points);
            Assert.Equal(1000f, r.TopTrapezoid.MaxSize.Height);
            Assert.Equal(3, r.LeftTrapezoid.Points.Length);
            // Two trapezoids of (4000 + 2000) / 2 x 1000 = 3e6 and two triangles of 2000 x 1000 /
            // 2 = 1e6 add up to the whole 8e6.
            Assert.Equal(8000000f, r.BottomTrapezoid.GetArea() + r.TopTrapezoid.GetArea() + r.LeftTrapezoid.GetArea() + r.RightTrapezoid.GetArea());
        }

        [Fact]
        public void PolygonLocatesPointsLinesAndPolygons()
        {
            var sq = Box(0, 0, 4000, 4000);
            // Floor means strictly inside. Points on an edge or a corner get the name of that side
            // or corner.
            Assert.Equal(PolygonLocationEnum.Floor, sq.GetLocation(P(2000, 2000)));
            Assert.Equal(PolygonLocationEnum.Outside, sq.GetLocation(P(5000, 0)));
            Assert.Equal(PolygonLocationEnum.Left, sq.GetLocation(P(0, 2000)));
            Assert.Equal(PolygonLocationEnum.Top, sq.GetLocation(P(2000, 4000)));
            Assert.Equal(PolygonLocationEnum.RightTopCorner, sq.GetLocation(P(4000, 4000)));

            // The side a line lies on, named as Fd's cantilever search compares it.
            Assert.Equal("LeftSide", sq.GetDuplicatedLocation(new LineObject(P(0, 3000), P(0, 1000))).ToString());
            // The line only partly overlaps the bottom edge and runs past its end, yet it still
            // counts as BottomSide.
            Assert.Equal("BottomSide", sq.GetDuplicatedLocation(new LineObject(P(1000, 0), P(5000, 0))).ToString());
            // This line touches the square only at the corner (0, 4000) and then runs outside it.
            Assert.Equal(PolygonLocationEnum.NoLine, sq.GetDuplicatedLocation(new LineObject(P(0, 4000), P(0, 5000))));

            var l = new PolygonObject(new[] { P(0, 0), P(4000, 0), P(4000, 2000), P(2000, 2000), P(2000, 4000), P(0, 4000) });
            // Sharing sides with the outer polygon still counts as inside.
            Assert.True(sq.IsInsideOrOnline(Box(0, 0, 2000, 2000)));
            Assert.True(l.IsInsideOrOnline(Box(0, 0, 4000, 2000)));
            // This box crosses into the missing top-right quarter.
            Assert.False(l.IsInsideOrOnline(Box(1000, 1000, 3000, 3000)));
            // All four corners on the L, but the side from (4000,0) to (2000,4000) leaves it.
            Assert.False(l.IsInsideOrOnline(new PolygonObject(new[] { P(0, 0), P(4000, 0), P(2000, 4000), P(0, 4000) })));

            // Sharing only an edge is not an intersection, but overlap, identity and full
            // containment all are.
            Assert.False(sq.IntersectsWith(Box(4000, 0, 6000, 4000)));
            Assert.True(sq.IntersectsWith(Box(3000, 3000, 5000, 5000)));
            Assert.True(sq.IntersectsWith(Box(0, 0, 4000, 4000)));
            Assert.True(sq.IntersectsWith(Box(1000, 1000, 2000, 2000)));
        }

        [Fact]
        public void LineMeasuresAndCrosses()
        {
            var l = new LineObject(P(0, 0), P(3000, 4000));
            Assert.Equal(5000f, l.GetLength());
            // atan2(4000, 3000) is 53.13°. Measured from the end, the direction is reversed: 53.13
            // - 180 = -126.87.
            Assert.Equal(53.1301f, l.GetAngle(l.Start), 3);
            Assert.Equal(-126.8699f, l.GetAngle(l.End), 3);
            Assert.Equal(P(1500, 2000), l.MidPoint);

            var v = new LineObject(P(0, 3000), P(0, 0));
            // Left and Top pick endpoints by their coordinates, whatever the line's direction.
            Assert.Equal(P(0, 0), v.Left);
            Assert.Equal(P(0, 3000), v.Top);

            var d = new LineObject(P(0, 0), P(1000, 1000));
            Assert.Equal(500f, d.GetX(500));
            // y = 2000 lies beyond the segment, so NaN is returned unless the second argument
            // extends the line.
            Assert.True(float.IsNaN(d.GetX(2000)));
            Assert.Equal(2000f, d.GetX(2000, true));
            // A horizontal line has no single x for a given y, so the result is NaN even when the
            // line is extended.
            Assert.True(float.IsNaN(new LineObject(P(0, 0), P(1000, 0)).GetX(0, true)));

            var h = new LineObject(P(0, 0), P(4000, 0));
            Assert.True(h.HasCrossPoint(new LineObject(P(1000, -1000), P(1000, 1000))));
            Assert.Equal(P(1000, 0), h.GetCrossPoint(new LineObject(P(1000, -1000), P(1000, 1000))));
            var t = new LineObject(P(2000, 0), P(2000, 1000));
            // A T-contact at (2000, 0) counts by default, and passing false excludes contacts at
            // the ends.
            Assert.True(h.HasCrossPoint(t));
            Assert.False(h.HasCrossPoint(t, false));
            Assert.False(h.HasCrossPoint(new LineObject(P(0, 100), P(4000, 100))));

            // The second argument decides whether the end points count.
            Assert.True(h.Contains(P(0, 0), true));
            Assert.False(h.Contains(P(0, 0), false));
            Assert.True(h.Contains(P(2000, 0), false));
            // One millimetre off the line is enough to fail.
            Assert.False(h.Contains(P(2000, 1), true));
            Assert.False(h.Contains(P(4001, 0), true));
        }

        [Fact]
        public void LineIsCutByOverlapsAndPoints()
        {
            // This line runs right to left, from 6000 to 0.
            var f = new LineObject(P(6000, 0), P(0, 0), "F1");
            f.Info.Set("Code", "FG1");
            var w = new LineObject(P(2000, 0), P(4000, 0));
            Assert.True(f.IsDuplicate(w));
            Lines rest = f.GetSubtracted(w);
            // The remaining pieces, 2000→0 and 6000→4000, keep the direction of f.
            Assert.Equal(new[] { P(2000, 0), P(6000, 0) }, rest.Select(p => p.Start));
            Assert.Equal(new[] { P(0, 0), P(4000, 0) }, rest.Select(p => p.End));
            Assert.All(rest, p => Assert.Equal("FG1", p.Info["Code"]));
            rest[0].Info.Set("Code", "X");
            // The pieces get their own Info, so changing a piece's Info leaves f unchanged.
            Assert.Equal("FG1", f.Info["Code"]);
            // The overlap is also returned in the direction of f.
            Assert.Equal(new[] { P(4000, 0), P(2000, 0) }, new[] { f.GetDuplicated(w).Start, f.GetDuplicated(w).End });
            // w lies wholly inside f, so nothing of it remains.
            Assert.Empty(w.GetSubtracted(f));

            // Touching at an end only: not an overlap, but a continuation.
            var next = new LineObject(P(6000, 0), P(8000, 0));
            Assert.False(f.IsDuplicate(next));
            Assert.True(f.IsContinue(next));
            Assert.Single(f.GetSubtracted(next));
            Assert.Null(f.GetDuplicated(next));

            // Cut at the points inside it; its ends and points off it are ignored.
            Lines parts = new LineObject(P(0, 0), P(6000, 0)).GetDivided(new[] { P(3000, 0), P(1000, 0), P(0, 0), P(3000, 5) });
            // The cut points are sorted along the line first. The end point (0, 0) and the
            // off-line point (3000, 5) are dropped, leaving cuts at 1000 and 3000.
            Assert.Equal(new[] { 1000f, 2000f, 3000f }, parts.Select(p => p.GetLength()));
        }

        [Fact]
        public void CollectionsFindWhatOpeningsNeed()
        {
            string[] foot = { "LineFooting" };
            string[] wall = { "Wall1" };
            var f = new LineObject(P(0, 0), P(6000, 0), "F", Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid, "LineFooting");
            var lines = new Lines();
            lines.Add(f);
            lines.Add(P(-3000, 0), P(0, 0), "N", Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid, "LineFooting");
            lines.Add(P(0, -2000), P(0, 2000), "C", Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid, "LineFooting");
            // The walls are: one on F, one on N's stretch to the left, one past F's right end, and
            // a vertical one rising from (3000, 0).
            foreach (var w in new[] { new[] { 1000f, 0, 2000, 0 }, new[] { -2000f, 0, -1000, 0 }, new[] { 7000f, 0, 8000, 0 }, new[] { 3000f, 0, 3000, 2000 } })
                lines.Add(P(w[0], w[1]), P(w[2], w[3]), "W" + w[0], Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid, "Wall1");

            Assert.Equal(new[] { "W1000" }, lines.SearchDuplicatedLines(wall, f).Select(l => l.Name));
            Assert.Equal("N", lines.SearchNeighbor(foot, f, true).Name);
            Assert.Null(lines.SearchNeighbor(foot, f, false));
            Lines cs = lines.SearchCrossLines(foot, f, f.Start, true);
            Assert.Equal(new[] { "C" }, cs.Select(l => l.Name));
            Assert.True(cs[0].Contains(f.Start, false));
            // The vertical wall meets F only at its own end, and it still counts as a crossing
            // line.
            Assert.Equal(new[] { "W3000" }, lines.SearchCrossLines(wall, f).Select(l => l.Name));
            // Only walls that are in line with F and lie beyond its start or end are returned.
            Assert.Equal(new[] { "W-2000" }, lines.GetLeftLines(wall, f).Select(l => l.Name));
            Assert.Equal(new[] { "W7000" }, lines.GetRightLines(wall, f).Select(l => l.Name));
            Assert.Equal("W1000", lines.SearchByRight(wall, P(2000, 0)).Name);
            // The wall's left end is at 1000, so no wall starts at 2000.
            Assert.Null(lines.SearchByLeft(wall, P(2000, 0)));
            Assert.Single(lines.SearchByPoint(wall, P(1500, 0), false));
            // (1000, 0) is an end of W1000, and end points are excluded when false is passed.
            Assert.Empty(lines.SearchByPoint(wall, P(1000, 0), false));

            var points = new Points();
            foreach (var x in new[] { 4000f, 1000f, 0f, -500f, 6500f })
                points.Add(P(x, 0), "C" + x, PointShapeEnum.Box, new SizeF(100, 100), Color.Black, 1, System.Drawing.Drawing2D.DashStyle.Solid, "Column1");
            points.Add(new PointObject(P(2000, 500)) { Layer = "Column1" });
            points.Add(new PointObject(P(3000, 0)) { Layer = "VentHole" });
            points[0].Info.Set("Code", "C1");
            string[] col = { "Column1" };
            // The points are returned in ascending x rather than in insertion order. The point at
            // (2000, 500) is off the line, and the start point 0 is left out when false is passed.
            Assert.Equal(new[] { 1000f, 4000f }, points.SearchOnLine(col, f, false).Select(p => p.X));
            Assert.Equal(new[] { 0f, 1000f, 4000f }, points.SearchOnLine(col, f).Select(p => p.X));
            // The points on the left are ordered outward from F, starting with 0 at its start.
            Assert.Equal(new[] { 0f, -500f }, points.GetLeftOnLinePoints(col, f).Select(p => p.X));
            Assert.Equal(new[] { 6500f }, points.GetRightOnLinePoints(col, f).Select(p => p.X));
            Assert.Same(points[0], points.SearchByInfo(col, "Code", "C1").Single());
            // The match is by position: the new object matches the VentHole point at (3000, 0).
            Assert.True(points.ContainsPoint(new PointObject(P(3000, 0))));

            // Horizontal lines first by Y, then vertical ones by X; Descending turns each group round.
            var sorted = new List<LineObject> { new LineObject(P(1000, 0), P(1000, 9)), new LineObject(P(0, 2000), P(9, 2000)), new LineObject(P(9, 0), P(0, 0)), new LineObject(P(0, 0), P(0, 9)) };
            sorted.Sort(new LineSortComparer());
            Assert.Equal(new[] { 0f, 2000f, 0f, 1000f }, sorted.Select(s => s.IsHorizontal ? s.Sy : s.Sx));
            sorted.Sort(new LineSortComparer { SortOrder = System.Windows.Forms.SortOrder.Descending });
            Assert.Equal(new[] { 2000f, 0f, 1000f, 0f }, sorted.Select(s => s.IsHorizontal ? s.Sy : s.Sx));
        }

        [Fact]
        public void FkitReadsGridAndGirders()
        {
            // A section is handed over when the next "name=" line comes or the file ends.
            var fk = new Fkit(Write("ObjectsTests.fkit.csv",
                "HEADER", "Version,1.2", "Title,Test",
                "name=基準スパン長", "<data>", "X1－X2,6000", "X2－X3,5000", "Y1－Y2,4550",
                "name=大梁配置", "<data>", "Z01,X1-Y1-Y2,G1,0", "Z01,Y2-X2-X3,G2,0", "Z02,X1-Y1-Y2,G9,0", "Z01,X9-Y1-Y2,G8,0",
                "name=END"));
            fk.Read();
            Assert.Equal(new[] { "G1", "G2" }, fk.Beams.Select(b => b.Name));
            // "X1-Y1-Y2" places G1 along grid X1 from Y1 to Y2.
            Assert.Equal(new[] { P(0, 0), P(0, 4550) }, new[] { fk.Beams[0].Start, fk.Beams[0].End });
            // X2 lies at 6000 and X3 at 6000 + 5000 = 11000. The rows for G9 (level Z02) and G8
            // (grid X9, absent from the span table) give no beams.
            Assert.Equal(new[] { P(6000, 4550), P(11000, 4550) }, new[] { fk.Beams[1].Start, fk.Beams[1].End });
            Assert.Equal("Z01", fk.Beams[1].Info["Level"]);

            // This file has no closing "name=END" line, so its last section is handed over when
            // the file ends.
            var last = new Fkit(Write("ObjectsTests.fkitlast.csv", "HEADER", "Version,1.2", "Title,Test",
                "name=基準スパン長", "<data>", "X1－X2,6000", "Y1－Y2,4550", "name=大梁配置", "<data>", "Z01,X1-Y1-Y2,G1,0"));
            last.Read();
            Assert.Equal(new[] { "G1" }, last.Beams.Select(b => b.Name));
        }

        [Fact]
        public void SS7ReadsGridColumnsAndBraces()
        {
            var ss = new SS7(Write("ObjectsTests.ss7.csv",
                "HEADER", "Version,1.0", "Title,SS7 test",
                "name=構造スパン", "<data>", "X1,X2,6000,,,,,Y1,Y2,4550,,,", "X2,X3,5000,,,,,Y2,Y3,3640,,,",
                "name=柱部材断面情報", "<data>", "1,X1,Y1,C1,H,H-200x100,,,", "1,X3,Y3,C2,BX,BX-300*300,,,", "2,X2,Y2,C3,BX,BX-300*300,,,",
                "name=鉛直ブレース部材断面情報", "<data>", "1,X1,Y1,Y2,L-65x6,V1,,,,", "1,Y2,X1,X2,L-75x6,V2,,,,",
                "name=END"));
            ss.Read();
            Assert.Equal(new[] { "X1", "X2", "X3" }, ss.BaseLineX.Select(l => l.Name));
            // The grid positions are cumulative: 0, 4550 and 4550 + 3640 = 8190.
            Assert.Equal(new[] { 0f, 4550f, 8190f }, ss.BaseLineY.Select(l => l.Sy));

            // C3 sits on floor 2 and is not read as a column.
            Assert.Equal(new[] { "C1", "C2" }, ss.Columns.Select(c => c.Name));
            Assert.Equal(new[] { P(0, 0), P(11000, 8190) }, ss.Columns.Select(c => c.Point));
            // The "H" type gives an H shape and "BX" gives a rectangle. The size comes from the
            // section string, "H-200x100" giving 200 x 100.
            Assert.Equal(new[] { PointShapeEnum.HShape, PointShapeEnum.Rect }, ss.Columns.Select(c => c.Shape).ToArray());
            Assert.Equal(new SizeF(200, 100), ss.Columns[0].Size);
            Assert.Equal("X1,Y1,Z01", ss.Columns[0].Info["Position"]);

            Assert.Equal(new[] { "L-65x6", "L-75x6" }, ss.VBraces.Select(b => b.Name));
            // The second brace lies on Y2 from X1 to X2, and each brace is named by its section.
            Assert.Equal(new[] { P(0, 4550), P(6000, 4550) }, new[] { ss.VBraces[1].Start, ss.VBraces[1].End });

            var one = new SS7(Write("ObjectsTests.ss7one.csv", "HEADER", "Version,1.0", "Title,One span",
                "name=構造スパン", "<data>", "X1,X2,6000,,,,,Y1,Y2,4550,,,"));
            one.Read();
            // With a single span and no END line, the extents are that span's 6000 and 4550.
            Assert.Equal(new[] { 6000f, 4550f }, new[] { one.Xmax, one.Ymax });
        }
    }
}
