/*
 * Holds one imported column's plan point, width and depth, buckling length and long-term axial
 * force, and formats them as display strings. The short constructor sets only the point and size,
 * so buckling length and axial force stay 0 unless the longer constructor, which chains to it
 * first, supplies them. NL can also be reassigned after construction.
 */
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// 柱(取込みﾃﾞｰﾀ)
	/// </summary>
	public class KColumn
	{
		#region 変数
		private PointF m_Point;
		private float m_b = 0f;					// 幅(mm)
		private float m_D = 0f;					// せい(mm)
		private float m_BucklingLength = 0f;	// 座屈長さ(mm)
		private float m_NL = 0f;				// 長期軸力
		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		/// <param name="hardware">金物(金物ﾘｽﾄの番号)</param>
		public KColumn(int story, PointF point, float b, float d, int hardware)
		{
			m_Point = point;
			m_b = b;
			m_D = d;
		}

		/// <param name="bucklingLength">座屈長さ(mm)</param>
		/// <param name="code">長期軸力の荷重ｺｰﾄﾞ</param>
		/// <param name="nl">長期軸力</param>
		public KColumn(int story, PointF point, float b, float d, int hardware, float bucklingLength, float coef, int bucklingID, string code, float nl, bool isFC)
			: this(story, point, b, d, hardware)
		{
			m_BucklingLength = bucklingLength;
			m_NL = nl;
		}
		#endregion

		#region ﾌﾟﾛﾊﾟﾃｨ
		public PointF Point
		{
			get { return m_Point; }
		}

		public float NL
		{
			get { return m_NL; }
			set { m_NL = value; }
		}

		/// <summary>
		/// "(x,y)"
		/// </summary>
		public string PointString
		{
			get { return "(" + m_Point.X + "," + m_Point.Y + ")"; }
		}

		/// <summary>
		/// "bxD"
		/// </summary>
		public string SizeString
		{
			// Floats print with their default ToString and no spaces, so b=120 and D=240.5 give
			// "120x240.5".
			get { return m_b + "x" + m_D; }
		}

		public string BucklingLengthString
		{
			get { return m_BucklingLength.ToString(); }
		}
		#endregion
	}
}
