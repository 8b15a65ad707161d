/*
 * Holds a plain 2D segment and answers which end is lower, how it runs, how long it is and which
 * way it points, using Point3D.GetDistance2D for length and Math.Atan2 for direction.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 平面の線分
    /// </summary>
    public class Line2D
    {
        #region メンバー変数
        private PointF m_Start;
        private PointF m_End;
        #endregion

        #region コンストラクタ
        public Line2D(PointF start, PointF end)
        {
            m_Start = start;
            m_End = end;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Yの小さい端点(水平線はXの小さい端点)
        /// </summary>
        public PointF Bottom
        {
            get
            {
                // Equal Y goes to the smaller X, e.g. (5,0)-(2,0) gives (2,0).
                if (m_Start.Y < m_End.Y || (m_Start.Y == m_End.Y && m_Start.X <= m_End.X)) return m_Start;
                return m_End;
            }
        }
        public bool IsHorizontal { get { return m_Start.Y == m_End.Y; } }
        /// <summary>
        /// 水平でも垂直でもない
        /// </summary>
        public bool IsInclined { get { return m_Start.Y != m_End.Y && m_Start.X != m_End.X; } }
        #endregion

        #region メソッド
        public float GetLength()
        {
            return Point3D.GetDistance2D(m_Start, m_End);
        }
        /// <summary>
        /// 始点から終点への向きの角度(度、X軸から反時計回り)
        /// </summary>
        public float GetAngle()
        {
            return GetAngle(m_Start);
        }
        /// <summary>
        /// 端点basePointからもう一方の端点への向きの角度(度、X軸から反時計回り)
        /// </summary>
        public float GetAngle(PointF basePoint)
        {
            // Any basePoint that is not exactly End is measured toward End, so an arbitrary point
            // gives its direction to End; == compares exact coordinates.
            PointF p = basePoint == m_End ? m_Start : m_End;
            // Atan2 yields -180 to 180 degrees; e.g. from (0,0) to (0,1) the result is 90.
            return (float)(Math.Atan2(p.Y - basePoint.Y, p.X - basePoint.X) * 180 / Math.PI);
        }
        #endregion
    }
}
