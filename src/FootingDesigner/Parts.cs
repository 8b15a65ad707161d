/*
 * Holds one bill-of-quantities entry: a type such as concrete or a bar group, a part name, and
 * either a per-piece length with a count or a total volume, depending on which constructor is
 * used. Order turns the type, and for concrete also the name, into a two-digit text key so entries
 * can be sorted by it.
 */
using System;

namespace FootingDesigner
{
    /// <summary>
    /// 部品クラス
    /// </summary>
    public class Parts
    {
        #region メンバ変数
        private string m_Type = string.Empty;           //コンクリート・梁筋・スラブ筋の別
        private string m_Name = string.Empty;           //部品名 上端筋 下端筋 など
        private float m_Length = 0;                     //一本の長さ
        private float m_Volume = 0;                     //総容量
        private int m_Quantity = 0;                     //数量
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Counted pieces: Volume stays 0.
        /// </summary>
        public Parts(string type, string name, float length, int quantity)
        {
            m_Type = type;
            m_Name = name;
            m_Length = length;
            m_Quantity = quantity;
        }

        /// <summary>
        /// Bulk amount: Length and Quantity stay 0.
        /// </summary>
        public Parts(string type, string name, float volume)
        {
            m_Type = type;
            m_Name = name;
            m_Volume = volume;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// コンクリート・梁筋・スラブ筋の別
        /// </summary>
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// 部品名 上端筋 下端筋 など
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// 一本の長さ
        /// </summary>
        public float Length
        {
            get { return m_Length; }
            set { m_Length = value; }
        }

        /// <summary>
        /// 総容量
        /// </summary>
        public float Volume
        {
            get { return m_Volume; }
            set { m_Volume = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity
        {
            get { return m_Quantity; }
            set { m_Quantity = value; }
        }

        /// <summary>
        /// リストに入る際の並び順
        /// </summary>
        public string Order
        {
            get 
            {
                // Comparisons are exact string matches, including the half-width katakana
                // spellings. Concrete named 基礎 gets 01, any other concrete gets 02, and a type
                // that matches nothing gets 99. Every key has two digits, so ordinal text order
                // equals numeric order, with 05 sorting before 11.
                if(m_Type == "ｺﾝｸﾘｰﾄ")
                {
                    if (m_Name == "基礎") return "01";
                    else return "02";
                }
                else if (m_Type == "基礎梁筋") return "03";
                else if (m_Type == "ｽﾗﾌﾞ筋") return "04";
                else if (m_Type == "継手筋") return "05";
                else if (m_Type == "上端筋") return "11";
                else if (m_Type == "下端筋") return "12";
                else if (m_Type == "腹筋") return "13";
                else if (m_Type == "配力筋") return "14";
                else if (m_Type == "ｽﾀｰﾗｯﾌﾟ") return "15";
                else if (m_Type == "ﾍﾞｰｽ筋") return "16";
                else return "99";
            }
        }
        #endregion
    }
}
