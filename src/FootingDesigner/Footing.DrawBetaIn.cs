/*
 * Draws one footing cross-section into a new SYRALIO.Drawing and hands it to the shared m_Drawing.
 * DrawBetaIn places every element relative to m_Origin: the ground and foundation outline, the
 * column centre lines, the optional leveling-concrete and cobble-stone layers with their hatch
 * strokes, the bar circles, the stirrup outlines and, when asked, the dimension chains. Sizes come
 * from the footing fields (m_b, m_B1, m_B2, m_h1, m_h2, m_h3, m_t and the layer thicknesses). Bar
 * and stirrup positions come from GetUpperMainBarPoints, GetLowerMainBarPoints, GetMidBarPoints
 * and GetStirrupLines and are read as offsets from the origin. A failure is rethrown as an
 * ApplicationException tagged with the class and method name, and the local drawing is disposed in
 * every case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SYRALIO;

namespace FootingDesigner
{
    public partial class Footing : IDisposable
    {
        #region Private Functions

            /// <summary>
            /// Builds the whole view in one pass into a local drawing, and nothing reaches
            /// m_Drawing until the final AddDrawing call. drawDimension only decides whether the
            /// dimension chains are added at the end. The ground line lies at m_Origin.Y + m_h1 and
            /// the foundation base at m_Origin.Y - m_h2. The dimension chains measure from the base
            /// up through the origin to the ground, so Y grows from base to ground in this layout.
            /// </summary>
            private void DrawBetaIn(bool drawDimension)
            {
                // Declared outside the try so the finally block can dispose the drawing even when
                // a step inside throws.
                SYRALIO.Drawing dwg = null;
                List<PointObject> upperBarPoints = null;
                List<PointObject> lowerBarPoints = null;
                List<PointObject> midBarPoints = null;
                ArrayList stirrupLines = null;

                try
                {
                    // Create drawing
                    dwg = new SYRALIO.Drawing();

                    // Add Ground Line
                        PointF spt = new PointF(m_Origin.X - 500, m_Origin.Y + m_h1);
                        // Every horizontal line and hatch run in this view spans a fixed 500 units
                        // either side of the origin X, whatever the footing width.
                        PointF ept = new PointF(m_Origin.X + 500, m_Origin.Y + m_h1);
                        dwg.AddLine(m_Layer, m_LineType, spt, ept);

                    // Add Top Concrete Foundation Lines
                        spt = new PointF(m_Origin.X - (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
                        // The left slope runs from the outer end of B2, at m_h3 above the base,
                        // down to the base corner at -B1/2. For example, B1 = 2000, B2 = 500 and
                        // h3 = 300 give a line from (X - 1500, base + 300) to (X - 1000, base).
                        // With B2 = 0 the slope becomes a vertical edge of height h3.
                        ept = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
                        dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        spt = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
                        ept = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
                        dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        spt = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
                        ept = new PointF(m_Origin.X + (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
                        dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        // These two lines carry the m_h3 level outward from the ends of the slopes
                        // to the ±500 limits.
                        spt = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3);
                        ept = new PointF(m_Origin.X - (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
                        dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        spt = new PointF(m_Origin.X + (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
                        ept = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3);
                        dwg.AddLine(m_Layer, m_LineType, spt, ept);

                    // Add Center Lines
                        spt = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2);
                        // Two CENTER-type lines at ±b/2 run from the base to the ground line,
                        // marking the column faces.
                        ept = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
                        dwg.AddLine(m_Layer, LineTypeEnum.CENTER.ToString(), spt, ept);
                        spt = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2);
                        ept = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
                        dwg.AddLine(m_Layer, LineTypeEnum.CENTER.ToString(), spt, ept);

                    // Add Leveling Concrete
                    String layerName, lineType;
                    // The rectangle covers B1 plus m_LevelingConcreteExtLength on each side. With
                    // B1 = 2000 and an extension of 100 it starts at X - 1100 and is 2200 wide.
                    // The dimension chain below places this layer between base - thickness and the
                    // base.
                    if (m_LevelingConcreteThickness > 0)
                    {
                        PointF offsetPoint = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength,
                                                        m_Origin.Y - m_h2);
                        SizeF size = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength,
                                               m_LevelingConcreteThickness);
                        dwg.AddRectangle(m_Layer, m_LineType, offsetPoint, size,
                                         RectangleDiagonalEnum.NONE, String.Empty);
                    }

                    // Add Cobble Stone
                    if (m_CobbleStoneThickness > 0)
                    {
                        // The cobble layer has the same width and starts one leveling thickness
                        // lower, so it sits directly under the leveling concrete. With no leveling
                        // concrete it starts at the base itself.
                        PointF offsetPoint = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength,
                                                        m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                        SizeF size = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength,
                                               m_CobbleStoneThickness);
                        dwg.AddRectangle(m_Layer, m_LineType, offsetPoint, size,
                                         RectangleDiagonalEnum.NONE, String.Empty);
                        // Hatch under the column: each stroke rises from the bottom to the top of
                        // the cobble layer with a horizontal run of CS/4, and the strokes repeat
                        // every 60 units. For b = 400 and CS = 100, the first stroke ends at X -
                        // 175. Later strokes end at -115, -55, 5, 65, 125 and 185. The loop stops
                        // once ept.X is no longer below X + 140, so 7 strokes are drawn.
                        spt = new PointF(m_Origin.X - m_b / 2,
                                         m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        ept = new PointF(spt.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                        dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        while (ept.X < m_Origin.X + m_b / 2 - 60)
                        {
                            spt = new PointF(spt.X + 60, spt.Y);
                            ept = new PointF(ept.X + 60, ept.Y);
                            dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        }
                        // Next comes the line marking the bottom of the outer cobble band at base
                        // + h3 - CS. Where it stops toward the footing depends on whether there is
                        // a slope (B2) and whether that level is above the base (h3 > CS).
                        if (m_B2 > 0)
                        {
                            // The band bottom is above the base, so it meets the sloped edge. GetX
                            // on the slope gives the meeting x. A NaN result skips the line, and
                            // float.Equals treats NaN as equal to NaN, so this test works where ==
                            // would not.
                            if (m_h3 > m_CobbleStoneThickness)
                            {
                                spt = new PointF(m_Origin.X - m_B1 / 2 - m_B2, m_Origin.Y - m_h2 + m_h3);
                                ept = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
                                LineObject lo = new LineObject(spt, ept);
                                float y = m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness;
                                float x = lo.GetX(y);
                                if (!x.Equals(float.NaN))
                                {
                                    spt = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                    ept = new PointF(x, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                    dwg.AddLine(m_Layer, m_LineType, spt, ept);
                                }

                                spt = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
                                ept = new PointF(m_Origin.X + m_B1 / 2 + m_B2, m_Origin.Y - m_h2 + m_h3);
                                lo = new LineObject(spt, ept);
                                // The m_h1 terms cancel, so this is the same level as the left
                                // side: m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness.
                                y = m_Origin.Y + (m_h1 - m_h1 - m_h2 + m_h3) - m_CobbleStoneThickness;
                                x = lo.GetX(y);
                                if (!x.Equals(float.NaN))
                                {
                                    spt = new PointF(x, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                    ept = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                    dwg.AddLine(m_Layer, m_LineType, spt, ept);
                                }
                            }
                            else
                            {
                                // With h3 <= CS the band bottom is at or below the base, so the
                                // line stops at the outer edge of the leveling/cobble rectangles,
                                // B1/2 plus the extension, instead of at the slope.
                                spt = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                ept = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, 
                                                 m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                dwg.AddLine(m_Layer, m_LineType, spt, ept);
                                spt = new PointF(m_Origin.X + m_B1 / 2 + m_LevelingConcreteExtLength,
                                                 m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                ept = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                dwg.AddLine(m_Layer, m_LineType, spt, ept);
                            }
                        }
                        else
                        {
                            // With no slope, a band bottom above the base meets the vertical
                            // footing side at ±B1/2. Otherwise it stops at the rectangle edge, as
                            // in the sloped case.
                            if (m_h3 > m_CobbleStoneThickness)
                            {
                                spt = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                ept = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                dwg.AddLine(m_Layer, m_LineType, spt, ept);
                                spt = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                ept = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                dwg.AddLine(m_Layer, m_LineType, spt, ept);
                            }
                            else
                            {
                                spt = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                ept = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                dwg.AddLine(m_Layer, m_LineType, spt, ept);
                                spt = new PointF(m_Origin.X + m_B1 / 2 + m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                ept = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                dwg.AddLine(m_Layer, m_LineType, spt, ept);
                            }
                        }
                        // Hatch in the outer band runs from its bottom up to the m_h3 level, every
                        // 100 units, starting at X - 500. Strokes continue while ept.X is below X
                        // - b/2 - 100. For b = 400 that limit is X - 300, so the hatch stops short
                        // of the column.
                        spt = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                        ept = new PointF(spt.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 + m_h3);
                        dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        while (ept.X < m_Origin.X - m_b / 2 - 100)
                        {
                            spt = new PointF(spt.X + 100, spt.Y);
                            ept = new PointF(ept.X + 100, ept.Y);
                            dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        }
                        // The right-hand hatch starts 100 past the right column line and runs
                        // until ept.X reaches X + 400.
                        spt = new PointF(m_Origin.X + m_b / 2 + 100, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                        ept = new PointF(spt.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 + m_h3);
                        dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        while (ept.X < m_Origin.X + 500 - 100)
                        {
                            spt = new PointF(spt.X + 100, spt.Y);
                            ept = new PointF(ept.X + 100, ept.Y);
                            dwg.AddLine(m_Layer, m_LineType, spt, ept);
                        }
                    }

                    // Add Upper Main Bar Circles
                    layerName = DxfLayerEnum.BAR.ToString();
                    // lineType is set once here and is still CONTINUOUS when the stirrups below
                    // are drawn.
                    lineType = LineTypeEnum.CONTINUOUS.ToString();
                    // The returned points are offsets from m_Origin. Upper and lower main bars are
                    // drawn as circles of radius 10.
                    upperBarPoints = GetUpperMainBarPoints();
                    for (int ix = 0; ix < upperBarPoints.Count; ix++)
                    {
                        PointObject obj = upperBarPoints[ix];
                        PointF offsetPoint = new PointF(m_Origin.X + obj.X, m_Origin.Y + obj.Y);
                        dwg.AddCircle(layerName, lineType, offsetPoint, 10f);
                    }

                    lowerBarPoints = GetLowerMainBarPoints();
                    for (int ix = 0; ix < lowerBarPoints.Count; ix++)
                    {
                        PointObject obj = lowerBarPoints[ix];
                        PointF offsetPoint = new PointF(m_Origin.X + obj.X, m_Origin.Y + obj.Y);
                        dwg.AddCircle(layerName, lineType, offsetPoint, 10f);
                    }

                    // Mid bars use a smaller radius of 7 on the same BAR layer.
                    midBarPoints = GetMidBarPoints();
                    for (int ix = 0; ix < midBarPoints.Count; ix++)
                    {
                        PointObject obj = midBarPoints[ix];
                        PointF offsetPoint = new PointF(m_Origin.X + obj.X, m_Origin.Y + obj.Y);
                        dwg.AddCircle(layerName, lineType, offsetPoint, 7f);
                    }


                    // Add Stirrup
                    layerName = DxfLayerEnum.LINEARBAR.ToString();
                    // The list mixes LineObject and ArcObject items. Each item is drawn as a pair
                    // of lines or arcs barDia (10) apart, centred on its path.
                    stirrupLines = GetStirrupLines();
                    for (int ix = 0; ix < stirrupLines.Count; ix++)
                    {
                        float barDia = 10f;
                        LineObject lo = stirrupLines[ix] as LineObject;
                        ArcObject ao = stirrupLines[ix] as ArcObject;
                        if (lo != null)
                        {
                            // The outline is first built as if the segment were horizontal from
                            // its start, offset ±5 in Y with the segment's true length. It is then
                            // rotated about lo.Start by the segment's angle, so the offsets end up
                            // perpendicular to it. For a segment from (0,0) to (0,100), the pair
                            // (0,-5)-(100,-5) and (0,5)-(100,5) is turned onto the vertical.
                            spt = new PointF(lo.Sx, lo.Sy - barDia / 2);
                            ept = new PointF(lo.Sx + lo.GetLength(), lo.Sy - barDia / 2);
                            PointF spt2 = new PointF(lo.Sx, lo.Sy + barDia / 2);
                            PointF ept2 = new PointF(lo.Sx + lo.GetLength(), lo.Sy + barDia / 2);
                            float angle = lo.GetAngle(lo.Start);
                            if (angle != 0)
                            {
                                spt = DrawingPanel.GetRotatedPoint(spt, lo.Start, angle);
                                ept = DrawingPanel.GetRotatedPoint(ept, lo.Start, angle);
                                spt2 = DrawingPanel.GetRotatedPoint(spt2, lo.Start, angle);
                                ept2 = DrawingPanel.GetRotatedPoint(ept2, lo.Start, angle);
                            }
                            // The origin shift comes only after rotation, because lo.Start, the
                            // rotation centre, is in unshifted coordinates.
                            spt = new PointF(m_Origin.X + spt.X, m_Origin.Y + spt.Y);
                            ept = new PointF(m_Origin.X + ept.X, m_Origin.Y + ept.Y);
                            spt2 = new PointF(m_Origin.X + spt2.X, m_Origin.Y + spt2.Y);
                            ept2 = new PointF(m_Origin.X + ept2.X, m_Origin.Y + ept2.Y);
                            dwg.AddLine(layerName, lineType, spt, ept);
                            dwg.AddLine(layerName, lineType, spt2, ept2);
                            // StartClose and EndClose cap the matching end of the outline with a
                            // short cross line.
                            if (lo.Info.ContainsKey("StartClose")) dwg.AddLine(layerName, lineType, spt, spt2);
                            if (lo.Info.ContainsKey("EndClose")) dwg.AddLine(layerName, lineType, ept, ept2);
                        }
                        else
                        {
                            // Two concentric arcs with the same angles, radius ∓ half the bar
                            // diameter. A radius of 50 gives arcs of 45 and 55, and arcs get no
                            // end caps.
                            PointF offsetPoint = new PointF(m_Origin.X + ao.Cx, m_Origin.Y + ao.Cy);
                            dwg.AddArc(layerName, lineType, offsetPoint, ao.Radius - barDia / 2, ao.StartAngle, ao.EndAngle);
                            dwg.AddArc(layerName, lineType, offsetPoint, ao.Radius + barDia / 2, ao.StartAngle, ao.EndAngle);
                        }
                    }

                    // Add Dimensions
                    if (drawDimension)
                    {
                        // All dimensions share the DIMENSION layer, the text height from m_Drawing
                        // and the NORMAL text location.
                        layerName = DxfLayerEnum.DIMENSION.ToString();
                        float dimTxtHeight = m_Drawing.DimensionTextHeight;
                        DimensionTextLocationEnum dimTxtLocation = DimensionTextLocationEnum.NORMAL;

                        // b
                        if (m_b > 0)
                        {
                            // The b dimension runs between the two column lines along the ground
                            // line.
                            spt = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
                            ept = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
                            dwg.AddDimension(layerName, DimensionSideEnum.BOTTOM, 1, spt, ept,
                                             m_b.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }

                        // Cobble Stone Thickness
                        if (m_CobbleStoneThickness > 0)
                        {
                            // The left chain stands at X - m_b, half a column width outside the
                            // left centre line. When every value is positive, its first-level
                            // pieces (cobble, leveling, h2, h1) join end to end from the cobble
                            // bottom to the ground.
                            spt = new PointF(m_Origin.X - m_b,
                                             m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                            ept = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                            dwg.AddDimension(layerName, DimensionSideEnum.LEFT, 1, spt, ept,
                                             m_CobbleStoneThickness.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }

                        // Leveling Concrete Thickness
                        if (m_LevelingConcreteThickness > 0)
                        {
                            spt = new PointF(m_Origin.X - m_b,
                                             m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                            ept = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                            dwg.AddDimension(layerName, DimensionSideEnum.LEFT, 1, spt, ept,
                                             m_LevelingConcreteThickness.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }

                        // h2
                        if (m_h1 > 0 && m_h2 > 0)
                        {
                            // h2 is shown on its own only when h1 is also positive. Otherwise the
                            // level-2 h1 + h2 total below covers the base-to-ground span.
                            spt = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                            ept = new PointF(m_Origin.X - m_b, m_Origin.Y);
                            dwg.AddDimension(layerName, DimensionSideEnum.LEFT, 1, spt, ept,
                                             m_h2.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }

                        // h1
                        if (m_h1 > 0)
                        {
                            spt = new PointF(m_Origin.X - m_b, m_Origin.Y);
                            ept = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
                            dwg.AddDimension(layerName, DimensionSideEnum.LEFT, 1, spt, ept,
                                             m_h1.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }

                        // Cobble Stone + Leveling Concrete
                        if (m_CobbleStoneThickness > 0 || m_LevelingConcreteThickness > 0)
                        {
                            // The second level sums both layers, for example 100 + 50 labelled
                            // 150. It is drawn if either layer exists.
                            spt = new PointF(m_Origin.X - m_b,
                                             m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                            ept = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                            String dim = (m_CobbleStoneThickness + m_LevelingConcreteThickness).ToString();
                            dwg.AddDimension(layerName, DimensionSideEnum.LEFT, 2, spt, ept,
                                             dim, m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }

                        // Total from base to ground line. With h1 = -100 and h2 = 600, it reads
                        // 500 from Y - 600 to Y - 100. The extra piece then reads 100 from the
                        // origin down to the ground, labelled with -h1 so the text is positive.
                        if (m_h1 + m_h2 > 0)
                        {
                            spt = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                            ept = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
                            dwg.AddDimension(layerName, DimensionSideEnum.LEFT, 2, spt, ept,
                                             (m_h1 + m_h2).ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                            if (m_h1 < 0)
                            {
                                spt = new PointF(m_Origin.X - m_b, m_Origin.Y);
                                ept = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
                                dwg.AddDimension(layerName, DimensionSideEnum.LEFT, 2, spt, ept,
                                                 (-m_h1).ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                            }
                        }
                        // The right-side chain at x = +m_b depends on where the origin line lies
                        // relative to the top of m_h3 and of m_t. Each piece is drawn only when
                        // its labelled length is positive.
                        if (m_h3 - m_h2 > 0)
                        {
                            // The top of m_h3 lies above the origin, so only the gap from the
                            // origin up to it is dimensioned. h2 = 500 and h3 = 600 give 100 from
                            // Y to Y + 100.
                            spt = new PointF(m_Origin.X + m_b, m_Origin.Y);
                            ept = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h3 - m_h2);
                            String dim = (m_h3 - m_h2).ToString();
                            if (m_h3 - m_h2 > 0) dwg.AddDimension(layerName, DimensionSideEnum.RIGHT, 1, spt, ept,
                                             dim, m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }
                        else if (m_h3 + m_t - m_h2 > 0)
                        {
                            // The origin line lies between the top of m_h3 and the top of m_t, so
                            // the span splits into m_h3-to-origin and origin-to-(m_h3 + m_t).
                            spt = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
                            ept = new PointF(m_Origin.X + m_b, m_Origin.Y);
                            String dim = (m_h2 - m_h3).ToString();
                            // Here h2 - h3 is at least 0, so the zero case (h3 == h2) is skipped.
                            // With h2 = 500, h3 = 300 and t = 400, the two pieces are 200 up to
                            // the origin and 200 above it.
                            if (m_h2 - m_h3 > 0) dwg.AddDimension(layerName, DimensionSideEnum.RIGHT, 1, spt, ept,
                                             dim, m_TextStyle, dimTxtHeight, dimTxtLocation);
                            spt = new PointF(m_Origin.X + m_b, m_Origin.Y);
                            ept = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
                            dim = (m_h3 + m_t - m_h2).ToString();
                            if (m_h3 + m_t - m_h2 > 0) dwg.AddDimension(layerName, DimensionSideEnum.RIGHT, 1, spt, ept,
                                             dim, m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }
                        // The second level of the right chain dimensions h3 from the base, then t
                        // on top of it.
                        if (m_h3 > 0)
                        {
                            spt = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2);
                            ept = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
                            dwg.AddDimension(layerName, DimensionSideEnum.RIGHT, 2, spt, ept,
                                             m_h3.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }
                        if (m_t > 0)
                        {
                            spt = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3);
                            ept = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
                            dwg.AddDimension(layerName, DimensionSideEnum.RIGHT, 2, spt, ept,
                                             m_t.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }
                        // The top of m_t lies below the origin line, so the gap from there up to
                        // the origin is labelled m_h2 - m_h3 - m_t.
                        if (m_h2 - m_h3 - m_t > 0)
                        {
                            // With h2 = 1000, h3 = 300 and t = 400, this closes the chain with 300
                            // from Y - 300 up to the origin.
                            spt = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_t);
                            ept = new PointF(m_Origin.X + m_b, m_Origin.Y);
                            String dim = (m_h2 - m_h3 - m_t).ToString();
                            if (m_h2 - m_h3 - m_t > 0) dwg.AddDimension(layerName, DimensionSideEnum.RIGHT, 2, spt, ept,
                                             dim, m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }

                        // Plan widths are dimensioned along the lowest drawn level: the cobble
                        // bottom, or the base when both layers are zero.
                        if (m_B1 > 0)
                        {
                            spt = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                            ept = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                            dwg.AddDimension(layerName, DimensionSideEnum.TOP, 1, spt, ept,
                                             m_B1.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }
                        // B2 is dimensioned on both sides, outward from each end of B1.
                        if (m_B2 > 0)
                        {
                            spt = new PointF(m_Origin.X - m_B1 / 2 - m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                            ept = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                            dwg.AddDimension(layerName, DimensionSideEnum.TOP, 1, spt, ept,
                                             m_B2.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);

                            spt = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                            ept = new PointF(m_Origin.X + m_B1 / 2 + m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                            dwg.AddDimension(layerName, DimensionSideEnum.TOP, 1, spt, ept,
                                             m_B2.ToString(), m_TextStyle, dimTxtHeight, dimTxtLocation);
                        }
                    }

                    // The finished view is handed to m_Drawing only after every element has been
                    // added without error.
                    m_Drawing.AddDrawing(dwg);
                }
                catch (Exception expt)
                {
                    // Only the message is carried over, with the class name and method name
                    // appended to show where the failure happened.
                    throw new ApplicationException(expt.Message + "(" + m_ClassName + ".DrawBetaIn)");
                }
                finally
                {
                    // dwg is disposed here after AddDrawing on success and after a failure alike.
                    if (dwg != null) dwg.Dispose();
                    upperBarPoints = null;
                    lowerBarPoints = null;
                    midBarPoints = null;
                    stirrupLines = null;
                }
            }
        #endregion Private Functions
    }
}
