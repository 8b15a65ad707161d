using System;
using System.Drawing;

namespace SYRALIO
{
    /// <summary>
    /// 平面と立体の座標変換
    /// </summary>
    public static class ThreeD
    {
        /// <summary>
        /// 平面の点列を高さzの三次元の点列にする
        /// </summary>
        public static Point3D[] PointFtoPoint3D(PointF[] points, float z)
        {
            Point3D[] result = new Point3D[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                result[i] = new Point3D(points[i].X, points[i].Y, z);
            }
            return result;
        }
        /// <summary>
        /// 点pointをcenterの回りにangle度(反時計回り)回転する
        /// </summary>
        public static PointF Rotate2D(PointF point, PointF center, float angle)
        {
            double r = angle * Math.PI / 180;
            float cos = (float)Math.Cos(r);
            float sin = (float)Math.Sin(r);
            float dx = point.X - center.X;
            float dy = point.Y - center.Y;
            return new PointF(center.X + dx * cos - dy * sin, center.Y + dx * sin + dy * cos);
        }
    }
}
