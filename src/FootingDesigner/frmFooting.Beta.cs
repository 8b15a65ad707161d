using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner {
  /// <summary>フーチング係数入力</summary>
  public partial class frmFooting : Form {
    #region ベータL型フーチングの描画
    /// <summary>
    /// Draws the L-type section: outline, three main-bar dots, a bent bar with or without hook, a
    /// dotted mid bar, a hatched stirrup marker and the dimension set, then seeds m_Table if it is
    /// empty. Any failure is rethrown as an ApplicationException carrying only the message text
    /// with "(form name.DrawBetaL)" appended.
    /// </summary>
    private void DrawBetaL() {
      try {
        //下線
        this.DrawBaseLine(true);
        //要素
        Color col = Color.DimGray;
        // Every line drawn before the main bars uses these outline style values; later sections
        // overwrite col, lw and layer in place, so their order matters.
        float lw = 2.0f;
        DashStyle sty = DashStyle.Solid;
        String layer = LayerEnum.Outline.ToString();
        float tt = 150;     //フーチング左端から基礎段立ち上がり始めまでの距離
        float b1 = 150;     //柱から基礎段立ち上がりまでの距離
        float b2 = 150;     //基礎段立ち上がりの長さ
        float B = 150;      //基礎段壁の厚さ（長さ）
        float h = 400;      //杭天端からの高さ
        float ho = 250;     //下端から基礎天端までの高さ
        float h1t = 150;    //フーチング高さ
        float btmcvr = 50;  //下端からの基礎筋かぶり
        float tpcvr = 70;   //上端からの基礎筋かぶり
        // Worked values: cbarbtm = 400 - 50 - 25 = 325 and cbartp = -250 + 70 + 25 = -155, so the
        // bar dots sit 25 inside the cover lines at each edge.
        float cbarbtm = h - btmcvr - 25;// 0.5 * D1 = 25mm
        float cbartp = -ho + tpcvr + 25;// -0.5 * D1 = -25mm
        // cbarmid = 0.5 * (325 + -155) = 85, halfway between the two main-bar dots.
        float cbarmid = 0.5f * (cbarbtm + cbartp);//cbarの中間位置
        //断面線
        PointF spt, ept;
        // Bottom edge of the column stub, from X = -75 to 75 at Y = h = 400.
        spt = new PointF(-tt / 2, h); ept = new PointF(tt / 2, h);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        //断面の縁線
        spt = new PointF(-tt / 2, h); ept = new PointF(-tt / 2, -ho);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        // The right edge stops at h1t - ho + h1t = 150 - 250 + 150 = 50, the upper face of the
        // footing ledge that runs right to X = 3 * tt = 450.
        spt = new PointF(tt / 2, h); ept = new PointF(tt / 2, h1t - ho + h1t);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        spt = new PointF(tt / 2, h1t - ho + h1t); ept = new PointF(3 * tt, h1t - ho + h1t);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        // The left edge and this bottom run meet at (-75, -250); the run ends at X = -75 + b1 =
        // 75, where the sloped face starts.
        spt = new PointF(-tt / 2, -ho); ept = new PointF(-tt / 2 + b1, -ho);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        // Sloped face rising from (75, -250) to (225, -100), where Y = h1t - ho is the top of the
        // ledge band.
        spt = new PointF(-tt / 2 + b1, -ho); ept = new PointF(-tt / 2 + b1 + b2, h1t - ho);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        spt = new PointF(-tt / 2 + b1 + b2, h1t - ho); ept = new PointF(3 * tt, h1t - ho);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        //基礎筋
        //主筋
        PointF pt = new PointF(0, cbarbtm);
        // Red dots of size 16 at X = 0 mark the bottom, top and middle main bars.
        PointShapeEnum shp = PointShapeEnum.Circle;
        SizeF siz = new SizeF(16, 16);
        col = Color.Red;
        lw = 2.0f;
        layer = LayerEnum.UpperMainBar.ToString();
        this.dp.Points.Add(pt, string.Empty, shp, siz, col, lw, sty, layer);
        pt = new PointF(0, cbartp);
        this.dp.Points.Add(pt, string.Empty, shp, siz, col, lw, sty, layer);
        pt = new PointF(0, cbarmid);
        this.dp.Points.Add(pt, string.Empty, shp, siz, col, lw, sty, layer);
        //折り曲げ筋
        col = Color.Blue;
        lw = 4.0f;
        // With a hook, a half arc of radius 15 is centred at (0, 330) with a 30-long tail from
        // (15, 330) to (15, 300), and the straight leg starts 15 lower at Y = 335 so it meets the
        // arc's left end.
        if (Footing.HasStirrupHook) {
          pt = new PointF(0, h - btmcvr - 20);
          spt = new PointF(pt.X + 15, pt.Y);
          ept = new PointF(spt.X, spt.Y - 30);
          this.dp.Arcs.Add(pt, 15f, 0, 180, string.Empty, col, lw, sty, layer);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
          spt = new PointF(-15, h - btmcvr - 15); ept = new PointF(-15, -ho + tpcvr);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
          // The bar turns from (-15, -180) to (135, -30); both offsets equal b1, so the bend is at
          // 45 degrees.
          spt = ept; ept = new PointF(-15 + b1, -ho + tpcvr + b1);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        } else {
          // Without a hook, the straight leg runs the full height from the bottom cover line (Y =
          // 350) to the top cover line (Y = -180).
          spt = new PointF(-15, h - btmcvr); ept = new PointF(-15, -ho + tpcvr);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
          spt = ept; ept = new PointF(-15 + b1, -ho + tpcvr + b1);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        }
        //腹筋
        lw = 3.0f;
        // The dotted mid bar lies at Y = h1t - ho + tpcvr = -30, from X = -30 to 450, with a
        // 100-long dotted drop at X = -30 down to Y = -130.
        spt = new PointF(-30, h1t - ho + tpcvr);
        ept = new PointF(3 * tt, h1t - ho + tpcvr);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, DashStyle.Dot, layer);
        spt = new PointF(-30, h1t - ho + tpcvr);
        ept = new PointF(-30, h1t - ho + tpcvr - 100);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, DashStyle.Dot, layer);
        //スタラップ
        col = Color.Chocolate;
        lw = 2.0f;
        // The stirrup marker is drawn left of the section: a base line at Y = 0 from X = -325 to
        // -75.
        spt = new PointF(-tt / 2 - 250, 0); ept = new PointF(-tt / 2, 0);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        lw = 1.0f;
        // The first 50-by-50 diagonal tick starts at X = -275, and the loop adds five more at 30
        // spacing, so six ticks end at X = -125.
        spt = new PointF(-tt / 2 - 200, 0); ept = new PointF(spt.X - 50, spt.Y - 50);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        for (int i = 0; i < 5; i++) {
          spt = new PointF(spt.X + 30, spt.Y); ept = new PointF(ept.X + 30, ept.Y);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        }
        //寸法線
        #region コメント
        //表示設定
        this.dp.Dimensions.StartShape = LineEndShapeEnum.OpenArrow;
        // The arrow shapes, sizes, font and colour are set on dp.Dimensions before any Add call,
        // and every dimension below uses them.
        this.dp.Dimensions.EndShape = LineEndShapeEnum.OpenArrow;
        this.dp.Dimensions.StartSize = new SizeF(15, 15);
        this.dp.Dimensions.EndSize = new SizeF(15, 15);
        this.dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
        this.dp.Dimensions.Color = Color.Green;
        //単位寸法タイプ
        float offsetY = 50;             //有効幅基を抜く距離
        // offsetY = 50 sets how far dimension lines stand off, and offsetX = 75 shifts the text;
        // h1 and h2 use 2 * offsetX = 150 so their text clears the other left-side labels.
        float offsetX = 1.5f * offsetY; //文字のシフト量
        spt = new PointF(-tt / 2, h);
        ept = new PointF(tt / 2, h);
        string text = "b";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Above, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(-tt / 2, -ho);             //B1
        ept = new PointF(-tt / 2 + b1, -ho);        //B1
        text = "B1";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Below, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(-tt / 2 + b1, -ho);        //B2
        ept = new PointF(-tt / 2 + b1 + b2, -ho);   //B2
        text = "B2";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Below, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(3 * tt, h1t - ho);
        // The "t" dimension spans Y = -100 to 50 at X = 450, the same 150 height as the ledge
        // drawn above.
        ept = new PointF(3 * tt, B + h1t - ho);
        text = "t";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Right, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(3 * tt, -ho);
        ept = new PointF(3 * tt, h1t - ho);
        text = "h3";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Right, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(-tt / 2, 0);
        ept = new PointF(-tt / 2, h);
        text = "h1";
        // h1 spans Y = 0 to 400 and h2 spans -250 to 0, both on the left edge at X = -75, so
        // together they cover the full section height.
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Left, DimTextLocationEnum.Middle,
          offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(-tt / 2, -ho);
        ept = new PointF(-tt / 2, 0);
        text = "h2";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Left, DimTextLocationEnum.Middle,
          offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());
        // Footing.UseBarCenter picks the label pair: ct/cb measure to the bar-centre dots (75 =
        // 400 - 325 and 95 = -155 - -250), while kt/kb measure only the cover (50 and 70), placed
        // on the left of the dimension line.
        if (Footing.UseBarCenter) {
          spt = new PointF(tt / 2, cbarbtm);
          ept = new PointF(tt / 2, h);
          text = "ct";
          this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Right, DimTextLocationEnum.Middle,
            offsetY, offsetX, LayerEnum.Dimension.ToString());
          spt = new PointF(tt / 2, -ho);
          ept = new PointF(tt / 2, cbartp);
          text = "cb";
          this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Right, DimTextLocationEnum.Middle,
            offsetY, offsetX, LayerEnum.Dimension.ToString());
        } else {
          spt = new PointF(tt / 2, h - btmcvr);
          ept = new PointF(tt / 2, h);
          text = "kt";
          this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Left, DimTextLocationEnum.Middle,
            offsetY, offsetX, LayerEnum.Dimension.ToString());
          spt = new PointF(tt / 2, -ho);
          ept = new PointF(tt / 2, -ho + tpcvr);
          text = "kb";
          this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Left, DimTextLocationEnum.Middle,
            offsetY, offsetX, LayerEnum.Dimension.ToString());
        }
        #endregion コメント
        //寸法値登録
        if (this.m_Table.Rows.Count == 0) {
          // Seeding runs only while the table is empty, so redrawing never adds the rows again.
          // Both branches add 13 rows in a fixed order: b, h1, h2, h3, B1, B2, t, the ct/cb or
          // kt/kb pair, the top and bottom main bars, the mid bar and the stirrup.
          m_Fg.IsDouble = false;
          DataRow r = m_Table.NewRow();
          r["F_Item"] = "b";
          r["F_Value"] = m_Fg.b.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "h1";
          r["F_Value"] = m_Fg.h1.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "h2";
          r["F_Value"] = m_Fg.h2.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "h3";
          r["F_Value"] = m_Fg.h3.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "B1";
          r["F_Value"] = m_Fg.B1.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "B2";
          r["F_Value"] = m_Fg.B2.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "t";
          r["F_Value"] = m_Fg.t.ToString();
          m_Table.Rows.Add(r);
          // The bar-centre rows take the preformatted strings ctString and cbString, while the
          // cover rows convert kt and kb with ToString.
          if (Footing.UseBarCenter) {
            r = m_Table.NewRow();
            r["F_Item"] = "ct(上端筋芯)";
            r["F_Value"] = m_Fg.ctString;
            m_Table.Rows.Add(r);
            r = m_Table.NewRow();
            r["F_Item"] = "cb(下端筋芯)";
            r["F_Value"] = m_Fg.cbString;
            m_Table.Rows.Add(r);
          } else {
            r = m_Table.NewRow();
            r["F_Item"] = "kt(かぶり)";
            r["F_Value"] = m_Fg.kt.ToString();
            m_Table.Rows.Add(r);
            r = m_Table.NewRow();
            r["F_Item"] = "kb(かぶり)";
            r["F_Value"] = m_Fg.kb.ToString();
            m_Table.Rows.Add(r);
          }
          // The two main-bar rows start with an empty value, while the mid-bar and stirrup rows
          // take the strings stored in m_Fg.
          r = m_Table.NewRow();
          r["F_Item"] = "主筋(上)";
          r["F_Value"] = string.Empty;
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "主筋(下)";
          r["F_Value"] = string.Empty;
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "腹筋";
          r["F_Value"] = m_Fg.MidBar;
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
          r["F_Value"] = m_Fg.Stirrup;
          m_Table.Rows.Add(r);
          // SetInit and InitializeFlag run only after all rows exist and only on this first
          // seeding pass.
          this.SetInit();
          this.InitializeFlag();
        }
      }
      catch (Exception ex) {
        throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawBetaL)");
      }
    }
    #endregion ベータL型フーチングの描画
    #region ベータI型フーチングの描画
    /// <summary>
    /// Draws the I-type section in the same order and with the same seeding as DrawBetaL, but the
    /// footing is symmetric about X = 0. The base line is drawn with false, the bar has hooks at
    /// both ends, and a bent dotted bar follows the haunches.
    /// </summary>
    private void DrawBetaI() {
      try {
        //下線
        this.DrawBaseLine(false);
        //要素
        Color col = Color.DimGray;
        float lw = 2.0f;
        DashStyle sty = DashStyle.Solid;
        String layer = LayerEnum.Outline.ToString();
        float tt = 150;     //ベータの幅
        float B1 = 150;     //柱から横梁（フーチング）の側面までの幅
        float B2 = 150;     //フーチング天端の張り出し幅（横梁天端の幅）
        // Using B = 150, the footing band reaches X = ±2.5 * B = ±375, and the narrow bottom face
        // spans X = -75 to 75.
        float B = 150;      //縦梁（基礎）の幅（2.5倍が断面横幅）
        float h = 400;      //杭天端からの底盤の高さ
        float ho = 250;     //杭天端から横梁天端までの高さ
        float h1t = 150;    //横梁高さ
        float btmcvr = 50;  //下端からの基礎筋かぶり
        float tpcvr = 70;   //上端からの基礎筋かぶり
        float cbarbtm = h - btmcvr - 25;// 0.5 * D1 = 25mm
        float cbartp = -ho + tpcvr + 25;// -0.5 * D1 = -25mm
        float cbarmid = 0.5f * (cbarbtm + cbartp);//cbarの中間位置
        //断面線
        PointF spt, ept;
        spt = new PointF(-tt / 2, h); ept = new PointF(tt / 2, h);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        //断面の縁線
        spt = new PointF(-tt / 2, h); ept = new PointF(-tt / 2, h1t - ho + h1t);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        spt = new PointF(tt / 2, h); ept = new PointF(tt / 2, h1t - ho + h1t);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        spt = new PointF(-tt / 2, h1t - ho + h1t); ept = new PointF(-2.5f * B, h1t - ho + h1t);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        spt = new PointF(tt / 2, h1t - ho + h1t); ept = new PointF(2.5f * B, h1t - ho + h1t);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        // The lower faces of the band run at Y = -100 from X = ±375 inward to X = ±(B/2 + B1) =
        // ±225, where the haunches start.
        spt = new PointF(-2.5f * B, h1t - ho); ept = new PointF(-B / 2 - B1, h1t - ho);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        spt = new PointF(2.5f * B, h1t - ho); ept = new PointF(B / 2 + B1, h1t - ho);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        spt = new PointF(-B / 2, -ho); ept = new PointF(B / 2, -ho);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        // Each haunch slopes from the bottom face corner (±75, -250) out to (±225, -100).
        spt = new PointF(-B / 2, -ho); ept = new PointF(-B / 2 - B1, h1t - ho);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        spt = new PointF(B / 2, -ho); ept = new PointF(B / 2 + B1, h1t - ho);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        //基礎筋
        //主筋
        PointF pt = new PointF(0, cbarbtm);
        PointShapeEnum shp = PointShapeEnum.Circle;
        SizeF siz = new SizeF(16, 16);
        col = Color.Red;
        lw = 2.0f;
        layer = LayerEnum.UpperMainBar.ToString();
        this.dp.Points.Add(pt, string.Empty, shp, siz, col, lw, sty, layer);
        pt = new PointF(0, cbartp);
        this.dp.Points.Add(pt, string.Empty, shp, siz, col, lw, sty, layer);
        pt = new PointF(0, cbarmid);
        this.dp.Points.Add(pt, string.Empty, shp, siz, col, lw, sty, layer);
        //折り曲げ筋
        col = Color.Blue;
        lw = 4.0f;
        // The hooked bar mirrors the bottom hook at the top: a second half arc centred at (0,
        // -160) with a tail from (15, -160) to (15, -130), and the straight leg from Y = 335 to
        // -160 joins the two.
        if (Footing.HasStirrupHook) {
          pt = new PointF(0, h - btmcvr - 20);
          spt = new PointF(pt.X + 15, pt.Y);
          ept = new PointF(spt.X, spt.Y - 30);
          this.dp.Arcs.Add(pt, 15, 0, 180, string.Empty, col, lw, sty, layer);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
          spt = new PointF(-15, h - btmcvr - 15); ept = new PointF(-15, -ho + tpcvr + 20);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
          pt = new PointF(0, -ho + tpcvr + 20);
          spt = new PointF(pt.X + 15, pt.Y);
          ept = new PointF(spt.X, spt.Y + 30);
          this.dp.Arcs.Add(pt, 15f, 180, 0, string.Empty, col, lw, sty, layer);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        } else {
          // Without hooks a single straight leg runs between the cover lines, Y = 350 to -180;
          // unlike the L type it has no diagonal leg.
          spt = new PointF(-15, h - btmcvr); ept = new PointF(-15, -ho + tpcvr);
          this.dp.Lines.Add(spt, ept, string.Empty, col, lw, sty, layer);
        }
        //腹筋
        lw = 3.0f;
        // A straight dotted bar runs the full band width at Y = -30, from X = -375 to 375.
        spt = new PointF(-2.5f * B, h1t - ho + tpcvr); ept = new PointF(2.5f * B, h1t - ho + tpcvr);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, DashStyle.Dot, layer);
        // toai = (70 + 10) * tan(22.5°) ≈ 33.1; it moves each bend point inward along X at the
        // haunches.
        float toai = (tpcvr + 10) * (float)Math.Tan(22.5 * Math.PI / 180);
        // The bent dotted bar starts at (-300, -20), 10 below the straight one, and runs to about
        // (-191.9, -20).
        spt = new PointF(-2 * B, h1t - ho + tpcvr + 10);
        ept = new PointF(-B / 2 - B1 + toai, h1t - ho + tpcvr + 10);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, DashStyle.Dot, layer);
        spt = ept;
        // It drops to about (-41.9, -180) on the top cover line, crosses to (41.9, -180), then
        // rises to (191.9, -20) and ends at (300, -20), so it is symmetric about X = 0.
        ept = new PointF(-B / 2 + toai, -ho + tpcvr);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, DashStyle.Dot, layer);
        spt = ept;
        ept = new PointF(B / 2 - toai, -ho + tpcvr);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, DashStyle.Dot, layer);
        spt = ept;
        ept = new PointF(B / 2 + B1 - toai, h1t - ho + tpcvr + 10);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, DashStyle.Dot, layer);
        spt = ept;
        ept = new PointF(2 * B, h1t - ho + tpcvr + 10);
        this.dp.Lines.Add(spt, ept, string.Empty, col, lw, DashStyle.Dot, layer);
        #region コメント
        //寸法線
        //表示設定
        this.dp.Dimensions.StartShape = LineEndShapeEnum.OpenArrow;
        this.dp.Dimensions.EndShape = LineEndShapeEnum.OpenArrow;
        this.dp.Dimensions.StartSize = new SizeF(15, 15);
        this.dp.Dimensions.EndSize = new SizeF(15, 15);
        this.dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9);
        this.dp.Dimensions.Color = Color.Green;
        //単位寸法タイプ
        float offsetY = 50;             //有効幅基を抜く距離
        float offsetX = 1.5f * offsetY; //文字のシフト量
        spt = new PointF(-tt / 2, h);
        ept = new PointF(tt / 2, h);
        string text = "b";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Above, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        // In this section the "B1" dimension spans the bottom face (-75 to 75), and the two "B2"
        // dimensions span each haunch's horizontal reach of 150 on either side.
        spt = new PointF(-B / 2, -ho);                  //B1
        ept = new PointF(B / 2, -ho);                   //B1
        text = "B1";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Below, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(-B / 2 - B1, -ho);             //B2 
        ept = new PointF(-B / 2, -ho);                  //B2
        text = "B2";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Below, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(B / 2, -ho);                   //B2 
        ept = new PointF(B / 2 + B1, -ho);               //B2
        text = "B2";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Below, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        // The right-side dimensions stand at X = 3 * B = 450, which lies outside the band edge at
        // 375.
        spt = new PointF(3 * B, h1t - ho);
        ept = new PointF(3 * B, B + h1t - ho);
        text = "t";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Right, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(3 * B, -ho);
        ept = new PointF(3 * B, h1t - ho);
        text = "h3";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Right, DimTextLocationEnum.Middle,
          offsetY, offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(-tt / 2, 0);
        ept = new PointF(-tt / 2, h);
        text = "h1";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Left, DimTextLocationEnum.Middle,
          offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());
        spt = new PointF(-tt / 2, -ho);
        ept = new PointF(-tt / 2, 0);
        text = "h2";
        this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Left, DimTextLocationEnum.Middle,
          offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());
        // The label choice matches DrawBetaL: ct/cb give bar-centre distances of 75 and 95, and
        // kt/kb give cover distances of 50 and 70.
        if (Footing.UseBarCenter) {
          spt = new PointF(tt / 2, cbarbtm);
          ept = new PointF(tt / 2, h);
          text = "ct";
          this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Right, DimTextLocationEnum.Middle,
            offsetY, offsetX, LayerEnum.Dimension.ToString());
          spt = new PointF(tt / 2, -ho);
          ept = new PointF(tt / 2, cbartp);
          text = "cb";
          this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Right, DimTextLocationEnum.Middle,
            offsetY, offsetX, LayerEnum.Dimension.ToString());
        } else {
          spt = new PointF(tt / 2, h - btmcvr);
          ept = new PointF(tt / 2, h);
          text = "kt";
          this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Left, DimTextLocationEnum.Middle,
            offsetY, offsetX, LayerEnum.Dimension.ToString());
          spt = new PointF(tt / 2, -ho);
          ept = new PointF(tt / 2, -ho + tpcvr);
          text = "kb";
          this.dp.Dimensions.Add(spt, ept, text, DimLayoutEnum.Left, DimTextLocationEnum.Middle,
            offsetY, offsetX, LayerEnum.Dimension.ToString());
        }
        #endregion コメント
        //寸法値登録
        if (this.m_Table.Rows.Count == 0) {
          // Like DrawBetaL, the table gets its 13 rows only when it is empty, and m_Fg.IsDouble is
          // set to false at the same time.
          m_Fg.IsDouble = false;
          DataRow r = m_Table.NewRow();
          r["F_Item"] = "b";
          r["F_Value"] = m_Fg.b.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "h1";
          r["F_Value"] = m_Fg.h1.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "h2";
          r["F_Value"] = m_Fg.h2.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "h3";
          r["F_Value"] = m_Fg.h3.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "B1";
          r["F_Value"] = m_Fg.B1.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "B2";
          r["F_Value"] = m_Fg.B2.ToString();
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "t";
          r["F_Value"] = m_Fg.t.ToString();
          m_Table.Rows.Add(r);
          if (Footing.UseBarCenter) {
            r = m_Table.NewRow();
            r["F_Item"] = "ct(上端筋芯)";
            r["F_Value"] = m_Fg.ctString;
            m_Table.Rows.Add(r);
            r = m_Table.NewRow();
            r["F_Item"] = "cb(下端筋芯)";
            r["F_Value"] = m_Fg.cbString;
            m_Table.Rows.Add(r);
          } else {
            r = m_Table.NewRow();
            r["F_Item"] = "kt(かぶり)";
            r["F_Value"] = m_Fg.kt.ToString();
            m_Table.Rows.Add(r);
            r = m_Table.NewRow();
            r["F_Item"] = "kb(かぶり)";
            r["F_Value"] = m_Fg.kb.ToString();
            m_Table.Rows.Add(r);
          }
          r = m_Table.NewRow();
          r["F_Item"] = "主筋(上)";
          r["F_Value"] = string.Empty;
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "主筋(下)";
          r["F_Value"] = string.Empty;
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "腹筋";
          r["F_Value"] = m_Fg.MidBar;
          m_Table.Rows.Add(r);
          r = m_Table.NewRow();
          r["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
          r["F_Value"] = m_Fg.Stirrup;
          m_Table.Rows.Add(r);
          // The initialisation calls come after the last row is added, matching the order in
          // DrawBetaL.
          this.SetInit();
          this.InitializeFlag();
        }
      }
      catch (Exception ex) {
        // Only the message text reaches the caller, with "(form name.DrawBetaI)" appended to show
        // where the failure occurred.
        throw new ApplicationException(ex.Message + "(" + this.Name + ".DrawBetaI)");
      }
    }
    #endregion ベータI型フーチングの描画
  }
}
