using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FootingDesigner
{
    //応力算定位置
    public class Lambda
    {
        #region メンバ変数
        /// <summary>
        /// Each Lambda is one stress-calculation point: a position, its stress value, four side
        /// lengths, an area and the formula text used in the report.
        /// </summary>
        private PointF m_Point = PointF.Empty;            //位置
        private float m_Value = 0;                        //応力度
        private float m_Lx1 = 0;                          //Xー1
        private float m_Lx2 = 0;                          //Xー2
        private float m_Ly1 = 0;                          //Yー1
        private float m_Ly2 = 0;                          //Yー2
        private float m_S = 0;                            //面積
        private string m_Formula = string.Empty;          //計算式
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="point">応力点の座標値</param>
        /// <param name="value">応力度</param>
        public Lambda(PointF point, float value)
        {
            m_Point = point;
            m_Value = value;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 応力位置
        /// </summary>
        public PointF Point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }
        /// <summary>
        /// 応力度
        /// </summary>
        public float Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        /// <summary>
        ///
        /// </summary>
        public float Lx1
        {
            get { return m_Lx1; }
            set { m_Lx1 = value; }
        }
        /// <summary>
        ///
        /// </summary>
        public float Lx2
        {
            get { return m_Lx2; }
            set { m_Lx2 = value; }
        }
        /// <summary>
        /// Y-1
        /// </summary>
        public float Ly1
        {
            get { return m_Ly1; }
            set { m_Ly1 = value; }
        }
        /// <summary>
        /// Y-2
        /// </summary>
        public float Ly2
        {
            get { return m_Ly2; }
            set { m_Ly2 = value; }
        }
        /// <summary>
        /// 長さ
        /// </summary>
        public float L
        {
            // L is derived, never stored: the sum of the four side lengths. For example Lx1=1.2,
            // Lx2=0.8, Ly1=1.0, Ly2=1.0 gives L=4.0.
            get { return m_Lx1 + m_Lx2 + m_Ly1 + m_Ly2; }
        }
        /// <summary>
        /// 面積
        /// </summary>
        public float S
        {
            // S is only held here and is never derived from the four side lengths; whoever
            // computes it must keep it consistent with them.
            get { return m_S; }
            set { m_S = value; }
        }
        /// <summary>
        /// 計算式
        /// </summary>
        public string Formula
        {
            // Formula starts as an empty string and holds only what the caller assigns for the
            // report.
            get { return m_Formula; }
            set { m_Formula = value; }
        }
        #endregion

    }
}
