/*
 * Computes drawing extents in real millimetres with Y pointing up. SetPlan fills Bounds from the
 * panel's named grid lines and its shapes. GetFrame gives the inner frame of a scaled paper sheet
 * centred on the origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// 図面の範囲(実寸mm、Y上向き)
	/// </summary>
	public class DrawingArea
	{
		#region フィールド
		private DrawingPanel m_Dp = null;
		private RectangleF m_Bounds = RectangleF.Empty;		// X,Yが最小の角
		#endregion

		#region コンストラクタ
		public DrawingArea(Fd fd, DrawingPanel dp)
		{
			// Only the panel is kept; Bounds stays Empty until SetPlan runs.
			m_Dp = dp;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 範囲の大きさ
		/// </summary>
		public SizeF Area
		{
			get { return m_Bounds.Size; }
		}

		/// <summary>
		/// 範囲(左下の角と大きさ)
		/// </summary>
		public RectangleF Bounds
		{
			get { return m_Bounds; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 伏図の範囲：名前のある通り芯の位置(横線はY、縦線はX)と、点・線・多角形の全ての座標を囲む
		/// </summary>
		public void SetPlan()
		{
			List<float> xs = new List<float>();
			List<float> ys = new List<float>();
			foreach (LineObject l in m_Dp.BaseLines)
			{
				// Grid lines without a name do not widen the plan. A horizontal one adds only its
				// Y, and a vertical one only its X.
				if (l.Name == string.Empty) continue;
				if (l.IsHorizontal) ys.Add(l.Sy);
				else xs.Add(l.Sx);
			}
			List<PointF> points = m_Dp.Points.Select(p => p.Point).ToList();
			foreach (LineObject l in m_Dp.Lines) points.AddRange(new PointF[] { l.Start, l.End });
			foreach (PolygonObject pg in m_Dp.Polygons) points.AddRange(pg.Points);
			xs.AddRange(points.Select(p => p.X));
			ys.AddRange(points.Select(p => p.Y));
			// If no X or no Y was gathered, Bounds becomes Empty. Example: grid lines at Y 0 and
			// 9100 plus one point at (1000, 500) give X from 1000 to 1000 and Y from 0 to 9100.
			if (xs.Count == 0 || ys.Count == 0) m_Bounds = RectangleF.Empty;
			else m_Bounds = RectangleF.FromLTRB(xs.Min(), ys.Min(), xs.Max(), ys.Max());
		}

		/// <summary>
		/// 図枠の内側(実寸mm)。図枠ﾃﾝﾌﾟﾚｰﾄ(Template\用紙_縮尺.dxf)は用紙の中心を原点に、用紙の端から10mm内側に枠を描く。
		/// </summary>
		public static RectangleF GetFrame(string paper, float scale)
		{
			SizeF size = new SizeF(420f, 297f);
			if (paper == "A1") size = new SizeF(841f, 594f);
			else if (paper == "A2") size = new SizeF(594f, 420f);
			// Example: A2 at scale 100 gives left (10 - 297) x 100 = -28700 and width (594 - 20) x
			// 100 = 57400; any other paper name uses the 420 x 297 sheet.
			return new RectangleF((10f - size.Width / 2) * scale, (10f - size.Height / 2) * scale, (size.Width - 20f) * scale, (size.Height - 20f) * scale);
		}
		#endregion
	}
}
