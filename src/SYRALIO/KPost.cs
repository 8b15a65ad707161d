/*
 * Holds only the plan position of an imported short post or stud; the story, load code and axial
 * force passed in are not stored.
 */
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// 束・間柱(取込みﾃﾞｰﾀ)
	/// </summary>
	public class KPost
	{
		#region 変数
		private PointF m_Point;
		#endregion

		/// <param name="code">長期軸力の荷重ｺｰﾄﾞ</param>
		/// <param name="nl">長期軸力</param>
		public KPost(int story, PointF point, string code, float nl)
		{
			m_Point = point;
		}

		#region ﾌﾟﾛﾊﾟﾃｨ
		public PointF Point
		{
			get { return m_Point; }
		}

		/// <summary>
		/// "(x,y)"
		/// </summary>
		public string PointString
		{
			get { return "(" + m_Point.X + "," + m_Point.Y + ")"; }
		}
		#endregion
	}
}
