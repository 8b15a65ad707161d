/*
 * Builds a single cross-section drawing of a footing and adds it to m_Drawing. The drawing holds
 * the beam outline, the sloped footing outline, optional leveling-concrete and cobble-stone layers
 * with hatch strokes, bar circles, stirrups as double lines or arcs, and optional dimensions.
 * Every coordinate is an offset from m_Origin, and bar and stirrup geometry from the Get…Points
 * and GetStirrupLines helpers is shifted the same way. Any failure is rethrown as an
 * ApplicationException tagged with the class and method name, and the local drawing is disposed in
 * finally on both paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Management;

using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// Footing の概要の説明です。
	/// </summary>
	public partial class Footing: System.IDisposable
	{
		#region Methods

		/// <summary>
		/// Vertical layout relative to m_Origin: the beam top sits at +m_h1, the footing bottom at
		/// -m_h2, the top of the sloped edge at -m_h2+m_h3, and the beam sides stop m_t above that;
		/// drawDimension only controls whether the dimension block runs.
		/// </summary>
		private void DrawBetaI(bool drawDimension)
		{
			// Declared outside try so that finally can dispose the drawing and clear the lists
			// whether or not drawing succeeded.
			SYRALIO.Drawing dwg = null;
			List<PointObject> mainBarPoints = null;
			List<PointObject> lowerMainBarPoints = null;
			List<PointObject> midBarPoints = null;
			ArrayList stirrupLines = null;

			try
			{
				//==========
				//Initalize
				//==========

				dwg = new SYRALIO.Drawing();

				//====================
				//Get Drawing Lines
				//====================

				//Beam Lines
				PointF p1, p2;
				// Top edge of the beam, m_b wide and centred on the origin's X.
				p1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
				p2 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				// Each beam side drops from the top edge to m_t above the footing's sloped top
				// (-m_h2+m_h3+m_t).
				p1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t);
				p2 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				p1 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t);
				p2 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				// Ground lines at the beam-side bottom run from a fixed 500 left and right of
				// centre to the beam faces; with m_b = 400 the left one spans -500 to -200.
				p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 + m_t);
				p2 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				p1 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t);
				p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 + m_t);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				//Column Lines

				p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3);
				// Footing outline: flat at height m_h3 out to B1/2+B2, sloping down to the bottom
				// corners at ±B1/2, then across the bottom; with B1 = 1000 and B2 = 300 the left
				// slope runs from x = -800 down to x = -500.
				p2 = new PointF(m_Origin.X - (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				p1 = new PointF(m_Origin.X - (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
				p2 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				p1 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
				p2 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
				p2 = new PointF(m_Origin.X + (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				p1 = new PointF(m_Origin.X + (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
				p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3);
				dwg.AddLine(m_Layer, m_LineType, p1, p2);

				//Leveling Concrete Lines
				if (m_LevelingConcreteThickness > 0.0f)
				{
					// The leveling-concrete rectangle starts at the footing bottom and is B1 wide
					// plus the extension length on each side.
					PointF levelingConcrete_StartP = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2);
					SizeF levelingConcrete_Sz = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_LevelingConcreteThickness);
					dwg.AddRectangle(m_Layer, m_LineType, levelingConcrete_StartP, levelingConcrete_Sz, SYRALIO.RectangleDiagonalEnum.BackSlash, string.Empty);	
				}

				//Cobble Stone Lines
				if (m_CobbleStoneThickness > 0.0f)
				{
					// The cobble rectangle starts one leveling thickness lower so the two layers
					// stack; it reuses the leveling-concrete extension length for its width.
					PointF coblleStone_StartP = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
					SizeF coblleStone_Sz = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_CobbleStoneThickness);
					dwg.AddRectangle(m_Layer, m_LineType, coblleStone_StartP, coblleStone_Sz, SYRALIO.RectangleDiagonalEnum.BackSlash, string.Empty);	

					// Hatch strokes across the cobble layer, each rising from its bottom to its
					// top and leaning right by a quarter of the thickness, spaced 60 apart and
					// limited to the beam width m_b.
					p1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
					p2 = new PointF(p1.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
					dwg.AddLine(m_Layer, m_LineType, p1, p2);

					// Tested after each stroke: with m_b = 400 and thickness 100, p2.X goes -175,
					// -115, … 125, 185, and the loop stops at 185, giving 7 strokes.
					while (p2.X < m_Origin.X + m_b / 2 - 60) 
					{
						p1 = new PointF(p1.X + 60, p1.Y);
						p2 = new PointF(p2.X + 60, p2.Y);
						dwg.AddLine(m_Layer, m_LineType, p1, p2);
					}

					//------------------ Cobble Stone Form ------------------//

					if (m_B2 > 0)
					{
						// With a slope and a cobble layer thinner than m_h3, the line one cobble
						// thickness below the slope top runs in from x = -500 and ends where it
						// meets the sloped edge.
						if (m_h3 > m_CobbleStoneThickness)
						{
							p1 = new PointF(m_Origin.X - m_B1 / 2 - m_B2, m_Origin.Y - m_h2 + m_h3);
							p2 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
							SYRALIO.LineObject lo = new LineObject(p1, p2);

							float pickY = m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness;
							// GetX gives the X where the slope line reaches pickY; with B1 = 1000,
							// B2 = 300, m_h3 = 300 and thickness 100 that is 200 above the bottom,
							// so x = -700 relative to centre. A NaN result means no intersection,
							// and the line is skipped.
							float pickX = lo.GetX(pickY);
							if (!pickX.Equals(Single.NaN))
							{
								p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
								p2 = new PointF(pickX, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
								dwg.AddLine(m_Layer, m_LineType, p1, p2);
							}

							p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
							p2 = new PointF(m_Origin.X + m_B1 / 2 + m_B2, m_Origin.Y - m_h2 + m_h3);
							lo = new LineObject(p1, p2);

							// m_h1 - m_h1 cancels, so this is the same level as the left side's
							// pickY.
							pickY = m_Origin.Y + (m_h1 - m_h1 - m_h2 + m_h3) - m_CobbleStoneThickness;
							pickX = lo.GetX(pickY);
							if (!pickX.Equals(Single.NaN))
							{
								p1 = new PointF(pickX, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
								p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness); 
								dwg.AddLine(m_Layer, m_LineType, p1, p2);
							}
						}
						else
						{
							// When the cobble layer is at least m_h3 thick, the line stops at the
							// outer edge of the leveling extension instead of meeting the slope.
							p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							p2 = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							dwg.AddLine(m_Layer, m_LineType, p1, p2);
							p1 = new PointF(m_Origin.X + m_B1 / 2 + m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							dwg.AddLine(m_Layer, m_LineType, p1, p2);
						}
					}
					else
					{
						if (m_h3 > m_CobbleStoneThickness)
						{

							// Without a slope (m_B2 ≤ 0) the footing side is vertical at ±B1/2, so
							// the line ends there.
							p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							p2 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							dwg.AddLine(m_Layer, m_LineType, p1, p2);
							p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness); 
							dwg.AddLine(m_Layer, m_LineType, p1, p2);
						}
						else
						{
							p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							p2 = new PointF(m_Origin.X -  m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							dwg.AddLine(m_Layer, m_LineType, p1, p2);
							p1 = new PointF(m_Origin.X + m_B1 / 2 + m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
							dwg.AddLine(m_Layer, m_LineType, p1, p2);
						}
					}

					// Hatch for the band between that line and the slope top, stepping 100 from x
					// = -500 until just short of the beam's left face.
					p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
					p2 = new PointF(p1.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 + m_h3);
					dwg.AddLine(m_Layer, m_LineType, p1, p2);

					while (p2.X < m_Origin.X - m_b / 2 -100)
					{
						p1 = new PointF(p1.X + 100, p1.Y);
						p2 = new PointF(p2.X + 100, p2.Y);
						dwg.AddLine(m_Layer, m_LineType, p1, p2);
					}

					// The right-hand band starts 100 beyond the beam's right face and stops near
					// the fixed +500 edge.
					p1 = new PointF(m_Origin.X + m_b / 2 + 100, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
					p2 = new PointF(p1.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 + m_h3);
					dwg.AddLine(m_Layer, m_LineType, p1, p2);

					while (p2.X < m_Origin.X + 500 - 100) 
					{
						p1 = new PointF(p1.X + 100, p1.Y);
						p2 = new PointF(p2.X + 100, p2.Y);
						dwg.AddLine(m_Layer, m_LineType, p1, p2);
					}

					//------------------ Cobble Stone Form ------------------//
				}

				//Bar Points

				string layerName = DxfLayerEnum.BAR.ToString();
				// Bars and stirrups go on their own layers with a continuous line type, apart from
				// the outline's m_Layer/m_LineType.
				string lineTypeName = LineTypeEnum.Continuous.ToString();

				// Bar positions are relative to the origin; upper and lower main bars are drawn
				// with size 10 and middle bars with size 7.
				mainBarPoints = GetUpperMainBarPoints();
				for(int i = 0; i < mainBarPoints.Count; i++)
				{
					PointObject po = mainBarPoints[i];
					PointF p = new PointF(m_Origin.X + po.X, m_Origin.Y + po.Y);
					dwg.AddCircle(layerName, lineTypeName, p, 10);
				}

				lowerMainBarPoints = GetLowerMainBarPoints();
				for(int i = 0; i < lowerMainBarPoints.Count; i++)
				{
					PointObject po = lowerMainBarPoints[i];
					PointF p = new PointF(m_Origin.X + po.X, m_Origin.Y + po.Y);
					dwg.AddCircle(layerName, lineTypeName, p, 10);
				}

				midBarPoints = GetMidBarPoints();
				for(int i = 0; i < midBarPoints.Count; i++)
				{
					PointObject po = midBarPoints[i];
					PointF p = new PointF(m_Origin.X + po.X, m_Origin.Y + po.Y);
					dwg.AddCircle(layerName, lineTypeName, p, 7);
				}


				//Stirrup Lines
				layerName = DxfLayerEnum.LINEARBAR.ToString();
				// Each stirrup piece is either a LineObject or an ArcObject and is drawn as a pair
				// of parallel strokes dia apart, so the bar shows its thickness.
				stirrupLines = GetStirrupLines();
				for(int i = 0; i < stirrupLines.Count; i++)
				{
					float dia = 10;

					LineObject lineObject = stirrupLines[i] as LineObject;
					ArcObject arcObject = stirrupLines[i] as ArcObject;

					if (lineObject != null)
					{
						//Back Line
						PointF backP1 = new PointF(lineObject.Sx, lineObject.Sy - dia / 2);
						// Both strokes are first built horizontal from the line's start with the
						// line's length, offset ±dia/2 in Y.
						PointF backP2 = new PointF(lineObject.Sx + lineObject.GetLength(), lineObject.Sy - dia / 2);

						//Front Line
						PointF frontP1 = new PointF(lineObject.Sx, lineObject.Sy + dia / 2);
						PointF frontP2 = new PointF(lineObject.Sx + lineObject.GetLength(), lineObject.Sy + dia / 2);

						//Line Rotation
						float angle = lineObject.GetAngle(lineObject.Start);
						// The horizontal pair is then rotated about the line's own start to the
						// line's angle; the origin offset is applied only afterwards, because the
						// rotation centre is in origin-relative coordinates.
						if (angle != 0)
						{
							backP1 = DrawingPanel.GetRotatedPoint(backP1, lineObject.Start, angle);
							backP2 = DrawingPanel.GetRotatedPoint(backP2, lineObject.Start, angle);
							frontP1 = DrawingPanel.GetRotatedPoint(frontP1, lineObject.Start, angle);
							frontP2 = DrawingPanel.GetRotatedPoint(frontP2, lineObject.Start, angle);
						}

						backP1 = new PointF(m_Origin.X + backP1.X, m_Origin.Y + backP1.Y);
						backP2 = new PointF(m_Origin.X + backP2.X, m_Origin.Y + backP2.Y);
						frontP1 = new PointF(m_Origin.X + frontP1.X, m_Origin.Y + frontP1.Y);
						frontP2 = new PointF(m_Origin.X + frontP2.X, m_Origin.Y + frontP2.Y);

						dwg.AddLine(layerName, lineTypeName, backP1, backP2);
						dwg.AddLine(layerName, lineTypeName, frontP1, frontP2);

						// The Info keys StartClose and EndClose add a cap joining the two strokes
						// at that end.
						if (lineObject.Info.ContainsKey("StartClose"))
							dwg.AddLine(layerName, lineTypeName, backP1, frontP1);
    
						if (lineObject.Info.ContainsKey("EndClose"))
							dwg.AddLine(layerName, lineTypeName, backP2, frontP2);
					}
					else
					{
						PointF p = new PointF(m_Origin.X + arcObject.Cx, m_Origin.Y + arcObject.Cy);
						
						// Arcs become two concentric arcs with radius ±dia/2 and the same start
						// and end angles.
						dwg.AddArc(layerName, lineTypeName, p, arcObject.Radius - dia / 2, 
							arcObject.StartAngle, arcObject.EndAngle);
						dwg.AddArc(layerName, lineTypeName, p, arcObject.Radius + dia / 2, 
							arcObject.StartAngle, arcObject.EndAngle);
					}
				}

				//============
				//Dimension
				//============
				if (drawDimension)
				{
					layerName = DxfLayerEnum.DIMENSION.ToString();
					// The arrow size is tied to the drawing's dimension text height.
					float arrowSize = this.m_Drawing.DimensionTextHeight;
					DimensionTextLocationEnum textAlign = DimensionTextLocationEnum.Outside;
					
					//W and D (Beam Section)
					if (m_b > 0.0f)
					{
						p1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
						p2 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
						dwg.AddDimension(layerName, DimensionSideEnum.Above, 1, p1, p2, m_b.ToString(), this.m_TextStyle, arrowSize, textAlign);
					}

					//tk, tv, h (Left Half

					if (m_CobbleStoneThickness > 0.0f)
					{
						// Left-side dimensions sit at x = -m_b. Level 1 chains cobble, leveling,
						// m_h2 and m_h1 upward, and level 2 gives the foundation total and
						// m_h1+m_h2.
						p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						p2 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);

						dwg.AddDimension(layerName, DimensionSideEnum.Left, 1, p1, p2, m_CobbleStoneThickness.ToString(), this.m_TextStyle,  arrowSize, textAlign);
					}

					if (m_LevelingConcreteThickness > 0.0f)
					{
						p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
						p2 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						dwg.AddDimension(layerName, DimensionSideEnum.Left, 1, p1, p2, m_LevelingConcreteThickness.ToString(), this.m_TextStyle,  arrowSize, textAlign);
					}

					if (m_h2 > 0.0f)
					{
						p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						p2 = new PointF(m_Origin.X - m_b, m_Origin.Y);
						dwg.AddDimension(layerName, DimensionSideEnum.Left, 1, p1, p2, m_h2.ToString(), this.m_TextStyle,  arrowSize, textAlign);
					}

					if (m_h1 > 0.0f)
					{
						p1 = new PointF(m_Origin.X - m_b, m_Origin.Y);
						p2 = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
						dwg.AddDimension(layerName, DimensionSideEnum.Left, 1, p1, p2, m_h1.ToString(), this.m_TextStyle,  arrowSize, textAlign);
					}

					if (m_CobbleStoneThickness > 0.0f || m_LevelingConcreteThickness > 0.0f)
					{
						p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						p2 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						string sumText = (m_CobbleStoneThickness + m_LevelingConcreteThickness).ToString();
						dwg.AddDimension(layerName, DimensionSideEnum.Left, 2, p1, p2, sumText, this.m_TextStyle, arrowSize, textAlign);
					}

					if (m_h1 + m_h2 > 0.0f)
					{
						p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
						p2 = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
						dwg.AddDimension(layerName, DimensionSideEnum.Left, 2, p1, p2, (m_h1 + m_h2).ToString(), this.m_TextStyle,  arrowSize, textAlign);
					}

					
					//tk, tv, h (Right Half)

					if (m_h3 - m_h2 > 0.0f)
					{
						// Right-side level 1, at x = +m_b: if the slope top is above the origin, a
						// single dimension from the origin up to it.
						p1 = new PointF(m_Origin.X + m_b, m_Origin.Y);
						p2 = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h3 - m_h2);
						string sHeight = (m_h3 - m_h2).ToString();
						if (m_h3 - m_h2 > 0.0f) dwg.AddDimension(layerName, DimensionSideEnum.Right, 1, p1, p2, sHeight, this.m_TextStyle,  arrowSize, textAlign);
					}
					else if (m_h3 + m_t - m_h2 > 0.0f)
					{
						// Otherwise, when the beam-side bottom is still above the origin, there
						// are two pieces: slope top up to origin, then origin up to beam-side
						// bottom. With m_h2 = 500, m_h3 = 300 and m_t = 300 these read 200 and
						// 100; the inner guard skips a zero-length piece when m_h2 equals m_h3.
						p1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
						p2 = new PointF(m_Origin.X + m_b, m_Origin.Y);
						string sHeight = (m_h2 - m_h3).ToString();
						if (m_h2 - m_h3 > 0.0f) dwg.AddDimension(layerName, DimensionSideEnum.Right, 1, p1, p2, sHeight, this.m_TextStyle,  arrowSize, textAlign);

						p1 = new PointF(m_Origin.X + m_b, m_Origin.Y);
						p2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
						sHeight = (m_h3 + m_t - m_h2).ToString();
						if (m_h3 + m_t - m_h2 > 0.0f) dwg.AddDimension(layerName, DimensionSideEnum.Right, 1, p1, p2, sHeight, this.m_TextStyle,  arrowSize, textAlign);
					}

					if (m_h3 > 0.0f)
					{
						// Level 2 chains m_h3 and m_t upward from the footing bottom.
						p1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2);
						p2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
						dwg.AddDimension(layerName, DimensionSideEnum.Right, 2, p1, p2, m_h3.ToString(), this.m_TextStyle,  arrowSize, textAlign);
					}

					if (m_t > 0.0f)
					{
						p1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
						p2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
						dwg.AddDimension(layerName, DimensionSideEnum.Right, 2, p1, p2, m_t.ToString(), this.m_TextStyle, arrowSize, textAlign);
					}

					if (m_h2 - m_h3 - m_t > 0.0f)
					{
						// When the beam-side bottom is still below the origin, the remaining gap
						// up to the origin is dimensioned.
						p1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
						p2 = new PointF(m_Origin.X + m_b, m_Origin.Y);
						string sHeight = (m_h2 - m_h3 - m_t).ToString();
						if (m_h2 - m_h3 - m_t > 0.0f) dwg.AddDimension(layerName, DimensionSideEnum.Right, 2, p1, p2, sHeight, this.m_TextStyle,  arrowSize, textAlign);
					}

					//b1, b2 (Bottom Cobble Stone)

					if (m_B1 > 0.0f)
					{
						// Width dimensions sit at the bottom of the cobble layer: B1 centred, and
						// B2 on both sides when there is a slope.
						p1 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						p2 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						dwg.AddDimension(layerName, DimensionSideEnum.Below, 1, p1, p2, m_B1.ToString(), this.m_TextStyle,  arrowSize, textAlign);
					}
					
					if (m_B2 > 0.0f)
					{
						p1 = new PointF(m_Origin.X - m_B1 / 2 - m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						p2 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						dwg.AddDimension(layerName, DimensionSideEnum.Below, 1, p1, p2, m_B2.ToString(), this.m_TextStyle,  arrowSize, textAlign);

						p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						p2 = new PointF(m_Origin.X + m_B1 / 2 + m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
						dwg.AddDimension(layerName, DimensionSideEnum.Below, 1, p1, p2, m_B2.ToString(), this.m_TextStyle,  arrowSize, textAlign);
					}
				}

				// The finished drawing is handed to m_Drawing before finally disposes the local
				// one.
				m_Drawing.AddDrawing(dwg);
			}
			catch(Exception ex)
			{
				// Only the message is carried over, with the class name and method appended so the
				// failing drawing routine can be identified.
				throw new ApplicationException(ex.Message+"("+m_ClassName+".DrawBetaI)");
			}
			finally
			{
				// Disposal also runs when an exception was thrown partway through.
				if (dwg != null) dwg.Dispose();
				
				mainBarPoints = null;
				lowerMainBarPoints = null;
				midBarPoints = null;
				stirrupLines = null;
			}
		}

		#endregion
	}
}
