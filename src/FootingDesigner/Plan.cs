/*
 * Draws a foundation plan from the drawing panel's objects into a Drawing, shifting panel
 * coordinates by Origin. Draw works in a fixed order: named grid lines with their circled names
 * and chain dimensions, then footing lines with the vent holes lying on them, slab polygons,
 * anchor bolts and finally the title text. Sizes given in paper millimetres are multiplied by
 * Scale, the scale denominator, to get drawing units. DrawTitle is static and is also called by
 * FootingList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// 基礎伏図。描画ﾊﾟﾈﾙの通り芯・基礎・ｽﾗﾌﾞ・ｱﾝｶｰﾎﾞﾙﾄを、座標にOriginを足して図面に描く。
	/// </summary>
	public class Plan
	{
		#region フィールド
		private Fd m_Fd = null;
		private DrawingPanel m_Dp = null;
		private Drawing m_Drawing = null;
		private string m_DrawingTitle = string.Empty;
		private string m_DrawingNumber = string.Empty;
		private string m_Paper = "A3";
		private PointF m_Origin = PointF.Empty;		// 図面上の原点(0,0)の位置
		private float m_Scale = 100f;				// 縮尺の分母
		#endregion

		#region コンストラクタ
		public Plan(Fd fd, DrawingPanel dp, Drawing drawing)
		{
			m_Fd = fd;
			m_Dp = dp;
			m_Drawing = drawing;
		}
		#endregion

		#region プロパティ
		public string DrawingTitle
		{
			get { return m_DrawingTitle; }
			set { m_DrawingTitle = value; }
		}

		public string DrawingNumber
		{
			get { return m_DrawingNumber; }
			set { m_DrawingNumber = value; }
		}

		public string Paper
		{
			get { return m_Paper; }
			set { m_Paper = value; }
		}

		public PointF Origin
		{
			get { return m_Origin; }
			set { m_Origin = value; }
		}

		public float Scale
		{
			get { return m_Scale; }
			set { m_Scale = value; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 伏図を描く：通り芯(上端・右端に符号)と通り芯間・全体の寸法(下側・左側)、基礎、ｽﾗﾌﾞ、ｱﾝｶｰﾎﾞﾙﾄ、図題
		/// </summary>
		public void Draw()
		{
			try
			{
				float s = m_Scale;
				string baseLayer = DxfLayerEnum.BASELINE.ToString();
				string dimLayer = DxfLayerEnum.DIMENSION.ToString();
				DrawingArea area = new DrawingArea(m_Fd, m_Dp);
				area.SetPlan();
				// b is read after SetPlan. It is the extent the grid lines overshoot at each end
				// and along whose bottom and left edges the dimensions are placed.
				RectangleF b = area.Bounds;

				#region 通り芯
				// Unnamed grid lines are skipped. Sorting by Sx and Sy makes neighbouring list
				// entries the pairs whose gaps are dimensioned below.
				List<LineObject> xLines = m_Dp.BaseLines.Where(l => l.Name != string.Empty && !l.IsHorizontal).OrderBy(l => l.Sx).ToList();
				List<LineObject> yLines = m_Dp.BaseLines.Where(l => l.Name != string.Empty && l.IsHorizontal).OrderBy(l => l.Sy).ToList();
				// At 1/100, lines overshoot the bounds by 500 units and the circles have a radius
				// of 300.
				float ext = 5f * s;
				float r = 3f * s;
				foreach (LineObject l in xLines)
				{
					PointF top = At(l.Sx, b.Bottom + ext);
					m_Drawing.AddLine(baseLayer, LineTypeEnum.CENTER.ToString(), At(l.Sx, b.Y - ext), top);
					// The centre lies one radius beyond the line end, so the circle touches the
					// top of the line. Horizontal lines get theirs on the right in the same way.
					DrawSymbol(l.Name, new PointF(top.X, top.Y + r), r);
				}
				foreach (LineObject l in yLines)
				{
					PointF right = At(b.Right + ext, l.Sy);
					m_Drawing.AddLine(baseLayer, LineTypeEnum.CENTER.ToString(), At(b.X - ext, l.Sy), right);
					DrawSymbol(l.Name, new PointF(right.X + r, right.Y), r);
				}
				// Level 1 dimensions each gap between neighbouring lines.
				for (int i = 1; i < xLines.Count; i++)
					m_Drawing.AddDimension(dimLayer, DimensionSideEnum.Bottom, 1, At(xLines[i - 1].Sx, b.Y), At(xLines[i].Sx, b.Y), string.Empty, m_Drawing.TextStyle, m_Drawing.DimensionTextHeight, DimensionTextLocationEnum.Above);
				// The overall level-2 dimension is added only for three or more lines, because
				// with two the single gap already equals the total.
				if (xLines.Count > 2)
					m_Drawing.AddDimension(dimLayer, DimensionSideEnum.Bottom, 2, At(xLines[0].Sx, b.Y), At(xLines[xLines.Count - 1].Sx, b.Y), string.Empty, m_Drawing.TextStyle, m_Drawing.DimensionTextHeight, DimensionTextLocationEnum.Above);
				for (int i = 1; i < yLines.Count; i++)
					m_Drawing.AddDimension(dimLayer, DimensionSideEnum.Left, 1, At(b.X, yLines[i - 1].Sy), At(b.X, yLines[i].Sy), string.Empty, m_Drawing.TextStyle, m_Drawing.DimensionTextHeight, DimensionTextLocationEnum.Above);
				if (yLines.Count > 2)
					m_Drawing.AddDimension(dimLayer, DimensionSideEnum.Left, 2, At(b.X, yLines[0].Sy), At(b.X, yLines[yLines.Count - 1].Sy), string.Empty, m_Drawing.TextStyle, m_Drawing.DimensionTextHeight, DimensionTextLocationEnum.Above);
				#endregion

				#region 基礎(線上の換気孔とともに)
				string[] vLayers = new string[] { LayerEnum.VentHole.ToString() };
				foreach (LineObject line in m_Dp.Lines.Where(l => l.Layer == LayerEnum.LineFooting.ToString()))
				{
					Footing footing = new Footing(m_Fd, m_Dp, line);
					// Vent holes found on this footing line are attached before DrawPlan so they
					// are drawn with it.
					foreach (PointObject p in m_Dp.Points.SearchOnLine(vLayers, line)) footing.VentHoles.Add(new VentHole(m_Fd, m_Dp, p, footing));
					footing.Drawing = m_Drawing;
					// Footings and slabs get the same Origin that At adds, keeping them aligned
					// with the grid lines.
					footing.Origin = m_Origin;
					footing.DrawPlan(true);
				}
				#endregion

				#region ｽﾗﾌﾞ
				foreach (PolygonObject polygon in m_Dp.Polygons.SearchByLayer(LayerEnum.SlabArea.ToString()))
				{
					Slab slab = new Slab(m_Fd, m_Dp, polygon);
					slab.Drawing = m_Drawing;
					slab.Origin = m_Origin;
					slab.DrawPlan(true);
				}
				#endregion

				#region ｱﾝｶｰﾎﾞﾙﾄ
				// Only AnchorBolt1 points are drawn, each as a circle 1 mm in radius on paper.
				foreach (PointObject p in m_Dp.Points.Where(o => o.Layer == LayerEnum.AnchorBolt1.ToString()))
					m_Drawing.AddCircle(DxfLayerEnum.BOLT.ToString(), LineTypeEnum.CONTINUOUS.ToString(), At(p.X, p.Y), 1f * s);
				#endregion

				DrawTitle(m_Drawing, m_Paper, s, m_DrawingTitle, m_DrawingNumber);
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message + "(Plan.Draw)");
			}
		}

		/// <summary>
		/// 図題・図番・縮尺を図枠の右下に描く
		/// </summary>
		internal static void DrawTitle(Drawing drawing, string paper, float scale, string title, string number)
		{
			RectangleF frame = DrawingArea.GetFrame(paper, scale);
			// Lines stack upward from 5 mm above frame.Y, two text heights apart: scale, drawing
			// number, then title. All start 80 mm left of the frame's right edge. At scale 100 the
			// first reads S=1/100.
			string[] texts = new string[] { "S=1/" + scale.ToString(), "図番 " + number, title };
			for (int i = 0; i < texts.Length; i++)
				drawing.AddText(DxfLayerEnum.TEXT.ToString(), texts[i], drawing.TextHeight, new PointF(frame.Right - 80f * scale, frame.Y + (5f + 2f * i * drawing.TextHeight) * scale), drawing.TextStyle, 0f);
		}

		private PointF At(float x, float y)
		{
			// Converts panel coordinates to drawing coordinates; a zero Origin leaves them
			// unchanged.
			return new PointF(m_Origin.X + x, m_Origin.Y + y);
		}

		/// <summary>
		/// 通り芯の符号(円と名前)
		/// </summary>
		private void DrawSymbol(string name, PointF center, float radius)
		{
			// This is the text height in drawing units, used only for the offsets; AddText still
			// receives the unscaled TextHeight.
			float h = m_Drawing.TextHeight * m_Scale;
			m_Drawing.AddCircle(DxfLayerEnum.BASELINE.ToString(), LineTypeEnum.CONTINUOUS.ToString(), center, radius);
			// Moving left a quarter height per character and down half a height roughly centres
			// the name in the circle. For a two-character name at h = 350, the text starts 175
			// units left of the centre.
			m_Drawing.AddText(DxfLayerEnum.TEXT.ToString(), name, m_Drawing.TextHeight, new PointF(center.X - 0.25f * h * name.Length, center.Y - h / 2), m_Drawing.TextStyle, 0f);
		}
		#endregion
	}
}
