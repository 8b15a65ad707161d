/*
 * Draws a schematic cross-section of an eccentric strip footing and fills the parameter grid with
 * its starting values. The footing is a stem over a slab that projects 150 mm on the left and 300
 * mm on the right. DrawNunoTiH first calls DrawBaseLine(false). It then adds outline lines, bar
 * markers, stirrup and base-bar strokes, ground lines with hatching, dimensions and a footnote to
 * the drawing object dp, in fixed millimetre world coordinates with the stem centred on x = 0 and
 * the ground on y = 0. The Footing.HasStirrupHook and Footing.UseBarCenter flags choose between
 * alternative stirrup shapes and between bar-centre and cover dimensions. The drawn sizes are for
 * the picture only; the editable values come from m_Fg and are written into m_Table once, while
 * the table is still empty.
 */
namespace FootingDesigner
{
    /// <summary>
    /// 基礎のストリップ配筋要領図の表示と編集を行うフォームです。
    /// </summary>
    public partial class frmFooting : System.Windows.Forms.Form
    {
        #region 図面の描画

        /// <summary>
        /// ぬ-土の描画を行います。
        /// </summary>
        private void DrawNunoTiH()
        {
            // Any failure while drawing or filling the table is rethrown as an
            // ApplicationException. Its message is the original message followed by the form name
            // and a method tag in parentheses; only the message text is carried over, not the
            // original exception object.
            try
            {
                //基本的なハンチ基礎のラインや寸法線の描画
                DrawBaseLine(false);

                // Outline style is dim grey, width 2, solid. lineStyle stays solid for every
                // entity added below, while lineColor, lineWidth and lineType are reassigned in
                // place for later groups, so each group relies on the values set just before it.
                System.Drawing.Color lineColor = System.Drawing.Color.DimGray;
                float lineWidth = 2;
                System.Drawing.Drawing2D.DashStyle lineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                // The layer name passed to each Add call is the enum member's name as a string.
                string lineType = LayerEnum.Outline.ToString();

                /* 作図用寸法の定義 **********/

                //立上り幅 b
                float t1 = 150; //(mm)
                
                //左側底版幅 Bs
                float t2 = 150; //(mm)

                //右側底版幅 Bu
                float t3 = 300; //(mm)

                //底版厚 t
                float t4 = 150; //(mm)

                //地盤から天端までの高さ h1
                float t5 = 400; //(mm)

                //地盤から底面までの深さ h2
                float t6 = 300; //(mm)
                /************************************************/

                /* かぶり及び主筋位置の定義 **********/

                //ΔS(mm)
                float W1 = 50;

                //上端のかぶり(mm)
                float W2 = 50;

                //下端のかぶり(mm)
                float W3 = 70;

                //上側主筋の位置
                float W4 = t5 - W1 - 25;

                //下側主筋の位置
                float W5 = -t6 + W3 + 25;
                
                //中心部の主筋の位置
                float W6 = (W4 + W5) / 2;

                // With the fixed sizes above, W4 = 400 - 50 - 25 = 325 is the upper bar, 75 below
                // the top. W5 = -300 + 70 + 25 = -205 is the lower bar, 95 above the bottom, and
                // W6 = (325 + -205) / 2 = 60 lies midway between them. The locals below are
                // declared once and reused for every entity, with ptStart and ptEnd overwritten
                // before each Add call.
                System.Drawing.PointF ptStart;
                System.Drawing.PointF ptEnd;
                System.Drawing.PointF ptCenter;
                System.Drawing.Color arcColor;
                float arcWidth;
                System.Drawing.SizeF pointShapeSize;
                SYRALIO.PointShapeEnum pointShape;

                //天端
                ptStart = new System.Drawing.PointF(-t1 / 2, t5);
                // Top of the stem, from x = -75 to 75 at y = 400.
                ptEnd = new System.Drawing.PointF(t1 / 2, t5);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, lineStyle, lineType);

                //左側高い側
                ptStart = new System.Drawing.PointF(-t1 / 2, t5);
                // Stem faces run from the top down to the slab top at t4 - t6 = 150 - 300 = -150,
                // which is below the ground line.
                ptEnd = new System.Drawing.PointF(-t1 / 2, t4 - t6);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, lineStyle, lineType);

