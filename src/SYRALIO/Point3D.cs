/*
 * Value type holding a float 3D point plus a flag that marks it unset, with static helpers for 2D
 * and 3D distance and midpoints. Null and Empty share the coordinates (0,0,0) and differ only in
 * that flag.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 三次元座標(Nullは未設定の点)
    /// </summary>
    public struct Point3D
    {
        #region メンバー変数
        private float m_X;
        private float m_Y;
        private float m_Z;
        /// <summary>
        /// default(Point3D) leaves this false, so it reads like Empty, not Null.
        /// </summary>
        private bool m_IsNull;
        #endregion

        #region コンストラクタ
        public Point3D(float x, float y, float z) : this(x, y, z, false) { }
        public Point3D(float x, float y, float z, bool isNull)
        {
            m_X = x;
            m_Y = y;
            m_Z = z;
            m_IsNull = isNull;
        }
        #endregion

        #region プロパティ
        public static Point3D Null { get { return new Point3D(0, 0, 0, true); } }
        public static Point3D Empty { get { return new Point3D(0, 0, 0, false); } }
        public float X { get { return m_X; } }
        public float Y { get { return m_Y; } }
        public float Z { get { return m_Z; } }
        /// <summary>
        /// "X,Y,Z"
        /// </summary>
        public string PointString { get { return m_X + "," + m_Y + "," + m_Z; } }
        #endregion

        #region メソッド
        /// <summary>
        /// Euclidean distance; (0,0) to (3,4) gives 5.
        /// </summary>
        public static float GetDistance2D(PointF p1, PointF p2)
        {
            float dx = p2.X - p1.X;
            float dy = p2.Y - p1.Y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
        /// <summary>
        /// (0,0,0) to (1,2,2) gives 3.
        /// </summary>
        public static float GetDistance3D(Point3D p1, Point3D p2)
        {
            float dx = p2.X - p1.X;
            float dy = p2.Y - p1.Y;
            float dz = p2.Z - p1.Z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
        public static Point3D GetMidPoint(Point3D p1, Point3D p2)
        {
            // Built with the three-argument constructor, so the result is never flagged Null, even
            // from Null inputs.
            return new Point3D((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2, (p1.Z + p2.Z) / 2);
        }
        #endregion
    }
}
