namespace SYRALIO
{
	/// <summary>
	/// 接合金物(取込みﾃﾞｰﾀ)
	/// </summary>
	public class KHardware
	{
		#region 変数
		private string m_Name = string.Empty;
		private float m_TShort = 0f;
		private float m_UltimateCoef = 0f;
		#endregion

		/// <param name="name">名称</param>
		/// <param name="tShort">短期許容引張耐力(N)</param>
		/// <param name="ultimateCoef">終局倍率</param>
		public KHardware(string name, float tShort, float ultimateCoef)
		{
			m_Name = name;
			m_TShort = tShort;
			m_UltimateCoef = ultimateCoef;
		}

		#region ﾌﾟﾛﾊﾟﾃｨ
		public string Name
		{
			get { return m_Name; }
		}

		/// <summary>
		/// 短期許容引張耐力(N)
		/// </summary>
		public float TShort
		{
			get { return m_TShort; }
		}

		/// <summary>
		/// 終局倍率
		/// </summary>
		public float UltimateCoef
		{
			get { return m_UltimateCoef; }
		}
		#endregion
	}
}
