/*
 * Represents a slab load area polygon assigned to one base side. The constructor classifies the
 * area's shape from its vertex count and whether any side is inclined. C, M and Q evaluate
 * shape-specific formulas from m_w, the base side length scaled by 1/1000 and h. GetLoadWidth
 * derives a load width from area over base length and then overrides it from the cantilever flags
 * and slab size. BaseSide must be set before C, M, Q or GetLoadWidth are read.
 */
using System;
using System.Drawing;
using SYRALIO;

namespace FootingDesigner
{
    public class DistributedLoad
    {
        #region Field
        /// <summary>
        /// Static, so a new TriangleRatio applies to every instance at once.
        /// </summary>
        private static float m_TriangleRatio = 1.333f; // 三角形の場合の負担幅係数
        private SlabBlock m_SlabBlock = null;
        private PolygonObject m_Area = null;
        private LineObject m_BaseSide = null;
        private string m_BaseLocation = string.Empty;
        private LoadAreaShapeEnum m_Shape = LoadAreaShapeEnum.Default;
        /// <summary>
        /// Only the cantilever branches of GetLoadWidth read the slab size; it must be set before
        /// that call.
        /// </summary>
        private SizeF m_SlabSize = SizeF.Empty;
        private float m_w = 0;
        private float m_h = 0;
        private float m_SigmaL = 0;
        /// <summary>
        /// The Left, Right, Bottom and Top cantilever flags select the override branch in
        /// GetLoadWidth.
        /// </summary>
        private bool m_IsXCanti = false;
        private bool m_IsYCanti = false;
        private bool m_IsLeftCanti = false;
        private bool m_IsRightCanti = false;
        private bool m_IsBottomCanti = false;
        private bool m_IsTopCanti = false;
        private bool m_IsVirtual = false;
        private bool m_Flag = false;
        private float m_Ratio = 1f;
        #endregion
        #region Constructor
        public DistributedLoad()
        {
        }

