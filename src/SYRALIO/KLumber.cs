/*
 * Stores an imported timber grade's name, nine strength values in constructor order and one flag;
 * the only output is a text line from ToString.
 */
namespace SYRALIO
{
	/// <summary>
	/// 木材の基準強度(取込みﾃﾞｰﾀ)
	/// </summary>
	public class KLumber
	{
		#region 変数
		private string m_Name = string.Empty;
		private float[] m_Values = null;
		private bool m_U = false;
		#endregion

		/// <summary>
		/// 値はﾌｧｲﾙの1/100にした基準強度(N/mm2)
		/// </summary>
		public KLumber(string name, float f1, float f2, float e, float ft, float s, float c, float fs, float f, float fa, bool u)
		{
			m_Name = name;
			m_Values = new float[] { f1, f2, e, ft, s, c, fs, f, fa };
			m_U = u;
		}

		/// <summary>
		/// 名称と各値を並べた文字列(Debug出力用)
		/// </summary>
		public override string ToString()
		{
			// The nine values are joined with commas in the order f1 to fa, and ", U" is appended
			// only when the flag is set.
			return m_Name + ":" + string.Join(", ", m_Values) + (m_U ? ", U" : string.Empty);
		}
	}
}
