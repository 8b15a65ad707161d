/*
 * Builds vertex data for a spacing bar in the X–Z plane between m_Point[0] and m_Point[1]. The
 * pieces are a left hook, a bend arc around the first point, a straight leg raised BendR in Z, a
 * bend arc around the second point and a right hook. The constructor resolves both hook lengths.
 * GetVertices and GetEndVertices use the 90/135 builders only when the shape string is exactly
 * "90,135", and the 135/135 builders otherwise. The End methods return only the two hook pipes'
 * end data, and isVbo switches every piece between GetVbo and GetVertices output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace SYRALIO
{
    public class BeamSpacingGLX
    {
        private Point3D[] m_Point = null;
        private string m_Shape = string.Empty;
        private float m_D = 0;
        private float m_BendR = 0;
        private float m_HookLengthLeft = 0;
        private float m_HookLengthRight = 0;
        private Color m_Color = Color.Black;

        /// <summary>
        /// With ratio 0, a hook gets 8*d for token "90", 6*d for "135" and 4*d otherwise. Tokens
        /// are not trimmed, so "90, 135" gives a right hook of 4*d. shape needs a comma, or
        /// tokens[1] throws.
        /// </summary>
        public BeamSpacingGLX(string shape, Point3D[] point, float d, float bendR, Color color, float hookRatioLeft = 0, float hookRatioRight = 0)
        {
            m_Shape = shape;
            m_Point = point;
            m_D = d;
            m_BendR = bendR;
            m_Color = color;
            string[] tokens = shape.Split(',');

            if (hookRatioLeft == 0)
            {
                if (tokens[0] == "90") m_HookLengthLeft = 8 * d;
                else if (tokens[0] == "135") m_HookLengthLeft = 6 * d;
                else m_HookLengthLeft = 4 * d;
            }
            else
            {
                m_HookLengthLeft = hookRatioLeft * d;
            }

            if (hookRatioRight == 0)
            {
                if (tokens[1] == "90") m_HookLengthRight = 8 * d;
                else if (tokens[1] == "135") m_HookLengthRight = 6 * d;
                else m_HookLengthRight = 4 * d;
            }
            else
            {
                m_HookLengthRight = hookRatioRight * d;
            }
        }

        public List<float> GetVertices(bool isVbo)
        {
            try
            {
                // The match is on the exact string: "90, 135" falls through to the 135/135
                // geometry, although the constructor still read "90" and set the left hook to 8*d.
                if (m_Shape == "90,135") return GetVertices90_135(isVbo);
                else return GetVertices135_135(isVbo);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }

        public List<float> GetEndVertices(bool isVbo)
        {
            try
            {
                if (m_Shape == "90,135") return GetEndVertices90_135(isVbo);
                else return GetEndVertices135_135(isVbo);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }

        private List<float> GetVertices90_135(bool isVbo)
        {
            try
            {
                List<float> vertices = new List<float>();

                PointF sp = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF ep = new PointF(m_Point[1].X, m_Point[1].Y);

                // cs and sn both approximate cos 45°; with BendR 20 the diagonal offsets come to
                // about 14.14.
                float cs = (float)0.707107;
                float sn = cs;

                // The 90° left hook is a vertical pipe at X - BendR, rising from Z -
                // HookLengthLeft to the bend centre's Z; with d 13 and the default ratio it is 104
                // long.
                Point3D sp2 = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z - m_HookLengthLeft);
                Point3D ep2 = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z);

                PipeGLX po = new PipeGLX(sp2, ep2, m_D, m_Color, false, false);
                po.CloseStart = true;
                if (isVbo) vertices.AddRange(po.GetVbo());
                else vertices.AddRange(po.GetVertices());

                Point3D center = m_Point[0];
                // Quarter arc (90 to 180) around m_Point[0]. The hook top (X - BendR, Z) and the
                // leg start (X, Z + BendR) both lie BendR from this centre.
                TaurusGLX to = new TaurusGLX(center, m_BendR, m_D, m_Color, -90, 0, 0, 90, 180);
                if (isVbo) vertices.AddRange(to.GetVbo());
                else vertices.AddRange(to.GetVertices());

                // The straight leg is shifted +BendR in Z, where BeamCoreGLX shifts its leg in X.
                sp2 = new Point3D(m_Point[0].X, m_Point[0].Y, m_Point[0].Z + m_BendR);
                ep2 = new Point3D(m_Point[1].X, m_Point[1].Y, m_Point[1].Z + m_BendR);

                po = new PipeGLX(sp2, ep2, m_D, m_Color, false, false);
                if (isVbo) vertices.AddRange(po.GetVbo());
                else vertices.AddRange(po.GetVertices());

                center = m_Point[1];
                // The arc from 315 round through 90 spans 135 degrees around m_Point[1].
                to = new TaurusGLX(center, m_BendR, m_D, m_Color, -90, 0, 0, 315, 90);
                if (isVbo) vertices.AddRange(to.GetVbo());
                else vertices.AddRange(to.GetVertices());

                // The right hook starts BendR from m_Point[1] at (+cs, -sn) and runs
                // HookLengthRight along (-sn, -cs). It is built from start to tip, so CloseEnd
                // marks the tip.
                sp2 = new Point3D(m_Point[1].X + m_BendR * cs, m_Point[1].Y, m_Point[1].Z - m_BendR * sn);
                ep2 = new Point3D(sp2.X - m_HookLengthRight * sn, sp2.Y, sp2.Z - m_HookLengthRight * cs);

                po = new PipeGLX(sp2, ep2, m_D, m_Color, false, false);
                po.CloseEnd = true;
                if (isVbo) vertices.AddRange(po.GetVbo());
                else vertices.AddRange(po.GetVertices());

                return vertices;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }

        }

        private List<float> GetVertices135_135(bool isVbo)
        {
            try
            {
                List<float> vertices = new List<float>();

                PointF sp = new PointF(m_Point[0].X, m_Point[0].Y);
                PointF ep = new PointF(m_Point[1].X, m_Point[1].Y);

                float cs = (float)0.707107;
                float sn = cs;

                // The 135° left hook starts BendR from m_Point[0] at (-cs, -sn), and its tip runs
                // HookLengthLeft along (+sn, -cs). With BendR 20 and a 78-long hook, the tip ends
                // about 41.0 in +X and 69.3 below m_Point[0].
                Point3D sp2 = new Point3D(m_Point[0].X - m_BendR * cs, m_Point[0].Y, m_Point[0].Z - m_BendR * sn);
                // The Y and Z here come from sp2, so the hook tip's Z includes the bend offset.
                Point3D ep2 = new Point3D(sp2.X + m_HookLengthLeft * sn, sp2.Y, sp2.Z - m_HookLengthLeft * cs);

                // Built from the tip to sp2, so CloseStart marks the tip.
                PipeGLX po = new PipeGLX(ep2, sp2, m_D, m_Color, false, false);
                po.CloseStart = true;
                if (isVbo) vertices.AddRange(po.GetVbo());
                else vertices.AddRange(po.GetVertices());

                Point3D center = m_Point[0];
                // Arc from 90 to 225 spans 135 degrees, against 90 to 180 in the 90/135 builder.
                TaurusGLX to = new TaurusGLX(center, m_BendR, m_D, m_Color, -90, 0, 0, 90, 225);
                if (isVbo) vertices.AddRange(to.GetVbo());
                else vertices.AddRange(to.GetVertices());

                sp2 = new Point3D(m_Point[0].X, m_Point[0].Y, m_Point[0].Z + m_BendR);
                ep2 = new Point3D(m_Point[1].X, m_Point[1].Y, m_Point[1].Z + m_BendR);

                po = new PipeGLX(sp2, ep2, m_D, m_Color, false, false);
                if (isVbo) vertices.AddRange(po.GetVbo());
                else vertices.AddRange(po.GetVertices());

                center = m_Point[1];
                to = new TaurusGLX(center, m_BendR, m_D, m_Color, -90, 0, 0, 315, 90);
                if (isVbo) vertices.AddRange(to.GetVbo());
                else vertices.AddRange(to.GetVertices());

                sp2 = new Point3D(m_Point[1].X + m_BendR * cs, m_Point[1].Y, m_Point[1].Z - m_BendR * sn);
                ep2 = new Point3D(sp2.X - m_HookLengthRight * sn, sp2.Y, sp2.Z - m_HookLengthRight * cs);

                po = new PipeGLX(sp2, ep2, m_D, m_Color, false, false);
                po.CloseEnd = true;
                if (isVbo) vertices.AddRange(po.GetVbo());
                else vertices.AddRange(po.GetVertices());

                return vertices;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }

        }

        /// <summary>
        /// Repeats the left and right hook pipes of GetVertices90_135 point for point, so their end
        /// data matches the full mesh.
        /// </summary>
        private List<float> GetEndVertices90_135(bool isVbo)
        {
            try
            {
                List<float> vertices = new List<float>();

                float cs = (float)0.707107;
                float sn = cs;

                Point3D sp2 = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z - m_HookLengthLeft);
                Point3D ep2 = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z);

                PipeGLX po = new PipeGLX(sp2, ep2, m_D, m_Color, false, false);
                po.CloseStart = true;
                if (isVbo) vertices.AddRange(po.GetEndVbo());
                else vertices.AddRange(po.GetEndVertices());

                sp2 = new Point3D(m_Point[1].X + m_BendR * cs, m_Point[1].Y, m_Point[1].Z - m_BendR * sn);
                ep2 = new Point3D(sp2.X - m_HookLengthRight * sn, sp2.Y, sp2.Z - m_HookLengthRight * cs);

                po = new PipeGLX(sp2, ep2, m_D, m_Color, false, false);
                po.CloseEnd = true;
                if (isVbo) vertices.AddRange(po.GetEndVbo());
                else vertices.AddRange(po.GetEndVertices());

                return vertices;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }

        }

        private List<float> GetEndVertices135_135(bool isVbo)
        {
            try
            {
                List<float> vertices = new List<float>();

                float cs = (float)0.707107;
                float sn = cs;

                // This must match sp2 and ep2 in GetVertices135_135 exactly, or the cap will float
                // off the hook tip.
                Point3D sp2 = new Point3D(m_Point[0].X - m_BendR * cs, m_Point[0].Y, m_Point[0].Z - m_BendR * sn);
                Point3D ep2 = new Point3D(sp2.X + m_HookLengthLeft * sn, sp2.Y, sp2.Z - m_HookLengthLeft * cs);

                PipeGLX po = new PipeGLX(ep2, sp2, m_D, m_Color, false, false);
                po.CloseStart = true;
                if (isVbo) vertices.AddRange(po.GetEndVbo());
                else vertices.AddRange(po.GetEndVertices());

                // This right hook is the same in both full builders, since the right side is 135
                // in both geometries.
                sp2 = new Point3D(m_Point[1].X + m_BendR * cs, m_Point[1].Y, m_Point[1].Z - m_BendR * sn);
                ep2 = new Point3D(sp2.X - m_HookLengthRight * sn, sp2.Y, sp2.Z - m_HookLengthRight * cs);

                po = new PipeGLX(sp2, ep2, m_D, m_Color, false, false);
                po.CloseEnd = true;
                if (isVbo) vertices.AddRange(po.GetEndVbo());
                else vertices.AddRange(po.GetEndVertices());

                return vertices;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }

        }
    }
}
