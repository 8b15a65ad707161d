/*
 * Draws a cross-section picture of a footing for the shape chosen on the form, then fills and
 * shows its parameter table. Draw reads the footing type from the radio buttons, resolves it
 * together with the shape combo text through Footing.GetShape, and dispatches to one shape routine
 * before calling ShowTable. DrawNunoTi first calls DrawBaseLine, which resets the drawing state
 * and adds the two dotted axes and the GL label. It then adds the outline, bar marks, bar lines,
 * hatching, dimensions and a note to the same collections on dp. The first time it runs against an
 * empty m_Table it fills the table, then calls SetInit and InitializeFlag. Every failure is
 * rethrown as an ApplicationException that carries only the message text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Windows.Forms;
using SYRALIO;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace FootingDesigner
{
    public partial class frmFooting : Form
    {
        #region 基本プロシージャ

        ///<summary>描画</summary>
        private void Draw()
        {
            try
            {
                string type = Footing.FootingType;
                // The radio buttons decide the type, so the value read from Footing.FootingType
                // above is replaced on every path; when neither rdoBeta nor rdoNuno is checked the
                // type becomes 独立基礎.
                if (this.rdoBeta.Checked) type = "べた基礎";
                else if (this.rdoNuno.Checked) type = "布基礎";
                else type = "独立基礎";

                FootingShapeEnum se = Footing.GetShape(type, this.cboShape.Text);
                // There is no default case, so a shape value not listed here adds nothing in this
                // method, but ShowTable below still runs.
                switch (se)
                {
                    case FootingShapeEnum.NunoTi: DrawNunoTi(); break;
                    case FootingShapeEnum.NunoL: DrawNunoL(); break;
                    case FootingShapeEnum.NunoTn: DrawNunoTn(); break;
                    case FootingShapeEnum.NunoTi_W: DrawNunoTi_W(); break;
                    case FootingShapeEnum.BetaL: DrawBetaL(); break;
                    case FootingShapeEnum.BetaI: DrawBetaI(); break;
                    case FootingShapeEnum.BetaLi: DrawBetaLi(); break;
                    case FootingShapeEnum.BetaIi: DrawBetaIi(); break;
                    case FootingShapeEnum.BetaId: DrawBetaId(); break;
                    case FootingShapeEnum.BetaLn: DrawBetaLn(); break;
                    case FootingShapeEnum.BetaIn: DrawBetaIn(); break;
                    case FootingShapeEnum.BetaL_W: DrawBetaL_W(); break;
                    case FootingShapeEnum.BetaI_W: DrawBetaI_W(); break;
                    case FootingShapeEnum.BetaLi_W: DrawBetaLi_W(); break;
                    case FootingShapeEnum.BetaIi_W: DrawBetaIi_W(); break;
                }
                // ShowTable runs after whichever shape routine ran, so the table built or kept by
                // that routine is what gets shown.
                ShowTable();
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + "(" + this.Name + ".Draw)"); }
        }

        ///<summary>基線描画</summary>
        private void DrawBaseLine(bool isLeft)
        {
            try
            {
                // Every shape routine starts here, so anything added earlier to dp is cleared
                // before the new picture is built.
                this.dp.ClearAll(false);
                // isLeft only changes the horizontal offset factor. With XPitch 10 and XGrid 100,
                // false gives OffsetX = -500 and true gives -400, while OffsetY is always minus
                // half the vertical grid extent.
                if (!isLeft) this.dp.OffsetX = -dp.XPitch * dp.XGrid / 2;
                else this.dp.OffsetX = -2 * dp.XPitch * dp.XGrid / 5;
                this.dp.OffsetY = -dp.YPitch * dp.YGrid / 2;

                // The axes run from minus to plus the full grid extent in each direction. That is
                // twice the extent, so they reach past both edges whatever the offset. With XGrid
                // 100 and XPitch 10, the horizontal axis spans x = -1000 to 1000.
                float xOver = this.dp.XGrid * this.dp.XPitch;
                float yOver = this.dp.YGrid * this.dp.YPitch;
                PointF ps = new PointF(-xOver, 0);
                PointF pe = new PointF(xOver, 0);
                string ent = string.Empty;
                Color col = Color.SkyBlue;
                float lw = 1f;
                DashStyle ds = DashStyle.Dot;
                string lyr = LayerEnum.BaseLine.ToString();

                // Horizontal axis on y = 0. The shape routines treat y = 0 as ground level, and
                // the h1/h2 dimensions meet there.
                LineObject lnx = new LineObject(ps, pe, ent, col, lw, ds, lyr);
                this.dp.BaseLines.Add(lnx);

                ps = new PointF(0, -yOver);
                pe = new PointF(0, yOver);
                ent = string.Empty;
                // Vertical axis on x = 0. The footing outlines are drawn symmetric about this
                // line.
                LineObject lny = new LineObject(ps, pe, ent, col, lw, ds, lyr);
                this.dp.BaseLines.Add(lny);

                //GLテキスト範囲の指定
                string txt = "▽GL";
                Font fnt = new Font("ＭＳ ゴシック", 8);
                Graphics g = this.dp.CreateGraphics();
                // The label is measured in pixels with a temporary Graphics, which is disposed at
                // once. The size is truncated to whole pixels and passed to ConvertToWcs so the
                // offset below is in the same units as the drawing coordinates.
                SizeF sz = g.MeasureString(txt, fnt);
                g.Dispose();
                Size szt = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(szt);

                PointF p = dp.ConvertToWcs(new Point(0, dp.Height / 2));
                // The label's x comes from converting pixel column 0 at half the control height.
                // Its y is that converted value plus one measured text height.
                dp.Strings.Add(txt, new PointF(p.X, p.Y + sz.Height), 0);
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message); }
        }

        ///<summary>T形起し形状描画</summary>
        private void DrawNunoTi()
        {
            try
            {
                // Passing false selects the -XPitch*XGrid/2 horizontal offset in DrawBaseLine.
                DrawBaseLine(false);

                Color col = Color.DimGray;
                float lw = 2f;
                DashStyle ds = DashStyle.Solid;
                string lyr = LayerEnum.Outline.ToString();

                //===基礎外形描画===
                float b = 150; //下端幅(50の倍数)
                // These sizes are fixed numbers used only to lay out the picture. The values the
                // user edits live in m_Fg and m_Table, which this drawing does not read. The
                // section spans y = -300 to 400, with the footing slab from y = -300 to t - h1 =
                // -150.
                float B = 550; //上端幅(50の倍数)

                float t = 150; //フーチング下端から立ち上がり付近までの厚(50の倍数)
                float h = 400; //基礎全体の高さ(50の倍数)

                float h1 = 300; //地中部の高さ(50の倍数)

                float kt = 50;  //上端かぶり
                float kb = 50;  //下端かぶり
                float kl = 70;  //横端かぶり

                //鉄筋位置
                float ctt = h - kt - 25;
                // Bar centre heights, traced: ctt = 400 - 50 - 25 = 325 and cbt = -300 + 70 + 25 =
                // -205. The bottom value uses kl rather than kb. cl is their midpoint, (325 - 205)
                // / 2 = 60.
                float cbt = -h1 + kl + 25;
                float cl = (ctt + cbt) / 2;

                PointF ps;
                PointF pe;

                //上端
                ps = new PointF(-b / 2, h);
                pe = new PointF(b / 2, h);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                //左立ち上り
                ps = new PointF(-b / 2, h);
                // The stem sides drop from the top at y = 400 to the slab top at t - h1 = -150, at
                // x = ±75.
                pe = new PointF(-b / 2, t - h1);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                //右立ち上り
                ps = new PointF(b / 2, h);
                pe = new PointF(b / 2, t - h1);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                //左斜線
                ps = new PointF(-b / 2, t - h1);
                // Both ends share y = t - h1, so this segment is the flat shoulder from the stem
                // edge at -75 out to the slab edge at -275. The right-hand one mirrors it.
                pe = new PointF(-B / 2, t - h1);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                //右斜線
                ps = new PointF(b / 2, t - h1);
                pe = new PointF(B / 2, t - h1);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                //左立ち上り
                ps = new PointF(-B / 2, t - h1);
                // Slab sides run from the shoulder at y = -150 down to the base at y = -300, at x
                // = ±275.
                pe = new PointF(-B / 2, -h1);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                //右立ち上り
                ps = new PointF(B / 2, t - h1);
                pe = new PointF(B / 2, -h1);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                //下端
                ps = new PointF(-B / 2, -h1);
                pe = new PointF(B / 2, -h1);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                //===単スパン縦筋描画===
                //上端筋左
                PointF p = new PointF(0, ctt);
                // Every bar mark uses the same 16 by 16 HalfFull shape on the UpperMainBar layer.
                // That layer stays set for all later lines in this method, including the bar lines
                // and hatching.
                PointShapeEnum pse = PointShapeEnum.HalfFull;
                SizeF sz = new SizeF(16, 16);
                col = Color.Red;
                lw = 2f;
                lyr = LayerEnum.UpperMainBar.ToString();
                dp.Points.Add(p, string.Empty, pse, sz, col, lw, ds, lyr);

                //下端筋左
                p = new PointF(0, cbt);
                dp.Points.Add(p, string.Empty, pse, sz, col, lw, ds, lyr);

                //腹筋左
                p = new PointF(0, cl);
                dp.Points.Add(p, string.Empty, pse, sz, col, lw, ds, lyr);

                //下端筋左
                p = new PointF(-B / 2 + kl + 15, cbt);
                // The bottom corner marks sit at x = ±(275 - 70 - 15) = ±190, on the same height
                // cbt = -205 as the centre bottom mark.
                dp.Points.Add(p, string.Empty, pse, sz, col, lw, ds, lyr);

                //下端筋右
                p = new PointF(+B / 2 - kl - 15, cbt);
                dp.Points.Add(p, string.Empty, pse, sz, col, lw, ds, lyr);

                //===鉄筋描画===
                col = Color.Blue;
                lw = 4f;
                // With hooks, the stirrup is built from two 15-radius arcs and three straight
                // legs. The top arc is centred at (0, 330) and joins a short right leg from y =
                // 330 to 300. The long left leg at x = -15 runs from 335 to -212. The bottom arc
                // is centred at (0, -210) and joins a right leg from -212 to -180.
                if (Footing.HasStirrupHook)
                {
                    //===フック付き===

                    //スターラップフック右上
                    p = new PointF(0, h - kt - 20);
                    dp.Arcs.Add(p, 15, 0, 180, string.Empty, col, lw, ds, lyr);
                    ps = new PointF(15, h - kt - 20);
                    pe = new PointF(15, h - kt - 50);
                    dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                    //スターラップフック右下
                    ps = new PointF(-15, h - kt - 15);
                    pe = new PointF(-15, -h1 + kl + 18);
                    dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);
                    p = new PointF(0, -h1 + kl + 20);
                    dp.Arcs.Add(p, 15, 180, 0, string.Empty, col, lw, ds, lyr);
                    ps = new PointF(15, -h1 + kl + 18);
                    pe = new PointF(15, -h1 + kl + 50);
                    dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);
                }
                else
                {
                    //右筋
                    ps = new PointF(-15, h - kt);
                    // Without hooks, a single leg at x = -15 runs from h - kt = 350 down to -h1 +
                    // kl = -230.
                    pe = new PointF(-15, -h1 + kl);
                    dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);
                }

                //下端筋
                ps = new PointF(-B / 2 + kl, -h1 + kl + 5);
                // Bottom bar at y = -300 + 70 + 5 = -225, inset kl = 70 from each slab edge, so it
                // spans x = -205 to 205.
                pe = new PointF(+B / 2 - kl, -h1 + kl + 5);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                col = Color.Chocolate;
                lw = 2f;

                //下端配力筋
                ps = new PointF(-B / 2 - 100, 0);
                pe = new PointF(-b / 2, 0);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                lw = 1f;
                ps = new PointF(-B / 2 - 100, -50);
                pe = new PointF(-B / 2 - 50, 0);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                // The first short diagonal runs from (-375, -50) to (-325, 0). This loop adds five
                // copies, each shifted 30 to the right, for six diagonals ending at x = -175.
                for (int i = 0; i < 5; i++)
                {
                    ps = new PointF(ps.X + 30, ps.Y);
                    pe = new PointF(pe.X + 30, pe.Y);
                    dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);
                }

                lw = 2f;
                //下端配力筋
                ps = new PointF(+b / 2, kb);
                pe = new PointF(+B / 2 + 100, kb);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                lw = 1f;
                ps = new PointF(+B / 2 + 50, kb - 50);
                pe = new PointF(+B / 2 + 100, kb);
                dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);

                // Mirror of the left loop: the first diagonal runs from (325, 0) to (375, 50), and
                // each copy moves 30 to the left, for six in all.
                for (int i = 0; i < 5; i++)
                {
                    ps = new PointF(ps.X - 30, ps.Y);
                    pe = new PointF(pe.X - 30, pe.Y);
                    dp.Lines.Add(ps, pe, string.Empty, col, lw, ds, lyr);
                }

                //線形端部は矢印
                dp.Dimensions.StartShape = LineEndShapeEnum.Arrow;
                dp.Dimensions.EndShape = LineEndShapeEnum.Arrow;
                dp.Dimensions.StartSize = new SizeF(15, 15);
                dp.Dimensions.EndSize = new SizeF(15, 15);
                dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9f);
                dp.Dimensions.Color = Color.Green;

                float offsetY = 50;
                // offsetX is 75. The h1 and h2 dimensions pass 2 * offsetX = 150, so they can sit
                // on the same left edge as the t dimension without overlapping it.
                float offsetX = 1.5f * offsetY;

                //全幅
                ps = new PointF(-b / 2, h);
                pe = new PointF(b / 2, h);
                string txt = "b";
                dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.Horizon, DimTextLocationEnum.VerticalCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                //下端幅
                ps = new PointF(-B / 2, -h1);
                pe = new PointF(B / 2, -h1);
                txt = "B";
                dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.HorizonBelow, DimTextLocationEnum.VerticalCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                //下端厚
                ps = new PointF(-B / 2, -h1);
                pe = new PointF(-B / 2, t - h1);
                txt = "t";
                dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.Vertical, DimTextLocationEnum.VerticalCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                //上端高さ
                ps = new PointF(-B / 2, 0);
                pe = new PointF(-B / 2, h);
                txt = "h1";
                // The left edge is split at ground level: h1 spans y = 0 to 400 and h2 spans -300
                // to 0.
                dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.Vertical, DimTextLocationEnum.VerticalCenter, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                //下端高さ
                ps = new PointF(-B / 2, -h1);
                pe = new PointF(-B / 2, 0);
                txt = "h2";
                dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.Vertical, DimTextLocationEnum.VerticalCenter, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                //ΔS
                ps = new PointF(B / 2, 0);
                pe = new PointF(B / 2, kb);
                txt = "ΔS";
                dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.VerticalBelow, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // The dimension set follows Footing.UseBarCenter. True adds bar-centre distances
                // ct, cb and cl, and false adds covers kt and kb. The same flag picks the table
                // rows below, so the picture and the table stay in step.
                if (Footing.UseBarCenter)
                {
                    //上筋心
                    ps = new PointF(B / 2, ctt);
                    pe = new PointF(B / 2, h);
                    txt = "ct";
                    dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.VerticalCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    //下筋心
                    ps = new PointF(B / 2, -h1);
                    pe = new PointF(B / 2, cbt);
                    txt = "cb";
                    dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.VerticalCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    //配力筋心
                    ps = new PointF(0, -h1);
                    // The cl dimension ends at -h1 + kl + 5 = -225, the height of the bottom bar
                    // line. It does not use the local cl = 60 computed above.
                    pe = new PointF(0, -h1 + kl + 5);
                    txt = "cl";
                    dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.Vertical, DimTextLocationEnum.VerticalCenter, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    //上端かぶり
                    ps = new PointF(B / 2, h - kt);
                    pe = new PointF(B / 2, h);
                    txt = "kt";
                    dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.VerticalBelow, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    //下端かぶり
                    ps = new PointF(B / 2, -h1);
                    pe = new PointF(B / 2, -h1 + kl);
                    txt = "kb";
                    dp.Dimensions.Add(ps, pe, txt, DimLayoutEnum.VerticalLeft, DimTextLocationEnum.VerticalBelow, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                txt = "※Bは可変ﾊﾟﾗﾒｰﾀとする。";
                Font fnt = new Font("ＭＳ ゴシック", 8f);
                Graphics g = this.dp.CreateGraphics();
                sz = g.MeasureString(txt, fnt);
                g.Dispose();
                Size szt = new Size((int)sz.Width, (int)sz.Height);
                sz = dp.ConvertToWcs(szt);

                PointF pt = dp.ConvertToWcs(new Point(0, dp.Height));
                // The note is placed by converting pixel column 0 at the full control height, then
                // adding 1.5 measured text heights. The size is measured and converted the same
                // way as the GL label.
                dp.Strings.Add(txt, new PointF(pt.X, pt.Y + 1.5f * sz.Height), 0);

                //=== パラメータテーブル初期化処理 ===
                if (m_Table.Rows.Count == 0)
                {
                    // The table is filled only while it has no rows, so later redraws keep the
                    // values already entered. IsDouble is set to false only here, on that first
                    // fill.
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
                    dr["F_Item"] = "B(初期値)";
                    dr["F_Value"] = m_Fg.BStart.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "Bの増分";
                    dr["F_Value"] = m_Fg.BIncrement.ToString();
                    m_Table.Rows.Add(dr);

                    dr = m_Table.NewRow();
                    dr["F_Item"] = "B";
                    // The B row starts empty. Only its start value and increment, in the two rows
                    // above, come from m_Fg.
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

                    // Both branches add three rows, so the table always ends with 17 rows: eight
                    // common rows, three chosen by the flag, and six bar rows.
                    if (Footing.UseBarCenter)
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "ct(上端筋芯)";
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
                    // The two main bar rows start empty, unlike the other bar rows, which take
                    // their text from m_Fg.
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

                    // SetInit and InitializeFlag run only on the call that filled the table, and
                    // only after all 17 rows are in place.
                    SetInit();
                    InitializeFlag();
                }
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawNunoTi)"); }
        }

        #endregion
    }
}
