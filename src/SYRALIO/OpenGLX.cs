/*
 * Static helpers for immediate-mode OpenGL drawing: a polygon's normal, a circle outline, pipes
 * and torus arcs. DrawPipe and DrawTaurus build a centreline and section axes, GetTube turns them
 * into a flat float list of quads with normals, and Draw replays that list inside a pushed matrix.
 * UseLighting and MaterialParameter are shared static state that Draw reads on each call, so
 * setting them changes every later pipe and torus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace SYRALIO
{
    /// <summary>
    /// OpenGL描画の共通処理
    /// </summary>
    public static class OpenGLX
    {
        #region メンバー変数
        private static bool m_UseLighting = false;
        private static MaterialParameter m_MaterialParameter = MaterialParameter.Diffuse;
        #endregion

        #region プロパティ
        /// <summary>
        /// trueなら色を材質(MaterialParameter)で、falseならGL.Colorで与える
        /// </summary>
        public static bool UseLighting { get { return m_UseLighting; } set { m_UseLighting = value; } }
        public static MaterialParameter MaterialParameter { get { return m_MaterialParameter; } set { m_MaterialParameter = value; } }
        #endregion

        #region メソッド
        public static byte[] ColorToRgb(Color color)
        {
            return new byte[] { color.R, color.G, color.B };
        }

        /// <summary>
        /// 面の単位法線(頂点が反時計回りに見える側を向く)
        /// </summary>
        public static Vector3 GetNormal(Point3D[] points)
        {
            // Newellの方法: 3点が一直線に並んでいても多角形全体の向きが出る
            Vector3 n = Vector3.Zero;
            // Sums over every edge, the last wrapping to the first; the square
            // (0,0,0),(1,0,0),(1,1,0),(0,1,0) gets n.Z = 2 from edge (1,1)-(0,1), so n = (0,0,1).
            for (int i = 0; i < points.Length; i++)
            {
                Point3D a = points[i];
                Point3D b = points[(i + 1) % points.Length];
                n.X += (a.Y - b.Y) * (a.Z + b.Z);
                n.Y += (a.Z - b.Z) * (a.X + b.X);
                n.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            return Vector3.Normalize(n);
        }

        /// <summary>
        /// centerを中心とする半径radiusの円(XY面に平行)をn角形の線で描く
        /// </summary>
        public static void DrawCircle(float radius, Point3D center, Color color, int lineWidth, int n)
        {
            // Width and colour are GL state and are not restored, so later drawing keeps them.
            GL.LineWidth(lineWidth);
            GL.Color3(color);
            // LineLoop joins the last vertex back to the first, so i stops at n - 1; n = 4 puts
            // points at 0, 90, 180 and 270 degrees.
            GL.Begin(PrimitiveType.LineLoop);
            for (int i = 0; i < n; i++)
            {
                double a = 2 * Math.PI * i / n;
                GL.Vertex3(center.X + radius * (float)Math.Cos(a), center.Y + radius * (float)Math.Sin(a), center.Z);
            }
            GL.End();
        }

        /// <summary>
        /// 半径radius、長さlengthの管(周りをnp分割)。原点から+Zへ作り、X、Y、Z軸の順にxr、yr、zr度回して(x, y, z)に置く
        /// </summary>
        public static void DrawPipe(float radius, float length, Color4 color, float x, float y, float z, float xr, float yr, float zr, int np)
        {
            // Two centreline points make one ring of quads; a = X and b = Y give a×b = +Z, the way
            // the centreline runs, so faces point outward.
            Vector3[] c = { Vector3.Zero, new Vector3(0, 0, length) };
            Vector3[] a = { Vector3.UnitX, Vector3.UnitX };
            Draw(GetTube(c, a, Vector3.UnitY, radius, np, true), color, x, y, z, xr, yr, zr);
        }

        /// <summary>
        /// 外半径radius、管の半径rの輪のstartAngleからendAngle度まで(輪に沿ってnt、管の周りをnp分割)。
        /// 輪はXZ面で角度は+Zから+Xへ測り、X、Y、Z軸の順にxr、yr、zr度回して中心を(x, y, z)に置く
        /// </summary>
        public static void DrawTaurus(float radius, float r, float startAngle, float endAngle, Color4 color, float x, float y, float z, float xr, float yr, float zr, int nt, int np)
        {
            Vector3[] c = new Vector3[nt + 1];
            Vector3[] a = new Vector3[nt + 1];
            for (int i = 0; i <= nt; i++)
            {
                // Angle interpolated in radians; start 0, end 90 and nt 2 give 0, 45 and 90
                // degrees.
                double t = (startAngle + (endAngle - startAngle) * i / nt) * Math.PI / 180;
                a[i] = new Vector3((float)Math.Sin(t), 0, (float)Math.Cos(t));
                // The centreline sits at radius - r so the outer surface reaches radius; radius 10
                // and r 2 put it at 8.
                c[i] = a[i] * (radius - r);
            }
            // With b = -Y, a[i]×b = (cos t, 0, -sin t), the way the centreline moves as the angle
            // grows, so faces point outward.
            Draw(GetTube(c, a, -Vector3.UnitY, r, np, true), color, x, y, z, xr, yr, zr);
        }

        /// <summary>
        /// 中心線の点c[i]を通り、断面を単位ベクトルa[i]とbで張る半径rの管の側面(四角形ごとに4頂点、周りをn分割)。
        /// a[i]×bが中心線の進む向きなら面は外向き(反時計回り)になる。isVboなら各頂点に法線が続く
        /// </summary>
        internal static List<float> GetTube(Vector3[] c, Vector3[] a, Vector3 b, float r, int n, bool isVbo)
        {
            List<float> vertices = new List<float>();
            // Corners as (ring step, angle step): (i, j), (i, j+1), (i+1, j+1), (i+1, j); two
            // rings and n = 12 give 48 vertices, 288 floats with normals.
            int[,] quad = { { 0, 0 }, { 0, 1 }, { 1, 1 }, { 1, 0 } };
            for (int i = 0; i < c.Length - 1; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        int ic = i + quad[k, 0];
                        // At j + 1 = n the angle is 2π, the same place as angle 0, which closes
                        // the tube.
                        double f = 2 * Math.PI * (j + quad[k, 1]) / n;
                        // Unit when a[ic] and b are orthonormal; the same vector is the outward
                        // normal and, times r, the offset from the centreline.
                        Vector3 normal = a[ic] * (float)Math.Cos(f) + b * (float)Math.Sin(f);
                        AddVertex(vertices, c[ic] + normal * r, normal, isVbo);
                    }
                }
            }
            return vertices;
        }

        internal static void AddVertex(List<float> vertices, Vector3 p, Vector3 normal, bool isVbo)
        {
            vertices.Add(p.X);
            vertices.Add(p.Y);
            vertices.Add(p.Z);
            if (isVbo)
            {
                vertices.Add(normal.X);
                vertices.Add(normal.Y);
                vertices.Add(normal.Z);
            }
        }

        /// <summary>
        /// 法線付きの四角形列を色color、X、Y、Z軸の順にxr、yr、zr度回して(x, y, z)に置いて描く
        /// </summary>
        private static void Draw(List<float> quads, Color4 color, float x, float y, float z, float xr, float yr, float zr)
        {
            GL.PushMatrix();
            // GL applies the last call first, so vertices turn about X, then Y, then Z, and are
            // then moved to (x, y, z).
            GL.Translate(x, y, z);
            GL.Rotate(zr, 0, 0, 1);
            GL.Rotate(yr, 0, 1, 0);
            GL.Rotate(xr, 1, 0, 0);
            if (m_UseLighting) GL.Material(MaterialFace.Front, m_MaterialParameter, color);
            else GL.Color4(color);
            GL.Begin(PrimitiveType.Quads);
            // Stride 6 needs a list built with isVbo true; the normal goes before Vertex3 because
            // GL attaches the current normal when the vertex is given.
            for (int i = 0; i < quads.Count; i += 6)
            {
                GL.Normal3(quads[i + 3], quads[i + 4], quads[i + 5]);
                GL.Vertex3(quads[i], quads[i + 1], quads[i + 2]);
            }
            GL.End();
            GL.PopMatrix();
        }
        #endregion
    }
}
