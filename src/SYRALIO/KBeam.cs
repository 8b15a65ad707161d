/*
 * Holds one imported beam as its two end points and a KBeamEnum type, and turns them into display
 * text: the coordinates as a point pair and the type as a short label.
 */
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// 梁(取込みﾃﾞｰﾀ)
	/// </summary>
	public class KBeam
	{
		#region 変数
		private PointF m_Start;
		private PointF m_End;
		private KBeamEnum m_Type = KBeamEnum.Hari;	// 種別
		#endregion

		/// <param name="isRoof">屋根梁か</param>
		public KBeam(int story, bool isRoof, PointF start, PointF end, KBeamEnum type)
		{
			m_Start = start;
			m_End = end;
			m_Type = type;
		}

		#region ﾌﾟﾛﾊﾟﾃｨ
		/// <summary>
		/// "(x1,y1)-(x2,y2)"
		/// </summary>
		public string StartEndString
		{
			// Floats use their default ToString, so a beam from (0,1.5) to (3,1.5) gives
			// "(0,1.5)-(3,1.5)".
			get { return "(" + m_Start.X + "," + m_Start.Y + ")-(" + m_End.X + "," + m_End.Y + ")"; }
		}

		/// <summary>
		/// 種別名(名前の無い値はその数値)
		/// </summary>
		public string TypeString
		{
			get
			{
				switch (m_Type)
				{
					case KBeamEnum.Hari: return "梁";
					case KBeamEnum.Kobari: return "小梁";
					case KBeamEnum.Dummy: return "ﾀﾞﾐｰ";
					case KBeamEnum.Dodai: return "土台";
					case KBeamEnum.Katamochi: return "片持梁";
					case KBeamEnum.Katamochi1: return "片持梁1";
					case KBeamEnum.Katamochi2: return "片持梁2";
					// An enum value with no case here prints as its integer, e.g. a value of 9
					// gives "9".
					default: return ((int)m_Type).ToString();
				}
			}
		}
		#endregion
	}
}