        /// <summary>
        /// Three points give Triangle. Four points give Trapezoid when any side is inclined and
        /// Rectangle otherwise. Any other count leaves Default, for which C, M and Q return 0.
        /// </summary>
        public DistributedLoad(PolygonObject area)
        {
            m_Area = area;
            if (m_Area.Points.Length == 3)
            {
                m_Shape = LoadAreaShapeEnum.Triangle;
            }
            else if (m_Area.Points.Length == 4)
            {
                for (int i = 0; i < m_Area.Side.Length; i++)
                {
                    if (m_Area.Side[i].IsInclined)
                    {
                        m_Shape = LoadAreaShapeEnum.Trapezoid;
                        break;
                    }
                }
                // Only reached when no side was inclined, so the four-point case always ends as
                // either Trapezoid or Rectangle.
                if (m_Shape != LoadAreaShapeEnum.Trapezoid) m_Shape = LoadAreaShapeEnum.Rectangle;
            }
        }
        #endregion
        #region StaticProperty
        public static float TriangleRatio { get { return m_TriangleRatio; } set { m_TriangleRatio = value; } }
        #endregion
        #region Property
        public SlabBlock SlabBlock { get { return m_SlabBlock; } set { m_SlabBlock = value; } }
        public PolygonObject Area { get { return m_Area; } set { m_Area = value; } }
        public LoadAreaShapeEnum Shape { get { return m_Shape; } }
        public SizeF SlabSize { get { return m_SlabSize; } set { m_SlabSize = value; } }
        public LineObject BaseSide { get { return m_BaseSide; } set { m_BaseSide = value; } }
        public string BaseLocation { get { return m_BaseLocation; } set { m_BaseLocation = value; } }
        public float h { get { return m_h; } set { m_h = value; } }
        public float SigmaL { get { return m_SigmaL; } set { m_SigmaL = value; } }
        public bool IsXCanti { get { return m_IsXCanti; } set { m_IsXCanti = value; } }
        public bool IsYCanti { get { return m_IsYCanti; } set { m_IsYCanti = value; } }
        public bool IsLeftCanti { get { return m_IsLeftCanti; } set { m_IsLeftCanti = value; } }
        public bool IsRightCanti { get { return m_IsRightCanti; } set { m_IsRightCanti = value; } }
        public bool IsBottomCanti { get { return m_IsBottomCanti; } set { m_IsBottomCanti = value; } }
        public bool IsTopCanti { get { return m_IsTopCanti; } set { m_IsTopCanti = value; } }
        public bool IsVirtual { get { return m_IsVirtual; } set { m_IsVirtual = value; } }
        public bool Flag { get { return m_Flag; } set { m_Flag = value; } }
        public float Ratio { get { return m_Ratio; } set { m_Ratio = value; } }
        #endregion
        #region 固定端モーメント関連
        public float C
        {
            get
            {
                // The base length is divided by 1000; for example, 3600 becomes 3.6. A null
                // BaseSide throws here.
                float l = (m_BaseSide.GetLength() / 1000);
                if (m_Shape == LoadAreaShapeEnum.Rectangle)
                {
                    // Example: m_w 2 and l 3.6 give 2 * 12.96 / 12 = 2.16.
                    return (m_w * l * l / 12);
                }
                else if (m_Shape == LoadAreaShapeEnum.Trapezoid)
                {
                    // h is combined with l without scaling, so it must be in the same unit as l
                    // after the division. Example: m_w 1, l 3.6 and h 1.2 give (46.656 − 10.368 +
                    // 1.728) / 43.2 = 0.88.
                    return (m_w * ((l * l * l) - (2 * h * h * l) + (h * h * h)) / (12 * l));
                }
                else if (m_Shape == LoadAreaShapeEnum.Triangle)
                {
                    // The constant equals 5/96.
                    return (0.052083332f * m_w * l * l);
                }
                else return 0;
            }
        }
        public float M
        {
            get
            {
                float l = (m_BaseSide.GetLength() / 1000);
                if (m_Shape == LoadAreaShapeEnum.Rectangle)
                {
                    // Example: m_w 2 and l 3.6 give 2 * 12.96 / 8 = 3.24.
                    return (m_w * l * l / 8);
                }
                else if (m_Shape == LoadAreaShapeEnum.Trapezoid)
                {
                    // Example: m_w 1, l 3.6 and h 1.2 give (38.88 − 5.76) / 24 = 1.38.
                    return (m_w * (3 * l * l - 4 * h * h) / 24);
                }
                else if (m_Shape == LoadAreaShapeEnum.Triangle)
                {
                    return (m_w * l * l / 12);
                }
                else return 0;
            }
        }
        public float Q
        {
            get
            {
                float l = (m_BaseSide.GetLength() / 1000);
                if (m_Shape == LoadAreaShapeEnum.Rectangle)
                {
                    // Example: m_w 2 and l 3.6 give 3.6.
                    return (m_w * l / 2);
                }
                else if (m_Shape == LoadAreaShapeEnum.Trapezoid)
                {
                    // Example: m_w 1, l 3.6 and h 1.2 give (3.6 − 1.2) / 2 = 1.2.
                    return (m_w * (l - h) / 2);
                }
                else if (m_Shape == LoadAreaShapeEnum.Triangle)
                {
                    return (m_w * l / 4);
                }
                else return 0;
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// Starts from area divided by base length, then lets the cantilever flags replace that
        /// value. Flags are checked in a fixed order: the four corner pairs first (Left+Bottom,
        /// Left+Top, Right+Bottom, Right+Top), then Left, Right, Bottom and Top alone. A base on a
        /// cantilevered edge gets 0. With one cantilever, the opposite edge gets the full slab
        /// dimension and the perpendicular edges get half of the other dimension. In a corner pair,
        /// each non-cantilever base gets half. A BaseLocation outside "Left", "Right", "Bottom" and
        /// "Top" keeps the area-based width.
        /// </summary>
        public float GetLoadWidth()
        {
            try
            {
                // Example: area 7,200,000 over base 3600 gives 2000, which scales to 2.0. These
                // are float divisions, so a zero-length base yields Infinity or NaN rather than an
                // exception.
                float w = m_Area.GetArea() / m_BaseSide.GetLength() / 1000; // 負担幅
                // Example: with the default ratio, 2.0 becomes 2.666.
                if (m_Shape == LoadAreaShapeEnum.Triangle) w = m_TriangleRatio * w; // 三角形の場合の負担幅
                if (m_IsLeftCanti && m_IsBottomCanti)
                {
                    if (m_BaseLocation == "Left" || m_BaseLocation == "Bottom")
                        w = 0;
                    else if (m_BaseLocation == "Right")
                        w = m_SlabSize.Width / 1000 / 2;
                    else if (m_BaseLocation == "Top")
                        w = m_SlabSize.Height / 1000 / 2;
                }
                else if (m_IsLeftCanti && m_IsTopCanti)
                {
                    if (m_BaseLocation == "Left" || m_BaseLocation == "Top")
                        w = 0;
                    else if (m_BaseLocation == "Right")
                        w = m_SlabSize.Width / 1000 / 2;
                    else if (m_BaseLocation == "Bottom")
                        w = m_SlabSize.Height / 1000 / 2;
                }
                else if (m_IsRightCanti && m_IsBottomCanti)
                {
                    if (m_BaseLocation == "Right" || m_BaseLocation == "Bottom")
                        w = 0;
                    else if (m_BaseLocation == "Left")
                        w = m_SlabSize.Width / 1000 / 2;
                    else if (m_BaseLocation == "Top")
                        w = m_SlabSize.Height / 1000 / 2;
                }
                else if (m_IsRightCanti && m_IsTopCanti)
                {
                    if (m_BaseLocation == "Right" || m_BaseLocation == "Top")
                        w = 0;
                    else if (m_BaseLocation == "Left")
                        w = m_SlabSize.Width / 1000 / 2;
                    else if (m_BaseLocation == "Bottom")
                        w = m_SlabSize.Height / 1000 / 2;
                }
                else if (m_IsLeftCanti)
                {
                    // Example: with only IsLeftCanti set and a 3000 × 4000 slab, base Right gives
                    // 3.0 and base Top gives 2.0.
                    if (m_BaseLocation == "Left")
                        w = 0;
                    else if (m_BaseLocation == "Right")
                        w = m_SlabSize.Width / 1000;
                    else if (m_BaseLocation == "Bottom" || m_BaseLocation == "Top")
                        w = m_SlabSize.Height / 1000 / 2;
                }
                else if (m_IsRightCanti)
                {
                    if (m_BaseLocation == "Right")
                        w = 0;
                    else if (m_BaseLocation == "Left")
                        w = m_SlabSize.Width / 1000;
                    else if (m_BaseLocation == "Bottom" || m_BaseLocation == "Top")
                        w = m_SlabSize.Height / 1000 / 2;
                }
                else if (m_IsBottomCanti)
                {
                    if (m_BaseLocation == "Bottom")
                        w = 0;
                    else if (m_BaseLocation == "Top")
                        w = m_SlabSize.Height / 1000;
                    else if (m_BaseLocation == "Left" || m_BaseLocation == "Right")
                        w = m_SlabSize.Width / 1000 / 2;
                }
                else if (m_IsTopCanti)
                {
                    if (m_BaseLocation == "Top")
                        w = 0;
                    else if (m_BaseLocation == "Bottom")
                        w = m_SlabSize.Height / 1000;
                    else if (m_BaseLocation == "Left" || m_BaseLocation == "Right")
                        w = m_SlabSize.Width / 1000 / 2;
                }
                return w;
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception, such as one from a null Area or
                // BaseSide, is carried into the new exception.
                throw new ApplicationException(ex.Message);
            }
        }
        #endregion
    }
}
