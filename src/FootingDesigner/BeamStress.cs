/*
 * Holds a value that varies linearly along a straight segment and interpolates it at points on
 * that segment. The constructor reorders the two points through LineObject's Left and Right. It
 * keeps the two values in the order they were passed and caches the segment length. GetValue
 * returns the stored value at an exact endpoint, a linear interpolation for other points the Range
 * contains, and zero for anything else.
 */
using System;
using System.Drawing;
using SYRALIO;

namespace FootingDesigner
{
    public class BeamStress
    {
        #region Field
        private PointF m_Start = PointF.Empty;
        private PointF m_End = PointF.Empty;
        private float m_StartValue = 0;
        private float m_EndValue = 0;
        private float m_Length = 0;
        #endregion
        #region Constructor
        public BeamStress(PointF start, float startValue, PointF end, float endValue)
        {
            LineObject lineObject = new LineObject(start, end);
            m_Start = lineObject.Left;
            m_End = lineObject.Right;
            m_StartValue = startValue;
            m_EndValue = endValue;
            // Length is computed once here; GetValue divides the value difference by it on every
            // interpolated call.
            m_Length = DrawingPanel.GetDistanceFromPtoP(m_Start, m_End);
        }
        #endregion
        #region Property
        public PointF Start { get { return m_Start; } }
        public PointF End { get { return m_End; } }
        public float Sx { get { return m_Start.X; } }
        public float Sy { get { return m_Start.Y; } }
        public float Ex { get { return m_End.X; } }
        public float Ey { get { return m_End.Y; } }
        public float StartValue { get { return m_StartValue; } }
        public float EndValue { get { return m_EndValue; } }
        public bool IsHorizontal { get { return (m_Start.Y == m_End.Y); } }
        public bool IsVertical { get { return (m_Start.X == m_End.X); } }
        public LineObject Range { get { return new LineObject(m_Start, m_End); } }
        public float Length { get { return m_Length; } }
        #endregion
        #region Method
        public float GetValue(PointF point)
        {
            // Exact endpoint matches skip the interpolation and return the stored value unchanged.
            if (point.Equals(m_Start)) return m_StartValue;
            else if (point.Equals(m_End)) return m_EndValue;
            else{
                float value = 0;
                // A point that Range does not contain falls through with value still zero.
                if (Range.Contains(point, false)){
                    float distance = DrawingPanel.GetDistanceFromPtoP(m_Start, point);
                    // This is the change in value per unit of distance. Example: start value 10,
                    // end value 30, length 2000 and a point 500 from Start give 10 + (20 / 2000) *
                    // 500 = 15.
                    float load = (m_EndValue - m_StartValue) / m_Length;
                    value = m_StartValue + load * distance;
                }
                return value;
            }
        }
        #endregion
    }
}
