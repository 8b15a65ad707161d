using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// 通り芯(取込みﾃﾞｰﾀ)
	/// </summary>
	public class KBaseLine
	{
		#region 変数
		private string m_Name = string.Empty;
		private PointF m_Start;
		#endregion

		/// <param name="name">通り芯名</param>
		/// <param name="start">始点(X通りはX座標、Y通りはY座標が通り芯の位置)</param>
		/// <param name="end">終点(作図用の長さで、位置の意味は持たない)</param>
		public KBaseLine(string name, PointF start, PointF end)
		{
			m_Name = name;
			m_Start = start;
		}

		#region ﾌﾟﾛﾊﾟﾃｨ
		public string Name
		{
			get { return m_Name; }
		}

		/// <summary>
		/// 始点のX座標(X通りの位置)
		/// </summary>
		public float Sx
		{
			get { return m_Start.X; }
		}

		/// <summary>
		/// 始点のY座標(Y通りの位置)
		/// </summary>
		public float Sy
		{
			get { return m_Start.Y; }
		}
		#endregion
	}
}
