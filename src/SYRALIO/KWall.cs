/*
 * Holds one imported wall: its two ends, wall ratio, hardware indices at each end, long-term axial
 * force and short-term uplift at each end. The bearing-wall constructor chains to the other one
 * and then sets the ratio, so only a ratio above zero marks a bearing wall. NL, NSLeft and NSRight
 * stay settable after import while the rest is fixed. IsMatch finds a wall by its two ends in
 * either order.
 */
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// 壁(取込みﾃﾞｰﾀ)。倍率が0を超えれば耐力壁
	/// </summary>
	public class KWall
	{
		#region 変数
		private PointF m_Start;
		private PointF m_End;
		private float m_Ratio = 0f;			// 壁倍率
		private int m_LeftHardware = -1;	// 左端金物(金物ﾘｽﾄの番号)
		private int m_RightHardware = -1;	// 右端金物
		private float m_NL = 0f;			// 長期軸力
		private float m_NSLeft = 0f;		// 左端の短期引抜力
		private float m_NSRight = 0f;		// 右端の短期引抜力
		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		/// <summary>
		/// 耐力壁
		/// </summary>
		/// <param name="story">階</param>
		/// <param name="distance">ﾌｧｲﾙの10番目の値(省略時0)</param>
		/// <param name="code">長期軸力の荷重ｺｰﾄﾞ</param>
		/// <param name="isOuter">外壁か</param>
		public KWall(int story, PointF start, PointF end, float ratio, float distance, int leftHardware, int rightHardware, string code, float nl, bool isOuter)
			: this(story, start, end, leftHardware, rightHardware, code, nl)
		{
			m_Ratio = ratio;
		}

		/// <summary>
		/// 耐力壁以外の壁(倍率0)
		/// </summary>
		public KWall(int story, PointF start, PointF end, int leftHardware, int rightHardware, string code, float nl)
		{
			m_Start = start;
			m_End = end;
			m_LeftHardware = leftHardware;
			m_RightHardware = rightHardware;
			m_NL = nl;
		}
		#endregion

		#region ﾌﾟﾛﾊﾟﾃｨ
		public PointF Start
		{
			get { return m_Start; }
		}

		public PointF End
		{
			get { return m_End; }
		}

		/// <summary>
		/// 左(X が小さい方、X が同じなら Y が小さい方)の端点
		/// </summary>
		public PointF Left
		{
			get
			{
				// Equal X goes to the smaller Y, so a vertical wall's left end is its lower end;
				// e.g. (0,5)-(0,2) gives (0,2).
				if (m_Start.X < m_End.X || (m_Start.X == m_End.X && m_Start.Y <= m_End.Y)) return m_Start;
				return m_End;
			}
		}

		public float Ratio
		{
			get { return m_Ratio; }
		}

		public int LeftHardware
		{
			get { return m_LeftHardware; }
		}

		public int RightHardware
		{
			get { return m_RightHardware; }
		}

		public float NL
		{
			get { return m_NL; }
			set { m_NL = value; }
		}

		public float NSLeft
		{
			get { return m_NSLeft; }
			set { m_NSLeft = value; }
		}

		public float NSRight
		{
			get { return m_NSRight; }
			set { m_NSRight = value; }
		}

		/// <summary>
		/// "(x1,y1)-(x2,y2)"
		/// </summary>
		public string StartEndString
		{
			get { return "(" + m_Start.X + "," + m_Start.Y + ")-(" + m_End.X + "," + m_End.Y + ")"; }
		}
		#endregion

		/// <summary>
		/// 2点を結ぶ壁か(向きは問わない)
		/// </summary>
		public bool IsMatch(PointF pt1, PointF pt2)
		{
			// PointF.Equals compares exact coordinates, so ends that differ by any rounding do not
			// match.
			return (m_Start.Equals(pt1) && m_End.Equals(pt2)) || (m_Start.Equals(pt2) && m_End.Equals(pt1));
		}
	}
}
