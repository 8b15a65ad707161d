/*
 * Draws a fixed-size diagram of a footing cross-section (a narrow upright stem on a wider base)
 * into the drawing control dp, then fills the parameter table m_Table from m_Fg on first use.
 * DrawNunoTi_W adds the outline, bar dots and bar lines, two hatched load lines, lettered
 * dimensions and a footnote. All sizes are hardcoded rather than read from m_Fg, so the picture
 * only shows which letter names which measure. Footing.UseBarCenter chooses both the dimension set
 * (ct/cb/cl or kt/kb) and the matching table rows, which keeps the drawing and the table in step.
 * Rows are added only when m_Table is empty, and SetInit and InitializeFlag run after them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SYRALIO;

namespace FootingDesigner
{
    /// <summary>
    /// frmFooting の概要の説明です。
    /// </summary>
    public partial class frmFooting : System.Windows.Forms.Form
    {
        #region 図形の作成
        //図形の作成
        private void DrawNunoTi_W()
        {
            try
            {
                // DrawBaseLine(false) runs before any shape is added to dp.
                DrawBaseLine(false);

                //２ ↓線で右の図形外周を作成
                System.Drawing.Color color = System.Drawing.Color.DimGray;
                float lineWidth = 2;
                System.Drawing.Drawing2D.DashStyle lineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                // The colour, width and solid style above, with the Outline layer, apply to the
                // eight outline segments that follow.
                string layerName = LayerEnum.Outline.ToString();

                // These are fixed drawing units. With them the stem spans x -115..115 from y 400
                // down to l1 - l3 = -150, and the base spans x -275..275 from -150 down to -330.
                // So y = 0 lies inside the stem, 150 units above the base top.
                float width = 230;
                float baseWidth = 550;
                float l1 = 180;
                float thickness = 400;
                float l3 = 330;

                float clearcover = 50;
                float h1 = 50;
                float z1 = 70;

                // lowerY = 400 - 50 - 25 = 325 is the y of the upper bar dots. lowerX is also a y
                // value, despite its name: -330 + 70 + 30 = -230 for the lower dots. midY = (325 +
                // -230) / 2 = 47.5 for the middle pair.
                float lowerY = thickness - h1 - clearcover / 2;
                float lowerX = -l3 + z1 + 30;
                float midY = (lowerY + lowerX) / 2;

                // These eight segments close the inverted-T outline: stem top, both stem sides,
                // both base shoulders at y -150, both base sides and the base bottom at -330.
                PointF p1 = new PointF(-width / 2, thickness);
                PointF p2 = new PointF(width / 2, thickness);
                dp.Lines.Add(p1, p2, string.Empty, color, lineWidth, lineStyle, layerName);
                p1 = new PointF(-width / 2, thickness);
                p2 = new PointF(-width / 2, l1 - l3);
                dp.Lines.Add(p1, p2, string.Empty, color, lineWidth, lineStyle, layerName);
                p1 = new PointF(width / 2, thickness);
                p2 = new PointF(width / 2, l1 - l3);
                dp.Lines.Add(p1, p2, string.Empty, color, lineWidth, lineStyle, layerName);
                p1 = new PointF(-width / 2, l1 - l3);
                p2 = new PointF(-baseWidth / 2, l1 - l3);
                dp.Lines.Add(p1, p2, string.Empty, color, lineWidth, lineStyle, layerName);
                p1 = new PointF(width / 2, l1 - l3);
                p2 = new PointF(baseWidth / 2, l1 - l3);
                dp.Lines.Add(p1, p2, string.Empty, color, lineWidth, lineStyle, layerName);
                p1 = new PointF(-baseWidth / 2, l1 - l3);
                p2 = new PointF(-baseWidth / 2, -l3);
                dp.Lines.Add(p1, p2, string.Empty, color, lineWidth, lineStyle, layerName);
                p1 = new PointF(baseWidth / 2, l1 - l3);
                p2 = new PointF(baseWidth / 2, -l3);
                dp.Lines.Add(p1, p2, string.Empty, color, lineWidth, lineStyle, layerName);
                p1 = new PointF(-baseWidth / 2, -l3);
                p2 = new PointF(baseWidth / 2, -l3);
                dp.Lines.Add(p1, p2, string.Empty, color, lineWidth, lineStyle, layerName);

                //Point
                PointF pp = new PointF(-width / 2 + clearcover + 30, lowerY);
                // Shape, 16-unit size, colour and the UpperMainBar layer are reassigned here and
                // never reset. The layer therefore stays in force for every later line and point,
                // including the blue bars and the load hatching.
                PointShapeEnum ps = PointShapeEnum.FilledCircle;
                SizeF size = new SizeF(16, 16);
                System.Drawing.Color col = Color.Red;
                lineWidth = 2;
                layerName = LayerEnum.UpperMainBar.ToString();

                // Each stem row places a mirrored dot pair at x = ±(115 - 50 - 30) = ±35, at y
                // 325, then -230, then 47.5.
                dp.Points.Add(pp, string.Empty, ps, size, col, lineWidth, lineStyle, layerName);
                pp = new PointF(width / 2 - clearcover - 30, lowerY);
                dp.Points.Add(pp, string.Empty, ps, size, col, lineWidth, lineStyle, layerName);
                pp = new PointF(-width / 2 + clearcover + 30, lowerX);
                dp.Points.Add(pp, string.Empty, ps, size, col, lineWidth, lineStyle, layerName);
                pp = new PointF(width / 2 - clearcover - 30, lowerX);
                dp.Points.Add(pp, string.Empty, ps, size, col, lineWidth, lineStyle, layerName);

                pp = new PointF(-width / 2 + clearcover + 30, midY);
                dp.Points.Add(pp, string.Empty, ps, size, col, lineWidth, lineStyle, layerName);
                pp = new PointF(width / 2 - clearcover - 30, midY);
                dp.Points.Add(pp, string.Empty, ps, size, col, lineWidth, lineStyle, layerName);

                //ﾍﾞｰｽ筋
                pp = new PointF(-baseWidth / 2 + z1 + 15, lowerX);
                // The base bar dots sit at x = ±(275 - 70 - 15) = ±190, on the same y -230 as the
                // lower stem dots.
                dp.Points.Add(pp, string.Empty, ps, size, col, lineWidth, lineStyle, layerName);
                pp = new PointF(baseWidth / 2 - z1 - 15, lowerX);
                dp.Points.Add(pp, string.Empty, ps, size, col, lineWidth, lineStyle, layerName);


                //第１配力筋
                col = Color.Blue;
                // The blue loop runs at x = ±(115 - 50 - 15) = ±50, 15 units outside the dots. It
                // spans from y 350 (the top face minus cover) down to -330 + 80 = -250, so it
                // encloses all six stem dots.
                lineWidth = 4;
                p1 = new PointF(-width / 2 + clearcover + 15, thickness - clearcover);
                p2 = new PointF(-width / 2 + clearcover + 15, -l3 + z1 + 10);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                p1 = new PointF(width / 2 - clearcover - 15, thickness - clearcover);
                p2 = new PointF(width / 2 - clearcover - 15, -l3 + z1 + 10);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);

                p1 = new PointF(-width / 2 + clearcover + 15, thickness - clearcover);
                p2 = new PointF(width / 2 - clearcover - 15, thickness - clearcover);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                p1 = new PointF(-width / 2 + clearcover + 15, thickness - clearcover);
                p2 = new PointF(width / 2 - clearcover - 15, thickness - clearcover);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                p1 = new PointF(-width / 2 + clearcover + 15, -l3 + z1 + 10);
                p2 = new PointF(width / 2 - clearcover - 15, -l3 + z1 + 10);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                // The base bar line lies at y -330 + 75 = -255, between x = ±(275 - 70) = ±205, 5
                // units above the base dots' cover z1.
                p1 = new PointF(-baseWidth / 2 + z1, -l3 + z1 + 5);
                p2 = new PointF(baseWidth / 2 - z1, -l3 + z1 + 5);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);

                //円錐作成
                lineWidth = 3;
                // This draws an open shape: a flat bar at midY + 15 = 62.5 between x = ±65, with
                // legs sloping down to (±45, 27.5). It is 3 units wide, between the widths of the
                // bars and the outline.
                p1 = new PointF(-width / 2 + clearcover, midY + 15);
                p2 = new PointF(width / 2 - clearcover, midY + 15);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);

                p1 = new PointF(-width / 2 + clearcover, midY + 15);
                p2 = new PointF(-width / 2 + clearcover + 20, midY - 20);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                p1 = new PointF(width / 2 - clearcover, midY + 15);
                p2 = new PointF(width / 2 - clearcover - 20, midY - 20);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);


                //テフロン増し用載荷荷重（▼ﾗｲﾝ)
                col = System.Drawing.Color.Chocolate;
                //べ−ス幅
                lineWidth = 2;
                // The left load line runs along y = 0 from x -375 to the stem face at -115.
                p1 = new PointF(-baseWidth / 2 - 100, 0);
                p2 = new PointF(-width / 2, 0);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                lineWidth = 1;
                // The first hatch stroke runs from (-375, -50) to (-325, 0). The loop shifts it
                // right by 30 five times, giving six strokes in all; the last runs from (-225,
                // -50) to (-175, 0).
                p1 = new PointF(-baseWidth / 2 - 100, -50);
                p2 = new PointF(-baseWidth / 2 - 50, 0);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                for (int i = 0; i < 5; i++)
                {
                    p1 = new PointF(p1.X + 30.0f, p1.Y);
                    p2 = new PointF(p2.X + 30.0f, p2.Y);
                    dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                }

                lineWidth = 2;
                // The right load line mirrors the left one but is lifted to y = clearcover = 50.
                // The vertical gap between the two load lines is what the ΔS dimension measures.
                p1 = new PointF(width / 2, clearcover);
                p2 = new PointF(baseWidth / 2 + 100, clearcover);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                lineWidth = 1;
                // The right hatch starts at (325, 0)-(375, 50) and steps left by 30 each pass,
                // ending at (175, 0)-(225, 50).
                p1 = new PointF(baseWidth / 2 + 50, clearcover - 50);
                p2 = new PointF(baseWidth / 2 + 100, clearcover);
                dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                for (int i = 0; i < 5; i++)
                {
                    p1 = new PointF(p1.X - 30.0f, p1.Y);
                    p2 = new PointF(p2.X - 30.0f, p2.Y);
                    dp.Lines.Add(p1, p2, string.Empty, col, lineWidth, lineStyle, layerName);
                }

                //寸法Dimの作成
                //線の端部は▽印
                dp.Dimensions.StartShape = LineEndShapeEnum.FilledTriangle;
                dp.Dimensions.EndShape = LineEndShapeEnum.FilledTriangle;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Green;
                //Size
                float offsetY = 50;
                // offsetX = 75 is the text spacing for most dimensions. h1 and h2 pass 2 * offsetX
                // = 150 so their text sits clear of t, which is drawn on the same left edge.
                float offsetX = 1.5f * offsetY;
                DimLayoutEnum dimLayout;
                DimTextLocationEnum TextLocation;
                // b spans the stem top (230 units) and B the base bottom (550 units). Most
                // dimensions pass the same offsetY and offsetX.
                p1 = new PointF(-width / 2, thickness);
                p2 = new PointF(width / 2, thickness);
                string dimText = "b";
                dimLayout = DimLayoutEnum.Horizontal;
                TextLocation = DimTextLocationEnum.Middle;
                dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());
                p1 = new PointF(-baseWidth / 2, -l3);
                p2 = new PointF(baseWidth / 2, -l3);
                dimText = "B";
                dimLayout = DimLayoutEnum.Free;
                TextLocation = DimTextLocationEnum.Middle;
                dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());
                // t measures the base thickness from -330 to -150, which is 180 units, the value
                // of l1.
                p1 = new PointF(-baseWidth / 2, -l3);
                p2 = new PointF(-baseWidth / 2, l1 - l3);
                dimText = "t";
                dimLayout = DimLayoutEnum.FreeReverseArrow;
                TextLocation = DimTextLocationEnum.Middle;
                dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // h1 runs from y 0 up to 400 and h2 from -330 up to 0. The y = 0 load line thus
                // splits the total height into h1 and h2.
                p1 = new PointF(-baseWidth / 2, 0);
                p2 = new PointF(-baseWidth / 2, thickness);
                dimText = "h1";
                dimLayout = DimLayoutEnum.FreeReverseArrow;
                TextLocation = DimTextLocationEnum.Middle;
                dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                p1 = new PointF(-baseWidth / 2, -l3);
                p2 = new PointF(-baseWidth / 2, 0);
                dimText = "h2";
                dimLayout = DimLayoutEnum.FreeReverseArrow;
                TextLocation = DimTextLocationEnum.Middle;
                dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                // ΔS spans y 0 to 50 at the right base edge, matching the offset between the left
                // and right load lines.
                p1 = new PointF(baseWidth / 2, 0);
                p2 = new PointF(baseWidth / 2, clearcover);
                dimText = "ΔS";
                dimLayout = DimLayoutEnum.FreeReverseBidrection;
                TextLocation = DimTextLocationEnum.Right;
                dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // With UseBarCenter set, depths are drawn to bar centres. ct runs 325 to 400 (75
                // units), cb runs -330 to -230 (100 units), and cl runs on the centre line from
                // -330 to -255 (75 units), the base bar line.
                if (Footing.UseBarCenter)
                {
                    p1 = new PointF(baseWidth / 2, lowerY);
                    p2 = new PointF(baseWidth / 2, thickness);
                    dimText = "ct";
                    dimLayout = DimLayoutEnum.FreeReverseBidrection;
                    TextLocation = DimTextLocationEnum.Middle;
                    dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new PointF(baseWidth / 2, -l3);
                    p2 = new PointF(baseWidth / 2, lowerX);
                    dimText = "cb";
                    dimLayout = DimLayoutEnum.FreeReverseBidrection;
                    TextLocation = DimTextLocationEnum.Middle;
                    dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new PointF(0, -l3);
                    p2 = new PointF(0, -l3 + z1 + 5);
                    dimText = "cl";
                    dimLayout = DimLayoutEnum.FreeReverseArrow;
                    TextLocation = DimTextLocationEnum.Middle;
                    dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    // Otherwise covers are drawn from the faces. kt runs 350 to 400 (50 units,
                    // clearcover) and kb runs -330 to -260 (70 units, z1).
                    p1 = new PointF(baseWidth / 2, thickness - clearcover);
                    p2 = new PointF(baseWidth / 2, thickness);
                    dimText = "kt";
                    dimLayout = DimLayoutEnum.FreeReverseBidrection;
                    TextLocation = DimTextLocationEnum.Right;
                    dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    p1 = new PointF(baseWidth / 2, -l3);
                    p2 = new PointF(baseWidth / 2, -l3 + z1);
                    dimText = "kb";
                    dimLayout = DimLayoutEnum.FreeReverseBidrection;
                    TextLocation = DimTextLocationEnum.Right;
                    dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                // cx is drawn on both sides at y 325, from each stem face to the nearest upper
                // dot, 80 units each.
                p1 = new PointF(-width / 2, lowerY);
                p2 = new PointF(-width / 2 + clearcover + 30, lowerY);
                dimText = "cx";
                dimLayout = DimLayoutEnum.Free;
                TextLocation = DimTextLocationEnum.Middle;
                dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());
                p1 = new PointF(width / 2 - clearcover - 30, lowerY);
                p2 = new PointF(width / 2, lowerY);
                dimText = "cx";
                dimLayout = DimLayoutEnum.Free;
                TextLocation = DimTextLocationEnum.Middle;
                dp.Dimensions.Add(p1, p2, dimText, dimLayout, TextLocation, offsetY, offsetX, LayerEnum.Dimension.ToString());

                dimText = "※Bは可変ﾊﾟﾗﾒｰﾀとする。";
                var font = new Font("ＭＳ ゴシック", 8);
                // The footnote is measured in pixels with a short-lived Graphics, disposed
                // straight after. The size is then converted to drawing units so its height can
                // offset the text.
                Graphics g = dp.CreateGraphics();
                size = g.MeasureString(dimText, font);
                g.Dispose();

                var tSize = new System.Drawing.Size((int)size.Width, (int)size.Height);
                size = dp.ConvertToWcs(tSize);
                // The anchor is the world point mapped from the control's bottom-left pixel (0,
                // dp.Height), moved by 1.5 text heights along Y.
                PointF p = dp.ConvertToWcs(new System.Drawing.Point(0, dp.Height));
                dp.Strings.Add(dimText, new PointF(p.X, p.Y + 1.5f * size.Height), 0);
                //最初の時だけ
                if (m_Table.Rows.Count == 0)
                {
                    // The drawing above runs every call, but rows are built only when the table is
                    // empty, so later redraws keep edited values. The order of the Adds is the row
                    // order of the table. IsDouble is set true only on this first fill.
                    m_Fg.IsDouble = true;
                    DataRow row;
                    row = m_Table.NewRow();
                    row["F_Item"] = "b";
                    row["F_Value"] = m_Fg.bDouble.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "h1";
                    row["F_Value"] = m_Fg.h1.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "h2";
                    row["F_Value"] = m_Fg.h2.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "B(初期値)";
                    row["F_Value"] = m_Fg.BStart.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "Bの増分";
                    row["F_Value"] = m_Fg.BIncrement.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "B";
                    // B starts blank; its start value and step come from the two rows above.
                    row["F_Value"] = string.Empty;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "t";
                    row["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "ΔS";
                    row["F_Value"] = m_Fg.DeltaS.ToString();
                    m_Table.Rows.Add(row);

                    // This uses the same flag as the dimension branch, so the rows match the
                    // letters drawn: centre distances ct, cb and cl, or covers kt, kb and kl.
                    if (Footing.UseBarCenter)
                    {
                        row = m_Table.NewRow();
                        row["F_Item"] = "cx,ct(上端筋芯)";
                        row["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(row);

                        row = m_Table.NewRow();
                        row["F_Item"] = "cx,cb(下端筋芯)";
                        row["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(row);

                        row = m_Table.NewRow();
                        row["F_Item"] = "cl(ﾍﾞｰｽ筋芯)";
                        row["F_Value"] = m_Fg.cl.ToString();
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

                        row = m_Table.NewRow();
                        row["F_Item"] = "kl(かぶり)";
                        row["F_Value"] = m_Fg.kl.ToString();
                        m_Table.Rows.Add(row);
                    }

                    row = m_Table.NewRow();
                    row["F_Item"] = "主筋(上)";
                    // The upper and lower main bar rows start empty, while the bar rows after them
                    // take their text from m_Fg.
                    row["F_Value"] = string.Empty;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "主筋(下)";
                    row["F_Value"] = string.Empty;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "腹筋";
                    row["F_Value"] = m_Fg.MidBar;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    row["F_Value"] = m_Fg.Stirrup;
                    m_Table.Rows.Add(row);

                    row = m_Table.NewRow();
                    row["F_Item"] = "ﾍﾞｰｽ筋";
                    row["F_Value"] = m_Fg.BaseBar;
                    m_Table.Rows.Add(row);
                    // The next row, for 配力筋, is created here and its fields are set below.
                    row = m_Table.NewRow();

                    row["F_Item"] = "配力筋";
                    row["F_Value"] = m_Fg.TransmitBar;
                    m_Table.Rows.Add(row);

                    //2014/12/18 グリッドの段組
                    SetInit();
                    //2014/12/18　フームの状態を設定
                    InitializeFlag();
                }


            }
            catch (System.Exception e)
            {
                // Any failure, from drawing or table filling, is rethrown as ApplicationException.
                // The message text is kept, with the form name and a method tag appended in
                // brackets.
                throw new System.ApplicationException(e.Message + "(" + this.Name + ".DrawNunoT_W)");
            }

        }
        #endregion

    }
}
