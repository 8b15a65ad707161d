/*
 * Builds a 2D cross-section drawing of a footing made of a narrow stem on a wider base, together
 * with its ground lines, sub-base layers, reinforcement and, optionally, dimensions. All
 * coordinates are offsets from m_Origin, which is the ground level on the stem's vertical
 * centreline, with Y growing upward. The stem top sits at +m_h1, the base bottom at -m_h2, and the
 * base top at -m_h2 + m_t. DrawNunoTi collects every entity in a local SYRALIO.Drawing and passes
 * it to m_Drawing.AddDrawing. It disposes the local drawing in finally. Any exception is rethrown
 * as an ApplicationException with the class and method name appended.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;//MessageBox
using System.Xml;//XmlDocument
using System.Data.OleDb;
using System.Security;
using SYRALIO;
namespace FootingDesigner
{
	public partial class Footing : IDisposable
	{
		/// <summary>
		/// Draws the full section in a fixed order: outline, ground, sub-base layers, bar sections,
		/// bar lines, then dimensions. Bar positions come from the Get*Points and Get*Lines
		/// helpers, which return coordinates relative to m_Origin. When drawDimension is false,
		/// only the dimension block is skipped.
		/// </summary>
		private void DrawNunoTi(bool drawDimension)
		{
			// These locals are declared outside the try block so that finally can reach them
			// whether drawing succeeds or throws.
			SYRALIO.Drawing drawing = null;
			List<SYRALIO.PointObject> upperMainBars = null;
			List<SYRALIO.PointObject> lowerMainBars = null;
			List<SYRALIO.PointObject> midBars = null;
			ArrayList links = null;
			List<SYRALIO.PointObject> transmissionBars = null;
			ArrayList baseBars = null;
			try
			{
				drawing = new SYRALIO.Drawing();
				//立上りの外形線
				PointF startPoint = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
				// Top edge of the stem. With origin (0,0), m_b = 300 and m_h1 = 400, it runs from
				// (-150,400) to (150,400).
				PointF endPoint = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				// The stem sides start at the base top, not at ground level. For example, m_h2 =
				// 600 and m_t = 250 give Y = -350.
				startPoint = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 + m_t);
				endPoint = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				startPoint = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2 + m_t);
				endPoint = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				//ベース上端の外形線
				startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2 + m_t);
				// The base top is drawn only outside the stem, from each outer base edge to the
				// stem face, so no line crosses the stem.
				endPoint = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 + m_t);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				startPoint = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2 + m_t);
				endPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y - m_h2 + m_t);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				//ベース側面・下端の外形線
				startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2);
				// The base sides span from the base bottom (-m_h2) up to the base top (-m_h2 +
				// m_t).
				endPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2 + m_t);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				startPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y - m_h2);
				endPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y - m_h2 + m_t);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				// The bottom edge spans the full base width m_B.
				startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2);
				endPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y - m_h2);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				//地盤線（右側はΔSだけ高い）
				startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y);
				// The left ground line sits at origin height. Like the base top, it stops at the
				// stem face.
				endPoint = new PointF(m_Origin.X - m_b / 2, m_Origin.Y);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				// The right ground line is raised by m_DeltaS, so a positive value draws the right
				// side higher.
				startPoint = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_DeltaS);
				endPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y + m_DeltaS);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				//地盤面のハッチング
				startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - 40);
				// Each hatch stroke is a 45° diagonal with a 40-unit run and a 40-unit rise,
				// ending on the left ground line. The loop adds four more strokes 20 units apart,
				// giving five strokes whose starts run from -m_B/2 to -m_B/2 + 80.
				endPoint = new PointF(startPoint.X + 40, m_Origin.Y);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				for (int i = 0; i < 4; i++)
				{
					startPoint = new PointF(startPoint.X + 20, startPoint.Y);
					endPoint = new PointF(endPoint.X + 20, endPoint.Y);
					drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				}
				startPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y + m_DeltaS);
				// The right-side hatching mirrors the left. It starts at the raised right ground
				// line (Y = m_DeltaS) and steps leftward.
				endPoint = new PointF(startPoint.X - 40, startPoint.Y - 40);
				drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				for (int i = 0; i < 4; i++)
				{
					startPoint = new PointF(startPoint.X - 20, startPoint.Y);
					endPoint = new PointF(endPoint.X - 20, endPoint.Y);
					drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
				}
				//捨てコンクリート
				if (m_LevelingConcreteThickness > 0)
				{
					// The leveling layer is m_LevelingConcreteExtLength wider than the base on
					// each side. With m_B = 1000 and an extension of 50, it starts at X = -550 and
					// is 1100 wide.
					startPoint = new PointF(m_Origin.X - m_B / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2);
					SizeF size = new SizeF(m_B + 2 * m_LevelingConcreteExtLength, m_LevelingConcreteThickness);
					drawing.AddRectangle(m_Layer, m_LineType, startPoint, size, RectangleDiagonalEnum.LeftBottomRightTop, string.Empty);
				}
				//割栗
				if (m_CobbleStoneThickness > 0)
				{
					// The cobble layer sits below the leveling layer, so its Y subtracts the
					// leveling thickness. It also reuses the leveling extension length for its
					// width.
					startPoint = new PointF(m_Origin.X - m_B / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
					SizeF size = new SizeF(m_B + 2 * m_LevelingConcreteExtLength, m_CobbleStoneThickness);
					drawing.AddRectangle(m_Layer, m_LineType, startPoint, size, RectangleDiagonalEnum.LeftBottomRightTop, string.Empty);

					// Each cobble stroke rises from the bottom of the cobble layer to its top,
					// with a horizontal run of thickness/4. Strokes start at the base edge, not at
					// the extended layer edge.
					startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
					endPoint = new PointF(startPoint.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
					drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
					// Strokes repeat every 100 units while the previous end X is below m_B/2 -
					// 100. With m_B = 1000 and a thickness of 100, ends fall at -475, -375, …,
					// 425, giving ten strokes.
					while (endPoint.X < m_Origin.X + m_B / 2 - 100)
					{
						startPoint = new PointF(startPoint.X + 100, startPoint.Y);
						endPoint = new PointF(endPoint.X + 100, endPoint.Y);
						drawing.AddLine(m_Layer, m_LineType, startPoint, endPoint);
					}
				}
				//上端主筋
				string layerName = DxfLayerEnum.BAR.ToString();
				string lineType = SYRALIO.LineTypeEnum.CONTINUOUS.ToString();
				// Bar sections go on the BAR layer as continuous circles. The helper points are
				// relative, so m_Origin is added to each one. Main bars use radius 10.
				upperMainBars = GetUpperMainBarPoints();
				for (int i = 0; i < upperMainBars.Count; i++)
				{
					SYRALIO.PointObject point = upperMainBars[i];
					PointF circleCenter = new PointF(m_Origin.X + point.X, m_Origin.Y + point.Y);
					drawing.AddCircle(layerName, lineType, circleCenter, 10);
				}
				//下端主筋
				lowerMainBars = GetLowerMainBarPoints();
				for (int i = 0; i < lowerMainBars.Count; i++)
				{
					SYRALIO.PointObject point = lowerMainBars[i];
					PointF circleCenter = new PointF(m_Origin.X + point.X, m_Origin.Y + point.Y);
					drawing.AddCircle(layerName, lineType, circleCenter, 10);
				}
				//腹筋
				midBars = GetMidBarPoints();
				// Mid bars and transmission bars use the smaller radius of 7.
				for (int i = 0; i < midBars.Count; i++)
				{
					SYRALIO.PointObject point = midBars[i];
					PointF circleCenter = new PointF(m_Origin.X + point.X, m_Origin.Y + point.Y);
					drawing.AddCircle(layerName, lineType, circleCenter, 7);
				}
				//配力筋
				transmissionBars = GetTransmitBarPoints();
				for (int i = 0; i < transmissionBars.Count; i++)
				{
					SYRALIO.PointObject point = transmissionBars[i];
					PointF circleCenter = new PointF(m_Origin.X + point.X, m_Origin.Y + point.Y);
					drawing.AddCircle(layerName, lineType, circleCenter, 7);
				}
				//スターラップ
				layerName = DxfLayerEnum.LINEARBAR.ToString();
				// Any element that is not a LineObject is cast with `as` and treated as an
				// ArcObject.
				links = GetStirrupLines();
				for (int i = 0; i < links.Count; i++)
				{
					// Each bar line is drawn as two parallel outlines, 5 units either side of its
					// centreline, which shows a bar 10 units thick.
					float stirrupDiameter = 10;
					if (links[i] is SYRALIO.LineObject)
					{
						SYRALIO.LineObject link = links[i] as SYRALIO.LineObject;
						// The outlines are first laid out horizontally from (Sx, Sy) along the
						// bar's length. They are then rotated about link.Start by its angle, so
						// one routine handles bars at any slope. Rotation is skipped when the
						// angle is 0.
						startPoint = new PointF(link.Sx, link.Sy - stirrupDiameter / 2);
						endPoint = new PointF(link.Sx + link.GetLength(), link.Sy - stirrupDiameter / 2);
						PointF startPoint2 = new PointF(link.Sx, link.Sy + stirrupDiameter / 2);
						PointF endPoint2 = new PointF(link.Sx + link.GetLength(), link.Sy + stirrupDiameter / 2);
						float angle = link.GetAngle(link.Start);
						if (angle != 0)
						{
							startPoint = DrawingPanel.GetRotatedPoint(startPoint, link.Start, angle);
							endPoint = DrawingPanel.GetRotatedPoint(endPoint, link.Start, angle);
							startPoint2 = DrawingPanel.GetRotatedPoint(startPoint2, link.Start, angle);
							endPoint2 = DrawingPanel.GetRotatedPoint(endPoint2, link.Start, angle);
						}
						// m_Origin is added only after rotation, because link.Start is in the same
						// relative frame as the unrotated points.
						startPoint = new PointF(m_Origin.X + startPoint.X, m_Origin.Y + startPoint.Y);
						endPoint = new PointF(m_Origin.X + endPoint.X, m_Origin.Y + endPoint.Y);
						startPoint2 = new PointF(m_Origin.X + startPoint2.X, m_Origin.Y + startPoint2.Y);
						endPoint2 = new PointF(m_Origin.X + endPoint2.X, m_Origin.Y + endPoint2.Y);
						drawing.AddLine(layerName, lineType, startPoint, endPoint);
						drawing.AddLine(layerName, lineType, startPoint2, endPoint2);
						// A "StartClose" or "EndClose" key in Info caps that end with a line
						// joining the two outlines. Otherwise that end stays open.
						if (link.Info.ContainsKey("StartClose")) drawing.AddLine(layerName, lineType, startPoint, startPoint2);
						if (link.Info.ContainsKey("EndClose")) drawing.AddLine(layerName, lineType, endPoint, endPoint2);
					}
					else
					{
						SYRALIO.ArcObject link = links[i] as SYRALIO.ArcObject;
						PointF center = new PointF(m_Origin.X + link.Cx, m_Origin.Y + link.Cy);
						// An arc becomes two concentric arcs at Radius - 5 and Radius + 5, sharing
						// the same start and end angles.
						drawing.AddArc(layerName, lineType, center, link.Radius - stirrupDiameter / 2, link.StartAngle, link.EndAngle);
						drawing.AddArc(layerName, lineType, center, link.Radius + stirrupDiameter / 2, link.StartAngle, link.EndAngle);
					}
				}
				//ベース筋
				layerName = DxfLayerEnum.LINEARBAR.ToString();
				// Base bars use the same double-outline treatment as the stirrups, including
				// rotation, end caps and arcs, on the same LINEARBAR layer.
				baseBars = GetBaseBarLines();
				for (int i = 0; i < baseBars.Count; i++)
				{
					float stirrupDiameter = 10;
					if (baseBars[i] is SYRALIO.LineObject)
					{
						SYRALIO.LineObject baseBar = baseBars[i] as SYRALIO.LineObject;
						startPoint = new PointF(baseBar.Sx, baseBar.Sy - stirrupDiameter / 2);
						endPoint = new PointF(baseBar.Sx + baseBar.GetLength(), baseBar.Sy - stirrupDiameter / 2);
						PointF startPoint2 = new PointF(baseBar.Sx, baseBar.Sy + stirrupDiameter / 2);
						PointF endPoint2 = new PointF(baseBar.Sx + baseBar.GetLength(), baseBar.Sy + stirrupDiameter / 2);
						float angle = baseBar.GetAngle(baseBar.Start);
						if (angle != 0)
						{
							startPoint = DrawingPanel.GetRotatedPoint(startPoint, baseBar.Start, angle);
							endPoint = DrawingPanel.GetRotatedPoint(endPoint, baseBar.Start, angle);
							startPoint2 = DrawingPanel.GetRotatedPoint(startPoint2, baseBar.Start, angle);
							endPoint2 = DrawingPanel.GetRotatedPoint(endPoint2, baseBar.Start, angle);
						}
						startPoint = new PointF(m_Origin.X + startPoint.X, m_Origin.Y + startPoint.Y);
						endPoint = new PointF(m_Origin.X + endPoint.X, m_Origin.Y + endPoint.Y);
						startPoint2 = new PointF(m_Origin.X + startPoint2.X, m_Origin.Y + startPoint2.Y);
						endPoint2 = new PointF(m_Origin.X + endPoint2.X, m_Origin.Y + endPoint2.Y);
						drawing.AddLine(layerName, lineType, startPoint, endPoint);
						drawing.AddLine(layerName, lineType, startPoint2, endPoint2);
						if (baseBar.Info.ContainsKey("StartClose")) drawing.AddLine(layerName, lineType, startPoint, startPoint2);
						if (baseBar.Info.ContainsKey("EndClose")) drawing.AddLine(layerName, lineType, endPoint, endPoint2);
					}
					else
					{
						SYRALIO.ArcObject baseBar = baseBars[i] as SYRALIO.ArcObject;
						PointF center = new PointF(m_Origin.X + baseBar.Cx, m_Origin.Y + baseBar.Cy);
						drawing.AddArc(layerName, lineType, center, baseBar.Radius - stirrupDiameter / 2, baseBar.StartAngle, baseBar.EndAngle);
						drawing.AddArc(layerName, lineType, center, baseBar.Radius + stirrupDiameter / 2, baseBar.StartAngle, baseBar.EndAngle);
					}
				}
				//寸法線
				if (drawDimension)
				{
					// Text height comes from the target m_Drawing. Each dimension below is added
					// only when its measured value is positive, so zero-size parts get no
					// dimension.
					layerName = DxfLayerEnum.DIMENSION.ToString();
					float textHeight = m_Drawing.DimensionTextHeight;
					SYRALIO.DimensionTextLocationEnum textLocation = SYRALIO.DimensionTextLocationEnum.Middle;
					//立上り幅
					if (m_b > 0)
					{
						startPoint = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
						endPoint = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
						// The stem width is dimensioned along the stem top, on the Top side.
						drawing.AddDimension(layerName, SYRALIO.DimensionSideEnum.Top, 1, startPoint, endPoint, m_b.ToString(), m_TextStyle, textHeight, textLocation);
					}
					//割栗厚
					if (m_CobbleStoneThickness > 0)
					{
						// The left-side chain at level 1 stacks cobble, leveling, m_h2 and m_h1
						// from bottom to top, all measured on the X = -m_B/2 line.
						startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						// `+ -m_h2` is the same as `- m_h2`. This endpoint is the top of the
						// cobble layer.
						endPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y + -m_h2 - m_LevelingConcreteThickness);
						drawing.AddDimension(layerName, SYRALIO.DimensionSideEnum.Left, 1, startPoint, endPoint, m_CobbleStoneThickness.ToString(), m_TextStyle, textHeight, textLocation);
					}
					//捨てコンクリート厚
					if (m_LevelingConcreteThickness > 0)
					{
						startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
						endPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2);
						drawing.AddDimension(layerName, DimensionSideEnum.Left, 1, startPoint, endPoint, m_LevelingConcreteThickness.ToString(), m_TextStyle, textHeight, textLocation);
					}
					//根入れ深さ(h2)
					if (m_h2 > 0)
					{
						startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2);
						endPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y);
						drawing.AddDimension(layerName, DimensionSideEnum.Left, 1, startPoint, endPoint, m_h2.ToString(), m_TextStyle, textHeight, textLocation);
					}
					//地盤面から立上り天端までの高さ(h1)
					if (m_h1 > 0)
					{
						startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y);
						endPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y + m_h1);
						drawing.AddDimension(layerName, DimensionSideEnum.Left, 1, startPoint, endPoint, m_h1.ToString(), m_TextStyle, textHeight, textLocation);
					}
					//割栗+捨てコンクリート厚
					if (m_CobbleStoneThickness > 0 || m_LevelingConcreteThickness > 0)
					{
						// The combined sub-base thickness goes at level 2, not the level 1 used by
						// its two parts. For example, cobble 100 plus leveling 50 gives the text
						// "150".
						startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						endPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2);
						string t = (m_CobbleStoneThickness + m_LevelingConcreteThickness).ToString();
						drawing.AddDimension(layerName, DimensionSideEnum.Left, 2, startPoint, endPoint, t, m_TextStyle, textHeight, textLocation);
					}
					//基礎下端から立上り天端までの高さ(h1+h2)
					if (m_h1 + m_h2 > 0)
					{
						// The overall height m_h1 + m_h2, from base bottom to stem top, is also
						// placed at level 2.
						startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2);
						endPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y + m_h1);
						drawing.AddDimension(layerName, DimensionSideEnum.Left, 2, startPoint, endPoint, (m_h1 + m_h2).ToString(), m_TextStyle, textHeight, textLocation);
					}
					//ベース厚
					if (m_t > 0)
					{
						// The right-side chain at level 1 gives the base thickness, the depth from
						// base top to ground, and the ground step m_DeltaS.
						startPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y - m_h2);
						endPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y - m_h2 + m_t);
						drawing.AddDimension(layerName, DimensionSideEnum.Right, 1, startPoint, endPoint, m_t.ToString(), m_TextStyle, textHeight, textLocation);
					}
					//ベース上端から地盤面までの高さ(h2-t)
					if (m_h2 > m_t)
					{
						// Drawn only when m_h2 > m_t. With m_h2 = 600 and m_t = 250, it shows 350,
						// spanning Y = -350 to 0.
						startPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y - m_h2 + m_t);
						endPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y);
						drawing.AddDimension(layerName, DimensionSideEnum.Right, 1, startPoint, endPoint, (m_h2 - m_t).ToString(), m_TextStyle, textHeight, textLocation);
					}
					//左右の地盤面の段差(ΔS)
					if (m_DeltaS > 0)
					{
						startPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y);
						endPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y + m_DeltaS);
						drawing.AddDimension(layerName, DimensionSideEnum.Right, 1, startPoint, endPoint, m_DeltaS.ToString(), m_TextStyle, textHeight, textLocation);
					}
					//ベース幅
					if (m_B > 0)
					{
						// The base width is measured at the bottom of the cobble layer, which is
						// the lowest drawn line, so it sits below everything else.
						startPoint = new PointF(m_Origin.X - m_B / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						endPoint = new PointF(m_Origin.X + m_B / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						drawing.AddDimension(layerName, DimensionSideEnum.Bottom, 1, startPoint, endPoint, m_B.ToString(), m_TextStyle, textHeight, textLocation);
					}
				}
				// This must run inside try, before finally disposes the local drawing.
				m_Drawing.AddDrawing(drawing);
			}
			catch (System.Exception err)
			{ throw new System.ApplicationException(err.Message + "(" + m_ClassName + ".DrawNunoTi)"); }
			finally
			{
				// This cleanup runs on success and on failure alike.
				if (drawing != null) drawing.Dispose();
				upperMainBars = null;
				lowerMainBars = null;
				midBars = null;
				links = null;
				transmissionBars = null;
				baseBars = null;
			}
		}
		/// <summary>
		/// Uses the same convention as DrawNunoTi: an exception is rethrown with "(" + m_ClassName
		/// + ".DrawNunoL)" appended to its message.
		/// </summary>
		private void DrawNunoL(bool drawDimension)
		{
			try
			{ }
			catch (System.Exception err)
			{ throw new System.ApplicationException(err.Message + "(" + m_ClassName + ".DrawNunoL)"); }
		}
		/// <summary>
		/// Uses the same wrapping convention, tagging any error with ".DrawNunoTn".
		/// </summary>
		private void DrawNunoTn(bool drawDimension)
		{
			try
			{ }
			catch (System.Exception err)
			{ throw new System.ApplicationException(err.Message + "(" + m_ClassName + ".DrawNunoTn)"); }
			finally
			{ }
		}
	}
}
