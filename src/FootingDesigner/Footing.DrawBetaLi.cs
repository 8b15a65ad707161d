/*
 * Draws one footing cross-section, an inverted-L profile, into a temporary Drawing and then merges
 * it into m_Drawing. The footing profile comes first, followed by the ground line with its hatch
 * ticks and the optional leveling-concrete and cobblestone layers. Next come the bar circles and
 * stirrup bands, built from the Get…Points and GetStirrupLines results, with optional dimensions
 * last. Every coordinate is built as an offset from m_Origin, with Y growing upward, so the
 * footing bottom sits at m_Origin.Y - m_h2 and the top at m_Origin.Y + m_h1.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// 基礎クラス
	/// </summary>
	public partial class Footing:IDisposable
	{
		/// <summary>
		/// べた基礎（逆Ｌ形）の断面を描画する
		/// </summary>
		/// <param name="drawDimension"></param>
		private void DrawBetaLi(bool drawDimension)
		{
			// These are declared outside the try so the finally block can dispose the drawing and
			// drop the lists on both the success path and the failure path.
			Drawing drawing = null;
			List<PointObject> upperMainBarPoints=null;
			List<PointObject> lowerMainBarPoints=null;
			List<PointObject> midBarPoints=null;
			ArrayList stirrupLines = null;
			try
			{
				#region
				drawing = new Drawing();
				//外形線
				PointF Sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
				// The top edge runs from the left face to a fixed x of m_Origin.X + 500, so the
				// slab is always cut off there whatever the footing widths are.
				PointF Ep = new PointF(m_Origin.X + 500,m_Origin.Y + m_h1);
				drawing.AddLine(m_Layer, m_LineType, Sp, Ep);

				Sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2);
				// The left face spans the full height, from the bottom at -m_h2 up to the top at
				// +m_h1.
				Ep = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
				drawing.AddLine(m_Layer, m_LineType, Sp, Ep);

				Sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2);
				Ep = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2);
				drawing.AddLine(m_Layer, m_LineType, Sp, Ep);

				Sp = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2);
				// The right face of the base stops m_t + m_h3 below the top, which is where the
				// haunch begins under the slab.
				Ep = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y + m_h1 - m_t-m_h3);
				drawing.AddLine(m_Layer, m_LineType, Sp, Ep);

				Sp = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y + m_h1 - m_t - m_h3);
				// The haunch slopes m_B2 across and m_h3 up to the slab underside. For example,
				// m_B2 = 150 and m_h3 = 150 gives a 45° slope. With m_B2 = 0 this segment is
				// vertical.
				Ep = new PointF(m_Origin.X - m_b / 2 + m_B1+m_B2, m_Origin.Y + m_h1 - m_t);
				drawing.AddLine(m_Layer, m_LineType, Sp, Ep);


				Sp = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_B2, m_Origin.Y + m_h1 - m_t);
				// The slab underside lies m_t below the top and, like the top edge, ends at
				// m_Origin.X + 500.
				Ep = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t);
				drawing.AddLine(m_Layer, m_LineType, Sp, Ep);

				//地盤線とハッチング
				Sp = new PointF(m_Origin.X - m_b / 2 - 200, m_Origin.Y);
				// The ground line sits at m_Origin.Y and runs 200 to the left of the left face.
				Ep = new PointF(m_Origin.X - m_b / 2, m_Origin.Y);
				drawing.AddLine(m_Layer, m_LineType, Sp, Ep);

				Sp = new PointF(m_Origin.X - m_b / 2 - 200, m_Origin.Y - 40);
				// The first hatch tick rises 40 over 40. The loop adds four copies, each 20
				// further right, so five ticks start between 200 and 120 left of the face.
				Ep = new PointF(Sp.X + 40, m_Origin.Y);
				drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
				for (int i = 0; i < 4; i++)
				{
					Sp=new PointF(Sp.X+20,Sp.Y);
					Ep=new PointF(Ep.X+20,Ep.Y);
					drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
				}

				//捨てコンクリート
				if (m_LevelingConcreteThickness > 0)
				{
					// The layer widens by m_LevelingConcreteExtLength on each side of m_B1 and is
					// anchored at the footing bottom.
					PointF L = new PointF(m_Origin.X - m_b / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2);
					SizeF S = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_LevelingConcreteThickness);
					drawing.AddRectangle(m_Layer, m_LineType, L, S, RectangleDiagonalEnum.LeftTop2RightBottom, string.Empty);
				}
				//割栗
				if (m_CobbleStoneThickness>0)
				{
					// The anchor is lowered by the leveling thickness so this layer lies directly
					// below the leveling concrete, which may have zero thickness.
					PointF L = new PointF(m_Origin.X - m_b / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2-m_LevelingConcreteThickness);
					SizeF S = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_CobbleStoneThickness);
					drawing.AddRectangle(m_Layer, m_LineType, L, S, RectangleDiagonalEnum.LeftTop2RightBottom, string.Empty);
					//割栗のハッチングを直線で描く
					Sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
					// Each stroke leans m_CobbleStoneThickness / 4 across the layer's height.
					// Strokes repeat every 60 until a stroke's end reaches m_Origin.X + m_b / 2 -
					// 60.
					Ep = new PointF(Sp.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
					drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
					while (Ep.X<m_Origin.X+m_b/2-60)
					{
						Sp = new PointF(Sp.X + 60, Sp.Y);
						Ep = new PointF(Ep.X + 60, Ep.Y);
						drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
					}

					// Under the slab, a second cobblestone boundary is drawn
					// m_CobbleStoneThickness below the slab underside, and its start depends on
					// whether the haunch reaches that depth.
					if (m_B2 > 0)
					{
						if (m_h3 > m_CobbleStoneThickness)
						{
							Sp = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y + m_h1 - m_t - m_h3);
							Ep = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_B2, m_Origin.Y + m_h1 - m_t);
							LineObject line = new LineObject(Sp, Ep);

							// For example, with m_h3 = 150 and a thickness of 100, y lies 100
							// below the slab underside, inside the haunch's height. GetX then
							// returns the x where the sloped haunch crosses that level.
							float y = m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness;
							float x = line.GetX(y);
							// A NaN from GetX means no crossing was found, and in that case the
							// line is skipped.
							if(!x.Equals(float.NaN))
							{
								Sp = new PointF(x, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
								Ep = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
								drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
							}
						}
						else
						{
							// When the haunch is shallower than the layer, the line starts
							// m_LevelingConcreteExtLength beyond the base's right face.
							Sp = new PointF(m_Origin.X - m_b / 2 + m_B1+m_LevelingConcreteExtLength, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
							Ep = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
							drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
						}
					}
					else
					{
						if (m_h3 > m_CobbleStoneThickness)
						{
							// With no haunch, the right face is vertical all the way up to the
							// slab, so the line starts on that face.
							Sp = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
							Ep = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
							drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
						}
						else
						{
							Sp = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_LevelingConcreteExtLength, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
							Ep = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
							drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
						}
					}
					//割栗のハッチングを直線で描く
					Sp = new PointF(m_Origin.X+m_B1 / 2+100, m_Origin.Y + m_h1 - m_t - m_CobbleStoneThickness);
					Ep = new PointF(Sp.X+m_CobbleStoneThickness / 4, m_Origin.Y + m_h1 - m_t);
					drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
					while (Ep.X < m_Origin.X + 500 - 100)
					{
						Sp = new PointF(Sp.X + 100, Sp.Y);
						Ep = new PointF(Ep.X + 100, Ep.Y);
						drawing.AddLine(m_Layer, m_LineType, Sp, Ep);
					}
				}


				// Bar graphics go on the BAR layer with a continuous line type. The getter points
				// are relative to m_Origin and are offset here.
				string layer = DxfLayerEnum.BAR.ToString();
				string lineType = LineTypeEnum.CONTINUOUS.ToString();
				//上端主筋
				upperMainBarPoints = GetUpperMainBarPoints();
				for (int i = 0; i < upperMainBarPoints.Count; i++)
				{
					// Main bars are drawn with a fixed size of 10, while the mid bars below use 7.
					float dia = 10f;
					PointObject p = upperMainBarPoints[i];
					PointF Cp = new PointF(m_Origin.X + p.X, m_Origin.Y + p.Y);
					drawing.AddCircle(layer, lineType, Cp, dia);
				}
				//下端主筋
				lowerMainBarPoints = GetLowerMainBarPoints();
				for (int i = 0; i < lowerMainBarPoints.Count; i++)
				{
					float dia = 10f;
					PointObject p = lowerMainBarPoints[i];
					PointF Cp = new PointF(m_Origin.X + p.X, m_Origin.Y + p.Y);
					drawing.AddCircle(layer, lineType, Cp, dia);
				}
				//腹筋
				midBarPoints= GetMidBarPoints();
				for (int i = 0; i < midBarPoints.Count; i++)
				{
					float dia = 7f;
					PointObject p = midBarPoints[i];
					PointF Cp = new PointF(m_Origin.X + p.X, m_Origin.Y + p.Y);
					drawing.AddCircle(layer, lineType, Cp, dia);
				}
				//スターラップ
				layer = DxfLayerEnum.LINEARBAR.ToString();
				stirrupLines = GetStirrupLines();
				for (int i = 0; i < stirrupLines.Count; i++)
				{
					float dia = 10f;
					LineObject line = stirrupLines[i] as LineObject;
					ArcObject arc = stirrupLines[i] as ArcObject;
					if (line != null)
					{
						// Each straight piece becomes a band 10 wide: two horizontal edges of the
						// piece's length are built at its start and then rotated about the start.
						// For example, a piece of length 100 at 90° turns into two vertical edges
						// 5 on either side of its start.
						PointF P1 = new PointF(line.Sx, line.Sy - dia / 2);
						PointF P2 = new PointF(line.Sx + line.GetLength(), line.Sy- dia / 2);
						PointF P3 = new PointF(line.Sx, line.Sy + dia / 2);
						PointF P4 = new PointF(line.Sx + line.GetLength(), line.Sy + dia / 2);

						float angle = line.GetAngle(line.Start);
						if (angle != 0)
						{
							P1 = DrawingPanel.GetRotatedPoint(P1, line.Start, angle);
							P2 = DrawingPanel.GetRotatedPoint(P2, line.Start, angle);
							P3 = DrawingPanel.GetRotatedPoint(P3, line.Start, angle);
							P4 = DrawingPanel.GetRotatedPoint(P4, line.Start, angle);
						}
						// The rotation is done in the piece's own coordinates, so the offset by
						// m_Origin has to come after it.
						P1 = new PointF(m_Origin.X + P1.X, m_Origin.Y + P1.Y);
						P2 = new PointF(m_Origin.X + P2.X, m_Origin.Y + P2.Y);
						P3 = new PointF(m_Origin.X + P3.X, m_Origin.Y + P3.Y);
						P4 = new PointF(m_Origin.X + P4.X, m_Origin.Y + P4.Y);

						drawing.AddLine(layer, lineType, P1, P2);
						drawing.AddLine(layer, lineType, P3, P4);
						// The Info keys StartClose and EndClose cap the band's start or end with a
						// cross line joining both edges.
						if (line.Info.ContainsKey("StartClose"))
							drawing.AddLine(layer, lineType, P1, P3);
						if (line.Info.ContainsKey("EndClose"))
							drawing.AddLine(layer, lineType, P2, P4);
					}
					else
					{
						// An arc is drawn as two concentric arcs at radius ± 5, which matches the
						// width of the straight bands.
						PointF center = new PointF(m_Origin.X + arc.Cx, m_Origin.Y + arc.Cy);
						drawing.AddArc(layer, lineType, center, arc.Radius - dia / 2, arc.StartAngle, arc.EndAngle);
						drawing.AddArc(layer, lineType, center, arc.Radius + dia / 2, arc.StartAngle, arc.EndAngle);
					}
				}

				//寸法線
				if(drawDimension)
				{
					layer = DxfLayerEnum.DIMENSION.ToString();
					// The text height comes from the shared m_Drawing so that every section uses
					// the same size.
					float textHeight = m_Drawing.DimensionTextHeight;
					DimensionTextLocationEnum textLocation = DimensionTextLocationEnum.Center;
					if (m_b > 0)
					{
						Sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
						Ep = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
						// The width dimension sits on the top edge and spans -m_b / 2 to +m_b / 2.
						drawing.AddDimension(layer, DimensionSideEnum.Top, 1, Sp, Ep, m_b.ToString(), m_TextStyle, textHeight, textLocation);
					}
					if (m_CobbleStoneThickness > 0)
					{
						// Left-side dimensions sit at m_Origin.X - m_b. Single parts use level 1
						// and their sums use level 2.
						Sp = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						Ep = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 1, Sp, Ep, m_CobbleStoneThickness.ToString(), m_TextStyle, textHeight, textLocation);
					}
					if (m_LevelingConcreteThickness > 0)
					{
						Sp = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
						Ep = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 1, Sp, Ep, m_LevelingConcreteThickness.ToString(), m_TextStyle, textHeight, textLocation);
					}
					// m_h2 is dimensioned separately only when both heights are positive, since
					// otherwise the ground line does not split the face.
					if (m_h1 > 0 && m_h2 > 0)
					{
						Sp = new PointF(m_Origin.X - m_b, m_Origin.Y-m_h2);
						Ep = new PointF(m_Origin.X - m_b, m_Origin.Y);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 1, Sp, Ep, m_h2.ToString(), m_TextStyle, textHeight, textLocation);
					}
					if (m_h1 > 0)
					{
						Sp = new PointF(m_Origin.X - m_b, m_Origin.Y);
						Ep = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 1, Sp, Ep,  m_h1.ToString(), m_TextStyle, textHeight, textLocation);
					}
					if(m_CobbleStoneThickness>0||m_LevelingConcreteThickness>0)
					{
						Sp = new PointF(m_Origin.X - m_b, m_Origin.Y-m_h2 - m_LevelingConcreteThickness- m_CobbleStoneThickness);
						Ep = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 );
						string text = (m_CobbleStoneThickness+ m_LevelingConcreteThickness).ToString(); ;
						drawing.AddDimension(layer, DimensionSideEnum.Left, 2, Sp, Ep, text, m_TextStyle, textHeight, textLocation);
					}
					if (m_h1 + m_h2 > 0)
					{
						Sp = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						Ep = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 2, Sp, Ep, (m_h1+m_h2).ToString(), m_TextStyle, textHeight, textLocation);

						// With m_h1 negative, the level-2 row also gets the -m_h1 gap between the
						// ground and the top.
						if(m_h1<0)
						{
							Sp = new PointF(m_Origin.X - m_b, m_Origin.Y);
							Ep = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
							drawing.AddDimension(layer, DimensionSideEnum.Left, 2, Sp, Ep, (-m_h1).ToString(), m_TextStyle, textHeight, textLocation);
						}
					}
					if (m_t > 0)
					{
						// Right-side dimensions sit at m_Origin.X + m_b and cover the slab
						// thickness and the haunch height just below it.
						Sp = new PointF(m_Origin.X + m_b,  m_Origin.Y + m_h1 - m_t);
						Ep = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h1);
						drawing.AddDimension(layer, DimensionSideEnum.Right, 2, Sp, Ep,  m_t.ToString(), m_TextStyle, textHeight, textLocation);
					}
					if (m_h3 > 0)
					{
						Sp = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h1 - m_t - m_h3);
						Ep = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h1 - m_t);
						drawing.AddDimension(layer, DimensionSideEnum.Right, 2, Sp, Ep,  m_h3.ToString(), m_TextStyle, textHeight, textLocation);
					}
					if (m_B1 > 0)
					{
						// Bottom dimensions sit at the underside of the cobblestone layer. m_B1 is
						// centred on m_Origin.X, and m_B2 follows directly to its right.
						Sp = new PointF(m_Origin.X  - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						Ep = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						drawing.AddDimension(layer, DimensionSideEnum.Bottom, 1, Sp, Ep, m_B1.ToString(), m_TextStyle, textHeight, textLocation);
					}
					if (m_B2 > 0)
					{
						Sp = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						Ep = new PointF(m_Origin.X + m_B1 / 2+m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						drawing.AddDimension(layer, DimensionSideEnum.Bottom, 1, Sp, Ep, m_B2.ToString(), m_TextStyle, textHeight, textLocation);
					}
				}
				// The merge has to happen before the finally block disposes the temporary drawing.
				m_Drawing.AddDrawing(drawing);
				#endregion
			}
			catch (Exception ex)
			{
				// Only the message is carried over, tagged with the class name and the method
				// name.
				throw new ApplicationException(ex.Message + string.Format("({0}.{1})", m_ClassName, MethodBase.GetCurrentMethod().Name));
			}
			finally
			{
				// The temporary drawing is disposed whether drawing succeeded or threw, and the
				// lists are released.
				if (drawing != null) drawing.Dispose();
				upperMainBarPoints = null;
				lowerMainBarPoints = null;
				midBarPoints = null;
				stirrupLines = null;
			}
		}
	}
}
