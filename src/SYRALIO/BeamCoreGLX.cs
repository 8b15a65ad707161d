/*
 * Builds vertex data for a bar bent in the X–Z plane between two points, as five pieces appended
 * in order: a hook pipe, a bend torus around m_Point[0], a straight pipe, a bend torus around
 * m_Point[1] and a second hook pipe. The constructor fixes both hook lengths from the shape string
 * or from explicit ratios. GetVertices and GetEndVertices always build the 135/135 geometry, and
 * isVbo picks each piece's GetVbo or GetVertices output. GetEndVertices emits only the two hook
 * pipes' end data, built from the same points as the full mesh.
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
    public class BeamCoreGLX
    {
        private Point3D[] m_Point = null;
        private string m_Shape = string.Empty;
        private float m_D = 0;
        private float m_BendR = 0;
        private float m_HookLengthBottom = 0;
        private float m_HookLengthTop = 0;
        private Color m_Color = Color.Black;


        /// <summary>
        /// point needs at least two entries, and shape at least two comma-separated tokens; with no
        /// comma, tokens[1] throws IndexOutOfRangeException straight from the constructor.
        /// </summary>
        public BeamCoreGLX(string shape, Point3D[] point, float d, float bendR, Color color, float hookRatioBottom = 0, float hookRatioTop = 0)
        {
            m_Shape = shape;
            m_Point = point;
            m_D = d;
            m_BendR = bendR;
            m_Color = color;
            string[] tokens = shape.Split(',');

            // A ratio of 0 picks a default from the token: "90" gives 8*d, "135" gives 6*d and
            // anything else 4*d, compared untrimmed. For example, d = 13 with "135,90" gives
            // bottom 78 and top 104, and a ratio of 10 gives 130.
            if (hookRatioBottom == 0)
            {
                if (tokens[0] == "90") m_HookLengthBottom = 8 * d;
                else if (tokens[0] == "135") m_HookLengthBottom = 6 * d;
                else m_HookLengthBottom = 4 * d;
            }
            else
            {
                m_HookLengthBottom = hookRatioBottom * d;
            }

            if (hookRatioTop == 0)
            {
                if (tokens[1] == "90") m_HookLengthTop = 8 * d;
                else if (tokens[1] == "135") m_HookLengthTop = 6 * d;
                else m_HookLengthTop = 4 * d;
            }
            else
            {
                m_HookLengthTop = hookRatioTop * d;
            }
        }

        public List<float> GetVertices(bool isVbo)
        {
            try
            {
                return GetVertices135_135(isVbo);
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
                return GetEndVertices135_135(isVbo);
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

                PointF sp = new PointF(m_Point[0].X, m_Point[0].Z);
                PointF ep = new PointF(m_Point[1].X, m_Point[1].Z);
                Line2D line = new Line2D(sp, ep);
                float t = line.GetLength();
                // cs and sn approximate cos 45° and sin 45°, so BendR 20 puts each hook start
                // about 14.14 from its bend centre along both X and Z.
                float cs = 0.707f;
                float sn = cs;

                // Bottom hook: sp2 lies on the bend circle around m_Point[0] at (+sn, -cs), and
                // ep2 runs HookLengthBottom further along (+cs, +sn); Y stays at the point's Y.
                Point3D sp2 = new Point3D(m_Point[0].X + m_BendR * sn, m_Point[0].Y, m_Point[0].Z - m_BendR * cs);
                Point3D ep2 = new Point3D(sp2.X + m_HookLengthBottom * cs, sp2.Y, sp2.Z + m_HookLengthBottom * sn);

                // The pipe runs from the tip ep2 back to sp2, so CloseStart applies at the tip.
                PipeGLX po = new PipeGLX(ep2, sp2, m_D, m_Color, false, false);
                po.CloseStart = true;
                if (isVbo) vertices.AddRange(po.GetVbo());
                else vertices.AddRange(po.GetVertices());

                Point3D center = m_Point[0];
                TaurusGLX to = new TaurusGLX(center, m_BendR, m_D, m_Color, -90, 0, 0, 180, 315, false, false);
                if (isVbo) vertices.AddRange(to.GetVbo());
                else vertices.AddRange(to.GetVertices());

                // The straight leg is both points shifted by -BendR in X, which puts it on each
                // bend circle.
                sp2 = new Point3D(m_Point[0].X - m_BendR, m_Point[0].Y, m_Point[0].Z);
                ep2 = new Point3D(m_Point[1].X - m_BendR, m_Point[1].Y, m_Point[1].Z);

                po = new PipeGLX(sp2, ep2, m_D, m_Color, false, false);
                if (isVbo) vertices.AddRange(po.GetVbo());
                else vertices.AddRange(po.GetVertices());

                center = m_Point[1];
                // The top arc spans 45–180 and the bottom arc 180–315, each 135 degrees wide.
                to = new TaurusGLX(center, m_BendR, m_D, m_Color, -90, 0, 0, 45, 180, false, false);
                if (isVbo) vertices.AddRange(to.GetVbo());
                else vertices.AddRange(to.GetVertices());

                // The top hook mirrors the bottom one in Z, starting above m_Point[1] and heading
                // along (+cs, -sn). It is built from start to tip, so CloseEnd marks the tip.
                sp2 = new Point3D(m_Point[1].X + m_BendR * sn, m_Point[1].Y, m_Point[1].Z + m_BendR * cs);
                ep2 = new Point3D(sp2.X + m_HookLengthTop * cs, sp2.Y, sp2.Z - m_HookLengthTop * sn);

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
        private List<float> GetEndVertices135_135(bool isVbo)
        {
            try
            {
                List<float> vertices = new List<float>();

                float cs = 0.707f;
                float sn = cs;

                // These points repeat the bottom and top hook points of GetVertices135_135
                // exactly, so the end data lines up with the full mesh.
                Point3D sp2 = new Point3D(m_Point[0].X + m_BendR * sn, m_Point[0].Y, m_Point[0].Z - m_BendR * cs);
                Point3D ep2 = new Point3D(sp2.X + m_HookLengthBottom * cs, sp2.Y, sp2.Z + m_HookLengthBottom * sn);

                PipeGLX po = new PipeGLX(ep2, sp2, m_D, m_Color, false, false);
                po.CloseStart = true;
                if (isVbo) vertices.AddRange(po.GetEndVbo());
                else vertices.AddRange(po.GetEndVertices());

                sp2 = new Point3D(m_Point[1].X + m_BendR * sn, m_Point[1].Y, m_Point[1].Z + m_BendR * cs);
                ep2 = new Point3D(sp2.X + m_HookLengthTop * cs, sp2.Y, sp2.Z - m_HookLengthTop * sn);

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
