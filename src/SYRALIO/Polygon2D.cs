/*
 * Copies a 2D point array and reverses it when its winding differs from the one asked for.
 */
using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 平面の多角形(頂点を指定の回り向きに揃える)
    /// </summary>
    public class Polygon2D
    {
        #region メンバー変数
        private PointF[] m_Points;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// clockwise: 頂点を時計回り(true)または反時計回り(false)の順にする
        /// </summary>
        public Polygon2D(PointF[] points, bool clockwise)
        {
            // 符号付き面積の2倍(反時計回りで正)
            float area = 0;
            for (int i = 0; i < points.Length; i++)
            {
                PointF a = points[i];
                PointF b = points[(i + 1) % points.Length];
                // Shoelace sum; the square (0,0),(1,0),(1,1),(0,1) gives 2, positive for
                // counter-clockwise.
                area += a.X * b.Y - b.X * a.Y;
            }
            m_Points = (PointF[])points.Clone();
            // Zero area counts as counter-clockwise, so a flat polygon is reversed when clockwise
            // is true.
            if ((area < 0) != clockwise) Array.Reverse(m_Points);
        }
        #endregion

        #region プロパティ
        public PointF[] Points { get { return m_Points; } }
        #endregion
    }
}
