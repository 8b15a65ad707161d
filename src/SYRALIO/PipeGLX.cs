/*
 * Builds float vertex lists for a straight pipe between two points; nothing here draws. The side
 * comes from OpenGLX.GetTube as quads and the end caps as separate triangles, each list with or
 * without normals. Both use the section axes from GetAxes, and the cap flags are read at each
 * call, so changing them after construction takes effect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK;

namespace SYRALIO
{
    /// <summary>
    /// 始点から終点までの管の頂点列(側面は四角形、端の蓋は三角形)
    /// </summary>
    public class PipeGLX
    {
        #region メンバー変数
        private Point3D m_Start;
        private Point3D m_End;
        private float m_R;
        private int m_N;
        private bool m_CloseStart;
        private bool m_CloseEnd;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// d: 直径、n: 周りの分割数(色は描く側が与える)
        /// </summary>
        public PipeGLX(Point3D start, Point3D end, float d, Color color, bool closeStart, bool closeEnd, int n = 12)
        {
            m_Start = start;
            m_End = end;
            // Stored as a radius: d = 100 gives 50.
            m_R = d / 2;
            m_N = n;
            m_CloseStart = closeStart;
            m_CloseEnd = closeEnd;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 始点に蓋をする
        /// </summary>
        public bool CloseStart { get { return m_CloseStart; } set { m_CloseStart = value; } }
        /// <summary>
        /// 終点に蓋をする
        /// </summary>
        public bool CloseEnd { get { return m_CloseEnd; } set { m_CloseEnd = value; } }
        #endregion

        #region メソッド
        /// <summary>
        /// 側面(X,Y,Z)
        /// </summary>
        public IEnumerable<float> GetVertices() { return GetSide(false); }
        /// <summary>
        /// 側面(X,Y,Zと法線)
        /// </summary>
        public IEnumerable<float> GetVbo() { return GetSide(true); }
        /// <summary>
        /// CloseStart、CloseEndの端の蓋(X,Y,Z)
        /// </summary>
        public IEnumerable<float> GetEndVertices() { return GetEnds(false); }
        /// <summary>
        /// CloseStart、CloseEndの端の蓋(X,Y,Zと法線)
        /// </summary>
        public IEnumerable<float> GetEndVbo() { return GetEnds(true); }

        private List<float> GetSide(bool isVbo)
        {
            Vector3 a, b;
            GetAxes(out a, out b);
            Vector3[] c = { new Vector3(m_Start.X, m_Start.Y, m_Start.Z), new Vector3(m_End.X, m_End.Y, m_End.Z) };
            // Same axis a at both ends and a×b = t, so side faces point outward; the result holds
            // m_N quads, 4·m_N vertices.
            return OpenGLX.GetTube(c, new[] { a, a }, b, m_R, m_N, isVbo);
        }

        private List<float> GetEnds(bool isVbo)
        {
            // Empty when neither flag is set; each cap adds m_N triangles.
            List<float> vertices = new List<float>();
            Vector3 a, b;
            Vector3 t = GetAxes(out a, out b);
            // 始点の蓋は-tを向くようにbを逆にして回る
            if (m_CloseStart) AddCap(vertices, new Vector3(m_Start.X, m_Start.Y, m_Start.Z), a, -b, -t, isVbo);
            // The end cap keeps b and faces along t, away from the pipe.
            if (m_CloseEnd) AddCap(vertices, new Vector3(m_End.X, m_End.Y, m_End.Z), a, b, t, isVbo);
            return vertices;
        }

        /// <summary>
        /// 中心cの円板を中心からの三角形で(a×bの側から反時計回り)
        /// </summary>
        private void AddCap(List<float> vertices, Vector3 c, Vector3 a, Vector3 b, Vector3 normal, bool isVbo)
        {
            for (int j = 0; j < m_N; j++)
            {
                double f0 = 2 * Math.PI * j / m_N;
                double f1 = 2 * Math.PI * (j + 1) / m_N;
                // Each triangle is centre, rim at f0, rim at f1; every vertex gets the cap's one
                // flat normal.
                OpenGLX.AddVertex(vertices, c, normal, isVbo);
                OpenGLX.AddVertex(vertices, c + (a * (float)Math.Cos(f0) + b * (float)Math.Sin(f0)) * m_R, normal, isVbo);
                OpenGLX.AddVertex(vertices, c + (a * (float)Math.Cos(f1) + b * (float)Math.Sin(f1)) * m_R, normal, isVbo);
            }
        }

        /// <summary>
        /// 管の向き(単位ベクトル)を返し、断面の軸a、b(a×bが管の向き)を求める
        /// </summary>
        private Vector3 GetAxes(out Vector3 a, out Vector3 b)
        {
            Vector3 t = Vector3.Normalize(new Vector3(m_End.X - m_Start.X, m_End.Y - m_Start.Y, m_End.Z - m_Start.Z));
            // The helper axis is Z unless |t.Z| ≥ 0.9, where Z would be nearly parallel to t and
            // the cross product near zero; t = (0,0,1) uses X and gives a = (0,-1,0).
            a = Vector3.Normalize(Vector3.Cross(Math.Abs(t.Z) < 0.9f ? Vector3.UnitZ : Vector3.UnitX, t));
            // t and a are orthogonal unit vectors, so b is unit and a×b = t; for t = (0,0,1), b =
            // (1,0,0).
            b = Vector3.Cross(t, a);
            return t;
        }
        #endregion
    }
}
