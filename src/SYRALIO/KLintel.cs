/*
 * Holds one imported lintel or spandrel wall segment with its weight share, and formats its ends
 * and its weight for display.
 */
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// まぐさ・腰壁(取込みﾃﾞｰﾀ)
	/// </summary>
	public class KLintel
	{
		#region 変数
		private PointF m_Start;
		private PointF m_End;
		private KLintelWeightEnum m_Weight = KLintelWeightEnum.Full;	// 重量区分
		#endregion

		public KLintel(int story, PointF start, PointF end, KLintelWeightEnum weight)
		{
			m_Start = start;
			m_End = end;
			m_Weight = weight;
		}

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
		/// "(x1,y1)-(x2,y2)"
		/// </summary>
		public string StartEndString
		{
			get { return "(" + m_Start.X + "," + m_Start.Y + ")-(" + m_End.X + "," + m_End.Y + ")"; }
		}

		public string WeightString
		{
			get
			{
				if (m_Weight == KLintelWeightEnum.Full) return "全体";
				else if (m_Weight == KLintelWeightEnum.Half) return "1/2";
				else if (m_Weight == KLintelWeightEnum.Third) return "1/3";
				// Weights other than the three named ones fall back to the enum member's own name.
				return m_Weight.ToString();
			}
		}
		#endregion
	}
}
