/*
 * Holds a 3D segment and makes copies lengthened or shortened at each end along its own direction.
 * GetExtendedLine builds both new ends with GetExtendedPoint, and each is measured from this
 * line's own ends, so the two extensions do not affect each other.
 */
namespace SYRALIO
{
    /// <summary>
    /// 三次元の線分
    /// </summary>
    public class Line3D
    {
        #region メンバー変数
        private Point3D m_Start = Point3D.Null;
        private Point3D m_End = Point3D.Null;
        #endregion

        #region コンストラクタ
        public Line3D(Point3D start, Point3D end)
        {
            m_Start = start;
            m_End = end;
        }
        #endregion

        #region プロパティ
        public Point3D Start { get { return m_Start; } set { m_Start = value; } }
        public Point3D End { get { return m_End; } set { m_End = value; } }
        public float Sx { get { return m_Start.X; } }
        public float Sy { get { return m_Start.Y; } }
        public float Sz { get { return m_Start.Z; } }
        public float Ex { get { return m_End.X; } }
        public float Ey { get { return m_End.Y; } }
        public float Ez { get { return m_End.Z; } }
        #endregion

        #region メソッド
        /// <summary>
        /// 始点側をstartExt、終点側をendExtだけ延ばした線分(負の値は縮める)
        /// </summary>
        public Line3D GetExtendedLine(float startExt, float endExt)
        {
            return new Line3D(GetExtendedPoint(true, startExt), GetExtendedPoint(false, endExt));
        }
        /// <summary>
        /// 始点(isStart)または終点を線の向きに外へextだけ延ばした点(負の値は内へ)
        /// </summary>
        public Point3D GetExtendedPoint(bool isStart, float ext)
        {
            // k scales the whole span down to the wanted extension; e.g. from (0,0,0) to (10,0,0)
            // with ext 2, k = 0.2 and dx = 2, so the start becomes (-2,0,0) or the end (12,0,0).
            float k = ext / Point3D.GetDistance3D(m_Start, m_End);
            float dx = (m_End.X - m_Start.X) * k;
            float dy = (m_End.Y - m_Start.Y) * k;
            float dz = (m_End.Z - m_Start.Z) * k;
            // The start moves against the line's direction and the end along it, so a positive ext
            // lengthens at either end.
            if (isStart) return new Point3D(m_Start.X - dx, m_Start.Y - dy, m_Start.Z - dz);
            return new Point3D(m_End.X + dx, m_End.Y + dy, m_End.Z + dz);
        }
        #endregion
    }
}
