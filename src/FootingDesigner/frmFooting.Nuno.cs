/*
 * Draws two footing cross-section diagrams on the dp drawing control and, on first use, fills
 * m_Table with the parameter rows that go with each diagram. DrawNunoL draws a stem rising from a
 * one-sided base slab, with bar dots, a stirrup whose top depends on Footing.HasStirrupHook,
 * ground lines with hatching, and labelled dimensions; DrawNunoTn draws only a rectangular slab
 * with its bars. Both build the picture from fixed world-coordinate constants, so it does not
 * change with the entered values, while the table rows take their values from m_Fg.
 * Footing.UseBarCenter picks, in both the drawing and the table, between bar-centre distances (ct,
 * cb, cl) and cover distances (kt, kb, kl or k2). Each method wraps any failure in an
 * ApplicationException tagged with the form and method name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
    public partial class frmFooting : Form
    {
        /// <summary>
        /// Draws the stem-and-base section in this order: outline, bar dots, stirrup, ground lines,
        /// dimensions, note, and then the parameter rows if the table is still empty. Every
        /// coordinate comes from the local constants below, in world units with y = 0 at the lower
        /// ground line. Changing a constant moves every shape and dimension built from it.
        /// </summary>
        private void DrawNunoL()
        {
            try
            {
                // Called with true here and with false in DrawNunoTn, before any other shape is
                // added to dp.
                DrawBaseLine(true);

                //--------------------------------
                //Draw Board
                //--------------------------------
                Color lineColor = Color.DimGray;
                float lineWidth = 2;
                System.Drawing.Drawing2D.DashStyle baseDash = System.Drawing.Drawing2D.DashStyle.Solid;
                string layerName = LayerEnum.Outline.ToString();

                // Fixed picture sizes: a is the stem width, a2 the base length measured from the
                // stem's left face, b the base thickness, h1 the height above y = 0 and h2 the
                // depth below it. None of these read m_Fg.
                float a = 150;
                float a2 = 550; //base length
                float b = 150;
                float h1 = 400;
                float h2 = 300;
                float cover_t = 50;
                float cover_k = 50;
                float cover_k2 = 70;
                float delS = 50;
                // Centre line of the upper bar row, one cover plus half of delS below the top: 400
                // − 50 − 25 = 325.
                float h1_CL = h1 - cover_t - delS / 2;
                // Centre line of the lower bar row, measured up from the bottom face: −300 + 70 +
                // 25 = −205.
                float h2_CL = -h2 + cover_k2 + delS / 2;
                // Midpoint of the two bar rows: (325 + (−205)) / 2 = 60, where the middle dot is
                // placed.
                float b_CL = (h1_CL + h2_CL) / 2;

                //Top
                PointF point1 = new PointF(-a / 2, h1);
                // The six outline segments trace an L: a stem from x = −75 to 75 reaching y = 400,
                // and a base 150 thick from y = −300 to −150 running right to x = −75 + 550 = 475.
                // The stem's left face drops straight to the bottom, so no toe is drawn on the
                // left.
                PointF point2 = new PointF(a / 2, h1);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                //left side
                point1 = new PointF(-a / 2, h1);
                point2 = new PointF(-a / 2, -h2);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                //right side
                point1 = new PointF(a / 2, h1);
                // The right stem face stops at b − h2 = −150, the top of the base, where the
                // middle segment takes over.
                point2 = new PointF(a / 2, b - h2);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                //middle
                point1 = new PointF(a / 2, b - h2);
                point2 = new PointF(-a / 2 + a2, b - h2);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                //right side2
                point1 = new PointF(-a / 2 + a2, b - h2);
                point2 = new PointF(-a / 2 + a2, -h2);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                //bottom
                point1 = new PointF(-a / 2, -h2);
                point2 = new PointF(-a / 2 + a2, -h2);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                //------------------------------
                //Double Dot
                //------------------------------
                PointF c1 = new PointF(0, h1_CL);
                // Four bar dots share one shape, size, colour and layer: (0, 325) for the upper
                // bar, (0, −205) for the lower bar, (0, 60) in the middle, and (390, −205) near
                // the base end, 70 of cover plus 15 in from x = 475.
                SYRALIO.PointShapeEnum Shape = SYRALIO.PointShapeEnum.MarkF;
                SizeF size = new SizeF(16, 16);
                lineColor = Color.Red;
                lineWidth = 2;
                // layerName is not reset after this, so the stirrup and the ground lines below
                // also go on the UpperMainBar layer.
                layerName = LayerEnum.UpperMainBar.ToString();
                dp.Points.Add(c1, string.Empty, Shape, size, lineColor, lineWidth, baseDash, layerName);

                c1 = new PointF(0, h2_CL);
                dp.Points.Add(c1, string.Empty, Shape, size, lineColor, lineWidth, baseDash, layerName);

                c1 = new PointF(0, b_CL);
                dp.Points.Add(c1, string.Empty, Shape, size, lineColor, lineWidth, baseDash, layerName);

                c1 = new PointF(-a / 2 + a2 - cover_k2 - 15, h2_CL);
                dp.Points.Add(c1, string.Empty, Shape, size, lineColor, lineWidth, baseDash, layerName);

                //-----------------------------
                //Stirrup
                //-----------------------------
                lineColor = Color.Blue;
                lineWidth = 4;
                // With a hook, the stirrup top is a radius-15 arc spanning 0° to 180° centred at
                // (0, 330), with legs at x = ±15. The right leg stops 30 lower at y = 300, and the
                // left one runs down to y = −225 and turns along the base to x = 405, which is 70
                // short of the base end. Without a hook, the left leg starts at the cover line y =
                // 350 and the same bottom run is drawn.
                if (Footing.HasStirrupHook == true)
                {
                    c1 = new PointF(0, h1 - cover_t - 20);
                    dp.Arcs.Add(c1, 15, 0f, 180f, string.Empty, lineColor, lineWidth, baseDash, layerName);

                    point1 = new PointF(15, h1 - cover_t - 20);
                    point2 = new PointF(15, h1 - cover_t - 50);
                    dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);

                    point1 = new PointF(-15, h1 - cover_t - 20);
                    point2 = new PointF(-15, -h2 + cover_k2 + 5);
                    dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                    // Reusing point2 as the new start makes the horizontal run begin exactly at
                    // the leg's lower end.
                    point1 = point2;
                    point2 = new PointF(-a / 2 + a2 - cover_k2, -h2 + cover_k2 + 5);
                    dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                }
                else
                {
                    point1 = new PointF(-15, h1 - cover_t);
                    point2 = new PointF(-15, -h2 + cover_k2 + 5);
                    dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);

                    point1 = point2;
                    point2 = new PointF(-a / 2 + a2 - cover_k2, -h2 + cover_k2 + 5);
                    dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                }

                //--------------------------------
                //Draw Base Iso
                //--------------------------------
                lineColor = Color.Chocolate;
                lineWidth = 2;
                // Lower ground line at y = 0, running from x = −325 to the stem's left face at
                // −75.
                point1 = new PointF(-a / 2 - 250, 0);
                point2 = new PointF(-a / 2, 0);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);

                //8-lines
                lineWidth = 1;
                // Hatching: one slanted stroke from (−275, 0) to (−325, −50), then five copies
                // each shifted 30 right, so six strokes in all, the last at (−125, 0)–(−175, −50).
                point1 = new PointF(-a / 2 - 200, 0);
                point2 = new PointF(-a / 2 - 250, -50);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                for (int di = 0; di < 5; di++)
                {
                    point1 = new PointF(point1.X + 30, point1.Y);
                    point2 = new PointF(point2.X + 30, point2.Y);
                    dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                }
                lineWidth = 2;
                // Upper ground line at y = delS = 50, from the stem's right face to 100 past the
                // base end (x = 575). The ΔS dimension measures its rise above y = 0.
                point1 = new PointF(a / 2, delS);
                point2 = new PointF(-a / 2 + a2 + 100, delS);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                //8-lines
                lineWidth = 1;
                // Mirrored hatching leaning the other way: the first stroke is (525, 0)–(575, 50),
                // followed by five copies shifted 30 left, the last at (375, 0)–(425, 50).
                point1 = new PointF(-a / 2 + a2 + 50, delS - 50);
                point2 = new PointF(-a / 2 + a2 + 100, delS);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                for (int di = 0; di < 5; di++)
                {
                    point1 = new PointF(point1.X - 30, point1.Y);
                    point2 = new PointF(point2.X - 30, point2.Y);
                    dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                }
                //--------------------------------
                //Draw dimension
                //-------------------------------
                dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.ArrowToClose;
                dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.ArrowToClose;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Green;
                float offsetY = 50; // ワールド座標系寸法
                // offsetX = 75. The h1 (0 to 400) and h2 (−300 to 0) dimensions use offsetX * 2 =
                // 150, so they sit further out than t, which is measured on the same left face.
                float offsetX = 1.5f * offsetY; //距離は適当に設定

                point1 = new PointF(-a / 2, h1);
                point2 = new PointF(a / 2, h1);
                // b measures the stem width of 150, B the full base length of 550, and t the base
                // thickness from −300 to −150.
                string text = "b";
                dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Vertical_Side, SYRALIO.DimTextLocationEnum.Middle,
                                  offsetY, offsetX, LayerEnum.Dimension.ToString());
                point1 = new PointF(-a / 2, -h2);
                point2 = new PointF(-a / 2 + a2, -h2);
                text = "B";
                dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Vertical, SYRALIO.DimTextLocationEnum.Middle,
                                  offsetY, offsetX, LayerEnum.Dimension.ToString());
                point1 = new PointF(-a / 2, -h2);
                point2 = new PointF(-a / 2, b - h2);
                text = "t";
                dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Horizonal, SYRALIO.DimTextLocationEnum.Middle,
                                  offsetY, offsetX, LayerEnum.Dimension.ToString());
                point1 = new PointF(-a / 2, 0);
                point2 = new PointF(-a / 2, h1);
                text = "h1";
                dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Horizonal, SYRALIO.DimTextLocationEnum.Middle,
                                  offsetY, offsetX * 2, LayerEnum.Dimension.ToString());
                point1 = new PointF(-a / 2, -h2);
                point2 = new PointF(-a / 2, 0);
                text = "h2";
                dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Horizonal, SYRALIO.DimTextLocationEnum.Middle,
                                  offsetY, offsetX * 2, LayerEnum.Dimension.ToString());
                //増分
                point1 = new PointF(-a / 2 + a2, 0);
                point2 = new PointF(-a / 2 + a2, delS);
                text = "ΔS";
                dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Holizonal_Side, SYRALIO.DimTextLocationEnum.Right, offsetY, offsetX,
                                   LayerEnum.Dimension.ToString());

                // With bar centres: ct = 400 − 325 = 75, cb = −205 − (−300) = 95, and cl = 75
                // (cover_k2 + 5, up to the stirrup's base run at −225). Otherwise kt = cover_k =
                // 50 and kb = cover_k2 = 70, and no base-bar dimension is drawn, though the table
                // still gets a kl row.
                if (Footing.UseBarCenter == true)
                {
                    point1 = new PointF(-a / 2 + a2, h1_CL);
                    point2 = new PointF(-a / 2 + a2, h1);
                    text = "ct";
                    dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Holizonal_Side, SYRALIO.DimTextLocationEnum.Middle, offsetY, offsetX,
                                   LayerEnum.Dimension.ToString());

                    point1 = new PointF(-a / 2 + a2, -h2);
                    point2 = new PointF(-a / 2 + a2, h2_CL);
                    text = "cb";
                    dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Holizonal_Side, SYRALIO.DimTextLocationEnum.Middle, offsetY, offsetX,
                                  LayerEnum.Dimension.ToString());
                    //ベース筋かぶり
                    point1 = new PointF(0, -h2);
                    point2 = new PointF(0, -h2 + cover_k2 + 5);
                    text = "cl";
                    dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Horizonal, SYRALIO.DimTextLocationEnum.Middle, offsetY, offsetX,
                                  LayerEnum.Dimension.ToString());
                }
                else
                {
                    //鉄筋かぶり
                    point1 = new PointF(-a / 2 + a2, h1 - cover_k);
                    point2 = new PointF(-a / 2 + a2, h1);
                    text = "kt";
                    dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Holizonal_Side, SYRALIO.DimTextLocationEnum.Right,
                        offsetY, offsetX, LayerEnum.Dimension.ToString());
                    point1 = new PointF(-a / 2 + a2, -h2);
                    point2 = new PointF(-a / 2 + a2, -h2 + cover_k2);
                    text = "kb";
                    dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Holizonal_Side, SYRALIO.DimTextLocationEnum.Right,
                         offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                //Variable parameters
                text = "※Bは可変ﾊﾟﾗﾒｰﾀとする。";
                // The note is measured in pixels with a temporary Graphics from dp and truncated
                // to whole pixels (120.6 becomes 120), then converted with ConvertToWcs. It is
                // anchored at the converted bottom-left pixel (0, dp.Height) and raised 1.5 text
                // heights above it.
                Font font = new Font("ＭＳ ゴシック", 8);
                Graphics g = this.dp.CreateGraphics();
                size = g.MeasureString(text, font);
                g.Dispose();

                Size f1Size = new Size((int)size.Width, (int)size.Height);
                size = this.dp.ConvertToWcs(f1Size);
                PointF f1Point = this.dp.ConvertToWcs(new Point(0, this.dp.Height));
                this.dp.Strings.Add(text, new PointF(f1Point.X, f1Point.Y + 1.5f * size.Height), 0.0f);

                //--------------------------------
                //Create sheet
                //--------------------------------
                if (m_Table.Rows.Count == 0)
                {
                    // IsDouble is set to false before the rows are filled. SetInit and
                    // InitializeFlag run only after all rows exist.
                    m_Fg.IsDouble = false;
                    DataRow dr = m_Table.NewRow();
                    // Each row pairs a label in F_Item with a value in F_Value. Numeric members of
                    // m_Fg are written with ToString, which uses the current culture's number
                    // format.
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
                    dr["F_Item"] = "B(初期値)";
                    dr["F_Value"] = m_Fg.BStart.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "Bの増分";
                    dr["F_Value"] = m_Fg.BIncrement.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    // The B row and the two main-bar rows further down start with an empty value.
                    dr["F_Item"] = "B";
                    dr["F_Value"] = string.Empty;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "t";
                    dr["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "ΔS";
                    dr["F_Value"] = m_Fg.DeltaS.ToString();
                    m_Table.Rows.Add(dr);

                    // The branch adds three rows either way, so this fill always adds 17 rows: 8
                    // before the branch, 3 in it and 6 after it.
                    if (Footing.UseBarCenter)
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "ct(上端筋芯)";
                        // ctString and cbString are stored as they are, without ToString, unlike
                        // cl.
                        dr["F_Value"] = m_Fg.ctString;
                        m_Table.Rows.Add(dr);

                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cb(下端筋芯)";
                        dr["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(dr);

                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cl(ﾍﾞｰｽ筋芯)";
                        dr["F_Value"] = m_Fg.cl.ToString();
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

                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kl(かぶり)";
                        dr["F_Value"] = m_Fg.kl.ToString();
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

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "ﾍﾞｰｽ筋";
                    dr["F_Value"] = m_Fg.BaseBar;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "配力筋";
                    dr["F_Value"] = m_Fg.TransmitBar;
                    m_Table.Rows.Add(dr);

                    // SetInit and InitializeFlag are reached only on this first fill, not on later
                    // redraws of a non-empty table.
                    SetInit();
                    InitializeFlag();
                }
            }
            catch (Exception ex)
            {
                // Only the message is carried over, with the form's Name and the method name
                // appended in parentheses. For example, with Name frmFooting the result is "Input
                // string was not in a correct format.(frmFooting.DrawNunoL)".
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawNunoL)");
            }
        }

        /// <summary>
        /// Draws the slab-only section: a 550 × 150 rectangle, three lower bar dots, a straight
        /// stirrup, one ground line with hatching, dimensions and the note. It then adds a shorter
        /// 10-row parameter list if the table is empty.
        /// </summary>
        private void DrawNunoTn()
        {
            try
            {
                DrawBaseLine(false);

                //--------------------------------
                //Draw Board
                //--------------------------------
                Color lineColor = Color.DimGray;
                float lineWidth = 2;
                System.Drawing.Drawing2D.DashStyle baseDash = System.Drawing.Drawing2D.DashStyle.Solid;
                string layerName = LayerEnum.Outline.ToString();
                // Here a is the slab length and a2 its thickness, the reverse of their roles in
                // DrawNunoL. b is the depth of the slab bottom below y = 0.
                float a = 550;
                float a2 = 150;
                float b = 300;
                float cover_k = 70;
                // Lower bar centre line: −300 + 70 + 25 = −205. cover_k is used only here; cover_t
                // supplies the cover for the other bar shapes.
                float h2_CL = -b + cover_k + 25;
                float cover_t = 70;

                //Line draw
                PointF point1 = new PointF(-a / 2, -b);
                // The four segments bound the slab from (−275, −300) to (275, −150). Nothing is
                // drawn above it, so the ground line at y = 0 lies 150 above the slab top.
                PointF point2 = new PointF(a / 2, -b);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                point1 = new PointF(-a / 2, -b);
                point2 = new PointF(-a / 2, -b + a2);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                point1 = new PointF(a / 2, -b);
                point2 = new PointF(a / 2, -b + a2);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                point1 = new PointF(-a / 2, -b + a2);
                point2 = new PointF(a / 2, -b + a2);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                //Draw double-line (double dot)
                lineColor = Color.Red;
                lineWidth = 2;
                layerName = LayerEnum.UpperMainBar.ToString();
                SYRALIO.PointShapeEnum Shape = SYRALIO.PointShapeEnum.MarkF;
                SizeF size = new SizeF(16, 16);
                PointF PointC = new PointF(0, h2_CL);

                dp.Points.Add(PointC, string.Empty, Shape, size, lineColor, lineWidth, baseDash, layerName);
                // Three dots line up at y = −205: at the centre x = 0 and at x = ±(275 − 70 − 15)
                // = ±190.
                PointC = new PointF(-a / 2 + cover_t + 15, -b + cover_t + 25);
                dp.Points.Add(PointC, string.Empty, Shape, size, lineColor, lineWidth, baseDash, layerName);
                PointC = new PointF(a / 2 - cover_t - 15, -b + cover_t + 25);
                dp.Points.Add(PointC, string.Empty, Shape, size, lineColor, lineWidth, baseDash, layerName);

                //Stirrup ｽﾀｰﾗｯﾌﾟ
                lineColor = Color.Blue;
                lineWidth = 4;
                // The stirrup is a single horizontal bar at y = −300 + 75 = −225, from x = −205 to
                // 205, 70 in from each end. It stays on the UpperMainBar layer set above.
                point1 = new PointF(-a / 2 + cover_t, -b + cover_t + 5);
                point2 = new PointF(a / 2 - cover_t, -b + cover_t + 5);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);


                //--------------------------------
                //Draw Base Iso
                //--------------------------------
                lineColor = Color.Chocolate;
                lineWidth = 2;
                // The ground line at y = 0 extends 100 past each slab end, from x = −375 to 375.
                point1 = new PointF(-a / 2 - 100, 0);
                point2 = new PointF(a / 2 + 100, 0);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);

                //8-lines
                lineWidth = 1;
                // Hatching: the first stroke is (−100, −50)–(−50, 0), then five copies shifted 30
                // right, ending at (50, −50)–(100, 0).
                point1 = new PointF(-100, -50);
                point2 = new PointF(-50, 0);
                dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                for (int di = 0; di < 5; di++)
                {
                    point1 = new PointF(point1.X + 30, point1.Y);
                    point2 = new PointF(point2.X + 30, point2.Y);
                    dp.Lines.Add(point1, point2, string.Empty, lineColor, lineWidth, baseDash, layerName);
                }

                //--------------------------------
                //Draw dimension
                dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.ArrowToClose;
                dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.ArrowToClose;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
                dp.Dimensions.Color = Color.Green;
                float offsetY = 50; // ワールド座標系寸法
                float offsetX = 1.5f * offsetY; //距離は適当に設定

                point1 = new PointF(-a / 2, -b);
                point2 = new PointF(a / 2, -b);
                string text = "B";
                dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Vertical, SYRALIO.DimTextLocationEnum.Middle,
                                  offsetY, offsetX, LayerEnum.Dimension.ToString());

                point1 = new PointF(-a / 2, -b);
                point2 = new PointF(-a / 2, -b + a2);
                text = "t";
                dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Horizonal, SYRALIO.DimTextLocationEnum.Middle,
                                  offsetY, offsetX, LayerEnum.Dimension.ToString());

                // h2 uses offsetX * 2 = 150, so it clears the t dimension measured on the same
                // left face.
                point1 = new PointF(-a / 2, -b);
                point2 = new PointF(-a / 2, 0);
                text = "h2";
                dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Horizonal, SYRALIO.DimTextLocationEnum.Middle,
                                  offsetY, offsetX * 2, LayerEnum.Dimension.ToString());

                //底面筋上端
                if (Footing.UseBarCenter == true)
                {
                    point1 = new PointF(0, -b);
                    point2 = new PointF(0, h2_CL);
                    text = "cb";
                    dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Holizonal_Side, SYRALIO.DimTextLocationEnum.Middle, offsetY, offsetX,
                                  LayerEnum.Dimension.ToString());
                }
                else
                {
                    point1 = new PointF(a / 2, -b);
                    point2 = new PointF(a / 2, -b + cover_t);
                    text = "k2";
                    dp.Dimensions.Add(point1, point2, text, SYRALIO.DimLayoutEnum.Holizonal_Side, SYRALIO.DimTextLocationEnum.Right,
                         offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                //Variable parameters
                text = "※Bは可変ﾊﾟﾗﾒｰﾀとする。";
                Font font = new Font("ＭＳ ゴシック", 8);
                Graphics g = this.dp.CreateGraphics();
                size = g.MeasureString(text, font);
                g.Dispose();

                Size f1Size = new Size((int)size.Width, (int)size.Height);
                size = this.dp.ConvertToWcs(f1Size);
                PointF f1Point = this.dp.ConvertToWcs(new Point(0, this.dp.Height));
                this.dp.Strings.Add(text, new PointF(f1Point.X, f1Point.Y + 1.5f * size.Height), 0.0f);

                //--------------------------------
                //Create sheet
                //--------------------------------
                if (m_Table.Rows.Count == 0)
                {
                    m_Fg.IsDouble = false;
                    DataRow dr = m_Table.NewRow();

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h2";
                    dr["F_Value"] = m_Fg.h2.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "B(初期値)";
                    dr["F_Value"] = m_Fg.BStart.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "Bの増分";
                    dr["F_Value"] = m_Fg.BIncrement.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "B";
                    dr["F_Value"] = string.Empty;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "t";
                    dr["F_Value"] = m_Fg.t.ToString();
                    m_Table.Rows.Add(dr);

                    // Only one row comes from this branch here: cb (as the stored string) or kl.
                    if (Footing.UseBarCenter)
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cb(下端筋芯)";
                        dr["F_Value"] = m_Fg.cbString;
                        m_Table.Rows.Add(dr);
                    }
                    else
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kl(かぶり)";
                        dr["F_Value"] = m_Fg.kl.ToString();
                        m_Table.Rows.Add(dr);
                    }

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "主筋(下)";
                    dr["F_Value"] = string.Empty;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "腹筋";
                    // The middle-bar row is left empty here, whereas DrawNunoL fills it from
                    // m_Fg.MidBar.
                    dr["F_Value"] = string.Empty;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "ﾍﾞｰｽ筋";
                    dr["F_Value"] = m_Fg.BaseBar;
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "配力筋";
                    dr["F_Value"] = m_Fg.TransmitBar;
                    m_Table.Rows.Add(dr);

                    SetInit();
                    InitializeFlag();
                }
            }
            catch (Exception ex)
            {
                // Wrapped the same way as in DrawNunoL, but tagged with DrawNunoTn.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawNunoTn)");
            }
        }
    }
}
