/*
 * Holds one imported joist record: a plan point and one integer that packs both the span direction
 * and the load type. Start and End begin as the same point and can be moved later. IsHorizontal
 * reads only the direction bit, while LoadString strips that bit and turns the rest into a display
 * name.
 */
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// 根太の方向と荷重(取込みﾃﾞｰﾀ)
	/// </summary>
	public class KJoist
	{
		#region 変数
		private PointF m_Start;
		private PointF m_End;
		// 方向(Horizontal/Vertical)と荷重種別(KFloorLoadEnum)の和。-1 は荷重無し
		private int m_Load = (int)KFloorLoadEnum.Nothing;
		#endregion

		public KJoist(int story, PointF point, int load)
		{
			m_Start = point;
			m_End = point;
			m_Load = load;
		}

		#region ﾌﾟﾛﾊﾟﾃｨ
		public PointF Start
		{
			get { return m_Start; }
			set { m_Start = value; }
		}

		public PointF End
		{
			get { return m_End; }
			set { m_End = value; }
		}

		/// <summary>
		/// X方向に架ける根太か
		/// </summary>
		public bool IsHorizontal
		{
			get { return (m_Load & (int)KFloorLoadEnum.Vertical) == (int)KFloorLoadEnum.Horizontal; }
		}

		/// <summary>
		/// 荷重名。その他は固定荷重の "その他N" に対応する
		/// </summary>
		public string LoadString
		{
			get
			{
				if (m_Load == (int)KFloorLoadEnum.Nothing) return "無し";
				// Clearing the Vertical bit leaves only the load kind, so either direction gives
				// the same name; e.g. 80 without 16384 gives (80 & 48) / 16 + 1 = 2, so "その他2".
				int load = m_Load & ~(int)KFloorLoadEnum.Vertical;
				// Other1～4 は 64,80,96,112、Other5～8 はそれに 16384 を足した値
				if ((load & (int)KFloorLoadEnum.Other1) != 0)
					return "その他" + ((load & 48) / 16 + ((load & 16384) != 0 ? 5 : 1));
				// Any remaining value not listed here gives an empty string.
				switch ((KFloorLoadEnum)load)
				{
					case KFloorLoadEnum.Floor: return "床";
					case KFloorLoadEnum.Ceiling: return "天井";
					case KFloorLoadEnum.Roof: return "屋根";
					case KFloorLoadEnum.RoofCeiling: return "屋根+天井";
					default: return string.Empty;
				}
			}
		}

		/// <summary>
		/// "(x,y)"
		/// </summary>
		public string PointString
		{
			get { return "(" + m_Start.X + "," + m_Start.Y + ")"; }
		}
		#endregion
	}
}
