/*
 * Draws two fixed schematic cross-sections of a footing onto the drawing object dp and, on the
 * first call, fills the parameter table m_Table with the footing's values. DrawBetaL_W builds an
 * outline whose slab and haunch extend to one side (positive x). DrawBetaI_W builds one symmetric
 * about x = 0. Both then add the same bar-centre markers, bar lines and dimension lines with
 * symbolic labels, and the same 13-row table. The geometry comes from local constants, so the
 * picture is identical whatever m_Fg holds, and the real numbers appear only in the table. Each
 * method runs DrawBaseLine first, sets the dimension style before adding dimensions, calls SetInit
 * then InitializeFlag only after the table rows exist, and rethrows failures as
 * ApplicationException tagged with the form and method name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace FootingDesigner
{
    public partial class frmFooting : Form
    {
        /// <summary>
        /// Draws the one-sided variant: a wall section from x = −115 to 115 with a slab and sloped
        /// haunch running out to the right only, then the markers, dimensions and table.
        /// Coordinates have y = 0 where the h1 and h2 dimensions meet, with the top at +h1 and the
        /// bottom at −h2.
        /// </summary>
        private void DrawBetaL_W()
        {
            try
            {

                // Called with true here, while the symmetric variant passes false; it runs before
                // anything else in this method is added to dp.
                DrawBaseLine(true);

                // Outline style. c, penwidth and layer are reused and overwritten further down, so
                // each group of Add calls takes whatever values were last assigned above it.
                Color c = Color.DimGray;
                float penwidth = 2f;
                DashStyle ds = System.Drawing.Drawing2D.DashStyle.Solid;
                String layer = LayerEnum.Outline.ToString();

                // These sizes are fixed drawing constants and are not read from m_Fg, so the
                // sketch keeps the same proportions for every footing. With them the half-width B1
                // / 2 is 115, the top edge sits at y = 400 and the bottom at y = −250.
                float B1 = 1.0f * 230;         //B1寸法
                float B2 = 1.0f * 230;         //B2寸法
                float B3 = 1.0f * 150;         //B3寸法
                float B4 = 1.0f * 150;         //B4寸法
                float h1 = 1.0f * 400;         //h1寸法
                float h2 = 1.0f * 250;         //h2寸法
                float h3 = 1.0f * 150;         //h3寸法
                float dt = 50f;                     //かぶり寸法
                float db = 70f;                     //下部かぶり
                // k1, k2 and k3 are the y positions of the bar-centre markers: k1 = 400 − 50 − 25
                // = 325, k2 = −250 + 70 + 30 = −150, and k3 is their midpoint, (325 − 150) / 2 =
                // 87.5.
                float k1 = h1 - dt - 25;                         //芯寸法(上端）
                float k2 = -h2 + db + 30;                     //芯寸法（下端）
                float k3 = (k1 + k2) / 2;                      //芯寸法（腹筋）


                //輪郭線の表示

                // b の表示


                System.Drawing.PointF p1 = new System.Drawing.PointF(-B1 / 2, h1);
                System.Drawing.PointF p2 = new System.Drawing.PointF(B1 / 2, h1);

                // Top edge, from (−115, 400) to (115, 400).
                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // h1 の表示（左輪郭線）

                p1 = new System.Drawing.PointF(-B1 / 2, h1);
                // The left face runs the full depth, from y = 400 down to y = −250, because this
                // variant has no slab on the left.
                p2 = new System.Drawing.PointF(-B1 / 2, -h2);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // h1 の表示（右輪郭線）

                p1 = new System.Drawing.PointF(B1 / 2, h1);
                // The right face stops at y = h3 − h2 + B4 = 150 − 250 + 150 = 50, where the
                // slab's upper surface begins.
                p2 = new System.Drawing.PointF(B1 / 2, h3 - h2 + B4);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);


                // h2 の表示（根巻輪郭線）

                p1 = new System.Drawing.PointF(B1 / 2, h3 - h2 + B4);
                // Slab top from x = 115 out to 3 × B1 = 690; no vertical line is added at that far
                // end, so the slab is left open there.
                p2 = new System.Drawing.PointF(3f * B1, h3 - h2 + B4);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // B1 の表示（支持線）

                p1 = new System.Drawing.PointF(-B1 / 2, -h2);
                // Bottom of the wall part, 230 long, from (−115, −250) to (115, −250).
                p2 = new System.Drawing.PointF(-B1 / 2 + B2, -h2);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // B2 の表示（支持線）

                p1 = new System.Drawing.PointF(-B1 / 2 + B2, -h2);
                // Haunch slope from (115, −250) up to (265, −100), rising h3 = 150 over a run of
                // B3 = 150, which makes it 45°.
                p2 = new System.Drawing.PointF(-B1 / 2 + B2 + B3, h3 - h2);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);


                // h3 の表示（根巻輪郭線）

                p1 = new System.Drawing.PointF(-B1 / 2 + B2 + B3, h3 - h2);
                // Slab underside at y = −100, from the haunch end out to x = 690, ending at the
                // same x as the slab top.
                p2 = new System.Drawing.PointF(3f * B1, h3 - h2);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 主筋芯の表示（左上）

                System.Drawing.PointF p = new System.Drawing.PointF(-B1 / 2 + dt + 30, k1);
                // The six bar-centre markers, starting with p just above, sit 80 in from each side
                // face (dt + 30), at x = ±35 on rows k1, k2 and k3. All six share the red 16 × 16
                // circle style and the UpperMainBar layer set below.
                SYRALIO.PointShapeEnum ps = SYRALIO.PointShapeEnum.Circle;
                System.Drawing.SizeF s = new System.Drawing.SizeF(16f, 16f);
                c = Color.Red;
                penwidth = 2f;
                layer = LayerEnum.UpperMainBar.ToString();

                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                // 主筋芯の表示（右上）

                p = new System.Drawing.PointF(B1 / 2 - dt - 30, k1);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                // 主筋芯の表示（左下）

                p = new System.Drawing.PointF(-B1 / 2 + dt + 30, k2);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                // 主筋芯の表示（右下）

                p = new System.Drawing.PointF(B1 / 2 - dt - 30, k2);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                //斜め筋芯線の表示(左）

                p = new System.Drawing.PointF(-B1 / 2 + dt + 30, k3);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                //斜め筋芯線の表示(右）

                p = new System.Drawing.PointF(B1 / 2 - dt - 30, k3);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                // 筋芯線の表示(左上鉛直)

                c = Color.Blue;
                // From here on layer is still UpperMainBar, so the blue bar lines and the later
                // Chocolate strokes go on that layer, not on Outline.
                penwidth = 4f;

                c = System.Drawing.Color.Blue;
                penwidth = 4f;

                p1 = new System.Drawing.PointF(-B1 / 2 + dt + 15, h1 - dt);
                // Vertical bar lines at x = ±(115 − 65) = ±50 run from y = 350 (dt below the top)
                // to y = −170 (db + 10 above the bottom).
                p2 = new System.Drawing.PointF(-B1 / 2 + dt + 15, -h2 + db + 10);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                p1 = new System.Drawing.PointF(B1 / 2 - dt - 15, h1 - dt);
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 15, -h2 + db + 10);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 陰影部分の表示（左上）

                p1 = new System.Drawing.PointF(-B1 / 2 + dt + 15, h1 - dt);
                // This horizontal at y = 350 joins the tops of the two vertical bar lines.
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 15, h1 - dt);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 陰影部分の表示（右上）

                p1 = new System.Drawing.PointF(-B1 / 2 + dt + 15, h1 - dt);
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 15, h1 - dt);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 陰影部分の表示（左下）

                p1 = new System.Drawing.PointF(-B1 / 2 + dt + 15, -h2 + db + 10);
                // The lower horizontal at y = −170 closes the bar lines into a loop 100 wide and
                // 520 tall.
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 15, -h2 + db + 10);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 腹筋の表示（水平線）

                penwidth = 3f;

                // Mid-height bar line at k3 + 15 = 102.5, spanning x = −65 to 65, which is 15
                // beyond the vertical bar lines on each side.
                p1 = new System.Drawing.PointF(-B1 / 2 + dt, k3 + 15);
                p2 = new System.Drawing.PointF(B1 / 2 - dt, k3 + 15);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 腹筋の表示（腹筋目線)

                p1 = new System.Drawing.PointF(-B1 / 2 + dt, k3 + 15);
                // A short slanted tick drops from each end of that line to (±45, 67.5), a run of
                // 20 and a fall of 35.
                p2 = new System.Drawing.PointF(-B1 / 2 + dt + 20, k3 - 20);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                p1 = new System.Drawing.PointF(B1 / 2 - dt, k3 + 15);
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 20, k3 - 20);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // c部分の作図(斜線）

                penwidth = 3f;

                // Dotted line at y = h3 − h2 + db = −30 from x = 65 to 690, then a dotted vertical
                // from (65, −30) down 150 to (65, −180). DashStyle.Dot is passed directly, so ds
                // stays solid for the lines after.
                p1 = new System.Drawing.PointF(65f, h3 - h2 + db);
                p2 = new System.Drawing.PointF(3f * B1, h3 - h2 + db);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, DashStyle.Dot, layer);

                p1 = new System.Drawing.PointF(65f, h3 - h2 + db);
                p2 = new System.Drawing.PointF(65f, h3 - h2 + db - 150);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, DashStyle.Dot, layer);

                // 配筋状況の表示

                // 左側

                c = Color.Chocolate;
                penwidth = 2f;
                // Chocolate line along y = 0 from x = −365 to the left face at −115, level with
                // the point where the h1 and h2 dimensions meet.
                p1 = new System.Drawing.PointF(-B1 / 2 - 250, 0);
                p2 = new System.Drawing.PointF(-B1 / 2, 0);
                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                penwidth = 1f;
                p1 = new System.Drawing.PointF(-B1 / 2 - 200, 0);
                // First short diagonal stroke, from (−315, 0) to (−365, −50); the loop below adds
                // five more.
                p2 = new System.Drawing.PointF(-B1 / 2 - 250, -50);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // Each pass builds the new points from the previous p1 and p2, so the strokes
                // start at x = −285, −255, −225, −195 and −165. That makes six strokes in all, the
                // last ending at (−215, −50), still left of the face at −115.
                for (int i = 0; i < 5; i++)
                {
                    p1 = new System.Drawing.PointF(p1.X + 30, p1.Y);
                    p2 = new System.Drawing.PointF(p2.X + 30, p2.Y);
                    dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);
                }

                // 寸法線の表示

                dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.Slash;
                // Together with StartShape above, these set the dimension style (slash ends of
                // size 15, a 9-point font, green) on dp.Dimensions before any Dimensions.Add call
                // in this method.
                dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.Slash;
                dp.Dimensions.StartSize = new System.Drawing.SizeF(15f, 15f);
                dp.Dimensions.EndSize = new System.Drawing.SizeF(15f, 15f);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Green;

                float offsetY = 50;
                // The dimension offsets are 50 and 75. The h1 and h2 lines pass 2 * offsetX = 150
                // so that they clear the left-side labels.
                float offsetX = 1.5f * offsetY;

                p1 = new System.Drawing.PointF(-B1 / 2, h1);
                p2 = new System.Drawing.PointF(B1 / 2, h1);
                // Dimension texts are symbolic names, not measured numbers, so the figure never
                // changes with the footing's values; the numbers are given only in m_Table.
                string text = "b";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Horizontal, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(-B1 / 2, -h2);
                // The span labelled "B1" covers the local B2 length (230, from x = −115 to 115),
                // and the span labelled "B2" covers the local B3 length (150, from 115 to 265), so
                // label text and local variable name differ here.
                p2 = new System.Drawing.PointF(-B1 / 2 + B2, -h2);
                text = "B1";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Baseline, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(-B1 / 2 + B2, -h2);
                p2 = new System.Drawing.PointF(-B1 / 2 + B2 + B3, -h2);
                text = "B2";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Baseline, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                //根巻寸法

                p1 = new System.Drawing.PointF(3f * B1, h3 - h2);
                // Both vertical dimensions sit at x = 3 × B1 = 690, the open end of the slab. "t"
                // covers y = −100 to 50 (150) and "h3" covers y = −250 to −100 (150).
                p2 = new System.Drawing.PointF(3f * B1, B4 + h3 - h2);
                text = "t";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Between, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(3f * B1, -h2);
                p2 = new System.Drawing.PointF(3f * B1, h3 - h2);
                text = "h3";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Between, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(-B1 / 2, 0);
                // h1 and h2 share the left face at x = −115 and split at y = 0: h1 spans 0 to 400
                // and h2 spans −250 to 0.
                p2 = new System.Drawing.PointF(-B1 / 2, h1);
                text = "h1";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Inside, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, 2f * offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(-B1 / 2, -h2);
                p2 = new System.Drawing.PointF(-B1 / 2, 0);
                text = "h2";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Inside, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, 2f * offsetX, LayerEnum.Dimension.ToString());

                // フーチングB部　上端寸法
                if (Footing.UseBarCenter)
                {
                    // UseBarCenter chooses which pair of vertical dimensions goes on the right
                    // face at x = 115, and the same flag later chooses which pair of table rows is
                    // added. With bar centres, "ct" runs from row k1 = 325 to the top at 400 (75),
                    // and "cb" from the bottom at −250 to row k2 = −150 (100).
                    p1 = new System.Drawing.PointF(B1 / 2, k1);
                    p2 = new System.Drawing.PointF(B1 / 2, h1);
                    text = "ct";

                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Between, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new System.Drawing.PointF(B1 / 2, -h2);
                    p2 = new System.Drawing.PointF(B1 / 2, k2);
                    text = "cb";

                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Between, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    // Otherwise cover distances are drawn: "kt" from 350 to 400 (dt = 50) and "kb"
                    // from −250 to −180 (db = 70).
                    p1 = new System.Drawing.PointF(B1 / 2, h1 - dt);
                    p2 = new System.Drawing.PointF(B1 / 2, h1);
                    text = "kt";

                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Inside, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new System.Drawing.PointF(B1 / 2, -h2);
                    p2 = new System.Drawing.PointF(B1 / 2, -h2 + db);
                    text = "kb";

                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Inside, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                // Both "cx" dimensions measure 80 (dt + 30) on row k1, from a side face to the
                // nearest marker column, one on each side.
                p1 = new System.Drawing.PointF(-B1 / 2, k1);
                p2 = new System.Drawing.PointF(-B1 / 2 + dt + 30, k1);
                text = "cx";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Baseline, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(B1 / 2 - dt - 30, k1);
                p2 = new System.Drawing.PointF(B1 / 2, k1);
                text = "cx";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Baseline, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());


                // Rows are added only when m_Table is empty. A later draw leaves the existing rows
                // and their values untouched and does not call SetInit or InitializeFlag again.
                System.Data.DataRow dr;

                if (m_Table.Rows.Count == 0)
                {
                    // IsDouble is set to true in both variants before the rows are built.
                    m_Fg.IsDouble = true;

                    dr = m_Table.NewRow();
                    // Each row pairs an F_Item label with an F_Value. b, h1, h2, h3, B1, B2, t, kt
                    // and kb are converted with ToString(), while ctString, cbString, MidBar and
                    // Stirrup are assigned as they are.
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

                    // Whichever branch runs adds two rows, keeping the table at 13 rows: seven
                    // size rows, two bar-position rows and four bar rows.
                    if (Footing.UseBarCenter)
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cx,ct(上端筋芯)";
                        dr["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(dr);

                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cx,cb(下端筋芯)";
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

                    // The two main-bar rows start with an empty F_Value; the MidBar and Stirrup
                    // rows take their values from m_Fg.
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

                    // SetInit and InitializeFlag run only here, after all 13 rows exist, and only
                    // on the call that found the table empty.
                    SetInit();
                    InitializeFlag();
                }

            }
            catch (Exception ex)
            {
                // Any exception inside the method is replaced by an ApplicationException whose
                // message is the original message followed by "(<form name>.DrawBetaL_W)". The
                // original is not passed as the inner exception, so only its message reaches the
                // caller.
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".DrawBetaL_W)");
            }
        }

        /// <summary>
        /// Draws the symmetric variant: the same wall and bar layout as DrawBetaL_W, but the slab,
        /// haunches and dotted line extend to both sides, out to x = ±(5/2) × B1 = ±575. The
        /// markers, bar lines, UseBarCenter choice, table rows and error wrapping match the
        /// one-sided method.
        /// </summary>
        private void DrawBetaI_W()
        {
            try
            {

                // Passes false where the one-sided variant passes true.
                DrawBaseLine(false);

                Color c = Color.DimGray;
                float penwidth = 2f;
                DashStyle ds = System.Drawing.Drawing2D.DashStyle.Solid;
                String layer = LayerEnum.Outline.ToString();

                // Same fixed constants as DrawBetaL_W, giving k1 = 325, k2 = −150 and k3 = 87.5.
                float B1 = 1.0f * 230;         //B1寸法
                float B2 = 1.0f * 230;         //B2寸法
                float B3 = 1.0f * 150;         //B3寸法
                float B4 = 1.0f * 150;         //B4寸法
                float h1 = 1.0f * 400;         //h1寸法
                float h2 = 1.0f * 250;         //h2寸法
                float h3 = 1.0f * 150;         //h3寸法
                float dt = 50f;                     //かぶり寸法
                float db = 70f;                     //下部かぶり
                float k1 = h1 - dt - 25;                         //芯寸法(上端）
                float k2 = -h2 + db + 30;                     //芯寸法（下端）
                float k3 = (k1 + k2) / 2;                      //芯寸法（腹筋）


                //輪郭線の表示

                // b の表示


                System.Drawing.PointF p1 = new System.Drawing.PointF(-B1 / 2, h1);
                System.Drawing.PointF p2 = new System.Drawing.PointF(B1 / 2, h1);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // h1 の表示（左輪郭線）

                p1 = new System.Drawing.PointF(-B1 / 2, h1);
                // Both wall faces stop at y = 50 (h3 − h2 + B4), where a slab top starts on each
                // side.
                p2 = new System.Drawing.PointF(-B1 / 2, h3 - h2 + B4);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // h1 の表示（右輪郭線）

                p1 = new System.Drawing.PointF(B1 / 2, h1);
                p2 = new System.Drawing.PointF(B1 / 2, h3 - h2 + B4);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);


                // h2 の表示（根巻輪郭線）

                p1 = new System.Drawing.PointF(-B1 / 2, h3 - h2 + B4);
                // Slab tops at y = 50 run outward from each wall face, to x = −575 on the left and
                // 575 on the right.
                p2 = new System.Drawing.PointF(-(5f / 2) * B1, h3 - h2 + B4);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);


                p1 = new System.Drawing.PointF(B1 / 2, h3 - h2 + B4);
                p2 = new System.Drawing.PointF((5f / 2) * B1, h3 - h2 + B4);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // B1 の表示（支持線）

                p1 = new System.Drawing.PointF(-(5f / 2) * B1, h3 - h2);
                // Slab undersides at y = −100 run from x = ±575 inward to the haunch ends at ±(115
                // + 150) = ±265. No vertical is drawn at ±575, so both slab ends are left open.
                p2 = new System.Drawing.PointF(-B1 / 2 - B3, h3 - h2);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                p1 = new System.Drawing.PointF((5f / 2) * B1, h3 - h2);
                p2 = new System.Drawing.PointF(B1 / 2 + B3, h3 - h2);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                p1 = new System.Drawing.PointF(-B1 / 2, -h2);
                p2 = new System.Drawing.PointF(B1 / 2, -h2);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // B2 の表示（支持線）

                p1 = new System.Drawing.PointF(-B1 / 2, -h2);
                // Two haunch slopes run from the wall's bottom corners (±115, −250) out to (±265,
                // −100), each a 45° rise of 150 over 150.
                p2 = new System.Drawing.PointF(-B1 / 2 - B3, h3 - h2);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                p1 = new System.Drawing.PointF(B1 / 2, -h2);
                p2 = new System.Drawing.PointF(B1 / 2 + B3, h3 - h2);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 主筋芯の表示（左上）

                System.Drawing.PointF p = new System.Drawing.PointF(-B1 / 2 + dt + 30, k1);

                SYRALIO.PointShapeEnum ps = SYRALIO.PointShapeEnum.Circle;
                System.Drawing.SizeF s = new System.Drawing.SizeF(16f, 16f);
                c = Color.Red;
                penwidth = 2f;
                layer = LayerEnum.UpperMainBar.ToString();

                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                // 主筋芯の表示（右上）

                p = new System.Drawing.PointF(B1 / 2 - dt - 30, k1);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                // 主筋芯の表示（左下）

                p = new System.Drawing.PointF(-B1 / 2 + dt + 30, k2);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                // 主筋芯の表示（右下）

                p = new System.Drawing.PointF(B1 / 2 - dt - 30, k2);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                //斜め筋芯線の表示(左）

                p = new System.Drawing.PointF(-B1 / 2 + dt + 30, k3);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);

                //斜め筋芯線の表示(右）

                p = new System.Drawing.PointF(B1 / 2 - dt - 30, k3);
                dp.Points.Add(p, string.Empty, ps, s, c, penwidth, ds, layer);


                // 筋芯線の表示(左上鉛直)

                c = Color.Blue;
                // Unlike DrawBetaL_W, the colour and width are set only once here, and layer
                // remains UpperMainBar for every remaining line.
                penwidth = 4f;

                p1 = new System.Drawing.PointF(-B1 / 2 + dt + 15, h1 - dt);
                p2 = new System.Drawing.PointF(-B1 / 2 + dt + 15, -h2 + db + 10);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                p1 = new System.Drawing.PointF(B1 / 2 - dt - 15, h1 - dt);
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 15, -h2 + db + 10);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 陰影部分の表示（左上）

                p1 = new System.Drawing.PointF(-B1 / 2 + dt + 15, h1 - dt);
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 15, h1 - dt);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 陰影部分の表示（右上）

                p1 = new System.Drawing.PointF(-B1 / 2 + dt + 15, h1 - dt);
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 15, h1 - dt);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 陰影部分の表示（左下）

                p1 = new System.Drawing.PointF(-B1 / 2 + dt + 15, -h2 + db + 10);
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 15, -h2 + db + 10);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 腹筋の表示（水平線）

                penwidth = 3f;

                p1 = new System.Drawing.PointF(-B1 / 2 + dt, k3 + 15);
                p2 = new System.Drawing.PointF(B1 / 2 - dt, k3 + 15);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // 腹筋の表示（腹筋目線)

                p1 = new System.Drawing.PointF(-B1 / 2 + dt, k3 + 15);
                p2 = new System.Drawing.PointF(-B1 / 2 + dt + 20, k3 - 20);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                p1 = new System.Drawing.PointF(B1 / 2 - dt, k3 + 15);
                p2 = new System.Drawing.PointF(B1 / 2 - dt - 20, k3 - 20);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, ds, layer);

                // c部分の作図(斜線）

                penwidth = 3f;


                // Dotted line at y = −30 across the full width, from −575 to 575.
                p1 = new System.Drawing.PointF(-5f / 2 * B1, h3 - h2 + db);
                p2 = new System.Drawing.PointF(5f / 2 * B1, h3 - h2 + db);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, DashStyle.Dot, layer);

                // dy = (db + 10) × tan 22.5° = 80 × 0.4142 ≈ 33.1. The 22.5° is half the 45°
                // haunch slope, and dy shifts the bend points of the dotted path below inward
                // along x.
                float dy = (db + 10) * (float)Math.Tan(22.5f * (Math.PI / 180));

                // Dotted path at y = −20 from x = −460 (−2 × B1) to (−231.9, −20), down to (−81.9,
                // −180), across to (81.9, −180), up to (231.9, −20) and out to x = 460. Each
                // segment starts where the previous one ended, so changing one corner means
                // changing two Add calls.
                p1 = new System.Drawing.PointF(-2f * B1, h3 - h2 + db + 10);
                p2 = new System.Drawing.PointF(-B1 / 2 - B3 + dy, h3 - h2 + db + 10);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, DashStyle.Dot, layer);

                p1 = new System.Drawing.PointF(-B1 / 2 - B3 + dy, h3 - h2 + db + 10);
                p2 = new System.Drawing.PointF(-B1 / 2 + dy, -h2 + db);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, DashStyle.Dot, layer);

                p1 = new System.Drawing.PointF(-B1 / 2 + dy, -h2 + db);
                p2 = new System.Drawing.PointF(B1 / 2 - dy, -h2 + db);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, DashStyle.Dot, layer);

                p1 = new System.Drawing.PointF(B1 / 2 - dy, -h2 + db);
                p2 = new System.Drawing.PointF(B1 / 2 + B3 - dy, h3 - h2 + db + 10);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, DashStyle.Dot, layer);

                p1 = new System.Drawing.PointF(B1 / 2 + B3 - dy, h3 - h2 + db + 10);
                p2 = new System.Drawing.PointF(2f * B1, h3 - h2 + db + 10);

                dp.Lines.Add(p1, p2, string.Empty, c, penwidth, DashStyle.Dot, layer);


                // 寸法線の表示

                dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.Slash;
                dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.Slash;
                dp.Dimensions.StartSize = new System.Drawing.SizeF(15f, 15f);
                dp.Dimensions.EndSize = new System.Drawing.SizeF(15f, 15f);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Green;

                float offsetY = 50;
                float offsetX = 1.5f * offsetY;

                p1 = new System.Drawing.PointF(-B1 / 2, h1);
                p2 = new System.Drawing.PointF(B1 / 2, h1);
                string text = "b";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Horizontal, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // Here "B1" spans the full wall bottom (−115 to 115, which is 230), and a "B2" is
                // drawn under each haunch, from −265 to −115 and from 115 to 265.
                p1 = new System.Drawing.PointF(-B1 / 2, -h2);
                p2 = new System.Drawing.PointF(B1 / 2, -h2);
                text = "B1";
                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Baseline, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(-B1 / 2 - B3, -h2);
                p2 = new System.Drawing.PointF(-B1 / 2, -h2);
                text = "B2";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Baseline, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(B1 / 2, -h2);
                p2 = new System.Drawing.PointF(B1 / 2 + B3, -h2);
                text = "B2";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Baseline, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                //根巻寸法

                p1 = new System.Drawing.PointF(3f * B1, h3 - h2);
                // "t" and "h3" sit at x = 690, which in this variant lies beyond the slab's open
                // ends at ±575.
                p2 = new System.Drawing.PointF(3f * B1, B4 + h3 - h2);
                text = "t";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Between, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(3f * B1, -h2);
                p2 = new System.Drawing.PointF(3f * B1, h3 - h2);
                text = "h3";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Between, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(-B1 / 2, 0);
                p2 = new System.Drawing.PointF(-B1 / 2, h1);
                text = "h1";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Inside, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, 2f * offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(-B1 / 2, -h2);
                p2 = new System.Drawing.PointF(-B1 / 2, 0);
                text = "h2";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Inside, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, 2f * offsetX, LayerEnum.Dimension.ToString());

                // フーチングB部　上端寸法

                if (Footing.UseBarCenter)
                {
                    // Same UseBarCenter choice and spans as the one-sided method: ct 75 and cb
                    // 100, or kt 50 and kb 70, all on the right face at x = 115.
                    p1 = new System.Drawing.PointF(B1 / 2, k1);
                    p2 = new System.Drawing.PointF(B1 / 2, h1);
                    text = "ct";

                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Between, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new System.Drawing.PointF(B1 / 2, -h2);
                    p2 = new System.Drawing.PointF(B1 / 2, k2);
                    text = "cb";

                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Between, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    p1 = new System.Drawing.PointF(B1 / 2, h1 - dt);
                    p2 = new System.Drawing.PointF(B1 / 2, h1);
                    text = "kt";

                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Inside, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new System.Drawing.PointF(B1 / 2, -h2);
                    p2 = new System.Drawing.PointF(B1 / 2, -h2 + db);
                    text = "kb";

                    dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Inside, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                p1 = new System.Drawing.PointF(-B1 / 2, k1);
                p2 = new System.Drawing.PointF(-B1 / 2 + dt + 30, k1);
                text = "cx";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Baseline, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                p1 = new System.Drawing.PointF(B1 / 2 - dt - 30, k1);
                p2 = new System.Drawing.PointF(B1 / 2, k1);
                text = "cx";

                dp.Dimensions.Add(p1, p2, text, SYRALIO.DimLayoutEnum.Baseline, SYRALIO.DimTextLocationEnum.LineCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());


                // The table fill is the same as in DrawBetaL_W: it runs only on an empty m_Table,
                // sets IsDouble to true and adds the same 13 rows in the same order.
                System.Data.DataRow dr;

                if (m_Table.Rows.Count == 0)
                {
                    m_Fg.IsDouble = true;

                    dr = m_Table.NewRow();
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

                    if (Footing.UseBarCenter)
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cx,ct(上端筋芯)";
                        dr["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(dr);

                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cx,cb(下端筋芯)";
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

                    SetInit();
                    InitializeFlag();
                }

            }
            catch (Exception ex)
            {
                // The tag ".DrawBetaI_W" in the message lets the caller tell which of the two
                // variants failed.
                throw new System.ApplicationException(ex.Message + "(" + this.Name + ".DrawBetaI_W)");
            }
        }
    }
}
