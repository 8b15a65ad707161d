/*
 * Draws two fixed sample cross-sections of a footing, one for each display mode, and the first
 * time it runs it fills the m_Table parameter grid from m_Fg. Each method calls DrawBaseLine, then
 * adds to dp the outline lines, three red crosses, a blue stirrup, dotted bars and labelled
 * dimensions. The shapes come from hard-coded local sizes, not from m_Fg. Footing.HasStirrupHook
 * chooses a hooked or a straight stirrup, and Footing.UseBarCenter chooses ct/cb or kt/kb for both
 * the dimensions and the matching table rows. Table rows are added only while m_Table is empty,
 * and then SetInit and InitializeFlag run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
        
namespace FootingDesigner
{        
    public partial class frmFooting : Form
    {
        //表示モード：「間崩し」
        private void DrawBetaId()
        {
            // Builds the sample figure for this mode from constants, so the picture does not
            // change when m_Fg values are edited; only the flags on Footing change it. The table
            // block at the end runs only while m_Table has no rows.
            try
            {
                DrawBaseLine(false);
                
                //基礎外形線
                System.Drawing.Color edgeColor = Color.DimGray;
                float edgeWidth = 2;
                System.Drawing.Drawing2D.DashStyle edgeStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                string edgeLayer = LayerEnum.Outline.ToString();

                // These are fixed drawing sizes, separate from the m_Fg values of the same names
                // that are written into the table below. Changing them moves every coordinate
                // derived from them.
                float b = 150;
                float B1 = 150;
                float B2 = 150;
                float h1 = 150;
                float h2 = 400;
                float h3 = 450;
                float h = 150;
                float t = 200;
                float kt = 50;
                float kb = 70;

                //主筋
                float ytop = h2 - kt - 25;
                // With the values above, ytop = 400 - 50 - 25 = 325 and ybot = -450 + 70 + 25 =
                // -355. That puts ybet, the midpoint, at (325 - 355) / 2 = -15.
                float ybot = -h3 + kb + 25;
                float ybet = (ytop + ybot) / 2;

                //基礎外形線
                PointF p1 = new PointF(-b / 2, h2);
                // The top edge runs from (-75, 400) to (75, 400), centred on x = 0.
                PointF p2 = new PointF(b / 2, h2);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(-b / 2, h2);
                // The left wall drops to h + h1 - h3 = 150 + 150 - 450 = -150.
                p2 = new PointF(-b / 2, h + h1 - h3);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(b / 2, h2);
                // The right wall stops t higher, at -150 + 200 = 50, so the right half of the
                // section sits 200 above the left half.
                p2 = new PointF(b / 2, h + h1 - h3 + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(-b / 2, h + h1 - h3);
                // This horizontal runs out to x = -2.5 * B1 = -375; its mirror on the right ends
                // at 375. No vertical segment joins these outer ends to the lines below them.
                p2 = new PointF(-2.5f * B1, h + h1 - h3);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(b / 2, h + h1 - h3 + t);
                p2 = new PointF(2.5f * B1, h + h1 - h3 + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                // The lower left line lies at h1 - h3 = -300, from x = -375 in to -B1/2 - B2 =
                // -225, where the left slope meets it.
                p1 = new PointF(-2.5f * B1, h1 - h3);
                p2 = new PointF(-B1 / 2 - B2, h1 - h3);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(2.5f * B1, h1 - h3 + t);
                p2 = new PointF(B1 / 2 + B2, h1 - h3 + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);

                // The bottom edge at y = -h3 = -450 spans only B1, from -75 to 75.
                p1 = new PointF(-B1 / 2, -h3);
                p2 = new PointF(B1 / 2, -h3);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(-B1 / 2, -h3);
                // The left slope goes from (-75, -450) up to (-225, -300), joining the end of the
                // lower left line.
                p2 = new PointF(-B1 / 2 - B2, h1 - h3);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(B1 / 2, -h3 + t);
                // The right slope is the left slope mirrored and raised by t: it runs (75, -250)
                // to (225, -100), matching the raised right line at y = -100.
                p2 = new PointF(B1 / 2 + B2, h1 - h3 + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(B1 / 2, -h3);
                // This vertical closes the step on the right side, from the bottom at -450 up to
                // the start of the right slope at -250.
                p2 = new PointF(B1 / 2, -h3 + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);

                PointF p = new PointF(0, ytop);
                SYRALIO.PointShapeEnum pStyle = SYRALIO.PointShapeEnum.CROSS;
                // 5 * 32 / 10 gives 16, so each cross is 16 by 16.
                SizeF pageSize = new SizeF(5 * 32.0f / 10, 16);
                edgeColor = Color.Red;
                edgeWidth = 2;
                // edgeLayer is not reassigned after this, so the stirrup and the dotted lines
                // below also go on the UpperMainBar layer.
                edgeLayer = LayerEnum.UpperMainBar.ToString();
                // The three crosses sit at x = 0 and y = 325, -355 and -15 (ytop, ybot, ybet).
                dp.Points.Add(p, string.Empty, pStyle, pageSize, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p = new PointF(0, ybot);
                dp.Points.Add(p, string.Empty, pStyle, pageSize, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p = new PointF(0, ybet);
                dp.Points.Add(p, string.Empty, pStyle, pageSize, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                edgeColor = Color.Blue;
                edgeWidth = 4;
                // With a hook, the stirrup is two arcs of radius 15 joined by a leg at x = -15,
                // each with a short tail at x = 15.
                if (Footing.HasStirrupHook)
                {
                    p = new PointF(0, h2 - kt - 20);
                    // The top arc is centred at (0, 400 - 50 - 20 = 330); its tail drops 30, from
                    // 330 to 300.
                    dp.Arcs.Add(p, 15, 0, 180, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                    p1 = new PointF(15, h2 - kt - 20);
                    p2 = new PointF(15, h2 - kt - 50);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                    p1 = new PointF(-15, h2 - kt - 15);
                    // The leg spans from 335 down to -450 + 70 + 20 = -360, the centre height of
                    // the bottom arc.
                    p2 = new PointF(-15, -h3 + kb + 20);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                    p = new PointF(0, -h3 + kb + 20);
                    // The bottom arc is centred at (0, -360) and takes its angle arguments in the
                    // reverse order of the top arc; its tail rises from -360 to -330.
                    dp.Arcs.Add(p, 15, 180, 0, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                    p1 = new PointF(15, -h3 + kb + 20);
                    p2 = new PointF(15, -h3 + kb + 50);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                }
                else
                {
                    // Without a hook, one straight line at x = -15 runs the full depth inside the
                    // covers, from 400 - 50 = 350 down to -450 + 70 = -380.
                    p1 = new PointF(-15, h2 - kt);
                    p2 = new PointF(-15, -h3 + kb);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                }

                // The dotted bars are two L shapes. The first runs along y = h1 - h3 + kb = -230
                // from x = -375 to 0.2 * b = 30, then rises 100 to -130.
                edgeWidth = 3;
                p1 = new PointF(-2.5f * B1, h1 - h3 + kb);
                p2 = new PointF(0.2f * b, h1 - h3 + kb);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, System.Drawing.Drawing2D.DashStyle.Dot, edgeLayer);
                p1 = new PointF(0.2f * b, h1 - h3 + kb);
                p2 = new PointF(0.2f * b, h1 - h3 + kb + 100);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, System.Drawing.Drawing2D.DashStyle.Dot, edgeLayer);
                // The second L starts at x = -0.3 * b = -45, climbs from -130 to -30, then runs
                // right to x = 375 at y = -30, which is t above the first L.
                p1 = new PointF(-0.3f * b, h1 - h3 + kb + t - 100);
                p2 = new PointF(-0.3f * b, h1 - h3 + kb + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, System.Drawing.Drawing2D.DashStyle.Dot, edgeLayer);
                p1 = new PointF(-0.3f * b, h1 - h3 + kb + t);
                p2 = new PointF(2.5f * B1, h1 - h3 + kb + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, System.Drawing.Drawing2D.DashStyle.Dot, edgeLayer);

                // Arrow shapes, sizes, font and colour are set on dp.Dimensions before any
                // Dimensions.Add call in this method.
                dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.ARROW;
                dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.ARROW;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9f);
                dp.Dimensions.Color = System.Drawing.Color.Green;
                // offsetX is 1.5 * 50 = 75. The h1 and h2 dimensions use twice that spacing so
                // they sit beside the h3 dimension on the same x = -1.5 * b line.
                float offsetY = 50;
                float offsetX = 1.5f * offsetY;

                p1 = new PointF(-b / 2, h2);
                p2 = new PointF(b / 2, h2);
                string text = "b";
                // The b dimension measures the top edge from -75 to 75, offset by offsetY = 50 and
                // offsetX = 75.
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.HORiZONTAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new PointF(-B1 / 2, -h3);
                p2 = new PointF(B1 / 2, -h3);
                text = "B1";
                // B1 and both B2 dimensions are measured along y = -450. B1 spans -75..75, and the
                // two B2 spans are -225..-75 and 75..225, even though the right slope is raised.
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.TILT_A, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new PointF(-B1 / 2 - B2, -h3);
                p2 = new PointF(-B1 / 2, -h3);
                text = "B2";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.TILT_A, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new PointF(B1 / 2, -h3);
                p2 = new PointF(B1 / 2 + B2, -h3);
                text = "B2";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.TILT_A, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // These three stacked dimensions sit at x = 3 * b = 450, beyond the outer ends at
                // 375. From the top down they span 50..-100, -100..-250 and -250..-450.
                p1 = new PointF(3.0f * b, h1 - h3 + t);
                p2 = new PointF(3.0f * b, h + h1 - h3 + t);
                text = "t";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new PointF(3.0f * b, -h3 + t);
                p2 = new PointF(3.0f * b, h1 - h3 + t);
                text = "h3";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new PointF(3.0f * b, -h3);
                p2 = new PointF(3.0f * b, -h3 + t);
                text = "dh";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // The left-side dimensions sit at x = -1.5 * b = -225. Here the span is 0..400,
                // and the next one spans -450..0, both offset by 2 * offsetX = 150.
                p1 = new PointF(-1.5f * b, 0);
                p2 = new PointF(-1.5f * b, h2);
                text = "h1";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.LEFT_VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                p1 = new PointF(-1.5f * b, -h3);
                p2 = new PointF(-1.5f * b, 0);
                text = "h2";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.LEFT_VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                p1 = new PointF(-1.5f * b, -h3);
                p2 = new PointF(-1.5f * b, h1 - h3);
                text = "h3";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.LEFT_VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // In bar-centre mode, ct measures from ytop 325 to the top at 400, a gap of 75. cb
                // measures from the bottom at -450 to ybot -355, a gap of 95. Both follow the
                // fixed +25 used to derive ytop and ybot.
                if (Footing.UseBarCenter == true)
                {
                    p1 = new PointF(b / 2, ytop);
                    p2 = new PointF(b / 2, h2);
                    text = "ct";
                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new PointF(b / 2, -h3);
                    p2 = new PointF(b / 2, ybot);
                    text = "cb";
                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    // Otherwise the cover dimensions are drawn: kt from 350 to 400 (50) and kb
                    // from -450 to -380 (70). These use LEFT_VERTiCAL, where the bar-centre branch
                    // uses VERTiCAL.
                    p1 = new PointF(b / 2, h2 - kt);
                    p2 = new PointF(b / 2, h2);
                    text = "kt";
                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.LEFT_VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new PointF(b / 2, -h3);
                    p2 = new PointF(b / 2, -h3 + kb);
                    text = "kb";
                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.LEFT_VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                // Rows are added only when the table is empty. Redrawing therefore does not add
                // duplicate rows or overwrite values already in the table, while the figure above
                // is added on every call.
                if (m_Table.Rows.Count == 0)
                {
                    // IsDouble is cleared before the rows are built, and only on this first fill.
                    m_Fg.IsDouble = false;

                    DataRow dr = m_Table.NewRow();
                    // Each row pairs a label in F_Item with a value in F_Value. Numeric m_Fg
                    // members are stored through ToString.
                    dr["F_Item"] = "b";
                    dr["F_Value"] = m_Fg.b.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h1";
                    dr["F_Value"] = m_Fg.h1.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h2";
                    dr["F_Value"] = m_Fg.h2.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h3";
                    dr["F_Value"] = m_Fg.h3.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "dh";
                    dr["F_Value"] = m_Fg.dh.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "B1";
                    dr["F_Value"] = m_Fg.B1.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "B2";
                    dr["F_Value"] = m_Fg.B2.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "t";
                    dr["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(dr);

                    // This repeats the drawing's UseBarCenter choice, so the table shows ct/cb or
                    // kt/kb to match the dimensions just drawn.
                    if (Footing.UseBarCenter == true)
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "ct(上端筋芯)";
                        dr["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(dr);

                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cb(下端筋芯)";
                        dr["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(dr);
                    }
                    else
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kt(かぶり)";
                        dr["F_Value"] = m_Fg.kt.ToString();
                        m_Table.Rows.Add(dr);

                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kb(かぶり)";
                        dr["F_Value"] = m_Fg.kb.ToString();
                        m_Table.Rows.Add(dr);
                    }

                    // The two main-bar rows are added with empty values; nothing in this method
                    // fills them.
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "主筋(上)";
                    dr["F_Value"] = string.Empty;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "主筋(下)";
                    dr["F_Value"] = string.Empty;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "腹筋";
                    // MidBar and Stirrup are assigned as they are, without ToString, unlike the
                    // numeric members above.
                    dr["F_Value"] = m_Fg.MidBar;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    dr["F_Value"] = m_Fg.Stirrup;
                    m_Table.Rows.Add(dr);

                    // These run only after all 14 rows exist (8 size rows, 2 cover or centre rows
                    // and 4 bar rows). They are skipped on every later call, once the table has
                    // rows.
                    SetInit();
                    InitializeFlag();
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an ApplicationException whose message is the original
                // text followed by the form's Name and the method name. The original exception is
                // not attached as the inner exception.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawBetaId)");
            }
        }
        
        //基礎外形図作図モード
        private void DrawBetaExt()
        {
            // Draws the second sample section from its own constants: a stem with a ledge on the
            // left, a stepped base running off to the right, and two marked reference lines. On
            // its first run it fills the table with 12 rows.
            try
            {
                // DrawBaseLine receives true here and false in DrawBetaId.
                DrawBaseLine(true);

                //基礎外形線
                System.Drawing.Color edgeColor = Color.DimGray;
                float edgeWidth = 2;
                System.Drawing.Drawing2D.DashStyle edgeStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                string edgeLayer = LayerEnum.Outline.ToString();

                //主筋
                float b = 150;
                // These are fixed drawing sizes, independent of m_Fg. Bs, dS and the different
                // h1/h2 give this mode its own coordinates.
                float Bs = 100;
                float t = 150;
                float h1 = 400;
                float h2 = 300;
                float dS = 50;
                float kt = 50;
                float kb = 70;
                // ytop = 400 - 50 - 25 = 325, ybot = -300 + 70 + 25 = -205, and so ybet = (325 -
                // 205) / 2 = 60.
                float ytop = h1 - kt - 25;
                float ybot = -h2 + kb + 25;
                float ybet = (ytop + ybot) / 2;

                //基礎外形線
                PointF p1 = new PointF(-b / 2, h1);
                PointF p2 = new PointF(b / 2, h1);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(b / 2, h1);
                // The right wall drops from 400 to -h2 + t = -150, and the next line steps out
                // from there to x = 3 * b = 450.
                p2 = new PointF(b / 2, -h2 + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(b / 2, -h2 + t);
                p2 = new PointF(3 * b, -h2 + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(-b / 2, h1);
                // The left wall also stops at -150, where the ledge starts.
                p2 = new PointF(-b / 2, -h2 + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(-b / 2, -h2 + t);
                // The ledge reaches Bs = 100 beyond the wall, to x = -175, then drops to the
                // bottom at y = -300.
                p2 = new PointF(-b / 2 - Bs, -h2 + t);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(-b / 2 - Bs, -h2 + t);
                p2 = new PointF(-b / 2 - Bs, -h2);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p1 = new PointF(-b / 2 - Bs, -h2);
                // The bottom runs from -175 to 450. Its right end, like the step line above it, is
                // left open at x = 450.
                p2 = new PointF(3 * b, -h2);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);

                PointF p = new PointF(0, ytop);
                SYRALIO.PointShapeEnum pStyle = SYRALIO.PointShapeEnum.CROSS;
                SizeF pageSize = new SizeF(5 * 32.0f / 10, 16);
                edgeColor = Color.Red;
                edgeWidth = 2;
                edgeLayer = LayerEnum.UpperMainBar.ToString();
                // The crosses sit at x = 0 and y = 325, -205 and 60.
                dp.Points.Add(p, string.Empty, pStyle, pageSize, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p = new PointF(0, ybot);
                dp.Points.Add(p, string.Empty, pStyle, pageSize, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                p = new PointF(0, ybet);
                dp.Points.Add(p, string.Empty, pStyle, pageSize, edgeColor, edgeWidth, edgeStyle, edgeLayer);

                edgeColor = Color.Blue;
                edgeWidth = 4;
                // With a hook, the top arc is centred at (0, 330) with a tail from 330 to 300. The
                // bottom arc is centred at (0, -210), and the leg and the bottom tail end at -212,
                // the tail rising to -180.
                if (Footing.HasStirrupHook)
                {
                    p = new PointF(0, h1 - kt - 20);
                    dp.Arcs.Add(p, 15, 0, 180, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                    p1 = new PointF(15, h1 - kt - 20);
                    p2 = new PointF(15, h1 - kt - 50);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                    p1 = new PointF(-15, h1 - kt - 15);
                    p2 = new PointF(-15, -h2 + kb + 18);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                    p = new PointF(0, -h2 + kb + 20);
                    dp.Arcs.Add(p, 15, 180, 0, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                    p1 = new PointF(15, -h2 + kb + 18);
                    p2 = new PointF(15, -h2 + kb + 50);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                }
                else
                {
                    // Without a hook, one line at x = -15 runs from 350 down to -230, between the
                    // covers.
                    p1 = new PointF(-15, h1 - kt);
                    p2 = new PointF(-15, -h2 + kb);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                }

                edgeWidth = 3;
                // The dotted bar runs down x = -30 from y = 30 to -230, then right along y = -230
                // to x = 450.
                p1 = new PointF(-30, 30);
                p2 = new PointF(-30, -h2 + kb);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, System.Drawing.Drawing2D.DashStyle.Dot, edgeLayer);
                p1 = new PointF(-30, -h2 + kb);
                p2 = new PointF(3 * b, -h2 + kb);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, System.Drawing.Drawing2D.DashStyle.Dot, edgeLayer);

                //法線
                edgeColor = Color.Chocolate;
                // This width-2 line lies at y = 0 on the left of the stem, from x = -325 to -75.
                // Short hatch ticks are drawn beneath it.
                edgeWidth = 2;
                p1 = new PointF(-b / 2 - 250, 0);
                p2 = new PointF(-b / 2, 0);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                edgeWidth = 1;
                // The first tick goes from (-275, 0) down to (-325, -50).
                p1 = new PointF(-b / 2 - 200, 0);
                p2 = new PointF(-b / 2 - 250, -50);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                // Five more copies, each shifted 30 to the right, make 6 ticks in all; the last
                // one starts at (-125, 0).
                for (int i = 0; i < 5; i++)
                {
                    p1 = new PointF(p1.X + 30, p1.Y);
                    p2 = new PointF(p2.X + 30, p2.Y);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                }
                edgeWidth = 2;
                // The matching line on the right sits dS = 50 above y = 0 and runs from the wall
                // at x = 75 to 450.
                p1 = new PointF(b / 2, dS);
                p2 = new PointF(3 * b, dS);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                edgeWidth = 1;
                // This tick goes from (375, 0) up to (425, 50). The loop then adds five copies
                // shifted 30 to the left, so the last one starts at (225, 0).
                p1 = new PointF(2.5f * b, dS - 50);
                p2 = new PointF(2.5f * b + 50, dS);
                dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                for (int i = 0; i < 5; i++)
                {
                    p1 = new PointF(p1.X - 30, p1.Y);
                    p2 = new PointF(p2.X - 30, p2.Y);
                    dp.Lines.Add(p1, p2, string.Empty, edgeColor, edgeWidth, edgeStyle, edgeLayer);
                }

                // The same dimension style as in DrawBetaId, set before any Dimensions.Add call in
                // this method.
                dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.ARROW;
                dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.ARROW;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9f);
                dp.Dimensions.Color = System.Drawing.Color.Green;
                float offsetY = 50;
                float offsetX = 1.5f * offsetY;

                p1 = new PointF(-b / 2, h1);
                p2 = new PointF(b / 2, h1);
                string text = "b";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.HORiZONTAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // Bs is measured along the bottom at y = -300, from -175 to -75.
                p1 = new PointF(-b / 2 - Bs, -h2);
                p2 = new PointF(-b / 2, -h2);
                text = "Bs";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.TILT_A, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // The t dimension sits at the ledge's outer edge, x = -175, spanning -300 to -150.
                p1 = new PointF(-b / 2 - Bs, -h2);
                p2 = new PointF(-b / 2 - Bs, t - h2);
                text = "t";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.LEFT_VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // Like the left-side pair in DrawBetaId, this dimension and the next use 2 *
                // offsetX = 150. Here they split at y = 0 into 0..400 and -300..0.
                p1 = new PointF(-b / 2 - Bs, 0);
                p2 = new PointF(-b / 2 - Bs, h1);
                text = "h1";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.LEFT_VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                p1 = new PointF(-b / 2 - Bs, -h2);
                p2 = new PointF(-b / 2 - Bs, 0);
                text = "h2";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.LEFT_VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                // ΔS spans from y = 0 to dS = 50 at the right wall, with its text placed BOTTOM.
                p1 = new PointF(b / 2, 0);
                p2 = new PointF(b / 2, dS);
                text = "ΔS";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.BOTTOM, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // In bar-centre mode, ct spans 325..400 (75) and cb spans -300..-205 (95).
                if (Footing.UseBarCenter == true)
                {
                    p1 = new PointF(b / 2, ytop);
                    p2 = new PointF(b / 2, h1);
                    text = "ct";
                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new PointF(b / 2, -h2);
                    p2 = new PointF(b / 2, ybot);
                    text = "cb";
                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.TOP, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    // Otherwise kt spans 350..400 (50) and kb spans -300..-230 (70), both VERTiCAL
                    // with BOTTOM text, unlike DrawBetaId's LEFT_VERTiCAL/TOP.
                    p1 = new PointF(b / 2, h1 - kt);
                    p2 = new PointF(b / 2, h1);
                    text = "kt";
                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.BOTTOM, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new PointF(b / 2, -h2);
                    p2 = new PointF(b / 2, -h2 + kb);
                    text = "kb";
                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.VERTiCAL, SYRALIO.DimTextLocationEnum.BOTTOM, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                // As in DrawBetaId, rows are built only into an empty table, and IsDouble is
                // cleared first.
                if (m_Table.Rows.Count == 0)
                {
                    m_Fg.IsDouble = false;

                    DataRow dr = m_Table.NewRow();
                    dr["F_Item"] = "b";
                    dr["F_Value"] = m_Fg.b.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h1";
                    dr["F_Value"] = m_Fg.h1.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h2";
                    dr["F_Value"] = m_Fg.h2.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "Bs";
                    dr["F_Value"] = m_Fg.Bs.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "t";
                    dr["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(dr);

                    // The ΔS row takes its value from m_Fg.DeltaS.
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "ΔS";
                    dr["F_Value"] = m_Fg.DeltaS.ToString();
                    m_Table.Rows.Add(dr);

                    if (Footing.UseBarCenter == true)
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "ct(上端筋芯)";
                        dr["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(dr);

                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cb(下端筋芯)";
                        dr["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(dr);
                    }
                    else
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kt(かぶり)";
                        dr["F_Value"] = m_Fg.kt.ToString();
                        m_Table.Rows.Add(dr);

                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kb(かぶり)";
                        dr["F_Value"] = m_Fg.kb.ToString();
                        m_Table.Rows.Add(dr);
                    }

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "主筋(上)";
                    dr["F_Value"] = string.Empty;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "主筋(下)";
                    dr["F_Value"] = string.Empty;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "腹筋";
                    dr["F_Value"] = m_Fg.MidBar;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    dr["F_Value"] = m_Fg.Stirrup;
                    m_Table.Rows.Add(dr);

                    // This runs after the 12 rows are added (6 size rows, 2 cover or centre rows
                    // and 4 bar rows), and only on this first fill.
                    SetInit();
                    InitializeFlag();
                }
            }
            catch (Exception ex)
            {
                // This uses the same rethrow pattern as DrawBetaId, with this method's name
                // appended to the original message.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawBetaExt)");
            }
        }
    }

}
