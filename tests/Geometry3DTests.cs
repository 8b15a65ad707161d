using System;
using System.Drawing;
using System.Linq;
using OpenTK;
using SYRALIO;
using Xunit;

namespace Tests
{
    public class Geometry3DTests
    {
        static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.01f, expected + 0.01f); }
        static void Near(Point3D e, Point3D a) { Near(e.X, a.X); Near(e.Y, a.Y); Near(e.Z, a.Z); }
        static Point3D At(float[] v, int i) { return new Point3D(v[i], v[i + 1], v[i + 2]); }

        // Every quad of a list with normals (6 floats a vertex) is wound so that it faces the way its normals point.
        static void AssertQuadsFaceTheirNormals(float[] v)
        {
            for (int q = 0; q < v.Length; q += 24)
            {
                Point3D[] quad = Enumerable.Range(0, 4).Select(k => At(v, q + 6 * k)).ToArray();
                Assert.True(Vector3.Dot(OpenGLX.GetNormal(quad), new Vector3(v[q + 3], v[q + 4], v[q + 5])) > 0.9f);
            }
        }

        [Fact]
        public void DistancesAndMidPoint()
        {
            Assert.Equal(13f, Point3D.GetDistance3D(new Point3D(1, 2, 3), new Point3D(4, 6, 15)));
            Assert.Equal(5f, Point3D.GetDistance2D(new PointF(1, 1), new PointF(4, 5)));
            Near(new Point3D(2, 4, 6), Point3D.GetMidPoint(new Point3D(0, 0, 0), new Point3D(4, 8, 12)));
        }

        [Fact]
        public void ExtendedLineMovesEachEndAlongTheLine()
        {
            Line3D line = new Line3D(new Point3D(0, 0, 0), new Point3D(30, 40, 0)).GetExtendedLine(-5, 10);
            Near(new Point3D(3, 4, 0), line.Start);
            Near(new Point3D(36, 48, 0), line.End);
        }

        [Fact]
        public void BentBarsStopWhereTheBendBegins()
        {
            // Two bars meeting at a right angle with bend radius 20 are both cut back 20 from the corner.
            Line3D[] bars = { new Line3D(new Point3D(0, 0, 0), new Point3D(100, 0, 0)), new Line3D(new Point3D(100, 0, 0), new Point3D(100, 0, 100)) };
            new RebarGLX(5, bars, new float[] { 0, 20 }).ToList();
            Near(new Point3D(80, 0, 0), bars[0].End);
            Near(new Point3D(100, 0, 20), bars[1].Start);
        }

        [Fact]
        public void BeamBoxFollowsItsLineInPlan()
        {
            Point3D[] top = new BeamGLX(new SizeF(200, 600), new Point3D(0, 0, 100), new Point3D(0, 1000, 100)).TopFace;
            Near(new Point3D(-100, 0, 100), top[0]);
            Near(new Point3D(100, 0, 100), top[1]);
            Near(new Point3D(100, 1000, 100), top[2]);
            Near(new Point3D(-100, 1000, 100), top[3]);
        }

        [Fact]
        public void WallLineGivesItsLowerEndAndAngleFromThere()
        {
            Line2D inclined = new Line2D(new PointF(300, 400), new PointF(0, 0));
            Assert.True(inclined.IsInclined);
            Assert.Equal(new PointF(0, 0), inclined.Bottom);
            Near(53.13f, inclined.GetAngle(inclined.Bottom));
            Near(-126.87f, inclined.GetAngle());
            Near(500, inclined.GetLength());
            Line2D horizontal = new Line2D(new PointF(10, 5), new PointF(-10, 5));
            Assert.True(horizontal.IsHorizontal && !horizontal.IsInclined);
            Assert.Equal(new PointF(-10, 5), horizontal.Bottom);
            Assert.False(new Line2D(new PointF(0, 0), new PointF(0, 9)).IsInclined);
        }

        [Fact]
        public void BeamFacesPointOutOfTheBox()
        {
            float[] v = new BeamGLX(new SizeF(200, 600), new Point3D(0, 0, 0), new Point3D(800, 600, 0)).GetVertices(true).ToArray();
            Vector3 centre = new Vector3(400, 300, -300);
            for (int f = 0; f < v.Length; f += 24)
            {
                Point3D p = At(v, f);
                Assert.True(Vector3.Dot(new Vector3(v[f + 3], v[f + 4], v[f + 5]), new Vector3(p.X, p.Y, p.Z) - centre) > 0);
            }
            AssertQuadsFaceTheirNormals(v);
        }

        [Theory]
        [InlineData(false)] // clockwise outline: reversed
        [InlineData(true)]  // counter-clockwise outline: kept as it is
        public void SlabTopFacesUpWhicheverWayItsOutlineRuns(bool counterClockwise)
        {
            PointF[] pts = { new PointF(0, 0), new PointF(0, 100), new PointF(100, 100), new PointF(100, 0) };
            if (counterClockwise) Array.Reverse(pts);
            Polygon2D pg = new Polygon2D(pts, false);
            if (counterClockwise) Assert.Equal(pts, pg.Points);
            SlabGLX slab = new SlabGLX(ThreeD.PointFtoPoint3D(pg.Points, 300), 150);
            Assert.Equal(300, slab.TopFace[2].Z);
            Near(1, OpenGLX.GetNormal(slab.TopFace).Z);
        }

        [Fact]
        public void PipeLiesAroundItsAxisAndCapsOnlyFlaggedEnds()
        {
            PipeGLX pipe = new PipeGLX(new Point3D(0, 0, 0), new Point3D(30, 40, 0), 10, Color.Red, false, false, 8);
            float[] v = pipe.GetVbo().ToArray();
            Assert.Equal(8 * 4 * 6, v.Length);
            for (int i = 0; i < v.Length; i += 6)
            {
                // Distance from the axis through the origin along (0.6, 0.8, 0) is the radius 5.
                float along = v[i] * 0.6f + v[i + 1] * 0.8f;
                Near(25, v[i] * v[i] + v[i + 1] * v[i + 1] + v[i + 2] * v[i + 2] - along * along);
            }
            AssertQuadsFaceTheirNormals(v);
            Assert.Empty(pipe.GetEndVbo());
            pipe.CloseStart = true;
            pipe.CloseEnd = true;
            float[] cap = pipe.GetEndVbo().ToArray();
            Assert.Equal(2 * 8 * 3 * 6, cap.Length);
            for (int i = 0; i < cap.Length; i += 18)
            {
                // Start cap first, facing back along the axis; then the end cap 50 along it, facing on.
                bool atEnd = i >= cap.Length / 2;
                Near(atEnd ? 50 : 0, At(cap, i).X * 0.6f + At(cap, i).Y * 0.8f);
                Near(atEnd ? 0.8f : -0.8f, cap[i + 4]);
                Near(atEnd ? 1 : -1, OpenGLX.GetNormal(new[] { At(cap, i), At(cap, i + 6), At(cap, i + 12) }).Y / 0.8f);
            }
        }

        [Theory]
        [InlineData(90, 180, 0, 20, -20, 0)]          // upper-left quarter of the XZ plane
        [InlineData(315, 90, 14.14f, -14.14f, 0, 20)] // wraps through 0°: lower right round to the top
        public void BendTurnedUpRunsBetweenItsEndAnglesInTheXZPlane(float a0, float a1, float x0, float z0, float x1, float z1)
        {
            // As BeamSpacingGLX builds its bends: radius 20 about the origin, turned by -90° about X.
            float[] v = new TaurusGLX(new Point3D(0, 0, 0), 20, 10, Color.Red, -90, 0, 0, a0, a1).GetVbo().ToArray();
            AssertQuadsFaceTheirNormals(v);
            // The centre line (vertex less 5 along its normal) stays on the radius-20 circle in Y = 0 ...
            Point3D[] line = Enumerable.Range(0, v.Length / 6).Select(i => new Point3D(v[6 * i] - 5 * v[6 * i + 3], v[6 * i + 1] - 5 * v[6 * i + 4], v[6 * i + 2] - 5 * v[6 * i + 5])).ToArray();
            foreach (Point3D p in line) { Near(0, p.Y); Near(20, Point3D.GetDistance3D(p, new Point3D(0, 0, 0))); }
            // ... and starts and ends at the given angles, where the straight legs join.
            Near(new Point3D(x0, 0, z0), line.First());
            Near(new Point3D(x1, 0, z1), line.Last());
        }
    }
}
