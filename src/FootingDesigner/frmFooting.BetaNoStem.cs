/*
 * Draws two hard-coded sample cross-sections of a footing with stems, each labelled with symbolic
 * dimension names: a one-sided section (DrawBetaLn) and a section symmetric about x = 0
 * (DrawBetaIn). Each method calls DrawBaseLine, adds outline lines, main-bar markers and a stirrup
 * through dp, then dimension labels, all from fixed local numbers rather than from m_Fg.
 * Footing.HasStirrupHook selects the stirrup shape, and Footing.UseBarCenter selects whether
 * bar-center (ct/cb) or cover (kt/kb) dimensions and table rows appear. m_Table is filled from
 * m_Fg and Slab only when it is empty, and SetInit and InitializeFlag run right after that fill.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Drawing2D = System.Drawing.Drawing2D;

using SYRALIO;

namespace FootingDesigner
{
    public partial class frmFooting : Form
    {
        /// <summary>
        /// Builds the one-sided section: its outline runs from x = -75 out to x = 500 on the right.
        /// All coordinates come from the fixed local values below, so the picture does not change
        /// with the entered data. Only the table rows use m_Fg.
        /// </summary>
        private void DrawBetaLn()
        {
            try
            {
                // Passes true here, while DrawBetaIn passes false; everything after this call is
                // added on top.
                DrawBaseLine(true);

                Color tempColor = Color.DimGray;
                // These four style values are reused and reassigned section by section, so each
                // later block inherits whatever was last set.
                float tempSize = 2;
                Drawing2D.DashStyle tempDash = Drawing2D.DashStyle.Solid;
                string tempLayerName = LayerEnum.Outline.ToString();

                //ベースデータ
                float bSlab = 150;
                // Fixed drawing units, not user data; for example ht = 100 places the top face at
                // y = 100 and hb = 250 places the underside at y = -250.
                float B1 = 150;
                float B2 = 150;
                float t = 150;
                float ht = 100;
                float hb = 250;
                float t1 = 150;
                float kt = 50;
                float kb = 70;

                // Bar-marker heights: ctDrow = 100 - 50 - 25 = 25 and cbDrow = -250 + 70 + 25 =
                // -155, which is 25 inside each cover line.
                float ctDrow = ht - kt - 25;
                float cbDrow = -hb + kb + 25;

                PointF startPt, endPt;

                //上端筋位置--------------------------------
                startPt = new PointF(-bSlab / 2, ht);
                // The top face runs from x = -75 out to the fixed right edge x = 500.
                endPt = new PointF(500, ht);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                //余長さ線（縦）-------------------------
                startPt = new PointF(-bSlab / 2, ht);
                // Left face, from the top at y = 100 down to the underside at y = -250.
                endPt = new PointF(-bSlab / 2, -hb);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                //余長さ線（横）--------------------------------
                startPt = new PointF(-bSlab / 2, -hb);
                // Flat underside from x = -75 to x = 75, the B1 width.
                endPt = new PointF(-bSlab / 2 + B1, -hb);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                //余長さ線（柱部分ハイ線)-----------------------
                startPt = new PointF(-bSlab / 2 + B1, -hb);
                // Sloped face: it rises t1 = 150 over B2 = 150, from (75, -250) to (225, -100).
                endPt = new PointF(-bSlab / 2 + B1 + B2, -hb + t1);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                //余長さ線（右側)-------------------------------
                startPt = new PointF(-bSlab / 2 + B1 + B2, -hb + t1);
                // From the end of the slope, the level y = -100 continues right to x = 500.
                endPt = new PointF(500, (-hb + t1));
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                //柱芯線の作成------------------------------------------------------------
                startPt = new PointF(bSlab / 2, -hb);
                // Drawn with width 1 and a dotted pattern instead of tempSize and tempDash, at x =
                // 75.
                endPt = new PointF(bSlab / 2, ht);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, 1, Drawing2D.DashStyle.Dot, tempLayerName);

                //主筋位置----------------------------
                PointF locationPt = new PointF(0, ctDrow);
                // Two markers at x = 0, one at ctDrow (y = 25) and one at cbDrow (y = -155), both
                // on the UpperMainBar layer.
                SYRALIO.PointShapeEnum tempPointShape = SYRALIO.PointShapeEnum.反円マーク;
                SizeF nodeSize = new SizeF(16, 16);
                tempColor = Color.Red;
                tempSize = 2;
                // From here on tempLayerName stays UpperMainBar, so the stirrup, base lines and
                // hatch below also go on that layer.
                tempLayerName = LayerEnum.UpperMainBar.ToString();
                dp.Points.Add(locationPt, string.Empty, tempPointShape, nodeSize,
                    tempColor, tempSize, tempDash, tempLayerName);

                locationPt = new PointF(0, cbDrow);
                dp.Points.Add(locationPt, string.Empty, tempPointShape, nodeSize,
                    tempColor, tempSize, tempDash, tempLayerName);

                //帯筋---------------------------------------
                tempColor = Color.Blue;
                tempSize = 4;

                // With hooks the stirrup is drawn as two arcs and three legs; without them it is a
                // single vertical stroke.
                if (Footing.HasStirrupHook)
                {
                    // Upper arc centered at (0, 30), with radius 15, which is 5 above the top bar
                    // marker at y = 25.
                    locationPt = new PointF(0, ht - kt - 20);
                    dp.Arcs.Add(locationPt, 15, 0, 180, string.Empty,
                        tempColor, tempSize, tempDash, tempLayerName);

                    // Short leg at x = 15 from y = 30 down to y = 0, hanging from the upper arc.
                    startPt = new PointF(15, ht - kt - 20);
                    endPt = new PointF(15, ht - kt - 50);
                    dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                    // Long leg at x = -15 from y = 35 down to y = -160, joining the two arcs.
                    startPt = new PointF(-15, ht - kt - 15);
                    endPt = new PointF(-15, -hb + kb + 20);
                    dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                    // Lower arc centered at (0, -160); its angle arguments are 180 then 0, the
                    // reverse of the upper arc's 0 then 180.
                    locationPt = new PointF(0, -hb + kb + 20);
                    dp.Arcs.Add(locationPt, 15, 180, 0, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                    // Short leg at x = 15 rising from y = -160 to y = -130.
                    startPt = new PointF(15, -hb + kb + 20);
                    endPt = new PointF(15, -hb + kb + 50);
                    dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);
                }
                else
                {
                    // Runs exactly between the cover lines: y = ht - kt = 50 down to y = -hb + kb
                    // = -180.
                    startPt = new PointF(-15, ht - kt);
                    endPt = new PointF(-15, -hb + kb);
                    dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);
                }


                //ベース情報--------------------------------------

                tempSize = 3;

                //上端位置基本線
                startPt = new PointF(-30, ctDrow + 10);
                endPt = new PointF(500, ctDrow + 10);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, Drawing2D.DashStyle.Dot, tempLayerName);

                // Drops from (-30, 35) to the bottom cover level y = -180, forming a corner with
                // the line above.
                startPt = new PointF(-30, ctDrow + 10);
                endPt = new PointF(-30, -hb + kb);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, Drawing2D.DashStyle.Dot, tempLayerName);


                tempColor = Color.Chocolate;
                tempSize = 2;

                // Chocolate horizontal at y = 0 from x = -550 to x = -150, left of the section.
                startPt = new PointF(-bSlab - 250, 0);
                endPt = new PointF(-bSlab, 0);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                //矢印線作成
                tempSize = 1;

                // First diagonal stroke, from (-350, 0) to (-400, -50): 50 left and 50 down.
                startPt = new PointF(-bSlab - 200, 0);
                endPt = new PointF(-bSlab - 250, -50);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                // Each pass shifts both ends 30 to the right, so with the stroke above there are
                // six strokes, starting at x = -350, -320, -290, -260, -230 and -200.
                for (int i = 0; i < 5; i++)
                {
                    startPt = new PointF(startPt.X + 30, startPt.Y);
                    endPt = new PointF(endPt.X + 30, endPt.Y);
                    dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);
                }

                //寸法表示----------------------------------
                dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.矢印付;
                // These style properties are set before any Dimensions.Add call in this method.
                dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.矢印付;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Green;

                // offsetX = 75; the h1 and h2 labels below pass 2 * offsetX = 150 instead.
                float offsetY = 50;												//オフセット距離
                float offsetX = 1.5f * offsetY;									//寸法線から寸法文字の距離
                string kanji;													//寸法文字

                //底辺巾bの表示
                startPt = new PointF(-bSlab / 2, ht);
                // Spans x = -75 to 75 on the top face, a length of 150.
                endPt = new PointF(bSlab / 2, ht);
                kanji = "b";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.横寸法, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                //受け台巾B1の表示
                startPt = new PointF(-bSlab / 2, -hb);
                // Spans x = -75 to 75 along the underside at y = -250.
                endPt = new PointF(-bSlab / 2 + B1, -hb);
                kanji = "B1";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.下寸法横, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                //受け台巾B2の表示
                startPt = new PointF(-bSlab / 2 + B1, -hb);
                // Spans x = 75 to 225, the horizontal run of the sloped face.
                endPt = new PointF(-bSlab / 2 + B1 + B2, -hb);
                kanji = "B2";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.下寸法横, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                #region 高さ
                //奥行き基礎tの表示
                startPt = new PointF(3 * bSlab, -hb + t1);
                // Placed at x = 3 * bSlab = 450, right of the drawn section, from y = -100 up to y
                // = 100 (200 units), yet labelled t.
                endPt = new PointF(3 * bSlab, ht);
                kanji = "t";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.縦寸法, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                //奥行き基礎下端からt1の表示
                startPt = new PointF(3 * bSlab, -hb);
                // Same x = 450, from the underside y = -250 up to y = -100, labelled h3 although
                // the span is t1.
                endPt = new PointF(3 * bSlab, -hb + t1);
                kanji = "h3";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.縦寸法, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                //h1の表示
                startPt = new PointF(-bSlab / 2, 0);
                // From the y = 0 level up to the top face, along the left face at x = -75.
                endPt = new PointF(-bSlab / 2, ht);
                kanji = "h1";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.左寸法縦, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                //h2の表示
                startPt = new PointF(-bSlab / 2, -hb);
                // From the underside up to y = 0; together with h1 it covers the full height of
                // 350.
                endPt = new PointF(-bSlab / 2, 0);
                kanji = "h2";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.左寸法縦, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());
                #endregion

                // This flag also chooses the rows added to m_Table below, so the drawing and the
                // table always show the same pair.
                if (Footing.UseBarCenter)
                {
                    #region 筋芯
                    //上端筋芯位置の表示
                    startPt = new PointF(bSlab / 2, ctDrow);
                    // ct spans from ctDrow = 25 up to the top at 100 (75 units), at x = 75.
                    endPt = new PointF(bSlab / 2, ht);
                    kanji = "ct";
                    dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.縦寸法, SYRALIO.DimTextLocationEnum.外側,
                        offsetY, offsetX, LayerEnum.Dimension.ToString());

                    //下端筋芯位置の表示
                    startPt = new PointF(bSlab / 2, -hb);
                    // cb spans from the underside -250 up to cbDrow = -155 (95 units).
                    endPt = new PointF(bSlab / 2, cbDrow);
                    kanji = "cb";
                    dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.縦寸法, SYRALIO.DimTextLocationEnum.外側,
                        offsetY, offsetX, LayerEnum.Dimension.ToString());
                    #endregion
                }
                else
                {
                    #region かぶり
                    //かぶり位置の表示
                    startPt = new PointF(bSlab / 2, ht - kt);
                    // kt spans from y = 50 up to 100, and kb below spans from -250 up to -180,
                    // matching the cover ends of the hookless stirrup line.
                    endPt = new PointF(bSlab / 2, ht);
                    kanji = "kt";
                    dp.Dimensions.Add(startPt, endPt, kanji, DimLayoutEnum.左寸法縦, SYRALIO.DimTextLocationEnum.外側,
                        offsetY, offsetX, LayerEnum.Dimension.ToString());

                    startPt = new PointF(bSlab / 2, -hb);
                    endPt = new PointF(bSlab / 2, -hb + kb);
                    kanji = "kb";
                    dp.Dimensions.Add(startPt, endPt, kanji, DimLayoutEnum.左寸法縦, SYRALIO.DimTextLocationEnum.外側,
                        offsetY, offsetX, LayerEnum.Dimension.ToString());
                    #endregion
                }
                #region dataTable Insert

                // The rows are added only on the first draw; later redraws leave the existing rows
                // and values untouched.
                if (m_Table.Rows.Count == 0)
                {
                    // This flag on m_Fg is set before any row is read.
                    m_Fg.IsDouble = false;

                    DataRow row = m_Table.NewRow();
                    // Each row pairs an F_Item label with an F_Value string, in a fixed order.
                    row["F_Item"] = "b";
                    row["F_Value"] = m_Fg.b.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "h1";
                    // The h1 value comes from Slab.StandardLevel, not from m_Fg.
                    row["F_Value"] = Slab.StandardLevel.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "h2";
                    row["F_Value"] = m_Fg.h2.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "h3";
                    row["F_Value"] = m_Fg.h3.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "B1";
                    row["F_Value"] = m_Fg.B1.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "B2";
                    row["F_Value"] = m_Fg.B2.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "t";
                    row["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(row);

                    // Either branch adds two rows, so the table always ends with 13 rows: seven
                    // sizes, two bar-center or cover rows, three empty bar rows and the stirrup
                    // row.
                    if (Footing.UseBarCenter)
                    {
                        row = m_Table.NewRow();
                        row["F_Item"] = "ct(上端筋芯)";
                        // ctString and cbString are stored as given, not converted with ToString.
                        row["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(row);

                        row = m_Table.NewRow();
                        row["F_Item"] = "cb(下端筋芯)";
                        row["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(row);
                    }
                    else
                    {
                        row = m_Table.NewRow();
                        row["F_Item"] = "kt(かぶり)";
                        row["F_Value"] = m_Fg.kt.ToString();
                        m_Table.Rows.Add(row);

                        row = m_Table.NewRow();
                        row["F_Item"] = "kb(かぶり)";
                        row["F_Value"] = m_Fg.kb.ToString();
                        m_Table.Rows.Add(row);
                    }

                    row = m_Table.NewRow();
                    row["F_Item"] = "主筋(上)";
                    // The two main-bar rows and the following row start with empty values.
                    row["F_Value"] = string.Empty;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "主筋(下)";
                    row["F_Value"] = string.Empty;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "腹筋";
                    row["F_Value"] = string.Empty;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    // The stirrup row takes m_Fg.Stirrup directly.
                    row["F_Value"] = m_Fg.Stirrup;
                    m_Table.Rows.Add(row);

                    // Called only after all rows exist; skipped on redraws when the table is
                    // already filled.
                    SetInit();
                    InitializeFlag();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Only the original message text carries over, with the form's Name and the method
                // name appended in parentheses.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawBetaLn)");
            }
        }

        /// <summary>
        /// Builds the section symmetric about x = 0: a central underside of width B1 with a sloped
        /// face and a level shoulder on each side. As in DrawBetaLn, all shapes come from fixed
        /// local values and only the table uses m_Fg.
        /// </summary>
        private void DrawBetaIn()
        {
            try
            {
                // Passes false, whereas DrawBetaLn passes true.
                DrawBaseLine(false);

                Color tempColor = Color.DimGray;
                float tempSize = 2;
                Drawing2D.DashStyle tempDash = Drawing2D.DashStyle.Solid;
                string tempLayerName = LayerEnum.Outline.ToString();

                //ベースデータ
                float d = 150;
                // The same fixed values as DrawBetaLn, with d = 150 in place of bSlab.
                float B1 = 150;
                float B2 = 150;
                float t = 150;
                float ht = 100;
                float hb = 250;
                float t1 = 150;
                float kt = 50;
                float kb = 70;

                float ctDrow = ht - kt - 25;
                float cbDrow = -hb + kb + 25;

                PointF startPt, endPt;

                //外形線の作成------------------------------------------------------------
                startPt = new PointF(-2.5f * B1, ht);
                // The top face spans x = ±2.5 * B1 = ±375.
                endPt = new PointF(2.5f * B1, ht);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                startPt = new PointF(-2.5f * B1, -hb + t1);
                // Left shoulder at y = -100, from x = -375 to the top of the left slope at -B1/2 -
                // B2 = -225.
                endPt = new PointF(-B1 / 2 - B2, -hb + t1);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                // Mirror of the left shoulder, from x = 225 to x = 375.
                startPt = new PointF(B1 / 2 + B2, -hb + t1);
                endPt = new PointF(+2.5f * B1, -hb + t1);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                // Central underside from x = -75 to x = 75 at y = -250.
                startPt = new PointF(-B1 / 2, -hb);
                endPt = new PointF(B1 / 2, -hb);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                // The two slopes rise from the underside corners (±75, -250) to the shoulder ends
                // (±225, -100).
                startPt = new PointF(-B1 / 2, -hb);
                endPt = new PointF(-B1 / 2 - B2, -hb + t1);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                startPt = new PointF(B1 / 2, -hb);
                endPt = new PointF(B1 / 2 + B2, -hb + t1);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                // Dotted lines of width 1 at x = ±d/2 = ±75, running the full height.
                startPt = new PointF(-d / 2, -hb);
                endPt = new PointF(-d / 2, ht);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, 1, Drawing2D.DashStyle.Dot, tempLayerName);

                startPt = new PointF(d / 2, -hb);
                endPt = new PointF(d / 2, ht);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, 1, Drawing2D.DashStyle.Dot, tempLayerName);

                //主筋位置----------------------------
                PointF locationPt = new PointF(0, ctDrow);
                SYRALIO.PointShapeEnum tempPointShape = SYRALIO.PointShapeEnum.反円マーク;
                SizeF nodeSize = new SizeF(16, 16);
                // Same markers as DrawBetaLn: (0, 25) and (0, -155), on the UpperMainBar layer,
                // which stays in effect for everything drawn below.
                tempColor = Color.Red;
                tempSize = 2;
                tempLayerName = LayerEnum.UpperMainBar.ToString();
                dp.Points.Add(locationPt, string.Empty, tempPointShape, nodeSize,
                    tempColor, tempSize, tempDash, tempLayerName);

                locationPt = new PointF(0, cbDrow);
                dp.Points.Add(locationPt, string.Empty, tempPointShape, nodeSize,
                    tempColor, tempSize, tempDash, tempLayerName);

                //帯筋---------------------------------------
                tempColor = Color.Blue;
                tempSize = 4;

                // The stirrup geometry is identical to DrawBetaLn for both hook settings.
                if (Footing.HasStirrupHook)
                {
                    locationPt = new PointF(0, ht - kt - 20);
                    dp.Arcs.Add(locationPt, 15, 0, 180, string.Empty,
                        tempColor, tempSize, tempDash, tempLayerName);

                    startPt = new PointF(15, ht - kt - 20);
                    endPt = new PointF(15, ht - kt - 50);
                    dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                    startPt = new PointF(-15, ht - kt - 15);
                    endPt = new PointF(-15, -hb + kb + 20);
                    dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                    locationPt = new PointF(0, -hb + kb + 20);
                    dp.Arcs.Add(locationPt, 15, 180, 0, string.Empty, tempColor, tempSize, tempDash, tempLayerName);

                    startPt = new PointF(15, -hb + kb + 20);
                    endPt = new PointF(15, -hb + kb + 50);
                    dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);
                }
                else
                {
                    startPt = new PointF(-15, ht - kt);
                    endPt = new PointF(-15, -hb + kb);
                    dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, tempDash, tempLayerName);
                }


                //ベース情報--------------------------------------

                tempSize = 3;

                // Full-width dotted line at y = t1 - hb + kb = 150 - 250 + 70 = -30, with width 3.
                startPt = new PointF(-2.5f * B1, t1 - hb + kb);
                endPt = new PointF(+2.5f * B1, t1 - hb + kb);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, Drawing2D.DashStyle.Dot, tempLayerName);

                //--------------------------------------------

                float ctCD = (kb + 10) * (float)Math.Tan(Math.PI / 8.0);

                // ctCD = (70 + 10) * tan(π/8) ≈ 80 * 0.4142 ≈ 33.14, the horizontal inset that the
                // dotted polyline below takes from the slope corners; this segment runs at y = -20
                // from x = -300 to about -191.86.
                startPt = new PointF(-2 * B1, t1 - hb + kb + 10);
                endPt = new PointF(-B1 / 2 - B2 + ctCD, t1 - hb + kb + 10);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, Drawing2D.DashStyle.Dot, tempLayerName);

                // Descends from about (-191.86, -20) to (-41.86, -180), reaching the bottom cover
                // level y = -hb + kb.
                startPt = new PointF(-B1 / 2 - B2 + ctCD, t1 - hb + kb + 10);
                endPt = new PointF(-B1 / 2 + ctCD, -hb + kb);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, Drawing2D.DashStyle.Dot, tempLayerName);

                // Level segment at y = -180 from about x = -41.86 to 41.86.
                startPt = new PointF(-B1 / 2 + ctCD, -hb + kb);
                endPt = new PointF(B1 / 2 - ctCD, -hb + kb);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, Drawing2D.DashStyle.Dot, tempLayerName);

                // Rises from about (41.86, -180) back up to (191.86, -20), mirroring the left
                // slope.
                startPt = new PointF(B1 / 2 - ctCD, -hb + kb);
                endPt = new PointF(B1 / 2 + B2 - ctCD, t1 - hb + kb + 10);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, Drawing2D.DashStyle.Dot, tempLayerName);

                // Closes the polyline at y = -20, ending at x = 2 * B1 = 300.
                startPt = new PointF(B1 / 2 + B2 - ctCD, t1 - hb + kb + 10);
                endPt = new PointF(2 * B1, t1 - hb + kb + 10);
                dp.Lines.Add(startPt, endPt, string.Empty, tempColor, tempSize, Drawing2D.DashStyle.Dot, tempLayerName);

                //寸法表示----------------------------------
                dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.矢印付;
                dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.矢印付;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Green;

                float offsetY = 50;												//オフセット距離
                float offsetX = 1.5f * offsetY;									//寸法線から寸法文字の距離
                string kanji;													//寸法文字

                //底辺巾bの表示
                startPt = new PointF(-B1 / 2, ht);
                // Spans x = -75 to 75 on the top face.
                endPt = new PointF(B1 / 2, ht);
                kanji = "b";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.横寸法, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                //受け台巾B1の表示
                startPt = new PointF(-B1 / 2, -hb);
                endPt = new PointF(B1 / 2, -hb);
                kanji = "B1";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.下寸法横, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                //受け台巾B2の表示
                startPt = new PointF(-B1 / 2 - B2, -hb);
                // B2 is labelled twice, once from -225 to -75 here and once from 75 to 225 below.
                endPt = new PointF(-B1 / 2, -hb);
                kanji = "B2";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.下寸法横, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                startPt = new PointF(B1 / 2, -hb);
                endPt = new PointF(B1 / 2 + B2, -hb);
                kanji = "B2";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.下寸法横, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                #region 高さ
                //奥行き基礎tの表示
                startPt = new PointF(3 * B1, -hb + t1);
                // At x = 3 * B1 = 450, from the shoulder level -100 up to the top (200), labelled
                // t.
                endPt = new PointF(3 * B1, ht);
                kanji = "t";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.縦寸法, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                //奥行き基礎下端からt1の表示
                startPt = new PointF(3 * B1, -hb);
                // Labelled h3, spanning the slope height from -250 to -100.
                endPt = new PointF(3 * B1, -hb + t1);
                kanji = "h3";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.縦寸法, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, offsetX, LayerEnum.Dimension.ToString());

                //h1の表示
                startPt = new PointF(-B1 / 2, 0);
                // h1 from y = 0 to 100 and h2 below from -250 to 0 are both drawn at x = -75 with
                // offset 150.
                endPt = new PointF(-B1 / 2, ht);
                kanji = "h1";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.左寸法縦, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                //h2の表示
                startPt = new PointF(-B1 / 2, -hb);
                endPt = new PointF(-B1 / 2, 0);
                kanji = "h2";
                dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.左寸法縦, SYRALIO.DimTextLocationEnum.外側,
                    offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());
                #endregion

                // Same choice as DrawBetaLn; bar-center or cover labels are placed at x = 75.
                if (Footing.UseBarCenter)
                {
                    #region 筋芯
                    //上端筋芯位置の表示
                    startPt = new PointF(B1 / 2, ctDrow);
                    endPt = new PointF(B1 / 2, ht);
                    kanji = "ct";
                    dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.縦寸法, SYRALIO.DimTextLocationEnum.外側,
                        offsetY, offsetX, LayerEnum.Dimension.ToString());

                    //下端筋芯位置の表示
                    startPt = new PointF(B1 / 2, -hb);
                    endPt = new PointF(B1 / 2, cbDrow);
                    kanji = "cb";
                    dp.Dimensions.Add(startPt, endPt, kanji, SYRALIO.DimLayoutEnum.縦寸法, SYRALIO.DimTextLocationEnum.外側,
                        offsetY, offsetX, LayerEnum.Dimension.ToString());
                    #endregion
                }
                else
                {
                    #region かぶり
                    //かぶり位置の表示
                    startPt = new PointF(B1 / 2, ht - kt);
                    endPt = new PointF(B1 / 2, ht);
                    kanji = "kt";
                    dp.Dimensions.Add(startPt, endPt, kanji, DimLayoutEnum.左寸法縦, SYRALIO.DimTextLocationEnum.外側,
                        offsetY, offsetX, LayerEnum.Dimension.ToString());

                    startPt = new PointF(B1 / 2, -hb);
                    endPt = new PointF(B1 / 2, -hb + kb);
                    kanji = "kb";
                    dp.Dimensions.Add(startPt, endPt, kanji, DimLayoutEnum.左寸法縦, SYRALIO.DimTextLocationEnum.外側,
                        offsetY, offsetX, LayerEnum.Dimension.ToString());
                    #endregion
                }
                #region dataTable Insert

                // Filled only when empty, with the same 13 rows in the same order as DrawBetaLn,
                // so whichever method runs first fills the table.
                if (m_Table.Rows.Count == 0)
                {
                    m_Fg.IsDouble = false;

                    DataRow row = m_Table.NewRow();
                    row["F_Item"] = "b";
                    row["F_Value"] = m_Fg.b.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "h1";
                    // As in DrawBetaLn, h1 comes from Slab.StandardLevel.
                    row["F_Value"] = Slab.StandardLevel.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "h2";
                    row["F_Value"] = m_Fg.h2.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "h3";
                    row["F_Value"] = m_Fg.h3.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "B1";
                    row["F_Value"] = m_Fg.B1.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "B2";
                    row["F_Value"] = m_Fg.B2.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "t";
                    row["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(row);

                    if (Footing.UseBarCenter)
                    {
                        row = m_Table.NewRow();
                        row["F_Item"] = "ct(上端筋芯)";
                        row["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(row);

                        row = m_Table.NewRow();
                        row["F_Item"] = "cb(下端筋芯)";
                        row["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(row);
                    }
                    else
                    {
                        row = m_Table.NewRow();
                        row["F_Item"] = "kt(かぶり)";
                        row["F_Value"] = m_Fg.kt.ToString();
                        m_Table.Rows.Add(row);

                        row = m_Table.NewRow();
                        row["F_Item"] = "kb(かぶり)";
                        row["F_Value"] = m_Fg.kb.ToString();
                        m_Table.Rows.Add(row);
                    }

                    row = m_Table.NewRow();
                    row["F_Item"] = "主筋(上)";
                    row["F_Value"] = string.Empty;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "主筋(下)";
                    row["F_Value"] = string.Empty;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "腹筋";
                    row["F_Value"] = string.Empty;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    row["F_Value"] = m_Fg.Stirrup;
                    m_Table.Rows.Add(row);

                    // Runs only right after the first fill, never on redraws.
                    SetInit();
                    InitializeFlag();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Carries over only the message text, with the form's Name and this method's name
                // appended.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawBetaIn)");
            }
        }

    }
}
