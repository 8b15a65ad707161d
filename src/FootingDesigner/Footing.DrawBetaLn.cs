/*
 * Draws one footing cross-section into a SYRALIO.Drawing and passes it to m_Drawing. The drawing
 * holds the outline, the optional leveling-concrete and cobble layers with their hatching, the bar
 * positions and stirrups, and, if requested, the dimension chains. All coordinates come from the
 * partial class's shared fields (m_Origin, m_b, m_B1, m_B2, m_h1, m_h2, m_h3, m_t and the layer
 * thicknesses). Bar and stirrup geometry comes back from the Get*Points/GetStirrupLines helpers
 * relative to m_Origin and is shifted by it here. The finished local drawing is added to m_Drawing
 * and then disposed in the finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using SYRALIO;

using System.Windows.Forms;

namespace FootingDesigner
{
	public partial class Footing : IDisposable
	{
		/// <summary>
		/// Builds the section in a local drawing and adds it to m_Drawing only after every step
		/// succeeds, so a failure partway adds nothing; drawDimension switches the whole dimension
		/// block on or off.
		/// </summary>
		private void DrawBetaLn(bool drawDimension)
		{
            // The locals are declared outside the try so the finally block can dispose the drawing
            // and clear the lists whichever way the method exits.
            SYRALIO.Drawing drawing = null;
			List<SYRALIO.PointObject> upperMainBars = null;
			List<SYRALIO.PointObject> lowerMainBars = null;
			List<SYRALIO.PointObject> midStrips = null;
			ArrayList stirrupLines = null;
			try
			{
				#region 外形線（基礎・地盤面・捨てコンクリート・割栗）
				drawing = new SYRALIO.Drawing();
				// Outline, with x measured from the left column face at m_Origin.X - m_b / 2; this
				// first line is the top edge at height m_h1, running out to a fixed m_Origin.X +
				// 500.
				PointF sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
				PointF ep = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1);
				drawing.AddLine(m_Layer, m_LineType, sp, ep);

				// Left face of the column and footing, from the footing base at -m_h2 up to +m_h1.
				sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2);
				ep = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
				drawing.AddLine(m_Layer, m_LineType, sp, ep);

				// Flat part of the footing base, m_B1 long, starting at the left face.
				sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2);
				ep = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2);
				drawing.AddLine(m_Layer, m_LineType, sp, ep);

				// Sloped edge: m_B2 across and m_h3 up from the end of the flat base; when m_B2 is
				// 0 this becomes a vertical edge of height m_h3.
				sp = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2);
				ep = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_B2, m_Origin.Y - m_h2 + m_h3);
				drawing.AddLine(m_Layer, m_LineType, sp, ep);

				// Continues the sloped edge's top level horizontally out to the fixed m_Origin.X +
				// 500.
				sp = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_B2, m_Origin.Y - m_h2 + m_h3);
				ep = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3);
				drawing.AddLine(m_Layer, m_LineType, sp, ep);

				// Right column face, drawn dashed rather than with m_LineType.
				sp = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2);
				ep = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
				drawing.AddLine(m_Layer, LineTypeEnum.Dashed.ToString(), sp, ep);

				// Ground line at m_Origin.Y, 200 long, left of the column.
				sp = new PointF(m_Origin.X - m_b / 2 - 200, m_Origin.Y);
				ep = new PointF(m_Origin.X - m_b / 2, m_Origin.Y);
				drawing.AddLine(m_Layer, m_LineType, sp, ep);

				// Ground hatching: one 40 by 40 diagonal stroke, then four more shifted 20 each,
				// giving five strokes starting at left - 200, -180, -160, -140 and -120.
				sp = new PointF(m_Origin.X - m_b / 2 - 200, m_Origin.Y - 40);
				ep = new PointF(sp.X + 40, m_Origin.Y);
				drawing.AddLine(m_Layer, m_LineType, sp, ep);
				for (int i = 0; i < 4; i++)
				{
					sp = new PointF(sp.X + 20, sp.Y);
					ep = new PointF(ep.X + 20, ep.Y);
					drawing.AddLine(m_Layer, m_LineType, sp, ep);
				}

				//捨てコンクリート
				if (m_LevelingConcreteThickness > 0)
				{
					// Rectangle m_B1 plus m_LevelingConcreteExtLength on each side wide, placed at
					// the footing base level -m_h2; skipped when the thickness is 0 or less.
					PointF sp1 = new PointF(m_Origin.X - m_b / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2);
					SizeF size1 = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_LevelingConcreteThickness);
					drawing.AddRectangle(m_Layer, m_LineType, sp1, size1,
						RectangleDiagonalEnum.Both, string.Empty);
				}

				//割栗
				if (m_CobbleStoneThickness > 0)
				{
					// Cobble layer rectangle, same width as the leveling concrete, placed
					// m_LevelingConcreteThickness further down so the two layers stack.
					PointF sp1 = new PointF(m_Origin.X - m_b / 2 - m_LevelingConcreteExtLength,
						m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
					SizeF size1 = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_CobbleStoneThickness);
					drawing.AddRectangle(m_Layer, m_LineType, sp1, size1,
						RectangleDiagonalEnum.Both, string.Empty);

					//割栗の線（ハッチングと右側の割栗下端線）
					sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
					// Hatch strokes lean a quarter of the layer thickness and repeat every 60
					// until near the right column face; e.g. m_b = 400 and thickness 100 give
					// stroke tops at X-175, -115, -55, 5, 65, 125, 185.
					ep = new PointF(sp.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
					drawing.AddLine(m_Layer, m_LineType, sp, ep);
					// The check runs before each shift, so the last stroke may end past m_Origin.X
					// + m_b / 2 - 60 by up to 60.
					while (ep.X < m_Origin.X + m_b / 2 - 60)
					{
						sp = new PointF(sp.X + 60, sp.Y);
						ep = new PointF(ep.X + 60, ep.Y);
						drawing.AddLine(m_Layer, m_LineType, sp, ep);
					}

					// Lower edge of the cobble under the right-hand part of the footing; where it
					// starts depends on whether a slope exists and whether m_h3 exceeds the cobble
					// thickness.
					if (m_B2 > 0)
					{
						if (m_h3 > m_CobbleStoneThickness)
						{
							sp = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2);
							ep = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_B2, m_Origin.Y - m_h2 + m_h3);
							LineObject lnTemp = new LineObject(sp, ep);
							// m_h1 - m_h1 cancels, so y = m_Origin.Y - m_h2 + m_h3 -
							// m_CobbleStoneThickness; e.g. h2 = 500, h3 = 300 and cobble 100 give
							// y = Origin.Y - 300, where the line meets the slope.
							float y = m_Origin.Y + (m_h1 - m_h1 - m_h2 + m_h3) - m_CobbleStoneThickness;
							float x = lnTemp.GetX(y);
							// GetX can return NaN, so no line is drawn when no intersection point
							// is found.
							if (!x.Equals(float.NaN))
							{
								sp = new PointF(x, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
								ep = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
								drawing.AddLine(m_Layer, m_LineType, sp, ep);
							}
						}
						else
						{
							// When m_h3 is not larger than the cobble thickness, the line starts
							// at the end of the flat base plus the leveling extension.
							sp = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							ep = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							drawing.AddLine(m_Layer, m_LineType, sp, ep);
						}
					}
					else
					{
						// Without a slope the edge is vertical, so the line starts straight at the
						// end of the flat base when m_h3 clears the cobble thickness.
						if (m_h3 > m_CobbleStoneThickness)
						{
							sp = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							ep = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							drawing.AddLine(m_Layer, m_LineType, sp, ep);
						}
						else
						{
							sp = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							ep = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							drawing.AddLine(m_Layer, m_LineType, sp, ep);
						}
					}


					// Hatching under the right-hand part, starting 100 past m_B1 / 2 and repeating
					// every 100 until ep.X reaches m_Origin.X + 400, with the same
					// quarter-thickness lean as above.
					sp = new PointF(m_Origin.X + m_B1 / 2 + 100, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
					ep = new PointF(sp.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 + m_h3);
					drawing.AddLine(m_Layer, m_LineType, sp, ep);
					while (ep.X < m_Origin.X + 500 - 100)
					{
						sp = new PointF(sp.X + 100, sp.Y);
						ep = new PointF(ep.X + 100, ep.Y);
						drawing.AddLine(m_Layer, m_LineType, sp, ep);
					}
				}

				#endregion

				#region 鉄筋描画

				string layer = DxfLayerEnum.BAR.ToString();
				string lineType = LineTypeEnum.Continuous.ToString();
				// Main bars are drawn as circles of radius 10 at points given relative to
				// m_Origin, all on the BAR layer.
				upperMainBars = GetUpperMainBarPoints();
				for (int i = 0; i < upperMainBars.Count; i++)
				{
					PointObject pObj = upperMainBars[i];
					PointF position = new PointF(m_Origin.X + pObj.X, m_Origin.Y + pObj.Y);
					drawing.AddCircle(layer, lineType, position, 10);
				}
				lowerMainBars = GetLowerMainBarPoints();
				for (int i = 0; i < lowerMainBars.Count; i++)
				{
					PointObject pObj = lowerMainBars[i];
					PointF position = new PointF(m_Origin.X + pObj.X, m_Origin.Y + pObj.Y);
					drawing.AddCircle(layer, lineType, position, 10);
				}

				// Middle bars use the smaller radius 7 so they stand apart from the main bars.
				midStrips = GetMidBarPoints();
				for (int i = 0; i < midStrips.Count; i++)
				{
					PointObject pObj = midStrips[i];
					PointF position = new PointF(m_Origin.X + pObj.X, m_Origin.Y + pObj.Y);
					drawing.AddCircle(layer, lineType, position, 7);
				}
				layer = DxfLayerEnum.LINEARBAR.ToString();
				// Stirrups are a mixed list of line and arc segments on the LINEARBAR layer, each
				// drawn as two outlines half a bar width either side of its centerline.
				stirrupLines = GetStirrupLines();
				for (int i = 0; i < stirrupLines.Count; i++)
				{
					// Fixed width of 10: each outline sits 5 from the segment's centerline.
					float barDiameter = 10;
					LineObject lnObj = stirrupLines[i] as LineObject;
					ArcObject arcObj = stirrupLines[i] as ArcObject;

					if (lnObj != null)
					{
						// Both offset lines are first built horizontally from the segment start
						// with the segment's length, then turned to its real angle, which keeps
						// the offset perpendicular whatever the direction.
						PointF stirrupSp = new PointF(lnObj.Sx, lnObj.Sy - barDiameter / 2);
						PointF stirrupEp = new PointF(lnObj.Sx + lnObj.GetLength(), lnObj.Sy - barDiameter / 2);
						PointF sp1 = new PointF(lnObj.Sx, lnObj.Sy + barDiameter / 2);
						PointF ep1 = new PointF(lnObj.Sx + lnObj.GetLength(), lnObj.Sy + barDiameter / 2);

						// Rotation is about lnObj.Start in the segment's own coordinates, so it
						// must come before the shift by m_Origin below.
						float alpha = lnObj.GetAngle(lnObj.Start);
						if (alpha != 0)
						{
							stirrupSp = DrawingPanel.GetRotatedPoint(stirrupSp, lnObj.Start, alpha);
							stirrupEp = DrawingPanel.GetRotatedPoint(stirrupEp, lnObj.Start, alpha);
							sp1 = DrawingPanel.GetRotatedPoint(sp1, lnObj.Start, alpha);
							ep1 = DrawingPanel.GetRotatedPoint(ep1, lnObj.Start, alpha);
						}
						// Shifts the rotated points into drawing coordinates; the two earlier
						// steps depend on this coming last.
						stirrupSp = new PointF(m_Origin.X + stirrupSp.X, m_Origin.Y + stirrupSp.Y);
						stirrupEp = new PointF(m_Origin.X + stirrupEp.X, m_Origin.Y + stirrupEp.Y);
						sp1 = new PointF(m_Origin.X + sp1.X, m_Origin.Y + sp1.Y);
						ep1 = new PointF(m_Origin.X + ep1.X, m_Origin.Y + ep1.Y);

						drawing.AddLine(layer, lineType, stirrupSp, stirrupEp);
						drawing.AddLine(layer, lineType, sp1, ep1);
						// The Info flags close an end with a short cap joining the two outlines.
						if (lnObj.Info.ContainsKey("StartClose"))
							drawing.AddLine(layer, lineType, stirrupSp, sp1);
						if (lnObj.Info.ContainsKey("EndClose"))
							drawing.AddLine(layer, lineType, stirrupEp, ep1);
					}
					else
					{
						// Arcs become two concentric arcs, radius minus and plus 5, sharing the
						// center and angles.
						PointF position = new PointF(m_Origin.X + arcObj.Cx, m_Origin.Y + arcObj.Cy);
						drawing.AddArc(layer, lineType, position, arcObj.Radius - barDiameter / 2, arcObj.StartAngle, arcObj.EndAngle);
						drawing.AddArc(layer, lineType, position, arcObj.Radius + barDiameter / 2, arcObj.StartAngle, arcObj.EndAngle);
					}
				}
				#endregion

				#region 寸法線
				if (drawDimension)
				{
					layer = DxfLayerEnum.DIMENSION.ToString();
					float textHeight = m_Drawing.DimensionTextHeight;
					DimensionTextLocationEnum location = DimensionTextLocationEnum.Left;
					// Each dimension below is drawn only when its length is positive, so zero or
					// negative inputs leave no empty dimension. Argument 1 or 2 picks the row,
					// with 2 holding the totals.
					if (m_b > 0)
					{
						sp = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
						ep = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
						drawing.AddDimension(layer, DimensionSideEnum.Upper, 1, sp, ep,
							m_b.ToString(), m_TextStyle, textHeight, location);
					}
					if (m_CobbleStoneThickness > 0)
					{
						sp = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						ep = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 1, sp, ep,
							m_CobbleStoneThickness.ToString(), m_TextStyle, textHeight, location);
					}
					if (m_LevelingConcreteThickness > 0)
					{
						sp = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
						ep = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 1, sp, ep,
							m_LevelingConcreteThickness.ToString(), m_TextStyle, textHeight, location);
					}

					// m_h2 is dimensioned separately only when m_h1 is also positive; otherwise
					// only the row-2 total shows it.
					if ((m_h1 > 0) && (m_h2 > 0))
					{
						sp = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						ep = new PointF(m_Origin.X - m_b, m_Origin.Y);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 1, sp, ep,
							m_h2.ToString(), m_TextStyle, textHeight, location);
					}

					if (m_h1 > 0)
					{
						sp = new PointF(m_Origin.X - m_b, m_Origin.Y);
						ep = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 1, sp, ep,
							m_h1.ToString(), m_TextStyle, textHeight, location);
					}

					// Row 2 on the left gives the combined thickness, e.g. cobble 100 plus
					// leveling 50 is dimensioned as 150 from the cobble bottom to the footing
					// base.
					if (m_CobbleStoneThickness > 0 || m_LevelingConcreteThickness > 0)
					{
						sp = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						ep = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						string s = (m_CobbleStoneThickness + m_LevelingConcreteThickness).ToString();
						drawing.AddDimension(layer, DimensionSideEnum.Left, 2, sp, ep, s, m_TextStyle, textHeight, location);
					}

					if (m_h1 + m_h2 > 0)
					{
						sp = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						ep = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
						drawing.AddDimension(layer, DimensionSideEnum.Left, 2, sp, ep,
							(m_h1 + m_h2).ToString(), m_TextStyle, textHeight, location);
						// With a negative m_h1 the total m_h1 + m_h2 is smaller than m_h2, so the
						// gap from m_Origin.Y down to the top edge is added as its positive value
						// -m_h1.
						if (m_h1 < 0)
						{
							sp = new PointF(m_Origin.X - m_b, m_Origin.Y);
							ep = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
							drawing.AddDimension(layer, DimensionSideEnum.Left, 2, sp, ep,
								(-m_h1).ToString(), m_TextStyle, textHeight, location);
						}
					}

					// Right row 1 splits the footing height around the ground line at m_Origin.Y;
					// e.g. h2 = 500, h3 = 300, t = 300 leaves 200 below and 100 above the ground
					// line.
					if (m_h3 - m_h2 > 0)
					{
						sp = new PointF(m_Origin.X + m_b, m_Origin.Y);
						ep = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h3 - m_h2);
						string s = (m_h3 - m_h2).ToString();
						if ((m_h3 - m_h2) > 0) drawing.AddDimension(layer, DimensionSideEnum.Right, 1, sp, ep,
							s, m_TextStyle, textHeight, location);
					}
					else if (m_h3 + m_t - m_h2 > 0)
					{
						sp = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
						ep = new PointF(m_Origin.X + m_b, m_Origin.Y);
						string s = (m_h2 - m_h3).ToString();
						if ((m_h2 - m_h3) > 0) drawing.AddDimension(layer, DimensionSideEnum.Right, 1, sp, ep,
							s, m_TextStyle, textHeight, location);

						sp = new PointF(m_Origin.X + m_b, m_Origin.Y);
						ep = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
						s = (m_h3 + m_t - m_h2).ToString();
						if ((m_h3 + m_t - m_h2) > 0) drawing.AddDimension(layer, DimensionSideEnum.Right, 1, sp, ep,
							s, m_TextStyle, textHeight, location);
					}
					if (m_h3 > 0)
					{
						sp = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2);
						ep = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
						drawing.AddDimension(layer, DimensionSideEnum.Right, 2, sp, ep,
							m_h3.ToString(), m_TextStyle, textHeight, location);
					}
					if (m_t > 0)
					{
						sp = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
						ep = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
						drawing.AddDimension(layer, DimensionSideEnum.Right, 2, sp, ep,
							m_t.ToString(), m_TextStyle, textHeight, location);
					}

					// Shown when the top of m_t lies below the origin line.
					if (m_h2 - m_h3 - m_t > 0)
					{
						// e.g. h2 = 500, h3 = 300, t = 150: both row-1 branches above are skipped
						// and this adds a row-2 dimension of 50 from the top of m_t to the ground
						// line.
						sp = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
						ep = new PointF(m_Origin.X + m_b, m_Origin.Y);
						string s = (m_h2 - m_h3 - m_t).ToString();
						if ((m_h2 - m_h3 - m_t) > 0) drawing.AddDimension(layer, DimensionSideEnum.Right, 2, sp, ep,
							s, m_TextStyle, textHeight, location);
					}

					// Bottom dimensions sit at the lowest level, under the cobble and leveling
					// layers; m_B1 is centered on m_Origin.X and m_B2 follows it to the right.
					if (m_B1 > 0)
					{
						sp = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						ep = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						drawing.AddDimension(layer, DimensionSideEnum.Down, 1, sp, ep,
							m_B1.ToString(), m_TextStyle, textHeight, location);
					}
					if (m_B2 > 0)
					{
						sp = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						ep = new PointF(m_Origin.X + m_B1 / 2 + m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						drawing.AddDimension(layer, DimensionSideEnum.Down, 1, sp, ep,
							m_B2.ToString(), m_TextStyle, textHeight, location);
					}
				}
				#endregion

				// Reached only when every step above has succeeded; the local drawing is still
				// disposed in the finally block afterwards.
				m_Drawing.AddDrawing(drawing);
			}
			catch (Exception exc)
			{
				// Only the message is carried over, with the class and method name added, so the
				// original exception type and stack trace are not included.
				throw new ApplicationException(exc.Message + "(" + m_ClassName + ".DrawBetaLn)");
			}
			finally
			{
				// Runs on success and on failure; the lists are only local references, so clearing
				// them affects nothing outside this method.
				if (drawing != null) drawing.Dispose();
				upperMainBars = null;
				lowerMainBars = null;
				midStrips = null;
				stirrupLines = null;
			}
		}
	}
}
