/*
 * Builds one Drawing of a stepped mat-foundation cross section and adds it to m_Drawing. It draws
 * the outline, any leveling-concrete and cobble layers with their hatch, the bar circles and
 * stirrup bands, and, when asked, the dimension chains. All geometry comes from the shared fields
 * m_Origin, m_b, m_h1, m_h2, m_h3, m_t, m_dh, m_B1, m_B2 and the layer thicknesses. Bar and
 * stirrup positions come from GetUpperMainBarPoints, GetLowerMainBarPoints, GetMidBarPoints and
 * GetStirrupLines as offsets from m_Origin. The local Drawing is handed to m_Drawing.AddDrawing
 * only after every element has been added. Any exception is rewrapped with the method name, and
 * the local Drawing is disposed in all cases.
 */
using System;
using System.Drawing;
using System.Collections;
using SYRALIO;

namespace FootingDesigner
{
	public partial class Footing : System.IDisposable 
	{
        #region 図面の作成
        /// <summary>
        /// DrawBetaId - べた基礎（Ｉ形・段差有）の断面を描画する
        /// </summary>
        /// <param name="drawDimension">寸法線の有無 </param>
        private void DrawBetaId(bool drawDimension)
		{
			// Starts as null so the finally block can test it and dispose it even when the
			// constructor or any early step throws.
			Drawing								drawing=null;
			ArrayList							arrStirrupLines=null;
			System.Collections.Generic.List<PointObject>	upperMainBarPoints=null, lowerMainBarPoints=null;
			System.Collections.Generic.List<PointObject>	middleMainBarPoints=null;
			string								layer;
			string								linetype;
			float								textHeight;
			PointF								p1,p2;
			int									i;

			try
			{
				drawing = new Drawing();
				
                // Top edge of the upright part: width m_b centred on m_Origin.X at m_h1 above the
                // origin. Y grows toward the top here, since the base sits at -m_h2. The example
                // used below is b=400, h1=600, h2=1500, h3=1000, t=200, dh=100, B1=1200, B2=300.
                p1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
                p2 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                // The left wall runs down to the left slab top at -m_h2 + m_h3 + m_t, which is
                // Y-300 with the example values.
                p1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t);
                p2 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                // The right wall stops m_dh higher than the left one (Y-200 in the example), which
                // is how the step between the two sides appears in the section.
                p1 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t + m_dh);
                p2 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                // Slab top lines reach a fixed 500 from m_Origin.X on each side, and the right one
                // is again lifted by m_dh.
                p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 + m_t);
                p2 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                p1 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y - m_h2 + m_h3 + m_t + m_dh);
                p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 + m_t + m_dh);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                // Left slab underside at -m_h2 + m_h3 (Y-500 in the example), ending where the
                // haunch slope begins, m_B1/2 + m_B2 from the centre.
                p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3);
                p2 = new PointF(m_Origin.X - (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                p1 = new PointF(m_Origin.X - (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3);
                // m_h1 - m_h1 - m_h2 reduces to -m_h2, so the slope lands on the base corner; in
                // the example it runs from (X-900, Y-500) to (X-600, Y-1500).
                p2 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y + (m_h1 - m_h1 - m_h2));
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                // Flat base between the two slope feet. On the right it meets a vertical step of
                // m_dh, so the right slope and slab underside sit m_dh higher.
                p1 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
                p2 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2);
                p2 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 + m_dh);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                // The right slope and slab underside mirror the left ones shifted up by m_dh; in
                // the example the right slope ends at (X+900, Y-400).
                p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 + m_dh);
                p2 = new PointF(m_Origin.X + (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3 + m_dh);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                p1 = new PointF(m_Origin.X + (m_B1 / 2 + m_B2), m_Origin.Y - m_h2 + m_h3 + m_dh);
                p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 + m_dh);
                drawing.AddLine(m_Layer, m_LineType, p1, p2);

                // Leveling concrete is drawn only for a positive thickness. Its rectangle is
                // anchored at the base level -m_h2 and spans m_B1 plus m_LevelingConcreteExtLength
                // on each side.
                if (m_LevelingConcreteThickness > 0)
                {
                    PointF P = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2);
                    SizeF S = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_LevelingConcreteThickness);
                    drawing.AddRectangle(m_Layer, m_LineType, P, S, RectangleDiagonalEnum.ALL, string.Empty);
                }

                if (m_CobbleStoneThickness > 0)
                {
                    // The cobble layer sits directly under the leveling concrete, so its anchor
                    // drops by m_LevelingConcreteThickness (zero when that layer is absent), and
                    // it reuses the leveling width.
                    PointF P = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                    SizeF S = new SizeF(m_B1 + 2 * m_LevelingConcreteExtLength, m_CobbleStoneThickness);
                    drawing.AddRectangle(m_Layer, m_LineType, P, S, RectangleDiagonalEnum.ALL, string.Empty);

                    // Hatch strokes across the cobble layer: each leans m_CobbleStoneThickness/4
                    // sideways, and the next one starts 60 further right.
                    p1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                    p2 = new PointF(p1.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                    drawing.AddLine(m_Layer, m_LineType, p1, p2);
                    // The first stroke is drawn before the test, then strokes are added while the
                    // top end lies left of X + m_b/2 - 60. For example, m_b=1000 with thickness
                    // 200 gives top ends at X-450, X-390 up to X+450, sixteen strokes in all; the
                    // hatch span follows m_b, not m_B1.
                    while (p2.X < m_Origin.X + m_b / 2 - 60)
                    {
                        p1 = new PointF(p1.X + 60, p1.Y);
                        p2 = new PointF(p2.X + 60, p2.Y);
                        drawing.AddLine(m_Layer, m_LineType, p1, p2);
                    }

                    // Outside the footing, a line one cobble thickness below each slab underside
                    // marks the cobble layer there. Where that line ends depends on whether a
                    // haunch exists (m_B2 > 0) and on whether the haunch is deeper than the layer.
                    if (m_B2 > 0)
                    {
                        // Only when m_h3 exceeds the cobble thickness can the line meet the haunch
                        // slope, so its end is found on the slope rather than at a fixed x.
                        if (m_h3 > m_CobbleStoneThickness)
                        {
                            p1 = new PointF(m_Origin.X - m_B1 / 2 - m_B2, m_Origin.Y - m_h2 + m_h3);
                            p2 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2);
                            var L = new LineObject(p1, p2);

                            var y = m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness;
                            // x is the point on slope L at height y. In the example with thickness
                            // 100, y = Y-600 lies a tenth of the way down the 1000-high slope,
                            // giving x = X-870. A NaN result skips the line.
                            var x = L.GetX(y);
                            if (!float.IsNaN(x))
                            {
                                p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                p2 = new PointF(x, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                                drawing.AddLine(m_Layer, m_LineType, p1, p2);
                            }

                            // Same construction on the right slope, whose ends are raised by m_dh,
                            // so the line runs from the slope out to X+500.
                            p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 + m_dh);
                            p2 = new PointF(m_Origin.X + m_B1 / 2 + m_B2, m_Origin.Y - m_h2 + m_h3 + m_dh);
                            L = new LineObject(p1, p2);

                            y = m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness;
                            x = L.GetX(y);
                            if (!float.IsNaN(x))
                            {
                                p1 = new PointF(x, m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness);
                                p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness);
                                drawing.AddLine(m_Layer, m_LineType, p1, p2);
                            }
                        }
                        else
                        {
                            // With the haunch no deeper than the cobble layer, the outside lines
                            // stop at the leveling-concrete edge, m_B1/2 +
                            // m_LevelingConcreteExtLength from the centre.
                            p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            p2 = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, p1, p2);

                            p1 = new PointF(m_Origin.X + m_B1 / 2 + m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness);
                            p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, p1, p2);
                        }
                    }
                    else
                    {
                        // Without a haunch, the slab underside meets the base directly at ±m_B1/2,
                        // so when m_h3 exceeds the cobble thickness the lines end there.
                        if (m_h3 > m_CobbleStoneThickness)
                        {
                            p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            p2 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, p1, p2);

                            p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness);
                            p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, p1, p2);
                        }
                        else
                        {
                            p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            p2 = new PointF(m_Origin.X - m_B1 / 2 - m_LevelingConcreteExtLength, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, p1, p2);

                            p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness);
                            p2 = new PointF(m_Origin.X + 500, m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness);
                            drawing.AddLine(m_Layer, m_LineType, p1, p2);
                        }
                    }


                    // Hatch under the left outside slab, with strokes 100 apart starting at X-500
                    // and moving toward the wall. The first stroke is always drawn, so at least
                    // one appears even when the loop condition fails at once.
                    p1 = new PointF(m_Origin.X - 500, m_Origin.Y - m_h2 + m_h3 - m_CobbleStoneThickness);
                    p2 = new PointF(p1.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 + m_h3);
                    drawing.AddLine(m_Layer, m_LineType, p1, p2);
                    while (p2.X < m_Origin.X - m_b / 2 - 100)
                    {
                        p1 = new PointF(p1.X + 100, p1.Y);
                        p2 = new PointF(p2.X + 100, p2.Y);
                        drawing.AddLine(m_Layer, m_LineType, p1, p2);
                    }

                    // The right-hand hatch starts 100 beyond the right wall and continues while
                    // the top end lies left of X+400; it sits m_dh higher to follow the raised
                    // slab.
                    p1 = new PointF(m_Origin.X + m_b / 2 + 100, m_Origin.Y - m_h2 + m_h3 + m_dh - m_CobbleStoneThickness);
                    p2 = new PointF(p1.X + m_CobbleStoneThickness / 4, m_Origin.Y - m_h2 + m_h3 + m_dh);
                    drawing.AddLine(m_Layer, m_LineType, p1, p2);
                    while (p2.X < m_Origin.X + 500 - 100)
                    {
                        p1 = new PointF(p1.X + 100, p1.Y);
                        p2 = new PointF(p2.X + 100, p2.Y);
                        drawing.AddLine(m_Layer, m_LineType, p1, p2);
                    }
                }

                // Bars go on the BAR layer with a continuous linetype; the same linetype string is
                // reused for the stirrup layer below.
                layer = DxfLayerEnum.BAR.ToString();
                linetype = LineTypeEnum.CONTINUOUS.ToString();

                // Each bar point is an offset from m_Origin. Upper and lower main bars are drawn
                // as circles of radius 10, and the points from GetMidBarPoints as circles of
                // radius 7.
                upperMainBarPoints = GetUpperMainBarPoints();
                for (i = 0; i < upperMainBarPoints.Count; i++)
                {
                    var p = upperMainBarPoints[i];
                    var v = new PointF(m_Origin.X + p.X, m_Origin.Y + p.Y);
                    drawing.AddCircle(layer, linetype, v, 10);
                }

                lowerMainBarPoints = GetLowerMainBarPoints();
                for (i = 0; i < lowerMainBarPoints.Count; i++)
                {
                    var p = lowerMainBarPoints[i];
                    var v = new PointF(m_Origin.X + p.X, m_Origin.Y + p.Y);
                    drawing.AddCircle(layer, linetype, v, 10);
                }

                middleMainBarPoints = GetMidBarPoints();
                for (i = 0; i < middleMainBarPoints.Count; i++)
                {
                    var p = middleMainBarPoints[i];
                    var v = new PointF(m_Origin.X + p.X, m_Origin.Y + p.Y);
                    drawing.AddCircle(layer, linetype, v, 7);
                }

                // Stirrups are drawn as bands barWidth wide around the centerlines from
                // GetStirrupLines, whose coordinates are also offsets from m_Origin.
                layer = DxfLayerEnum.LINEARBAR.ToString();
                arrStirrupLines = GetStirrupLines();
                float barWidth = 10;
                for (i = 0; i < arrStirrupLines.Count; i++)
                {
                    // Each element is tested as a LineObject first, and anything else goes to the
                    // else branch as an ArcObject, so the list is expected to hold only these two
                    // types.
                    var L = arrStirrupLines[i] as LineObject;
                    var A = arrStirrupLines[i] as ArcObject;
                    if (L != null)
                    {
                        // The band edges start as a horizontal pair 5 below and 5 above the start
                        // point, each as long as the line, in footing-relative coordinates before
                        // the origin shift.
                        p1 = new PointF(L.Sx, L.Sy - barWidth / 2);
                        p2 = new PointF(L.Sx + L.GetLength(), L.Sy - barWidth / 2);
                        var p3 = new PointF(L.Sx, L.Sy + barWidth / 2);
                        var p4 = new PointF(L.Sx + L.GetLength(), L.Sy + barWidth / 2);
                        // For a non-zero angle, the four corners are passed to
                        // DrawingPanel.GetRotatedPoint with L.Start as the pivot and the line's
                        // angle, so the band follows the centerline. Lines at angle 0 are left as
                        // built.
                        var ang = L.GetAngle(L.Start);
                        if (ang != 0)
                        {
                            p1 = DrawingPanel.GetRotatedPoint(p1, L.Start, ang);
                            p2 = DrawingPanel.GetRotatedPoint(p2, L.Start, ang);
                            p3 = DrawingPanel.GetRotatedPoint(p3, L.Start, ang);
                            p4 = DrawingPanel.GetRotatedPoint(p4, L.Start, ang);
                        }
                        // The origin shift comes after the rotation because the pivot L.Start is
                        // itself relative to m_Origin.
                        p1 = new PointF(m_Origin.X + p1.X, m_Origin.Y + p1.Y);
                        p2 = new PointF(m_Origin.X + p2.X, m_Origin.Y + p2.Y);
                        p3 = new PointF(m_Origin.X + p3.X, m_Origin.Y + p3.Y);
                        p4 = new PointF(m_Origin.X + p4.X, m_Origin.Y + p4.Y);
                        drawing.AddLine(layer, linetype, p1, p2);
                        drawing.AddLine(layer, linetype, p3, p4);
                        // Info keys close a band end with a cross line joining its two edges: at
                        // the start for StartClose and at the end for EndClose.
                        if (L.Info.ContainsKey("StartClose"))
                        {
                            drawing.AddLine(layer, linetype, p1, p3);
                        }
                        if (L.Info.ContainsKey("EndClose"))
                        {
                            drawing.AddLine(layer, linetype, p2, p4);
                        }
                    }
                    else
                    {
                        // An arc becomes two concentric arcs at radius ±barWidth/2 that share its
                        // centre and angles, matching the 10-wide straight bands.
                        p1 = new PointF(m_Origin.X + A.Cx, m_Origin.Y + A.Cy);
                        drawing.AddArc(layer, linetype, p1, A.Radius - barWidth / 2, A.StartAngle, A.EndAngle);
                        drawing.AddArc(layer, linetype, p1, A.Radius + barWidth / 2, A.StartAngle, A.EndAngle);
                    }
                }

                // Left chains are placed at X - m_b and right chains at X + m_b. The numeric
                // argument of AddDimension groups them: on the left, 1 carries each layer and
                // height and 2 their totals; on the right, 1 is measured from the origin and 2
                // climbs from the base.
                if (drawDimension)
                {
                    layer = DxfLayerEnum.DIMENSION.ToString();
                    // Text height is read from m_Drawing's DimensionTextHeight; the same text
                    // style and OUTSIDE placement are used for every dimension below.
                    textHeight = m_Drawing.DimensionTextHeight;
                    DimensionTextLocationEnum outside = DimensionTextLocationEnum.OUTSIDE;

                    //寸法
                    if (m_b > 0)
                    {
                        p1 = new PointF(m_Origin.X - m_b / 2, m_Origin.Y + m_h1);
                        p2 = new PointF(m_Origin.X + m_b / 2, m_Origin.Y + m_h1);
                        drawing.AddDimension(layer, DimensionSideEnum.TOP, 1, p1, p2, m_b.ToString(), this.m_TextStyle, textHeight, outside);
                    }

                    if (m_CobbleStoneThickness > 0)
                    {
                        // The left chain stacks from the cobble bottom upward: cobble, leveling,
                        // m_h2 to the origin, then m_h1 to the top. Each segment is skipped when
                        // its value is not positive.
                        p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        p2 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                        drawing.AddDimension(layer, DimensionSideEnum.LEFT, 1, p1, p2, m_CobbleStoneThickness.ToString(), this.m_TextStyle, textHeight, outside);
                    }
                    if (m_LevelingConcreteThickness > 0)
                    {
                        p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness);
                        p2 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        drawing.AddDimension(layer, DimensionSideEnum.LEFT, 1, p1, p2, m_LevelingConcreteThickness.ToString(), this.m_TextStyle, textHeight, outside);
                    }
                    if (m_h2 > 0)
                    {
                        p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        p2 = new PointF(m_Origin.X - m_b, m_Origin.Y + 0);
                        drawing.AddDimension(layer, DimensionSideEnum.LEFT, 1, p1, p2, m_h2.ToString(), this.m_TextStyle, textHeight, outside);
                    }
                    if (m_h1 > 0)
                    {
                        p1 = new PointF(m_Origin.X - m_b, m_Origin.Y + 0);
                        p2 = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
                        drawing.AddDimension(layer, DimensionSideEnum.LEFT, 1, p1, p2, m_h1.ToString(), this.m_TextStyle, textHeight, outside);
                    }
                    // The left totals are the two ground layers together and the full height m_h1
                    // + m_h2; for example, 100 cobble and 50 leveling give one 150 dimension.
                    if (m_CobbleStoneThickness > 0 || m_LevelingConcreteThickness > 0)
                    {
                        p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        p2 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        var txt = (m_CobbleStoneThickness + m_LevelingConcreteThickness).ToString();
                        drawing.AddDimension(layer, DimensionSideEnum.LEFT, 2, p1, p2, txt, this.m_TextStyle, textHeight, outside);
                    }

                    if (m_h1 + m_h2 > 0)
                    {
                        p1 = new PointF(m_Origin.X - m_b, m_Origin.Y - m_h2);
                        p2 = new PointF(m_Origin.X - m_b, m_Origin.Y + m_h1);
                        drawing.AddDimension(layer, DimensionSideEnum.LEFT, 2, p1, p2, (m_h1 + m_h2).ToString(), this.m_TextStyle, textHeight, outside);
                    }

                    // Level 1 on the right measures from the origin line up to the raised slope
                    // top when it lies above the origin, else splits at the origin when the top
                    // of m_t lies above it. For example, m_h2 = 1500, m_h3 = 1000, m_dh = 0 and
                    // m_t = 200 leave both below the origin, so only level 2 closes with 300.
                    if (m_h3 - m_h2 + m_dh > 0)
                    {
                        p1 = new PointF(m_Origin.X + m_b, m_Origin.Y + 0);
                        p2 = new PointF(m_Origin.X + m_b, m_Origin.Y + m_h3 - m_h2 + m_dh);
                        var txt = (m_h3 - m_h2 + m_dh).ToString();
                        if (m_h3 - m_h2 + m_dh > 0)
                            drawing.AddDimension(layer, DimensionSideEnum.RIGHT, 1, p1, p2, txt, this.m_TextStyle, textHeight, outside);
                    }
                    else if (m_h3 + m_dh + m_t - m_h2 > 0)
                    {
                        p1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_dh);
                        p2 = new PointF(m_Origin.X + m_b, m_Origin.Y + 0);
                        // Reaching this branch means m_h3 - m_h2 + m_dh is not positive, so m_h2 -
                        // m_h3 - m_dh is zero or more. The inner test drops only the zero case,
                        // where the slab underside sits exactly on the origin line.
                        var txt = (m_h2 - m_h3 - m_dh).ToString();
                        if (m_h2 - m_h3 - m_dh > 0)
                            drawing.AddDimension(layer, DimensionSideEnum.RIGHT, 1, p1, p2, txt, this.m_TextStyle, textHeight, outside);


                        // The second piece continues from the origin up to the slab top. For
                        // example, h2=1500, h3=1200, dh=100 and t=400 give 200 below the origin
                        // and 200 above it.
                        p1 = new PointF(m_Origin.X + m_b, m_Origin.Y + 0);
                        p2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_dh + m_t);
                        txt = (m_h3 + m_dh + m_t - m_h2).ToString();
                        if (m_h3 + m_dh + m_t - m_h2 > 0)
                            drawing.AddDimension(layer, DimensionSideEnum.RIGHT, 1, p1, p2, txt, this.m_TextStyle, textHeight, outside);
                    }


                    // Level 2 on the right climbs from the base: the step m_dh, the haunch height
                    // m_h3, the slab thickness m_t, then any gap left between the slab top and the
                    // origin.
                    if (m_dh > 0)
                    {
                        p1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2);
                        p2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_dh);
                        drawing.AddDimension(layer, DimensionSideEnum.RIGHT, 2, p1, p2, m_dh.ToString(), this.m_TextStyle, textHeight, outside);
                    }
                    if (m_h3 > 0)
                    {
                        p1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_dh);
                        p2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_dh);
                        drawing.AddDimension(layer, DimensionSideEnum.RIGHT, 2, p1, p2, m_h3.ToString(), this.m_TextStyle, textHeight, outside);
                    }
                    if (m_t > 0)
                    {
                        p1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_dh);
                        p2 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_dh + m_t);
                        drawing.AddDimension(layer, DimensionSideEnum.RIGHT, 2, p1, p2, m_t.ToString(), this.m_TextStyle, textHeight, outside);
                    }
                    // The last gap is positive only while the slab top stays below the origin;
                    // with h2=1500, h3=1000, dh=100 and t=200 it is 200.
                    if (m_h2 - m_h3 - m_dh - m_t > 0)
                    {
                        p1 = new PointF(m_Origin.X + m_b, m_Origin.Y - m_h2 + m_h3 + m_dh + m_t);
                        p2 = new PointF(m_Origin.X + m_b, m_Origin.Y + 0);
                        var txt = (m_h2 - m_h3 - m_dh - m_t).ToString();
                        if (m_h2 - m_h3 - m_dh - m_t > 0)
                            drawing.AddDimension(layer, DimensionSideEnum.RIGHT, 2, p1, p2, txt, this.m_TextStyle, textHeight, outside);
                    }

                    // Bottom dimensions sit on the lowest drawn level, under both ground layers:
                    // m_B1 across the base, and m_B2 once for each haunch.
                    if (m_B1 > 0)
                    {
                        p1 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        p2 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        drawing.AddDimension(layer, DimensionSideEnum.BOTTOM, 1, p1, p2, m_B1.ToString(), this.m_TextStyle, textHeight, outside);
                    }
                    if (m_B2 > 0)
                    {
                        p1 = new PointF(m_Origin.X - m_B1 / 2 - m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        p2 = new PointF(m_Origin.X - m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        drawing.AddDimension(layer, DimensionSideEnum.BOTTOM, 1, p1, p2, m_B2.ToString(), this.m_TextStyle, textHeight, outside);

                        p1 = new PointF(m_Origin.X + m_B1 / 2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        p2 = new PointF(m_Origin.X + m_B1 / 2 + m_B2, m_Origin.Y - m_h2 - m_LevelingConcreteThickness - m_CobbleStoneThickness);
                        drawing.AddDimension(layer, DimensionSideEnum.BOTTOM, 1, p1, p2, m_B2.ToString(), this.m_TextStyle, textHeight, outside);
                    }
                }

                // The finished section is passed on only after every element was added, so a throw
                // anywhere above leaves m_Drawing without part of this section.
                m_Drawing.AddDrawing(drawing);
			}
			catch(Exception ex)
			{
				// Any failure is rethrown as an ApplicationException that keeps only the original
				// message and appends m_ClassName with the method name in parentheses.
				throw new ApplicationException(ex.Message+ "("+m_ClassName+".DrawBetaId)");
			}
			finally
			{
				// Runs on success and failure alike: the local Drawing is disposed if it was
				// created, and the point lists and the stirrup list are released.
				if(drawing!=null) drawing.Dispose();
				upperMainBarPoints=null;
				lowerMainBarPoints=null;
				middleMainBarPoints=null;
				arrStirrupLines=null;
			}
		}
		#endregion
	}
}
