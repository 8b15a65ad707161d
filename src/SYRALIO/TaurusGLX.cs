using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK;

namespace SYRALIO
{
    /// <summary>
    /// 輪(トーラス)の一部の頂点列(四角形)。輪はcenterを中心にXY面にあり、角度は+Xから+Yへ測る。
    /// それをX、Y、Z軸の順にxr、yr、zr度、時計回りに回す(xr = -90で+Yが+Zを向き、XZ面の輪になる)
    /// </summary>
    public class TaurusGLX
    {
        #region メンバー変数
        private Point3D m_Center;
        private float m_Radius;
        private float m_R;
        private float m_Xr;
        private float m_Yr;
        private float m_Zr;
        private float m_StartAngle;
        private float m_EndAngle;
        private int m_Nt;
        private int m_Np;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// radius: 中心線の半径、d: 管の直径、nt: 輪に沿う分割数、np: 管の周りの分割数。
        /// endAngleがstartAngleより小さければ0度をまたぐ(315から90は135度)。
        /// 色は描く側が与え、輪の端は管が続くので蓋(closeStart、closeEnd)は作らない
        /// </summary>
        public TaurusGLX(Point3D center, float radius, float d, Color color, float xr, float yr, float zr, float startAngle, float endAngle,
            bool closeStart = false, bool closeEnd = false, int nt = 12, int np = 12)
        {
            m_Center = center;
            m_Radius = radius;
            m_R = d / 2;
            m_Xr = xr;
            m_Yr = yr;
            m_Zr = zr;
            m_StartAngle = startAngle;
            m_EndAngle = endAngle < startAngle ? endAngle + 360 : endAngle;
            m_Nt = nt;
            m_Np = np;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 側面(X,Y,Z)
        /// </summary>
        public IEnumerable<float> GetVertices() { return GetTube(false); }
        /// <summary>
        /// 側面(X,Y,Zと法線)
        /// </summary>
        public IEnumerable<float> GetVbo() { return GetTube(true); }

        private List<float> GetTube(bool isVbo)
        {
            float k = (float)(-Math.PI / 180);
            Matrix4 m = Matrix4.CreateRotationX(m_Xr * k) * Matrix4.CreateRotationY(m_Yr * k) * Matrix4.CreateRotationZ(m_Zr * k);
            Vector3 center = new Vector3(m_Center.X, m_Center.Y, m_Center.Z);
            Vector3[] c = new Vector3[m_Nt + 1];
            Vector3[] a = new Vector3[m_Nt + 1];
            for (int i = 0; i <= m_Nt; i++)
            {
                double t = (m_StartAngle + (m_EndAngle - m_StartAngle) * i / m_Nt) * Math.PI / 180;
                a[i] = Vector3.TransformVector(new Vector3((float)Math.Cos(t), (float)Math.Sin(t), 0), m);
                c[i] = center + a[i] * m_Radius;
            }
            return OpenGLX.GetTube(c, a, Vector3.TransformVector(-Vector3.UnitZ, m), m_R, m_Np, isVbo);
        }
        #endregion
    }
}
