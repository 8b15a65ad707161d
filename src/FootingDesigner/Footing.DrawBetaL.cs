/*
 * Builds one cross-section drawing of a footing around m_Origin and hands it to m_Drawing. The
 * drawing holds the concrete outline, a group of ticks beside the left face, and optional
 * leveling-concrete and cobble-stone layers with diagonal hatching. It then adds bar circles and
 * stirrup bands from GetUpperMainBarPoints, GetLowerMainBarPoints, GetMidBarPoints and
 * GetStirrupLines, and optionally a set of dimensions. All sizes come from the partial class's m_
 * fields. Every entity goes into a local Drawing, which is passed to m_Drawing.AddDrawing and then
 * disposed in the finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SYRALIO;
using OpenTK.Graphics.ES10;
using OpenTK.Graphics.ES20;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Vec3 = OpenTK.Vector3;

namespace FootingDesigner
{
    public partial class Footing : IDisposable
    {
        #region Methods

        /// <summary>
        /// drawDimension only decides whether the dimension group is added; outline, layers and
        /// bars are always drawn. m_h1 is measured toward +Y from m_Origin, and m_h2 toward -Y.
        /// </summary>
        private void DrawBetaL(bool drawDimension)
        {
            // These locals start as null so the finally block can test and clear them even if an
            // early step throws.
            Drawing drawing = null;
            List<PointObject> UpperMainBarPoints = null;
            List<PointObject> LowerMainBarPoints = null;
            List<PointObject> MidBarPoints = null;
            ArrayList al = null;

            PointF pt1, pt2;
            try
            {
                drawing = new Drawing();

                // Concrete
                pt1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
                // The top edge at +m_h1 spans the full width m_b, centred on m_Origin.X.
                pt2 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);

                // The left face runs the whole height, from -m_h2 up to +m_h1.
                pt1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2);
                pt2 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);

                // The right face stops at -m_h2 + m_h3 + m_t, the top of the band that the next
                // line carries out to a fixed X of m_Origin.X + 500.
                pt1 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t);
                pt2 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);

                pt1 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t);
                pt2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 + m_t);
                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);

                // The bottom runs m_B1 from the left face, then rises m_h3 over a run of m_B2.
                // With m_B2 = 0 that step is vertical. The band's underside then continues at
                // -m_h2 + m_h3. Example: m_h2 = 1000, m_h3 = 400 and m_t = 300 put the underside
                // at -600 and the top at -300 relative to the origin.
                pt1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2);
                pt2 = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2);
                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);

                pt1 = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2);
                pt2 = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_B2, m_Origin.Y - m_h2 + m_h3);
                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);

                pt1 = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_B2, m_Origin.Y - m_h2 + m_h3);
                pt2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3);
                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);

                // North
                pt1 = new PointF(m_Origin.X - m_b / 2 - 200, m_Origin.Y);
                pt2 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y);
                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);

                // Five ticks in all: the first one plus four more, each 20 to the right. Each tick
                // rises 40 over a run of 40 and ends on the line above.
                pt1 = new PointF(m_Origin.X - m_b / 2 - 200, m_Origin.Y - 40);
                pt2 = new PointF(pt1.X + 40, m_Origin.Y);
                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);
                for (int i = 0; i < 4; i++)
                {
                    pt1 = new PointF(pt1.X + 20, pt1.Y);
                    pt2 = new PointF(pt2.X + 20, pt2.Y);
                    drawing.AddLine(m_Layer, m_LineType, pt1, pt2);
                }

                // LevelingConcrete
                if (m_LevelingConcreteThickness > 0)
                {
                    // The rectangle starts m_LevelingConcreteExtLength left of the left face and
                    // is m_B1 + 2 × ext wide. It therefore overhangs the m_B1 bottom by ext on
                    // both sides.
                    pt1 = new PointF(m_Origin.X - m_b / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2);
                    var size = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_LevelingConcreteThickness);
                    drawing.AddRectangle(m_Layer, m_LineType, pt1, size, RectangleDiagonalEnum.None, string.Empty);
                }

                // Cobble stone
                if (m_CobbleStoneThickness > 0)
                {
                    // Reuses the leveling-concrete overhang for its width and is offset by
                    // m_LevelingConcreteThickness. When that thickness is 0, it starts right at
                    // -m_h2.
                    pt1 = new PointF(m_Origin.X - m_b / 2 - m_LevelingConcreteExtLength,
                        m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                    var size = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_CobbleStoneThickness);
                    drawing.AddRectangle(m_Layer, m_LineType, pt1, size, RectangleDiagonalEnum.None, string.Empty);

                    // The hatch lines span the band from -m_h2 - LT - CT to -m_h2 - LT, each
                    // leaning m_CobbleStoneThickness / 4 to the right. Example: m_b = 600 and CT =
                    // 200 give a first top end at X - 250. Steps of 60 continue while the top end
                    // is below X + 240, so 10 lines are drawn and the last ends at X + 290.
                    pt1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                    pt2 = new PointF(pt1.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                    drawing.AddLine(m_Layer, m_LineType, pt1, pt2);
                    
                    while (pt2.X < m_Origin.X + m_b / 2 - 60)
                    {
                        pt1 = new PointF(pt1.X + 60, pt1.Y);
                        pt2 = new PointF(pt2.X + 60, pt2.Y);
                        drawing.AddLine(m_Layer, m_LineType, pt1, pt2);                        
                    }

                    // Draws a line m_CobbleStoneThickness below the band's underside out to X +
                    // 500. Its start X depends on the slope and on whether m_h3 exceeds the cobble
                    // thickness.
                    if (m_B2 > 0)
                    {
                        if (m_h3 > m_CobbleStoneThickness)
                        {
                            pt1 = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2);
                            pt2 = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_B2, m_Origin.Y - m_h2 + m_h3);

                            // The start is where the sloped bottom edge meets the lowered level.
                            // Equals is used because float.NaN.Equals(float.NaN) is true while NaN
                            // == NaN is false; a NaN result skips the line.
                            LineObject lo = new LineObject(pt1, pt2);
                            var y = m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness;
                            var x = lo.GetX(y);
                            if (!x.Equals(float.NaN))
                            {
                                pt1 = new PointF(x, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                pt2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                drawing.AddLine(m_Layer, m_LineType, pt1, pt2);
                            }
                        }
                        else
                        {
                            // When m_h3 is not above the cobble thickness, the line starts at the
                            // right end of the layer rectangles, m_B1 + ext from the left face.
                            pt1 = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            pt2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, pt1, pt2);
                        }
                    }
                    else
                    {
                        if (m_h3 > m_CobbleStoneThickness)
                        {
                            // With no slope, the bottom steps vertically at m_B1, so the lowered
                            // line starts right there.
                            pt1 = new PointF(m_Origin.X - m_b / 2 + m_B1, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            pt2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, pt1, pt2);
                        }
                        else
                        {
                            pt1 = new PointF(m_Origin.X - m_b / 2 + m_B1 + m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            pt2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, pt1, pt2);
                        }
                    }

                    // Hatching under the band starts at X + m_B1 / 2 + 100, steps 100, and stops
                    // once a top end reaches X + 400. Each line leans CT / 4 and rises CT up to
                    // the underside.
                    pt1 = new PointF(m_Origin.X + m_B1 / 2 + 100, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                    pt2 = new PointF(pt1.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 + m_h3);
                    drawing.AddLine(m_Layer, m_LineType, pt1, pt2);
                    
                    while (pt2.X < m_Origin.X + 500 - 100)
                    {
                        pt1 = new PointF(pt1.X + 100, pt1.Y);
                        pt2 = new PointF(pt2.X + 100, pt2.Y);
                        drawing.AddLine(m_Layer, m_LineType, pt1, pt2); 
                    }
                }

                #region Bars

                // layer is reassigned later to LINEARBAR and then DIMENSION, so this order of
                // blocks matters. lineType stays Continuous for all bar entities.
                string layer = DxfLayerEnum.BAR.ToString();
                string lineType = LineTypeEnum.Continuous.ToString();

                // Bar points are relative to m_Origin and are shifted before drawing. Main bars
                // use radius 10 and mid bars radius 7.
                UpperMainBarPoints = GetUpperMainBarPoints();
                for (int i = 0; i < UpperMainBarPoints.Count; i++)
                {
                    PointObject po = UpperMainBarPoints[i];
                    PointF po2 = new PointF(m_Origin.X + po.X, m_Origin.Y + po.Y);
                    drawing.AddCircle(layer, lineType, po2, 10);
                }

                LowerMainBarPoints = GetLowerMainBarPoints();
                for (int i = 0; i < LowerMainBarPoints.Count; i++)
                {
                    PointObject po = LowerMainBarPoints[i];
                    PointF po2 = new PointF(m_Origin.X + po.X, m_Origin.Y + po.Y);
                    drawing.AddCircle(layer, lineType, po2, 10);

                }

                MidBarPoints = GetMidBarPoints();
                for (int i = 0; i < MidBarPoints.Count; i++)
                {
                    PointObject po = MidBarPoints[i];
                    PointF po2 = new PointF(m_Origin.X + po.X, m_Origin.Y + po.Y);
                    drawing.AddCircle(layer, lineType, po2, 7);
                }

                layer = DxfLayerEnum.LINEARBAR.ToString();
                // Stirrup entries are LineObject or ArcObject instances in local coordinates;
                // anything that is not a LineObject goes to the arc branch.
                al = GetStirrupLines();
                for (int i = 0; i < al.Count; i++)
                {
                    // スターラップの線幅は10mmとする。                
                    var width = 10.0F;
                    LineObject disLine = al[i] as LineObject;
                    ArcObject disArc = al[i] as ArcObject;

                    if (disLine != null)
                    {
                        // Each stirrup line is drawn as a band 10 wide. It is first built
                        // horizontally from Start with the line's length, as edges at Sy ± 5.
                        // Example: Sx = 0, Sy = 0, length 1000 gives edges from (0,-5) to
                        // (1000,-5) and from (0,5) to (1000,5).
                        pt1 = new PointF(disLine.Sx, disLine.Sy - width / 2);
                        pt2 = new PointF(disLine.Sx + disLine.GetLength(), disLine.Sy - width / 2);
                        PointF pt3 = new PointF(disLine.Sx, disLine.Sy + width / 2);
                        PointF pt4 = new PointF(disLine.Sx + disLine.GetLength(), disLine.Sy + width / 2);

                        // The horizontal band is then turned about Start by the line's own angle;
                        // the rotation is skipped when the angle is 0.
                        float angle = disLine.GetAngle(disLine.Start);
                        if (angle != 0.0F)
                        {
                            pt1 = DrawingPanel.GetRotatedPoint(pt1, disLine.Start, angle);
                            pt2 = DrawingPanel.GetRotatedPoint(pt2, disLine.Start, angle);
                            pt3 = DrawingPanel.GetRotatedPoint(pt3, disLine.Start, angle);
                            pt4 = DrawingPanel.GetRotatedPoint(pt4, disLine.Start, angle);
                        }

                        // Translation comes after rotation because Start, the rotation centre, is
                        // in origin-relative coordinates.
                        pt1 = new PointF(m_Origin.X + pt1.X, m_Origin.Y + pt1.Y);
                        pt2 = new PointF(m_Origin.X + pt2.X, m_Origin.Y + pt2.Y);
                        pt3 = new PointF(m_Origin.X + pt3.X, m_Origin.Y + pt3.Y);
                        pt4 = new PointF(m_Origin.X + pt4.X, m_Origin.Y + pt4.Y);

                        drawing.AddLine(layer, lineType, pt1, pt2);
                        drawing.AddLine(layer, lineType, pt3, pt4);

                        // The Info keys decide whether the band's ends are closed with a cross
                        // line.
                        if (disLine.Info.ContainsKey("StartClose")) drawing.AddLine(layer, lineType, pt1, pt3);
                        if (disLine.Info.ContainsKey("EndClose")) drawing.AddLine(layer, lineType, pt2, pt4);
                    }
                    else
                    {
                        // Arcs become two concentric arcs at Radius ± 5 with the same angles,
                        // matching the band width of the lines.
                        PointF center = new PointF(m_Origin.X + disArc.Cx, m_Origin.Y + disArc.Cy);
                        drawing.AddArc(layer, lineType, center, disArc.Radius - width / 2, disArc.StartAngle, disArc.EndAngle);
                        drawing.AddArc(layer, lineType, center, disArc.Radius + width / 2, disArc.StartAngle, disArc.EndAngle);
                    }
                }
                #endregion

                if (drawDimension)
                {
                    layer = DxfLayerEnum.DIMENSION.ToString();
                    // Every dimension uses m_Drawing's text height and places its text Above.
                    float th = m_Drawing.DimensionTextHeight;
                    DimensionTextLocationEnum tl = DimensionTextLocationEnum.Above;

                    // width                
                    if (m_b > 0F)
                    {
                        pt1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
                        pt2 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
                        // The overall width is dimensioned along the top edge and labelled with
                        // m_b.
                        drawing.AddDimension(layer, DimensionSideEnum.North, 1, pt1, pt2, m_b.ToString(), m_TextStyle, th, tl);
                    }

                    if (m_CobbleStoneThickness > 0F)
                    {
                        // Left-side dimensions sit at X - m_b, which is m_b / 2 outside the left
                        // face. The single layers, m_h2 and m_h1 form the first row; the combined
                        // spans are passed 2.
                        pt1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        pt2 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                        drawing.AddDimension(layer, DimensionSideEnum.West, 1, pt1, pt2, m_CobbleStoneThickness.ToString(), m_TextStyle, th, tl);
                    }

                    if (m_LevelingConcreteThickness > 0F)
                    {
                        pt1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                        pt2 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        drawing.AddDimension(layer, DimensionSideEnum.West, 1, pt1, pt2, m_LevelingConcreteThickness.ToString(), m_TextStyle, th, tl);
                    }

                    if (m_h2 > 0F)
                    {
                        pt1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        pt2 = new PointF(m_Origin.X - m_b, m_Origin.Y);
                        drawing.AddDimension(layer, DimensionSideEnum.West, 1, pt1, pt2, m_h2.ToString(), m_TextStyle, th, tl);
                    }

                    if (m_h1 > 0F)
                    {
                        pt1 = new PointF(m_Origin.X - m_b , m_Origin.Y);
                        pt2 = new PointF(m_Origin.X - m_b , m_Origin.Y + m_h1);
                        drawing.AddDimension(layer, DimensionSideEnum.West, 1, pt1, pt2, m_h1.ToString(), m_TextStyle, th, tl);
                    }

                    // height : h1 + h2
                    if (m_CobbleStoneThickness > 0 || m_LevelingConcreteThickness > 0)
                    {
                        // The combined layer span runs from the bottom of the cobble stone to
                        // -m_h2 and is labelled with CT + LT. It is drawn when either layer
                        // exists.
                        pt1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        pt2 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        string ss = (m_CobbleStoneThickness + m_LevelingConcreteThickness).ToString();
                        drawing.AddDimension(layer, DimensionSideEnum.West, 2, pt1, pt2, ss, m_TextStyle, th, tl);
                    }

                    if (m_h1 + m_h2 > 0F)
                    {
                        // Covers the full concrete height from -m_h2 to +m_h1.
                        pt1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        pt2 = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
                        drawing.AddDimension(layer, DimensionSideEnum.West, 2, pt1, pt2, (m_h1 + m_h2).ToString(), m_TextStyle, th, tl);
                    }

                    // height : h3 - h2
                    if (m_h3 - m_h2 > 0F)
                    {
                        // Right-side dimensions sit at X + m_b. If the band's underside is above
                        // the origin, only the origin-to-underside span is drawn.
                        pt1 = new PointF(m_Origin.X + m_b, m_Origin.Y);
                        pt2 = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h3 - m_h2);
                        string ss = (m_h3 - m_h2).ToString();
                        if (m_h3 - m_h2 > 0F) drawing.AddDimension(layer, DimensionSideEnum.East, 1, pt1, pt2, ss, m_TextStyle, th, tl);
                    }
                    else if (m_h3 + m_t - m_h2 > 0F)
                    {
                        // Otherwise, when the band still reaches above the origin, it is split at
                        // the origin. Example: m_h2 = 1000, m_h3 = 800, m_t = 300 gives 200 below
                        // the origin and 100 above it.
                        pt1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
                        pt2 = new PointF(m_Origin.X + m_b, m_Origin.Y);
                        string ss = (m_h2 - m_h3).ToString();
                        if (m_h2 - m_h3 > 0F) drawing.AddDimension(layer, DimensionSideEnum.East, 1, pt1, pt2, ss, m_TextStyle, th, tl);

                        pt1 = new PointF(m_Origin.X + m_b, m_Origin.Y);
                        pt2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
                        ss = (m_h3 + m_t - m_h2).ToString();
                        if (m_h3 + m_t - m_h2 > 0F) drawing.AddDimension(layer, DimensionSideEnum.East, 1, pt1, pt2, ss, m_TextStyle, th, tl);
                    }

                    // height : h3
                    if (m_h3 > 0F)
                    {
                        pt1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2);
                        pt2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
                        // m_h3 is measured from the bottom at -m_h2 to the band's underside.
                        drawing.AddDimension(layer, DimensionSideEnum.East, 2, pt1, pt2, m_h3.ToString(), m_TextStyle, th, tl);
                    }

                    // height : t
                    if (m_t > 0F)
                    {
                        pt1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
                        pt2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
                        // m_t is the band thickness, from its underside to its top.
                        drawing.AddDimension(layer, DimensionSideEnum.East, 2, pt1, pt2, m_t.ToString(), m_TextStyle, th, tl);
                    }

                    // height : h2 - h3 - t
                    if (m_h2 - m_h3 - m_t > 0F)
                    {
                        // Drawn only when the band's top lies below the origin. Example: m_h2 =
                        // 1000, m_h3 = 500, m_t = 300 gives a span of 200 from the top of the band
                        // up to the origin.
                        pt1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
                        pt2 = new PointF(m_Origin.X + m_b, m_Origin.Y);
                        string ss = (m_h2 - m_h3 - m_t).ToString();
                        if (m_h2 - m_h3 - m_t > 0F) drawing.AddDimension(layer, DimensionSideEnum.East, 2, pt1, pt2, ss, m_TextStyle, th, tl);
                    }
                }

                // Hands the finished drawing to m_Drawing; the local object is disposed afterwards
                // in finally.
                m_Drawing.AddDrawing(drawing);
            }
            catch (Exception ex)
            {
                // Only the message is carried over, with the class name and method appended to it;
                // the caught exception is not attached as inner exception.
                throw new ApplicationException(ex.Message + "(" + m_ClassName + ".DrawBetaL)");
            }
            finally
            {
                // Runs on success and failure alike, so the local Drawing is disposed even after
                // it has been passed to AddDrawing.
                if (drawing != null) drawing.Dispose();
                UpperMainBarPoints = null;
                LowerMainBarPoints = null;
                MidBarPoints = null;
                al = null;
            }
        }
        #endregion Methods 
    }
}
