using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FootingDesigner
{
    //荷重
    public class Load
    {
        #region メンバ変数
        /// <summary>
        /// A Load is either a bare position and value, or a coded load that also carries a length;
        /// with the two-argument constructor the code stays empty and the length stays zero.
        /// </summary>
        private string m_Code = string.Empty;             //コード
        private float m_Position = 0;                     //位置
        private float m_Length = 0;                       //長さ
        private float m_Value = 0;                        //値
        /// <summary>
        /// The two trace strings are filled in from outside and pasted verbatim into the Opening
        /// report traces, so their wording decides which footnote those traces print.
        /// </summary>
        private string m_Trace1 = string.Empty;           //計算過程 QL
        private string m_Trace2 = string.Empty;           //計算過程 MLmid,MLend,MH
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="position">位置</param>
        /// <param name="value">値</param>
        public Load(float position ,float value)
        {
            // Position and value have no setters, so a load cannot be moved or rescaled after it
            // is built; build a new instance instead.
            m_Position = position;
            m_Value = value;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="code">コード</param>
        /// <param name="position">位置</param>
        /// <param name="length">長さ</param>
        /// <param name="value">値</param>
        public Load(string code ,float position , float length , float value)
        {
            m_Code = code;
            m_Position = position;
            m_Length = length;
            m_Value = value;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// コード
        /// </summary>
        public string Code
        {
            get { return m_Code; }
        }
        /// <summary>
        /// 位置
        /// </summary>
        public float Position
        {
            get { return m_Position; }
        }
        /// <summary>
        /// 長さ
        /// </summary>
        public float Length
        {
            get { return m_Length; }
            // Length is the only input value that can be changed after construction.
            set { m_Length = value; }
        }
        /// <summary>
        /// 値
        /// </summary>
        public float Value
        {
            get { return m_Value; }
        }
        /// <summary>
        /// 計算トレース1
        /// </summary>
        public string Trace1
        {
            get { return m_Trace1; }
            set { m_Trace1 = value; }
        }
        /// <summary>
        /// 計算トレース２
        /// </summary>
        public string Trace2
        {
            get { return m_Trace2; }
            set { m_Trace2 = value; }
        }
        #endregion
    }
}