                //右側高い側
                ptStart = new System.Drawing.PointF(t1 / 2, t5);
                ptEnd = new System.Drawing.PointF(t1 / 2, t4 - t6);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, lineStyle, lineType);

                //左側底版上面
                ptStart = new System.Drawing.PointF(-t1 / 2, t4 - t6);
                // Left slab top runs outward by Bs, from x = -75 to -225.
                ptEnd = new System.Drawing.PointF(-t1 / 2 - t2, t4 - t6);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, lineStyle, lineType);

                //右側底版上面
                ptStart = new System.Drawing.PointF(t1 / 2, t4 - t6);
                // Right slab top runs outward by Bu, from x = 75 to 375, so the slab is twice as
                // wide on this side as on the left.
                ptEnd = new System.Drawing.PointF(t1 / 2 + t3, t4 - t6);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, lineStyle, lineType);

                //底版左側
                ptStart = new System.Drawing.PointF(-t1 / 2 - t2, t4 - t6);
                // Slab ends drop from -150 to the bottom at -300; the bottom edge added next
                // closes the outline.
                ptEnd = new System.Drawing.PointF(-t1 / 2 - t2, -t6);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, lineStyle, lineType);

                //底版右側
                ptStart = new System.Drawing.PointF(t1 / 2 + t3, t4 - t6);
                ptEnd = new System.Drawing.PointF(t1 / 2 + t3, -t6);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, lineStyle, lineType);

                //底面
                ptStart = new System.Drawing.PointF(-t1 / 2 - t2, -t6);
                // Bottom spans the full width B, from x = -225 to 375, which is 600 mm.
                ptEnd = new System.Drawing.PointF(t1 / 2 + t3, -t6);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, lineStyle, lineType);

                //主筋
                pointShapeSize = new System.Drawing.SizeF(16, 16);
                // Bars are drawn as 16 by 16 red square point markers. lineType switches to the
                // UpperMainBar layer here and is not reassigned afterwards, so the stirrup,
                // base-bar, ground and hatching entities below are also added under that layer
                // name.
                pointShape = SYRALIO.PointShapeEnum.Rectangle;
                lineColor = System.Drawing.Color.Red;
                lineWidth = 2f;
                lineType = LayerEnum.UpperMainBar.ToString();

                // Three markers sit in the stem at x = 0: the upper bar at y = 325, the lower bar
                // at -205 and the middle bar at 60.
                ptStart = new System.Drawing.PointF(0f, W4);
                dp.Points.Add(ptStart, string.Empty, pointShape, pointShapeSize, 
                    lineColor, lineWidth, lineStyle, lineType);

                ptStart = new System.Drawing.PointF(0, W5);
                dp.Points.Add(ptStart, string.Empty, pointShape, pointShapeSize, 
                    lineColor, lineWidth, lineStyle, lineType);

                ptStart = new System.Drawing.PointF(0, W6);
                dp.Points.Add(ptStart, string.Empty, pointShape, pointShapeSize, 
                    lineColor, lineWidth, lineStyle, lineType);

                // Slab-end bars sit on the lower bar level -205, 85 mm (W3 + 15) in from each slab
                // end: x = -225 + 85 = -140 on the left and 375 - 85 = 290 on the right.
                ptStart = new System.Drawing.PointF(-t1 / 2 - t2 + W3 + 15, W5);
                dp.Points.Add(ptStart, string.Empty, pointShape, pointShapeSize, 
                    lineColor, lineWidth, lineStyle, lineType);

                ptStart = new System.Drawing.PointF(t1 / 2 + t3 - W3 - 15, W5);
                dp.Points.Add(ptStart, string.Empty, pointShape, pointShapeSize, 
                    lineColor, lineWidth, lineStyle, lineType);

                //スターラップ及びベース筋の実線
                arcColor = System.Drawing.Color.Blue;
                // Stirrup and base bar are blue with width 4; they reuse lineStyle and lineType
                // from the bar group above.
                arcWidth = 4f;

                //フックを使用するか否か
                if (Footing.HasStirrupHook)
                {
                    // The hooked stirrup is built in five steps. First comes a half circle of
                    // radius 15 centred at (0, 330) between 0 and 180 degrees, then a tail at x =
                    // 15 from 330 down to 300. Next is the main leg at x = -15 from 335 down to
                    // -212, then a second half circle centred at (0, -210) with angles 180 and 0,
                    // and finally a tail at x = 15 from -212 up to -180. The straight pieces lie
                    // on x = ±15, the arc radius.
                    ptCenter = new System.Drawing.PointF(0f, t5 - W1 - 20f);
                    dp.Arcs.Add(ptCenter, 15f, 0f, 180f, string.Empty, arcColor, 
                        arcWidth, lineStyle, lineType);

                    ptStart = new System.Drawing.PointF(15f, t5 - W1 - 20f);
                    ptEnd = new System.Drawing.PointF(15f, t5 - W1 - 50f);
                    dp.Lines.Add(ptStart, ptEnd, string.Empty, arcColor, arcWidth, 
                        lineStyle, lineType);

                    ptStart = new System.Drawing.PointF(-15f, t5 - W1 - 15f);
                    ptEnd = new System.Drawing.PointF(-15f, -t6 + W3 + 18f);
                    dp.Lines.Add(ptStart, ptEnd, string.Empty, arcColor, arcWidth, 
                        lineStyle, lineType);

                    ptCenter = new System.Drawing.PointF(0f, - t6 + W3 + 20f);
                    dp.Arcs.Add(ptCenter, 15f, 180f, 0f, string.Empty, arcColor, 
                        arcWidth, lineStyle, lineType);

                    ptStart = new System.Drawing.PointF(15f, -t6 + W3 + 18f);
                    ptEnd = new System.Drawing.PointF(15f, -t6 + W3 + 50f);
                    dp.Lines.Add(ptStart, ptEnd, string.Empty, arcColor, arcWidth, 
                        lineStyle, lineType);
                }
                else
                {
                    // Without hooks the stirrup is one straight line at x = -15, from the top
                    // cover level 400 - 50 = 350 down to the bottom cover level -300 + 70 = -230.
                    ptStart = new System.Drawing.PointF(-15f, t5 - W1);
                    ptEnd = new System.Drawing.PointF(-15f, -t6 + W3);
                    dp.Lines.Add(ptStart, ptEnd, string.Empty, arcColor, arcWidth, 
                        lineStyle, lineType);
                }

                // Base bar is a horizontal line at y = -300 + 70 + 5 = -225, inset 70 from each
                // slab end, from x = -155 to 305. The cl dimension below measures to this same
                // level.
                ptStart = new System.Drawing.PointF(-t1 / 2 - t2 + W3, -t6 + W3 + 5f);
                ptEnd = new System.Drawing.PointF(t1 / 2 + t3 - W3, -t6 + W3 + 5f);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, arcColor, arcWidth, 
                    lineStyle, lineType);

                //地盤線の描画
                lineColor = System.Drawing.Color.Chocolate;
                // Left ground line runs at y = 0 from 100 mm beyond the left slab end (x = -325)
                // to the stem face at x = -75.
                lineWidth = 2f;

                ptStart = new System.Drawing.PointF(-t1 / 2 - t2 - 100f, 0f);
                ptEnd = new System.Drawing.PointF(-t1 / 2, 0f);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, 
                    lineStyle, lineType);

                //ハッチング
                lineWidth = 1f;
                // Hatching below the left ground starts with a 45-degree stroke from (-325, -50)
                // to (-275, 0). The loop then adds five copies, each shifted 30 right from the
                // previous one, giving six strokes; the last runs from (-175, -50) to (-125, 0).
                ptStart = new System.Drawing.PointF(-t1 / 2 - t2 - 100f, -50f);
                ptEnd = new System.Drawing.PointF(-t1 / 2 - t2 - 50f, 0f);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, 
                    lineStyle, lineType);
                for (int i = 0; i < 5; i++)
                {
                    ptStart = new System.Drawing.PointF(ptStart.X + 30f, ptStart.Y);
                    ptEnd = new System.Drawing.PointF(ptEnd.X + 30f, ptEnd.Y);
                    dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth , 
                        lineStyle, lineType);
                }

                lineWidth = 2f;
                // Right ground line sits ΔS (50) above the left one, at y = 50, from the stem face
                // x = 75 to 75 + 150 + 100 = 325.
                ptStart = new System.Drawing.PointF(t1 / 2, W1);
                ptEnd = new System.Drawing.PointF(t1 / 2 + t2 + 100f, W1);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, 
                    lineStyle, lineType);

                lineWidth = 1f;
                // Right hatching mirrors the left. The first stroke runs from (275, 0) to (325,
                // 50), then five copies shift 30 left each, ending with (125, 0) to (175, 50).
                ptStart = new System.Drawing.PointF(t1 / 2 + t2 + 50f, W1 - 50f);
                ptEnd = new System.Drawing.PointF(t1 / 2 + t2 + 100f, W1);
                dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, 
                    lineStyle, lineType);
                for (int i = 0; i < 5; i++)
                {
                    ptStart = new System.Drawing.PointF(ptStart.X - 30f, ptStart.Y);
                    ptEnd = new System.Drawing.PointF(ptEnd.X - 30f, ptEnd.Y);
                    dp.Lines.Add(ptStart, ptEnd, string.Empty, lineColor, lineWidth, 
                        lineStyle, lineType);
                }

                #region 寸法線

                //寸法線
                dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.Oblique;
                // Every Dimensions.Add call below shares this style: oblique end ticks 15 by 15,
                // 9-point text and green colour. Each call passes the Dimension layer name itself.
                dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.Oblique;
                dp.Dimensions.StartSize = new System.Drawing.SizeF(15, 15);
                dp.Dimensions.EndSize = new System.Drawing.SizeF(15, 15);
                dp.Dimensions.Font = new System.Drawing.Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = System.Drawing.Color.Green;

                // offsetY is 50 and offsetX is 1.5 times that, 75; the overall B and the h1 and h2
                // dimensions pass 2 * offsetX = 150 as the last offset instead.
                float offsetY = 50f;
                float offsetX = 1.5f * offsetY;
                ptStart = new System.Drawing.PointF(-t1 / 2, t5);
                ptEnd = new System.Drawing.PointF(t1 / 2, t5);
                string text = "b";
                dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Aligned, 
                    SYRALIO.DimTextLocationEnum.Right, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // Bs, Bu and B are all measured along the bottom edge y = -300. Bs runs from -225
                // to -75 and Bu from 75 to 375.
                ptStart = new System.Drawing.PointF(-t1 / 2 - t2, -t6);
                ptEnd = new System.Drawing.PointF(-t1 / 2, -t6);
                text = "Bs";
                dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Horizontal, 
                    SYRALIO.DimTextLocationEnum.Right, offsetY, offsetX, LayerEnum.Dimension.ToString());

                ptStart = new System.Drawing.PointF(t1 / 2, -t6);
                ptEnd = new System.Drawing.PointF(t1 / 2 + t3, -t6);
                text = "Bu";
                dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Horizontal, 
                    SYRALIO.DimTextLocationEnum.Right, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // B spans the full width from -225 to 375, the same edge as Bs and Bu, with the
                // doubled offset.
                ptStart = new System.Drawing.PointF(-t1 / 2 - t2, -t6);
                ptEnd = new System.Drawing.PointF(t1 / 2 + t3, -t6);
                text = "B";
                dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Horizontal, 
                    SYRALIO.DimTextLocationEnum.Right, offsetY, (2f * offsetX), 
                    LayerEnum.Dimension.ToString());

                // t spans the slab end from -300 to -150. h1 (ground 0 to top 400) and h2 (bottom
                // -300 to ground 0) are placed on the same left face x = -225.
                ptStart = new System.Drawing.PointF(-t1 / 2 - t2, -t6);
                ptEnd = new System.Drawing.PointF(-t1 / 2 - t2, t4 - t6);
                text = "t";
                dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Vertical, 
                    SYRALIO.DimTextLocationEnum.Right, offsetY, offsetX, LayerEnum.Dimension.ToString());

                ptStart = new System.Drawing.PointF(-t1 / 2 - t2, 0f);
                ptEnd = new System.Drawing.PointF(-t1 / 2 - t2, t5);
                text = "h1";
                dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Vertical, 
                    SYRALIO.DimTextLocationEnum.Right, offsetY, (2f * offsetX), 
                    LayerEnum.Dimension.ToString());

                ptStart = new System.Drawing.PointF(-t1 / 2 - t2, -t6);
                ptEnd = new System.Drawing.PointF(-t1 / 2 - t2, 0f);
                text = "h2";
                dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Vertical, 
                    SYRALIO.DimTextLocationEnum.Right, offsetY, (2f * offsetX), 
                    LayerEnum.Dimension.ToString());

                // ΔS is the 50 mm rise of the right ground line, measured at the right slab end
                // from y = 0 to 50.
                ptStart = new System.Drawing.PointF(t1 / 2 + t3, 0f);
                ptEnd = new System.Drawing.PointF(t1 / 2 + t3, W1);
                text = "ΔS";
                dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Circle, 
                    SYRALIO.DimTextLocationEnum.Top, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // Footing.UseBarCenter selects bar-centre distances ct, cb and cl, or covers kt
                // and kb. The same flag picks the matching rows when the parameter table is first
                // filled, so the drawing labels agree with the table items.
                if (Footing.UseBarCenter)
                {
                    //主筋の中心位置を寸法線で示す。
                    ptStart = new System.Drawing.PointF(t1 / 2 + t3, W4);
                    // ct spans 75, from the upper bar at 325 to the top at 400; cb spans 95, from
                    // the bottom -300 to the lower bar at -205.
                    ptEnd = new System.Drawing.PointF(t1 / 2 + t3, t5);
                    text = "ct";
                    dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Circle, 
                        SYRALIO.DimTextLocationEnum.Right, offsetY, offsetX,
                        LayerEnum.Dimension.ToString());

                    //主筋の中心位置を寸法線で示す。
                    ptStart = new System.Drawing.PointF(t1 / 2 + t3, -t6);
                    ptEnd = new System.Drawing.PointF(t1 / 2 + t3, W5);
                    text = "cb";
                    dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Circle, 
                        SYRALIO.DimTextLocationEnum.Right, offsetY, offsetX,
                        LayerEnum.Dimension.ToString());

                    //ベース筋の中心位置を寸法線で示す。
                    ptStart = new System.Drawing.PointF(0, -t6);
                    // cl is a vertical dimension at x = 0 from the bottom -300 to the base bar
                    // level -225, which is 75 mm.
                    ptEnd = new System.Drawing.PointF(0, -t6 + W3 + 5f);
                    text = "cl";
                    dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Vertical, 
                        SYRALIO.DimTextLocationEnum.Right, offsetY, offsetX,
                        LayerEnum.Dimension.ToString());
                }
                else
                {
                    //主筋のかぶりを寸法線で示す。
                    ptStart = new System.Drawing.PointF(t1 / 2 + t3, t5 - W1);
                    // kt spans 50, from the top-cover level 350 to the top; kb spans 70, from the
                    // bottom to -230. No kl dimension is drawn here, though a kl row is added to
                    // the table.
                    ptEnd = new System.Drawing.PointF(t1 / 2 + t3, t5);
                    text = "kt";
                    dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Circle, 
                        SYRALIO.DimTextLocationEnum.Top, offsetY, offsetX,
                        LayerEnum.Dimension.ToString());

                    //主筋のかぶりを寸法線で示す。
                    ptStart = new System.Drawing.PointF(t1 / 2 + t3, -t6);
                    ptEnd = new System.Drawing.PointF(t1 / 2 + t3, -t6 + W3);
                    text = "kb";
                    dp.Dimensions.Add(ptStart, ptEnd, text, SYRALIO.DimLayoutEnum.Circle, 
                        SYRALIO.DimTextLocationEnum.Top, offsetY, offsetX,
                        LayerEnum.Dimension.ToString());
                }
                #endregion

                //ハンチの寸法について
                text = "※Buは可変ﾊﾟﾗﾒｰﾀとする。";
                // The footnote marks Bu as a variable parameter. The 8-point font is used only to
                // measure the text.
                System.Drawing.Font strFont = new System.Drawing.Font("ＭＳ ゴシック", 8);

                // The text is measured in pixels with a temporary Graphics from the drawing
                // control, which is disposed straight after.
                System.Drawing.Graphics g = dp.CreateGraphics();
                System.Drawing.SizeF strSize = g.MeasureString(text, strFont);
                g.Dispose();
                
                // The pixel size is truncated to whole pixels and passed to ConvertToWcs as a Size
                // to get its world height. The control's pixel bottom-left (0, dp.Height) is
                // converted the same way.
                System.Drawing.Size intStrSize = new System.Drawing.Size(strSize.ToSize().Width, strSize.ToSize().Height);
                strSize = dp.ConvertToWcs(intStrSize);
                System.Drawing.PointF wcsBottonLeft = dp.ConvertToWcs(new System.Drawing.Point(0, dp.Height));
                // The note is anchored at the converted left edge, raised by 1.5 times its world
                // height from the bottom-left point, with rotation 0.
                dp.Strings.Add(text, new System.Drawing.PointF(wcsBottonLeft.X, (wcsBottonLeft.Y + (1.5f * strSize.Height))), 0f);
                
                //パラメータ表に初期値を登録
                if (m_Table.Rows.Count == 0)
                {
                    //ダブル配筋を解除
                    m_Fg.IsDouble = false;
                    //b
                    System.Data.DataRow drw1 = m_Table.NewRow();

                    // This branch runs only while m_Table is empty, so the starting rows are
                    // written on the first draw and later redraws keep what the grid holds.
                    // m_Fg.IsDouble has just been set to false. Each row pairs an F_Item label
                    // with an F_Value. The 18 rows follow this order: b, h1, h2, Bs, Bu start, Bu
                    // increment, B, t, ΔS, three centre or cover rows, two main-bar rows and four
                    // bar-spec rows.
                    drw1["F_Item"] = "b";
                    drw1["F_Value"] = m_Fg.b.ToString();
                    m_Table.Rows.Add(drw1);

                    //h1
                    System.Data.DataRow drw2 = m_Table.NewRow();

                    drw2["F_Item"] = "h1";
                    drw2["F_Value"] = m_Fg.h1.ToString();
                    m_Table.Rows.Add(drw2);

                    //h2
                    System.Data.DataRow drw3 = m_Table.NewRow();

                    drw3["F_Item"] = "h2";
                    drw3["F_Value"] = m_Fg.h2.ToString();
                    m_Table.Rows.Add(drw3);
                    
                    //Bs
                    System.Data.DataRow drw4 = m_Table.NewRow();

                    drw4["F_Item"] = "Bs";
                    drw4["F_Value"] = m_Fg.Bs.ToString();
                    m_Table.Rows.Add(drw4);
                    
                    //Bu
                    System.Data.DataRow drw5 = m_Table.NewRow();

                    // Bu is listed as a starting value from m_Fg.BuStart plus a separate increment
                    // row from m_Fg.BuIncrement, matching the footnote that Bu varies.
                    drw5["F_Item"] = "Bu(初期値)";
                    drw5["F_Value"] = m_Fg.BuStart.ToString();
                    m_Table.Rows.Add(drw5);

                    //Buの変化量
                    System.Data.DataRow drw12 = m_Table.NewRow();

                    drw12["F_Item"] = "Buの増分";
                    drw12["F_Value"] = m_Fg.BuIncrement.ToString();
                    m_Table.Rows.Add(drw12);

                    //B
                    System.Data.DataRow drw6 = m_Table.NewRow();

                    // B is added with an empty value; nothing from m_Fg fills it here.
                    drw6["F_Item"] = "B";
                    drw6["F_Value"] = string.Empty;
                    m_Table.Rows.Add(drw6);
                    
                    //t
                    System.Data.DataRow drw7 = m_Table.NewRow();

                    drw7["F_Item"] = "t";
                    drw7["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(drw7);

                    
                    //ΔS
                    System.Data.DataRow r = m_Table.NewRow();

                    r["F_Item"] = "ΔS";
                    r["F_Value"] = m_Fg.DeltaS.ToString();
                    m_Table.Rows.Add(r);
                    
                    // These three rows follow Footing.UseBarCenter, as the dimensions above do. ct
                    // and cb take the string properties ctString and cbString, while cl, kt, kb
                    // and kl are converted with ToString.
                    if (Footing.UseBarCenter)
                    {
                        //ct(上端筋芯)
                        r = m_Table.NewRow();

                        r["F_Item"] = "ct(上端筋芯)";
                        r["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(r);

                        //cb(下端筋芯)
                        r = m_Table.NewRow();

                        r["F_Item"] = "cb(下端筋芯)";
                        r["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(r);

                        //cl(ﾍﾞｰｽ筋芯)
                        r = m_Table.NewRow();

                        r["F_Item"] = "cl(ﾍﾞｰｽ筋芯)";
                        r["F_Value"] = m_Fg.cl.ToString();
                        m_Table.Rows.Add(r);
                    }
                    else
                    {
                        //kt(かぶり)
                        r = m_Table.NewRow();

                        r["F_Item"] = "kt(かぶり)";
                        r["F_Value"] = m_Fg.kt.ToString();
                        m_Table.Rows.Add(r);

                        //kb(かぶり)
                        r = m_Table.NewRow();

                        r["F_Item"] = "kb(かぶり)";
                        r["F_Value"] = m_Fg.kb.ToString();
                        m_Table.Rows.Add(r);
                        
                        //kl(かぶり)
                        r = m_Table.NewRow();

                        r["F_Item"] = "kl(かぶり)";
                        r["F_Value"] = m_Fg.kl.ToString();
                        m_Table.Rows.Add(r);
                    }
                    
                    //主筋上
                    r = m_Table.NewRow();

                    // The upper and lower main-bar rows start empty. The four rows after them take
                    // m_Fg.MidBar, Stirrup, BaseBar and TransmitBar as assigned, without ToString.
                    r["F_Item"] = "主筋(上)";
                    r["F_Value"] = string.Empty;
                    m_Table.Rows.Add(r);

                    //主筋下
                    r = m_Table.NewRow();

                    r["F_Item"] = "主筋(下)";
                    r["F_Value"] = string.Empty;
                    m_Table.Rows.Add(r);

                    //腹筋
                    r = m_Table.NewRow();

                    r["F_Item"] = "腹筋";
                    r["F_Value"] = m_Fg.MidBar;
                    m_Table.Rows.Add(r);
                    
                    //ｽﾀｰﾗｯﾌﾟ
                    r = m_Table.NewRow();

                    r["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    r["F_Value"] = m_Fg.Stirrup;
                    m_Table.Rows.Add(r);
                    
                    //ﾍﾞｰｽ筋
                    r = m_Table.NewRow();

                    r["F_Item"] = "ﾍﾞｰｽ筋";
                    r["F_Value"] = m_Fg.BaseBar;
                    m_Table.Rows.Add(r);
                    
                    //配力筋
                    r = m_Table.NewRow();

                    r["F_Item"] = "配力筋";
                    r["F_Value"] = m_Fg.TransmitBar;
                    m_Table.Rows.Add(r);

                    // SetInit and InitializeFlag run only after all 18 rows exist, and only on
                    // this first fill.
                    SetInit();
                    InitializeFlag();
                }                
            }
            catch (System.Exception ex)
            {
                throw new System.ApplicationException(ex.Message + 
                    "(" + this.Name + ".DrawNunoTH)");
            }
        }
        
        #endregion
    }
}
