/*
 * A mutable pair of a plan point and a load value. The parameterless constructor leaves Point at
 * PointF.Empty and Value at zero until they are set.
 */
using System.Drawing;
using SYRALIO;

namespace FootingDesigner
{
    public class ConcentratedLoad
    {
        #region Field
        private PointF m_Point = PointF.Empty;
        private float m_Value = 0;
        #endregion
        #region Constructor
        public ConcentratedLoad()
        {
        }

        /// <summary>
        /// Stores both arguments unchanged.
        /// </summary>
        public ConcentratedLoad(PointF point, float value)
        {
            m_Point = point;
            m_Value = value;
        }

        #endregion
        #region Property
        public PointF Point { get { return m_Point; } set { m_Point = value; } }
        public float Value { get { return m_Value; } set { m_Value = value; } }
        #endregion
    }
}
