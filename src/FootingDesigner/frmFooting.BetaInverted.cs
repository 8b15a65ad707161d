/*
 * Draws two fixed-proportion sketches of a footing cross-section into the shared drawing object
 * dp, and fills the form's item/value table m_Table from m_Fg on the first draw. Each method first
 * calls DrawBaseLine. DrawBetaLi passes true and DrawBetaIi passes false. Each then adds outline
 * lines, bar points, stirrup and dotted core lines, and labelled dimensions. These use hard-coded
 * sizes, so the geometry does not follow the values in m_Fg. Footing.HasStirrupHook picks the
 * stirrup variant, and Footing.UseBarCenter picks ct/cb or kt/kb for both the dimensions and the
 * table rows. Rows are added only while m_Table is empty, followed by SetInit and then
 * InitializeFlag.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using SYRALIO;
using Drawing2D = System.Drawing.Drawing2D;

namespace FootingDesigner
{
    public partial class frmFooting : System.Windows.Forms.Form
    {
        /// <summary>
        /// BetaLi
        /// </summary>
        private void DrawBetaLi()
        {
            // Builds the one-sided sketch. The top slab extends to the right only, the web's left
            // face runs straight from top to bottom, and a single haunch sits on the right between
            // the web and the slab underside. All shapes go into dp's Lines, Points, Arcs and
            // Dimensions collections. Any exception is rewrapped by the catch at the end.
            try
            {
                // Passes true here and false in DrawBetaIi, so the base line is the first thing
                // added before any outline.
                DrawBaseLine(true);

                // Outline style. These locals are reassigned further down, and each later Add call
                // uses whatever value they hold at that moment, so the order of reassignments
                // matters.
                Color clrLine = Color.DimGray;
                float fltWidth = 2;
                Drawing2D.DashStyle enmStyle = Drawing2D.DashStyle.Solid;
                string strLayer = LayerEnum.Outline.ToString();

                // Sketch sizes are fixed drawing units, not the design values in m_Fg, so the
                // picture keeps the same proportions whatever is entered. Real values only reach
                // the table below. The origin is at y = 0, with h1 measured upward and h2 measured
                // downward from it.
                float b = 150f;
                float B1 = 150f;
                float B2 = 150f;
                float t = 150f;
                float h1 = 200;
                float h2 = 400;
                float h3 = 150;
                float kt = 50f;
                float kb = 70f;

                //主筋
                float ctMainBarUpper = h1 - kt - 25f;
                // Bar centres sit 25 units inside the cover lines. The top centre is 200 − 50 − 25
                // = 125, and the bottom centre is −400 + 70 + 25 = −305.
                float cbMainBarLower = -h2 + kb + 25f;

                // Midpoint of the two bar centres, (125 + (−305)) / 2 = −90, where the third red
                // point is drawn.
                float baseLocateOfStirrup = (ctMainBarUpper + cbMainBarLower) / 2f;

                //上面
                PointF point1 = new PointF(-B1 / 2, h1);
                // The top face runs from the web's left edge, x = −75, to x = 3·B1 = 450. That is
                // the same x where the t and h3 dimensions are placed.
                PointF point2 = new PointF(3 * B1, h1);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                // The slab underside at y = h1 − t = 50 starts at the haunch top, x = B1/2 + B2 =
                // 225.
                point1 = new PointF(B1 / 2 + B2, h1 - t);
                point2 = new PointF(3 * B1, h1 - t);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                //立ち上がりとその側面外形線
                point1 = new PointF(-B1 / 2, h1);
                point2 = new PointF(-B1 / 2, -h2);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                // The right web face starts at the haunch foot, y = 200 − 150 − 150 = −100, not at
                // the slab.
                point1 = new PointF(B1 / 2, h1 - t - h3);
                point2 = new PointF(B1 / 2, -h2);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                //下面
                point1 = new PointF(-B1 / 2, -h2);
                point2 = new PointF(B1 / 2, -h2);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                //ハンチ
                point1 = new PointF(B1 / 2, h1 - t - h3);
                // Haunch diagonal from (75, −100) to (225, 50). Its rise and run are both 150, so
                // it lies at 45°.
                point2 = new PointF(B1 / 2 + B2, h1 - t);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                //主筋
                PointF ptNode = new PointF(0, ctMainBarUpper);
                PointShapeEnum enmPointShape = PointShapeEnum.Circle;
                SizeF sizeShape = new SizeF(16, 16);

                Color clrFill = Color.Red;
                fltWidth = 2;
                // strLayer becomes UpperMainBar here and is not reassigned again in this method.
                // All three points, the stirrup, the core lines and the Watatori lines therefore
                // share this layer. Only the dimensions pass LayerEnum.Dimension explicitly.
                strLayer = LayerEnum.UpperMainBar.ToString();

                dp.Points.Add(ptNode, string.Empty, enmPointShape, sizeShape, clrFill, fltWidth, enmStyle, strLayer);

                ptNode = new PointF(0, cbMainBarLower);
                // The lower bar and the middle point reuse the top bar's circle shape, 16 × 16
                // size and red fill.
                dp.Points.Add(ptNode, string.Empty, enmPointShape, sizeShape, clrFill, fltWidth, enmStyle, strLayer);

                ptNode = new PointF(0, baseLocateOfStirrup);
                dp.Points.Add(ptNode, string.Empty, enmPointShape, sizeShape, clrFill, fltWidth, enmStyle, strLayer);

                //Stirrup
                clrLine = Color.Blue;
                fltWidth = 4;

                // With a hook, the stirrup is two arcs of diameter 15, a long left leg at x = −15,
                // and two short right legs at x = 15. The top arc is centred at (0, 130) with its
                // leg running 130 → 100. The bottom arc is centred at (0, −310) with its leg
                // running −310 → −280.
                if (Footing.HasStirrupHook)
                {
                    //90°フックあり

                    ptNode = new PointF(0, h1 - kt - 20f);
                    float outerDiameter = 15;
                    // The top arc is given angles 0 and 180; the bottom arc further down is given
                    // 180 and 360.
                    dp.Arcs.Add(ptNode, outerDiameter, 0, 180, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                    point1 = new PointF(15, h1 - kt - 20f);
                    point2 = new PointF(15, h1 - kt - 50f);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                    point1 = new PointF(-15, h1 - kt - 15f);
                    // The long leg runs from y = 135 down to y = −311, starting and ending a few
                    // units beyond the arc centres at 130 and −310.
                    point2 = new PointF(-15, -h2 + kb + 19f);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                    point1 = new PointF(15, -h2 + kb + 20f);
                    point2 = new PointF(15, -h2 + kb + 50f);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                    //半円
                    ptNode = new PointF(0, -h2 + kb + 20f);
                    dp.Arcs.Add(ptNode, outerDiameter, 180, 360, string.Empty, clrLine, fltWidth, enmStyle, strLayer);
                }
                else
                {
                    //フックなし
                    //1本
                    point1 = new PointF(-15, h1 - kt);
                    // Without a hook, the first leg runs straight from the top cover line, y = 200
                    // − 50 = 150, down to the bottom cover line, y = −400 + 70 = −330.
                    point2 = new PointF(-15, -h2 + kb);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                    //1本
                    point1 = point2;
                    // The second leg starts where the first ends and moves h3 = 150 in both x and
                    // y, ending at (135, −180). That makes it a 45° line parallel to the haunch.
                    point2 = new PointF(-15 + h3, -h2 + kb + h3);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);
                }

                //主筋芯線
                fltWidth = 3;
                // Dotted line at y = h1 − t + kb = 120 from x = −30 to 450, followed by a 100-unit
                // drop at x = −30 down to y = 20.
                point1 = new PointF(-30f, h1 - t + kb);
                point2 = new PointF(3f * B1, h1 - t + kb);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, Drawing2D.DashStyle.Dot, strLayer);

                point1 = new PointF(-30f, h1 - t + kb);
                point2 = new PointF(-30, h1 - t + kb - 100f);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, Drawing2D.DashStyle.Dot, strLayer);


                //Watatori
                clrLine = Color.Chocolate;
                fltWidth = 2;
                // Watatori: a 250-unit horizontal at y = 0 that ends at the web's left face,
                // covering x = −325 to −75.
                point1 = new PointF(-B1 / 2 - 250f, 0f);
                point2 = new PointF(-B1 / 2, 0f);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                fltWidth = 1;
                // The first slanted tick runs from (−275, 0) down and left to (−325, −50).
                point1 = new PointF(-B1 / 2 - 200, 0);
                point2 = new PointF(-B1 / 2 - 250, -50);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                // Five more ticks, each shifted 30 to the right, make six in total. The last runs
                // from (−125, 0) to (−175, −50).
                for (int i = 0; i < 5; i++)
                {
                    point1 = new PointF(point1.X + 30, point1.Y);
                    point2 = new PointF(point2.X + 30, point2.Y);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);
                }
                //Dimension
                dp.Dimensions.StartShape = LineEndShapeEnum.ArrowLine;
                dp.Dimensions.EndShape = LineEndShapeEnum.ArrowLine;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Green;

                // offsetY = 50 and offsetX = 1.5 × 50 = 75 are passed to every dimension. The h1
                // and h2 dimensions double the second value to 2 × 75 = 150.
                float offsetY = 50;
                float offsetX = 1.5f * (offsetY);
                //b
                point1 = new PointF(-b / 2f, h1);
                // b is drawn from −b/2 to b/2 on the top face. With b = B1 = 150 it spans the same
                // −75..75 as the web.
                point2 = new PointF(b / 2f, h1);
                string text = "b";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Horizontal, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //B1
                point1 = new PointF(-B1 / 2f, -h2);
                point2 = new PointF(B1 / 2f, -h2);
                text = "B1";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.HorizontalBottom, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //B2
                point1 = new PointF(B1 / 2f, -h2);
                // On the bottom line, B2 runs from the web's right face to the haunch end, from 75
                // to 225.
                point2 = new PointF(B1 / 2f + B2, -h2);
                text = "B2";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.HorizontalBottom, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //t
                point1 = new PointF(3 * B1, h1 - t);
                // t and h3 stack at x = 450: t covers 50..200 and h3 covers −100..50.
                point2 = new PointF(3 * B1, h1);
                text = "t";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Vertical, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //h3
                point1 = new PointF(3 * B1, h1 - t - h3);
                point2 = new PointF(3 * B1, h1 - t);
                text = "h3";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Vertical, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //h1 
                point1 = new PointF(-B1 / 2f, 0);
                // h1 and h2 meet at y = 0 on the left face, splitting the full height of 200 + 400
                // at the origin.
                point2 = new PointF(-B1 / 2f, h1);
                text = "h1";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.Inside
                            , offsetY, 2f * offsetX, LayerEnum.Dimension.ToString());
                //h2
                point1 = new PointF(-B1 / 2f, -h2);
                point2 = new PointF(-B1 / 2f, 0);
                text = "h2";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.Inside
                            , offsetY, 2f * offsetX, LayerEnum.Dimension.ToString());

                // UseBarCenter picks the pair of dimensions drawn at x = 75. Centre mode draws ct
                // (125..200, length 75) and cb (−400..−305, length 95) with the Vertical layout.
                // Cover mode draws kt (150..200, length 50) and kb (−400..−330, length 70) with
                // VerticalLeft.
                if (Footing.UseBarCenter)
                {

                    //ct(レイヤー名は異なるけど主筋上面の位置を示す)
                    point1 = new PointF(B1 / 2f, ctMainBarUpper);
                    point2 = new PointF(B1 / 2f, h1);
                    text = "ct";
                    dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Vertical, DimTextLocationEnum.Inside
                                , offsetY, offsetX, LayerEnum.Dimension.ToString());

                    //cb(レイヤー名は異なるけど主筋下面の位置を示す)
                    point1 = new PointF(B1 / 2f, -h2);
                    point2 = new PointF(B1 / 2f, cbMainBarLower);
                    text = "cb";
                    dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Vertical, DimTextLocationEnum.Inside
                                , offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    //kt(主筋上面かぶり厚さ=鉄筋(DB)中心からコンクリート上面まで)
                    point1 = new PointF(B1 / 2f, h1 - kt);
                    point2 = new PointF(B1 / 2f, h1);
                    text = "kt";
                    dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.Inside
                                , offsetY, offsetX, LayerEnum.Dimension.ToString());

                    //kb(主筋下面かぶり厚さ=鉄筋(DB)(DB)中心からコンクリート下面まで)
                    point1 = new PointF(B1 / 2f, -h2);
                    point2 = new PointF(B1 / 2f, -h2 + kb);
                    text = "kb";
                    dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.Inside
                                , offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                // Rows are created only while m_Table is empty, so redrawing does not duplicate
                // them. Values come from m_Fg, not from the sketch constants. With either flag
                // value, 13 rows are added: seven sizes, two cover or centre rows, then four bar
                // rows.
                if (m_Table.Rows.Count == 0)
                {
                    // Both methods set m_Fg.IsDouble to false here, and only on this first fill of
                    // the table.
                    m_Fg.IsDouble = false;

                    DataRow tmpRow;

                    //鉄筋量テーブルを作る
                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "b";
                    tmpRow["F_Value"] = m_Fg.b.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "h1";
                    tmpRow["F_Value"] = m_Fg.h1.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "h2";
                    tmpRow["F_Value"] = m_Fg.h2.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "h3";
                    tmpRow["F_Value"] = m_Fg.h3.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "B1";
                    tmpRow["F_Value"] = m_Fg.B1.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "B2";
                    tmpRow["F_Value"] = m_Fg.B2.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "t";
                    tmpRow["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(tmpRow);

                    // Centre mode stores the preformatted ctString and cbString. Cover mode
                    // formats kt and kb with ToString, as the size rows above do.
                    if (Footing.UseBarCenter)
                    {

                        //主筋上芯(以下、芯はcenter)
                        tmpRow = m_Table.NewRow();
                        tmpRow["F_Item"] = "ct(上端筋芯)";
                        tmpRow["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(tmpRow);

                        //主筋下芯
                        tmpRow = m_Table.NewRow();
                        tmpRow["F_Item"] = "cb(下端筋芯)";
                        tmpRow["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(tmpRow);
                    }
                    else
                    {
                        tmpRow = m_Table.NewRow();
                        tmpRow["F_Item"] = "kt(かぶり)";
                        tmpRow["F_Value"] = m_Fg.kt.ToString();
                        m_Table.Rows.Add(tmpRow);

                        tmpRow = m_Table.NewRow();
                        tmpRow["F_Item"] = "kb(かぶり)";
                        tmpRow["F_Value"] = m_Fg.kb.ToString();
                        m_Table.Rows.Add(tmpRow);
                    }


                    //鉄筋

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "主筋(上)";
                    // The upper and lower main-bar rows start with an empty value. The MidBar and
                    // Stirrup rows copy the m_Fg values as they are.
                    tmpRow["F_Value"] = string.Empty;
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "主筋(下)";
                    tmpRow["F_Value"] = string.Empty;
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "腹筋";
                    tmpRow["F_Value"] = m_Fg.MidBar;
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    tmpRow["F_Value"] = m_Fg.Stirrup;
                    m_Table.Rows.Add(tmpRow);

                    // SetInit runs only after every row exists, and InitializeFlag runs after
                    // SetInit. Both are skipped whenever the table was already filled.
                    SetInit();

                    InitializeFlag();
                }

            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an ApplicationException whose message is the original
                // message followed by the form's Name and the method, as in
                // "msg(<Name>.DrawBetaLi)". Only the message text is carried into the new
                // exception.
                throw new ApplicationException(ex.Message + "(" + Name + ".DrawBetaLi" + ")");
            }
        }

        /// <summary>
        /// Ｉ形のスケッチ
        /// </summary>
        private void DrawBetaIi()
        {
            // Builds the symmetric sketch: a slab across −375..375, a web between x = ±75, and a
            // haunch on each side. The steps follow DrawBetaLi, with these differences: the
            // base-line flag, the outline, the hookless stirrup, the core lines, a second B2
            // dimension, and no Watatori lines.
            try
            {
                DrawBaseLine(false);

                Color clrLine = Color.DimGray;
                float fltWidth = 2;
                Drawing2D.DashStyle enmStyle = Drawing2D.DashStyle.Solid;
                string strLayer = LayerEnum.Outline.ToString();

                // These are the same fixed sketch sizes as DrawBetaLi, so the bar centres are
                // again 125 and −305, with the midpoint at −90.
                float b = 150f;
                float B1 = 150f;
                float B2 = 150f;
                float t = 150f;
                float h1 = 200;
                float h2 = 400;
                float h3 = 150;
                float kt = 50f;
                float kb = 70f;

                //主筋
                float ctMainBarUpper = h1 - kt - 25f;
                float cbMainBarLower = -h2 + kb + 25f;

                float baseLocateOfStirrup = (ctMainBarUpper + cbMainBarLower) / 2f;

                //上面
                PointF point1 = new PointF(-2.5f * B1, h1);
                // The top face spans ±2.5·B1 = ±375, symmetric about the web.
                PointF point2 = new PointF(2.5f * B1, h1);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                // The slab undersides at y = 50 run from each slab end, ±375, to the haunch tops
                // at ±225.
                point1 = new PointF(-2.5f * B1, h1 - t);
                point2 = new PointF(-B1 / 2 - B2, h1 - t);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                point1 = new PointF(B1 / 2 + B2, h1 - t);
                point2 = new PointF(2.5f * B1, h1 - t);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                //立ち上がりとその側面外形線
                point1 = new PointF(-B1 / 2, -h2);
                // Both web faces stop at y = −100, where the haunches begin.
                point2 = new PointF(-B1 / 2, h1 - t - h3);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                point1 = new PointF(B1 / 2, -h2);
                point2 = new PointF(B1 / 2, h1 - t - h3);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                //下面
                point1 = new PointF(-B1 / 2, -h2);
                point2 = new PointF(B1 / 2, -h2);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                //ハンチ
                point1 = new PointF(-B1 / 2 - B2, h1 - t);
                // Two mirrored 45° haunches: (−225, 50) → (−75, −100) and (225, 50) → (75, −100).
                point2 = new PointF(-B1 / 2, h1 - t - h3);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                point1 = new PointF(B1 / 2 + B2, h1 - t);
                point2 = new PointF(B1 / 2, h1 - t - h3);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                //主筋
                PointF ptNode = new PointF(0, ctMainBarUpper);
                PointShapeEnum enmPointShape = PointShapeEnum.Circle;
                SizeF sizeShape = new SizeF(16, 16);

                Color clrFill = Color.Red;
                fltWidth = 2;
                // As in DrawBetaLi, UpperMainBar stays the layer for every point and line that
                // follows.
                strLayer = LayerEnum.UpperMainBar.ToString();

                dp.Points.Add(ptNode, string.Empty, enmPointShape, sizeShape, clrFill, fltWidth, enmStyle, strLayer);

                ptNode = new PointF(0, cbMainBarLower);
                dp.Points.Add(ptNode, string.Empty, enmPointShape, sizeShape, clrFill, fltWidth, enmStyle, strLayer);

                ptNode = new PointF(0, baseLocateOfStirrup);
                dp.Points.Add(ptNode, string.Empty, enmPointShape, sizeShape, clrFill, fltWidth, enmStyle, strLayer);

                //Stirrup
                clrLine = Color.Blue;
                fltWidth = 4;

                // The hooked stirrup uses the same arcs and legs as DrawBetaLi.
                if (Footing.HasStirrupHook)
                {
                    //90°フックあり

                    ptNode = new PointF(0, h1 - kt - 20f);
                    float outerDiameter = 15;
                    dp.Arcs.Add(ptNode, outerDiameter, 0, 180, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                    point1 = new PointF(15, h1 - kt - 20f);
                    point2 = new PointF(15, h1 - kt - 50f);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                    point1 = new PointF(-15, h1 - kt - 15f);
                    point2 = new PointF(-15, -h2 + kb + 19f);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                    point1 = new PointF(15, -h2 + kb + 20f);
                    point2 = new PointF(15, -h2 + kb + 50f);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);

                    //半円
                    ptNode = new PointF(0, -h2 + kb + 20f);
                    dp.Arcs.Add(ptNode, outerDiameter, 180, 360, string.Empty, clrLine, fltWidth, enmStyle, strLayer);
                }
                else
                {
                    //フックなし
                    //1本
                    point1 = new PointF(-15, h1 - kt);
                    // Without a hook, only the single straight leg is drawn. There is no sloped
                    // second leg here.
                    point2 = new PointF(-15, -h2 + kb);
                    dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, enmStyle, strLayer);
                }

                //主筋芯線
                fltWidth = 3;
                // Straight dotted core line at y = 120 across the full ±375 width.
                point1 = new PointF(-2.5f * B1, h1 - t + kb);
                point2 = new PointF(2.5f * B1, h1 - t + kb);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, Drawing2D.DashStyle.Dot, strLayer);

                // The second core line follows the slab underside and haunches, offset by d = kb +
                // 10 = 80. x = 80·tan 22.5° ≈ 33.14 is how far the 135° corner point moves along
                // the horizontal. y = 0.707·80 ≈ 56.57 moves the haunch foot 80 units along the
                // 45° diagonal.
                float x = (kb + 10f) * (float)Math.Tan(22.5 * Math.PI / 180.0);
                float y = 0.707f * (kb + 10);
                // The left run at y = 50 + 80 = 130 starts at x = −2·B1 = −300 and ends at −225 +
                // 33.14 ≈ −191.86. That end is where the offset horizontal and the offset haunch
                // line cross.
                point1 = new PointF(-2f * B1, h1 - t + kb + 10f);
                point2 = new PointF(-B1 / 2 - B2 + x, h1 - t + kb + 10f);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, Drawing2D.DashStyle.Dot, strLayer);

                point1 = point2;
                // Goes down the left haunch to (−75 + 56.57, −100 + 56.57) ≈ (−18.43, −43.43).
                // This segment lies 80 units from the haunch line.
                point2 = new PointF(-B1 / 2 + y, h1 - t - h3 + y);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, Drawing2D.DashStyle.Dot, strLayer);

                point1 = point2;
                // Goes across to the mirrored point, (18.43, −43.43).
                point2 = new PointF(B1 / 2 - y, h1 - t - h3 + y);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, Drawing2D.DashStyle.Dot, strLayer);

                point1 = point2;
                // Goes up the right haunch to about (191.86, 130), mirroring the left corner.
                point2 = new PointF(B1 / 2 + B2 - x, h1 - t + kb + 10f);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, Drawing2D.DashStyle.Dot, strLayer);

                point1 = point2;
                // The right run at y = 130 continues to x = 375, the slab end, whereas the left
                // run starts at −300.
                point2 = new PointF(2.5f * B1, h1 - t + kb + 10f);
                dp.Lines.Add(point1, point2, string.Empty, clrLine, fltWidth, Drawing2D.DashStyle.Dot, strLayer);


                //Dimension
                dp.Dimensions.StartShape = LineEndShapeEnum.ArrowLine;
                dp.Dimensions.EndShape = LineEndShapeEnum.ArrowLine;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Green;

                float offsetY = 50;
                float offsetX = 1.5f * (offsetY);
                //b
                point1 = new PointF(-b / 2f, h1);
                point2 = new PointF(b / 2f, h1);
                string text = "b";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Horizontal, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //B1
                point1 = new PointF(-B1 / 2f, -h2);
                point2 = new PointF(B1 / 2f, -h2);
                text = "B1";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.HorizontalBottom, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //B2
                point1 = new PointF(-B1 / 2f - B2, -h2);
                point2 = new PointF(-B1 / 2f, -h2);
                text = "B2";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.HorizontalBottom, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //B2
                point1 = new PointF(B1 / 2f, -h2);
                point2 = new PointF(B1 / 2f + B2, -h2);
                text = "B2";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.HorizontalBottom, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //t
                point1 = new PointF(3 * B1, h1 - t);
                point2 = new PointF(3 * B1, h1);
                text = "t";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Vertical, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //h3
                point1 = new PointF(3 * B1, h1 - t - h3);
                point2 = new PointF(3 * B1, h1 - t);
                text = "h3";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Vertical, DimTextLocationEnum.Inside
                            , offsetY, offsetX, LayerEnum.Dimension.ToString());

                //h1 
                point1 = new PointF(-B1 / 2f, 0);
                point2 = new PointF(-B1 / 2f, h1);
                text = "h1";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.Inside
                            , offsetY, 2f * offsetX, LayerEnum.Dimension.ToString());
                //h2
                point1 = new PointF(-B1 / 2f, -h2);
                point2 = new PointF(-B1 / 2f, 0);
                text = "h2";
                dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.Inside
                            , offsetY, 2f * offsetX, LayerEnum.Dimension.ToString());

                // Same choice as in DrawBetaLi: ct/cb centre distances or kt/kb cover depths at x
                // = 75, with the same lengths.
                if (Footing.UseBarCenter)
                {
                    //ct (主筋上芯)
                    point1 = new PointF(B1 / 2f, ctMainBarUpper);
                    point2 = new PointF(B1 / 2f, h1);
                    text = "ct";
                    dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Vertical, DimTextLocationEnum.Inside
                                , offsetY, offsetX, LayerEnum.Dimension.ToString());

                    //cb (主筋下芯)
                    point1 = new PointF(B1 / 2f, -h2);
                    point2 = new PointF(B1 / 2f, cbMainBarLower);
                    text = "cb";
                    dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.Vertical, DimTextLocationEnum.Inside
                                , offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    //kt(主筋上面かぶり)
                    point1 = new PointF(B1 / 2f, h1 - kt);
                    point2 = new PointF(B1 / 2f, h1);
                    text = "kt";
                    dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.Inside
                                , offsetY, offsetX, LayerEnum.Dimension.ToString());

                    //kb(主筋下面かぶり)
                    point1 = new PointF(B1 / 2f, -h2);
                    point2 = new PointF(B1 / 2f, -h2 + kb);
                    text = "kb";
                    dp.Dimensions.Add(point1, point2, text, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.Inside
                                , offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                // Same 13-row table fill as DrawBetaLi, run only while m_Table is still empty.
                if (m_Table.Rows.Count == 0)
                {
                    //鉄筋量テーブルを作る
                    m_Fg.IsDouble = false;

                    DataRow tmpRow;
                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "b";
                    tmpRow["F_Value"] = m_Fg.b.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "h1";
                    tmpRow["F_Value"] = m_Fg.h1.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "h2";
                    tmpRow["F_Value"] = m_Fg.h2.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "h3";
                    tmpRow["F_Value"] = m_Fg.h3.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "B1";
                    tmpRow["F_Value"] = m_Fg.B1.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "B2";
                    tmpRow["F_Value"] = m_Fg.B2.ToString();
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "t";
                    tmpRow["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(tmpRow);

                    if (Footing.UseBarCenter)
                    {
                        //主筋上芯(以下、芯はcenter)
                        tmpRow = m_Table.NewRow();
                        tmpRow["F_Item"] = "ct(上端筋芯)";
                        tmpRow["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(tmpRow);

                        //主筋下芯
                        tmpRow = m_Table.NewRow();
                        tmpRow["F_Item"] = "cb(下端筋芯)";
                        tmpRow["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(tmpRow);
                    }
                    else
                    {
                        tmpRow = m_Table.NewRow();
                        tmpRow["F_Item"] = "kt(かぶり)";
                        tmpRow["F_Value"] = m_Fg.kt.ToString();
                        m_Table.Rows.Add(tmpRow);

                        tmpRow = m_Table.NewRow();
                        tmpRow["F_Item"] = "kb(かぶり)";
                        tmpRow["F_Value"] = m_Fg.kb.ToString();
                        m_Table.Rows.Add(tmpRow);
                    }

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "主筋(上)";
                    tmpRow["F_Value"] = string.Empty;
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "主筋(下)";
                    tmpRow["F_Value"] = string.Empty;
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "腹筋";
                    tmpRow["F_Value"] = m_Fg.MidBar;
                    m_Table.Rows.Add(tmpRow);

                    tmpRow = m_Table.NewRow();
                    tmpRow["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    tmpRow["F_Value"] = m_Fg.Stirrup;
                    m_Table.Rows.Add(tmpRow);

                    SetInit();
                    InitializeFlag();
                }
            }
            catch (Exception ex)
            {
                // Same rewrap as in DrawBetaLi, with DrawBetaIi as the method name in the suffix.
                throw new ApplicationException(ex.Message + "(" + Name + ".DrawBetaIi" + ")");
            }
        }
    }
}
