/*
 * Builds two footing cross-section sketches on the shared drawing object dp and, the first time
 * one is drawn, fills the input table m_Table with its parameter rows. DrawBetaLi_W draws a beam
 * with a haunched cantilever on its right side only, and DrawBetaIi_W draws a symmetric beam with
 * haunched cantilevers on both sides. Each one adds outline lines, bar marks, mid-bar and stirrup
 * lines, dotted lines, a hatched symbol and labelled dimensions, all placed from local millimetre
 * constants with y = 0 on the centroid line. Footing.UseBarCenter picks ct/cb or kt/kb, both for
 * the dimensions and for the table rows. When m_Table is empty, each method seeds it, then calls
 * SetInit to copy m_Fg's values into the m_Init fields and InitializeFlag to clear the change
 * flags. Any exception is rethrown as an ApplicationException that carries the method name.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Resources;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmFooting : Form
	{
		#region ・・・ ﾒｿｯﾄﾞ ・・・
        /// <summary>
        /// Draws the one-sided section. The left face is a plain vertical from top to bottom, while
        /// the right face stops at the haunch, and a 45° haunch line leads up into a cantilever
        /// that reaches x = 3·pw = 690. The lines and dimensions added in this method read only
        /// local constants and Footing.UseBarCenter, so they look the same whatever m_Fg holds.
        /// m_Fg's values only reach the table, and only when it is empty.
        /// </summary>
        private void DrawBetaLi_W()
        {
            try
            {
                // ************************************************
                // 通常の基礎(β-l-w)
                // ************************************************
                DrawBaseLine(true);
                // 枠
                Color color = Color.DimGray;
                // color, var_Width, lineStyle and layer are reassigned section by section below,
                // and each Add picks up whatever values they hold at that moment. Moving a block
                // therefore keeps its style only if its assignments move with it.
                float var_Width = 2;
                DashStyle lineStyle = DashStyle.Solid;
                string layer = LayerEnum.Outline.ToString();
                // Sizes are in millimetres, with x = 0 on the beam's centre line and y = 0 on the
                // centroid line. With these values the beam is 230 wide (x from -115 to 115) and
                // 650 deep (y from -250 to 400), and the cantilever is 150 thick with a 150 by 150
                // haunch under it.
                float pw = 230f;		// パネル幅[mm]
                float w = 150f;			// 片持部長さ[mm]
                float wr = 150;			// イェリ長さ
                float pcwt = 400f;		// 図心位置から上端までの距離[mm]
                float pcwb = 250f;		// 図心位置から下端までの距離[mm]
                float plw = 150f;		// ﾊﾝﾁ長さ[mm]
                float pbasecover = 50f;	// 基礎かぶり[mm]
                float cover = 70f;		// かぶり[mm]
                // With the constants above, ctop = 400 - 50 - 25 = 325, cdown = -250 + 70 + 30 =
                // -150, and cmid = (325 + -150) / 2 = 87.5. These three heights place the bar rows
                // and the stirrup, and ctop and cdown are also the end marks of the ct and cb
                // dimensions.
                float ctop = pcwt - pbasecover - 25;	// 主筋の芯の高さ[mm]
                float cdown = -pcwb + cover + 30;		// 主筋の芯の高さ[mm]
                float cmid = (ctop + cdown)/2;

                // The top face runs at y = 400 from the beam's left face at x = -115 to x = 690,
                // across both beam and cantilever.
                PointF p1 = new PointF(-pw/2 , pcwt);
                PointF p2 = new PointF(3*pw , pcwt);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // The cantilever soffit sits at y = 400 - 150 = 250. It starts where the haunch
                // ends, at x = 115 + 150 = 265, and runs to the same x = 690 as the top face.
                p1 = new PointF(+pw/2 + wr , pcwt-w);
                p2 = new PointF(3*pw , pcwt-w);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // The left face is drawn full height, from y = 400 down to -250, because this
                // section has no cantilever on that side.
                p1 = new PointF(-pw/2 , pcwt);
                p2 = new PointF(-pw/2 , -pcwb);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // The right face only reaches up to y = 400 - 150 - 150 = 100, which is the foot
                // of the haunch.
                p1 = new PointF(+pw/2 , pcwt-w-plw);
                p2 = new PointF(+pw/2 , -pcwb);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                p1 = new PointF(-pw/2 , -pcwb);
                p2 = new PointF(+pw/2 , -pcwb);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // The haunch line runs from (115, 100) to (265, 250). wr and plw are both 150, so
                // it sits at 45°; changing either constant changes its slope, and the B2 and h3
                // dimensions with it.
                p1 = new PointF(+pw/2 , pcwt-w-plw);
                p2 = new PointF(+pw/2 + wr , pcwt-w);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
        
                // 主筋描画
                PointF basecenter;
                // Each bar is drawn as a solid red point mark, 16 by 16.
                PointShapeEnum shape = PointShapeEnum.Solid;
                SizeF size = new SizeF(16,16);
                color = Color.Red;
                var_Width = 2;
                // From here on, layer stays UpperMainBar for every bar mark, mid bar, stirrup,
                // dotted line and panel-symbol line in this method, including the lower and middle
                // bar rows. Only the outline above and the dimensions below use other layers.
                layer = LayerEnum.UpperMainBar.ToString();
                // Main bars sit at x = ±(pw/2 - pbasecover - 30) = ±35. They are drawn in three
                // rows: at ctop, cdown and cmid.
                basecenter = new PointF( -pw/2 + pbasecover + 30 , ctop );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( +pw/2 - pbasecover - 30 , ctop );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( -pw/2 + pbasecover + 30, cdown );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( +pw/2 - pbasecover - 30, cdown );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( -pw/2 + pbasecover + 30, cmid );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( +pw/2 - pbasecover - 30, cmid );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );



                // 腹筋描画
                color = Color.Blue;
                var_Width = 4;
                p1 = new PointF( -pw/2 + pbasecover + 15 , pcwt - pbasecover );
                p2 = new PointF( -pw/2 + pbasecover + 15 , -pcwb + cover + 10);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( +pw/2 - pbasecover - 15 , pcwt - pbasecover );
                p2 = new PointF( +pw/2 - pbasecover - 15 , -pcwb + cover + 10);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( -pw/2 + pbasecover + 15 , pcwt - pbasecover );
                p2 = new PointF( +pw/2 - pbasecover - 15 , pcwt - pbasecover );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( -pw/2 + pbasecover + 15 , pcwt - pbasecover );
                p2 = new PointF( +pw/2 - pbasecover - 15 , pcwt - pbasecover );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( -pw/2 + pbasecover + 15 , -pcwb + cover + 10);
                p2 = new PointF( +pw/2 - pbasecover - 15 , -pcwb + cover + 10);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // ｽﾀｰﾗｯﾌﾟ描画
                var_Width = 3;
                // The stirrup stays blue but is drawn 3 wide. It is a horizontal at cmid + 15 =
                // 102.5 between x = ±(115 - 50) = ±65, with two short legs running inward and down
                // to (±45, cmid - 20 = 67.5).
                p1 = new PointF( -pw/2 + pbasecover , cmid + 15 );
                p2 = new PointF( +pw/2 - pbasecover , cmid + 15 );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( -pw/2 + pbasecover , cmid + 15 );
                p2 = new PointF( -pw/2 + pbasecover + 20, cmid - 20 );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( +pw/2 - pbasecover , cmid + 15 );
                p2 = new PointF( +pw/2 - pbasecover - 20, cmid - 20 );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // 点線描画
                var_Width = 3;
                // This dotted line sits 70 above the cantilever soffit, at y = 250 + 70 = 320, and
                // runs from x = 115 - 50 = 65 out to 690. A second dotted line drops 200 from (65,
                // 320) to y = 120. Both keep the blue colour and the UpperMainBar layer.
                p1 = new PointF( pw/2 - pbasecover, pcwt - w + cover );
                p2 = new PointF( 3*pw, pcwt - w + cover );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, DashStyle.Dot, layer );
                p1 = new PointF( pw/2 - pbasecover, pcwt - w + cover );
                p2 = new PointF( pw/2 - pbasecover, pcwt - w + cover - 200);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, DashStyle.Dot, layer );

                // ﾊﾟﾈﾙ記号
                color = Color.Chocolate;
                // The panel symbol is drawn in chocolate.
                var_Width = 2;

                // Its base line is 2 wide and lies on the centroid line y = 0, from x = -365 to
                // the left face at -115, so it is 250 long.
                p1 = new PointF( -pw/2 - 250, 0 );
                p2 = new PointF( -pw/2 , 0 );
                dp.Lines.Add( p1 , p2 , string.Empty , color , var_Width , lineStyle , layer );
                var_Width = 1;
                // The first hatch stroke is 1 wide and runs from (-315, 0) down and to the left to
                // (-365, -50).
                p1 = new PointF( -pw/2 - 200, 0 );
                p2 = new PointF( -pw/2 - 250, -50 );
                dp.Lines.Add( p1 , p2 , string.Empty , color , var_Width , lineStyle , layer );
                // Each pass shifts the previous stroke 30 to the right before adding it. Counting
                // the first stroke there are six in all, with upper ends at x = -315, -285, -255,
                // -225, -195 and -165, all on the base line.
                for( int i = 0 ; i < 5 ; i ++ )
                {
                    p1 = new PointF( p1.X + 30 , p1.Y );
                    p2 = new PointF( p2.X + 30 , p2.Y );
                    dp.Lines.Add( p1 , p2 , string.Empty , color , var_Width , lineStyle , layer );
                }

                // 寸法線描画
                dp.Dimensions.StartShape = LineEndShapeEnum.Arrow;
                // Arrowheads, their size, the font and the colour are set on dp.Dimensions as a
                // whole rather than passed to each Add; DrawBetaIi_W assigns the same values.
                dp.Dimensions.EndShape   = LineEndShapeEnum.Arrow;
                dp.Dimensions.StartSize  = new SizeF( 15 , 15 );
                dp.Dimensions.EndSize    = new SizeF( 15 , 15 );
                dp.Dimensions.Font       = new Font( "ＭＳ ゴシック" , 9 );
                dp.Dimensions.Color      = Color.Green;

                // offsetX = 1.5 × 50 = 75. The h1 and h2 dimensions use 2·offsetX = 150, so they
                // sit further out than the others on the left face.
                float offsetY = 50;
                float offsetX = 1.5f * offsetY;
                DimTextLocationEnum location;
                // Text location Right is used for every dimension in this method.
                location = DimTextLocationEnum.Right;
                // B1 spans the beam's full width, from -115 to 115 along the bottom face y = -250.
                p1 = new PointF( -pw/2 , -pcwb);
                p2 = new PointF( pw/2 , -pcwb);
                string txt = "B1";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Horizontal, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                // B2 spans the haunch's horizontal run, from 115 to 265, so it shows wr = 150.
                p1 = new PointF( pw/2 , -pcwb);
                p2 = new PointF( pw/2 + wr , -pcwb);
                txt = "B2";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Horizontal, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                // t is measured at x = 690, the right end of the cantilever, from its soffit at
                // 250 to the top at 400, giving w = 150. The OppositeY layout is used for t, h3,
                // ct and cb.
                p1 = new PointF( 3*pw , pcwt-w );
                p2 = new PointF( 3*pw , pcwt );
                txt = "t";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.OppositeY, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                // h3 is the haunch height, measured from 100 to 250, so it shows plw = 150.
                p1 = new PointF( 3*pw , pcwt - w - plw );
                p2 = new PointF( 3*pw , pcwt - w );
                txt = "h3";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.OppositeY, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                // h1 and h2 split the left face at y = 0: 400 above and 250 below, which together
                // make the 650 depth.
                p1 = new PointF( -pw/2 , 0);
                p2 = new PointF( -pw/2 , pcwt );
                txt = "h1";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Vertical, location, offsetY, 2*offsetX, LayerEnum.Dimension.ToString());
                p1 = new PointF( -pw/2 , -pcwb );
                p2 = new PointF( -pw/2 , 0 );
                txt = "h2";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Vertical, location, offsetY, 2*offsetX, LayerEnum.Dimension.ToString());
                // With bar centres, the marks measure 400 - 325 = 75 down to the top bar row and
                // -150 - (-250) = 100 up to the bottom row. Otherwise the cover marks are kt = 50
                // (from 350 to 400) and kb = 70 (from -250 to -180), drawn with the Vertical
                // layout. Both sets sit on the right face, x = 115.
                if( Footing.UseBarCenter )
                {
                    p1 = new PointF( +pw/2 , ctop );
                    p2 = new PointF( +pw/2 , pcwt );
                    txt = "ct";
                    dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.OppositeY, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                    p1 = new PointF( +pw/2 , -pcwb );
                    p2 = new PointF( +pw/2 , cdown );
                    txt = "cb";
                    dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.OppositeY, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    p1 = new PointF( +pw/2 , pcwt-pbasecover );
                    p2 = new PointF( +pw/2 , pcwt );
                    txt = "kt";
                    dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Vertical, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                    p1 = new PointF( +pw/2 , -pcwb );
                    p2 = new PointF( +pw/2 , -pcwb+cover );
                    txt = "kb";
                    dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Vertical, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                // {ﾃｰﾌﾞﾙ設定}
                if ( m_Table.Rows.Count == 0 )
					//初期設定
                {
                    // This block runs only when m_Table has no rows, so a redraw after the table
                    // is filled leaves the existing rows and the change flags as they are.
                    // IsDouble is set only here.
                    m_Fg.IsDouble = true;

                    // Every row is built the same way: NewRow, then F_Item as the label and
                    // F_Value as text, then Rows.Add. The order of the Add calls is the order of
                    // the rows in the table, with the six size rows first.
                    DataRow dr = m_Table.NewRow();
                    dr["F_Item"] = "h1";
                    dr["F_Value"] = this.m_Fg.h1.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h2";
                    dr["F_Value"] = this.m_Fg.h2.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h3";
                    dr["F_Value"] = this.m_Fg.h3.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "B1";
                    dr["F_Value"] = this.m_Fg.B1.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "B2";
                    dr["F_Value"] = this.m_Fg.B2.ToString();
					m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "t";
                    dr["F_Value"] = this.m_Fg.t.ToString();
					m_Table.Rows.Add(dr);
                    // Exactly one pair of rows is added whichever branch runs, so the table ends
                    // with 12 rows. The pair matches the ct/cb or kt/kb dimensions drawn above.
                    if (Footing.UseBarCenter)
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "ct(上端筋芯)";
                        // ct and cb are taken from m_Fg's string properties, while kt and kb are
                        // formatted with ToString.
                        dr["F_Value"] = this.m_Fg.ctString;
                        m_Table.Rows.Add(dr);
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cb(下端筋芯)";
                        dr["F_Value"] = this.m_Fg.cbString;
						m_Table.Rows.Add(dr);
                    }
                    else
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kt(かぶり)";
                        dr["F_Value"] = this.m_Fg.kt.ToString();
                        m_Table.Rows.Add(dr);
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kb(かぶり)";
                        dr["F_Value"] = this.m_Fg.kb.ToString();
						m_Table.Rows.Add(dr);
                    }
                    // Both main-bar rows start with an empty value, which matches the empty
                    // m_InitUpperMainBar and m_InitLowerMainBar that SetInit sets next.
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
                    dr["F_Value"] = this.m_Fg.MidBar;
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    dr["F_Value"] = this.m_Fg.Stirrup;
					m_Table.Rows.Add(dr);

                    // SetInit snapshots m_Fg into the m_Init fields, and InitializeFlag then
                    // clears the change flags, so right after seeding no parameter is flagged as
                    // changed.
                    this.SetInit();
                    this.InitializeFlag();
                }
            }
            catch ( Exception ex )
            {
                // Only the caught exception's message is kept, with the form's Name and the method
                // name appended in brackets. For example, a message "X" becomes
                // "X(formName.DrawBetaLi_W)", which shows which drawing method failed.
                throw new System.ApplicationException( ex.Message + "(" + this.Name + ".DrawBetaLi_W)");
            }
        }
        /// <summary>
        /// Draws the two-sided section, symmetric about x = 0: the beam has a haunch on each side,
        /// and the cantilever runs out to x = ±2.5·pw = ±575. DrawBaseLine gets false here, where
        /// DrawBetaLi_W passes true. The table seeding matches DrawBetaLi_W except for an extra
        /// leading b row.
        /// </summary>
        private void DrawBetaIi_W()
        {
            try
            {
                // ************************************************
                // 通常の基礎(β-ll-w)
                // ************************************************
                this.DrawBaseLine(false);
                // 枠
                Color color = Color.DimGray;
                float var_Width = 2;
                DashStyle lineStyle = DashStyle.Solid;
                string layer = LayerEnum.Outline.ToString();
                // These are the same constants as in DrawBetaLi_W, so the beam, the haunches and
                // the bar positions are identical, and only the cantilever extent and the dotted
                // lines differ. Again ctop = 325, cdown = -150 and cmid = 87.5.
                float pw = 230f;		// パネル幅[mm]
                float w = 150f;			// 片持部長さ[mm]
                float wr = 150f; 			// イェリ長さ
                float pcwt = 400f;		// 図心位置から上端までの距離[mm]
                float pcwb = 250f;		// 図心位置から下端までの距離[mm]
                float plw = 150f;		// ﾊﾝﾁ長さ[mm]
                float pbasecover = 50f;	// 基礎かぶり[mm]
                float cover = 70f;		// かぶり[mm]
                float ctop = pcwt - pbasecover - 25;	// 主筋の芯の高さ[mm]
                float cdown = -pcwb + cover + 30;		// 主筋の芯の高さ[mm]
                float cmid = (ctop + cdown)/2;

                // The top face spans from -575 to 575 at y = 400.
                PointF p1 = new PointF(-2.5f*pw , pcwt);
                PointF p2 = new PointF(+2.5f*pw , pcwt);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // The soffits at y = 250 stop at the haunch ends, x = ∓(115 + 150) = ∓265, and the
                // haunch lines fill the gap between them.
                p1 = new PointF(-2.5f*pw , pcwt-w);
                p2 = new PointF(-pw/2-wr , pcwt-w);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                p1 = new PointF(+pw/2+wr , pcwt-w);
                p2 = new PointF(+2.5f*pw , pcwt-w);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // Both beam faces run from the bottom at y = -250 up to the haunch foot at y =
                // 100, so neither face reaches the top.
                p1 = new PointF(-pw/2 , -pcwb);
                p2 = new PointF(-pw/2 , pcwt-w-plw);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                p1 = new PointF(+pw/2 , -pcwb);
                p2 = new PointF(+pw/2 , pcwt-w-plw);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                p1 = new PointF(-pw/2 , -pcwb);
                p2 = new PointF(+pw/2 , -pcwb);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // The two haunch lines run from (∓265, 250) down to (∓115, 100), each at 45°
                // because wr equals plw.
                p1 = new PointF(-pw/2-wr , pcwt-w);
                p2 = new PointF(-pw/2 , pcwt-w-plw);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                p1 = new PointF(+pw/2+wr , pcwt-w);
                p2 = new PointF(+pw/2 , pcwt-w-plw);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
        
                // 主筋描画
                PointF basecenter;
                PointShapeEnum shape = PointShapeEnum.Solid;
                SizeF size = new SizeF(16,16);
                color = Color.Red;
                var_Width = 2;
                layer = LayerEnum.UpperMainBar.ToString();
                // Bar marks, mid bars and the stirrup repeat DrawBetaLi_W exactly: marks at x =
                // ±35 on rows 325, -150 and 87.5, all on the UpperMainBar layer.
                basecenter = new PointF( -pw/2 + pbasecover + 30 , ctop );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( +pw/2 - pbasecover - 30 , ctop );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( -pw/2 + pbasecover + 30, cdown );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( +pw/2 - pbasecover - 30, cdown );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( -pw/2 + pbasecover + 30, cmid );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );
                basecenter = new PointF( +pw/2 - pbasecover - 30, cmid );
                    dp.Points.Add( basecenter ,string.Empty, shape , size, color, var_Width, lineStyle , layer );

                // 腹筋描画
                color = Color.Blue;
                var_Width = 4;
                // The mid-bar rectangle is again at x = ±50, from y = 350 down to -170.
                p1 = new PointF( -pw/2 + pbasecover + 15 , pcwt - pbasecover );
                p2 = new PointF( -pw/2 + pbasecover + 15 , -pcwb + cover + 10);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( +pw/2 - pbasecover - 15 , pcwt - pbasecover );
                p2 = new PointF( +pw/2 - pbasecover - 15 , -pcwb + cover + 10);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( -pw/2 + pbasecover + 15 , pcwt - pbasecover );
                p2 = new PointF( +pw/2 - pbasecover - 15 , pcwt - pbasecover );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( -pw/2 + pbasecover + 15 , pcwt - pbasecover );
                p2 = new PointF( +pw/2 - pbasecover - 15 , pcwt - pbasecover );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( -pw/2 + pbasecover + 15 , -pcwb + cover + 10);
                p2 = new PointF( +pw/2 - pbasecover - 15 , -pcwb + cover + 10);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // ｽﾀｰﾗｯﾌﾟ描画
                var_Width = 3;
                // The stirrup is again at y = 102.5 between ±65, with legs down to (±45, 67.5).
                p1 = new PointF( -pw/2 + pbasecover , cmid + 15 );
                p2 = new PointF( +pw/2 - pbasecover , cmid + 15 );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( -pw/2 + pbasecover , cmid + 15 );
                p2 = new PointF( -pw/2 + pbasecover + 20, cmid - 20 );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );
                p1 = new PointF( +pw/2 - pbasecover , cmid + 15 );
                p2 = new PointF( +pw/2 - pbasecover - 20, cmid - 20 );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, lineStyle, layer );

                // 点線描画
                var_Width = 3;
                // The first dotted line runs the whole top width at y = 320, 70 above the soffits;
                // there is no drop line here as in the one-sided sketch.
                p1 = new PointF( -2.5f*pw , pcwt - w + cover );
                p2 = new PointF( 2.5f*pw , pcwt - w + cover );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, DashStyle.Dot, layer );
                float offset = ( cover + 10 ) * (float)Math.Tan( 22.5 * Math.PI / 180 );
                // 0.707 approximates 1/√2, so offset2 ≈ 56.6 moves the haunch foot (∓115, 100) a
                // distance of 80 along the haunch's 45° normal, to (∓58.4, 156.6).
                float offset2 = 0.707f * ( cover + 10 );
                // The second dotted path sits 80 above the soffit, at y = 330. It begins at x =
                // -2·pw = -460 and ends at the mitred corner x = -231.9.
                p1 = new PointF( -2.0f*pw , pcwt - w + cover + 10 );
                p2 = new PointF( -pw/2 - wr + offset , pcwt - w + cover + 10 );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, DashStyle.Dot, layer );
                // This segment runs parallel to the left haunch at a distance of 80. Both of its
                // end points satisfy x + y ≈ 98, while the haunch line satisfies x + y = -15, and
                // (98 + 15) / √2 ≈ 80.
                p1 = new PointF( -pw/2 - wr + offset , pcwt - w + cover + 10 );
                p2 = new PointF( -pw/2 + offset2 , pcwt - w - plw + offset2);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, DashStyle.Dot, layer );
                // A horizontal link across the beam at y = 156.6, between x = ±58.4.
                p1 = new PointF( -pw/2 + offset2 , pcwt - w - plw + offset2);
                p2 = new PointF( pw/2 - offset2 , pcwt - w - plw + offset2);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, DashStyle.Dot, layer );
                // The mirror of the left diagonal, rising to (231.9, 330).
                p1 = new PointF( pw/2 - offset2 , pcwt - w - plw + offset2);
                p2 = new PointF( pw/2 + wr - offset , pcwt - w + cover + 10 );
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, DashStyle.Dot, layer );
                // The last segment runs to x = 575, the end of the top face.
                p1 = new PointF( pw/2 + wr - offset , pcwt - w + cover + 10 );
                p2 = new PointF( 2.5f*pw , pcwt - w + cover + 10);
                dp.Lines.Add( p1, p2, string.Empty, color, var_Width, DashStyle.Dot, layer );

                // 寸法線描画
                this.dp.Dimensions.StartShape = LineEndShapeEnum.Arrow;
                this.dp.Dimensions.EndShape = LineEndShapeEnum.Arrow;
                this.dp.Dimensions.StartSize = new SizeF(15f, 15f);
                this.dp.Dimensions.EndSize = new SizeF(15f, 15f);
                this.dp.Dimensions.Font = new Font("ＭＳ ゴシック", 9f);
                this.dp.Dimensions.Color = Color.Green;

                float offsetY = 50;
                float offsetX = 1.5f * offsetY;
                DimTextLocationEnum location;
                // Only B1 uses the Upper location. location is switched to Right before B2 and
                // stays Right for every later dimension, the vertical ones included.
                location = DimTextLocationEnum.Upper;
                p1 = new PointF( -pw/2 , -pcwb);
                p2 = new PointF( +pw/2 , -pcwb);
                string txt = "B1";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Horizontal, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                location = DimTextLocationEnum.Right;
                // B2 is added once per haunch, from -265 to -115 and from 115 to 265. Both are
                // labelled B2 because both haunches use the same wr.
                p1 = new PointF( -pw/2 - wr, -pcwb);
                p2 = new PointF( -pw/2 , -pcwb);
                txt = "B2";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Horizontal, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                p1 = new PointF( +pw/2 , -pcwb);
                p2 = new PointF( +pw/2 + wr , -pcwb);
                txt = "B2";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Horizontal, location, offsetY, offsetX, LayerEnum.Dimension.ToString());

                // t and h3 are measured at x = 3·pw = 690, 115 past the cantilever's right end at
                // 575, and show the same 150 and 150 as in the one-sided sketch.
                p1 = new PointF( 3*pw , pcwt-w );
                p2 = new PointF( 3*pw , pcwt );
                txt = "t";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.OppositeY, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                p1 = new PointF( 3*pw , pcwt - w - plw );
                p2 = new PointF( 3*pw , pcwt - w );
                txt = "h3";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.OppositeY, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                p1 = new PointF( -pw/2 , 0);
                p2 = new PointF( -pw/2 , pcwt );
                txt = "h1";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Vertical, location, offsetY, 2*offsetX, LayerEnum.Dimension.ToString());
                p1 = new PointF( -pw/2 , -pcwb );
                p2 = new PointF( -pw/2 , 0 );
                txt = "h2";
                dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Vertical, location, offsetY, 2*offsetX, LayerEnum.Dimension.ToString());
                // The ct/cb or kt/kb choice and values are the same as in DrawBetaLi_W, placed on
                // the right beam face at x = 115.
                if( Footing.UseBarCenter )
                {
                    p1 = new PointF( +pw/2 , ctop );
                    p2 = new PointF( +pw/2 , pcwt );
                    txt = "ct";
                    dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.OppositeY, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                    p1 = new PointF( +pw/2 , -pcwb );
                    p2 = new PointF( +pw/2 , cdown );
                    txt = "cb";
                    dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.OppositeY, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    p1 = new PointF( +pw/2 , pcwt-pbasecover );
                    p2 = new PointF( +pw/2 , pcwt );
                    txt = "kt";
                    dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Vertical, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                    p1 = new PointF( +pw/2 , -pcwb );
                    p2 = new PointF( +pw/2 , -pcwb+cover );
                    txt = "kb";
                    dp.Dimensions.Add(p1, p2, txt, DimLayoutEnum.Vertical, location, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                // {ﾃｰﾌﾞﾙ設定}
                if ( m_Table.Rows.Count == 0 )
					//初期設定
                {
                    // As in DrawBetaLi_W, this block runs only while m_Table is empty.
                    m_Fg.IsDouble = true;

                    // The b row comes first here, so this table holds 13 rows where the one-sided
                    // one holds 12. Every later row therefore sits one position further down than
                    // in DrawBetaLi_W's table.
                    DataRow dr = m_Table.NewRow();
                    dr["F_Item"] = "b";
                    dr["F_Value"] = this.m_Fg.b.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h1";
                    dr["F_Value"] = this.m_Fg.h1.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h2";
                    dr["F_Value"] = this.m_Fg.h2.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "h3";
                    dr["F_Value"] = this.m_Fg.h3.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "B1";
                    dr["F_Value"] = this.m_Fg.B1.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "B2";
                    dr["F_Value"] = this.m_Fg.B2.ToString();
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "t";
                    dr["F_Value"] = this.m_Fg.t.ToString();
                    m_Table.Rows.Add(dr);
                    if (Footing.UseBarCenter)
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "ct(上端筋芯)";
                        dr["F_Value"] = this.m_Fg.ctString;
                        m_Table.Rows.Add(dr);
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "cb(下端筋芯)";
                        dr["F_Value"] = this.m_Fg.cbString;
                        m_Table.Rows.Add(dr);
                    }
                    else
                    {
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kt(かぶり)";
                        dr["F_Value"] = this.m_Fg.kt.ToString();
                        m_Table.Rows.Add(dr);
                        dr = m_Table.NewRow();
                        dr["F_Item"] = "kb(かぶり)";
                        dr["F_Value"] = this.m_Fg.kb.ToString();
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
                    dr["F_Value"] = this.m_Fg.MidBar;
                    m_Table.Rows.Add(dr);
                    dr = m_Table.NewRow();
                    dr["F_Item"] = "ｽﾀｰﾗｯﾌﾟ";
                    dr["F_Value"] = this.m_Fg.Stirrup;
                    m_Table.Rows.Add(dr);

                    // The same snapshot-then-clear order as in DrawBetaLi_W.
                    this.SetInit();
                    this.InitializeFlag();
                }
            }
            catch ( Exception ex )
            {
                // The same rethrow as in DrawBetaLi_W, tagged with DrawBetaIi_W.
                throw new System.ApplicationException( ex.Message + "(" + this.Name + ".DrawBetaIi_W)");
            }
        }
        /// <summary>
        /// Copies m_Fg's current values into the m_Init string fields, formatting numbers with
        /// ToString. It also covers values that neither seeded table shows, such as dh, Bs, the
        /// start and increment values, cl, kl, the base and transmit bars and the bar lengths.
        /// m_InitB and both main-bar snapshots are set to empty strings rather than read from m_Fg.
        /// </summary>
        private void SetInit()
        {
            m_Initb = m_Fg.b.ToString();
            m_Inith1 = m_Fg.h1.ToString();
            m_Inith2 = m_Fg.h2.ToString();
            m_Inith3 = m_Fg.h3.ToString();
            m_Initdh = m_Fg.dh.ToString();
            m_InitB1 = m_Fg.B1.ToString();
            m_InitB2 = m_Fg.B2.ToString();
            m_InitBs = m_Fg.Bs.ToString();
            m_InitBStart = m_Fg.BStart.ToString();
            m_InitBuStart = m_Fg.BuStart.ToString();
            m_InitBIncrement = m_Fg.BIncrement.ToString();
            m_InitBuIncrement = m_Fg.BuIncrement.ToString();
            m_InitB = string.Empty;
            m_Initt = m_Fg.t.ToString();
            m_InitDeltaS = m_Fg.DeltaS.ToString();
            // As in the table rows, ct and cb come from string properties and the other values go
            // through ToString, so each snapshot matches the text that the corresponding seeded
            // row holds.
            m_Initct = m_Fg.ctString;
            m_Initcb = m_Fg.cbString;
            m_Initcl = m_Fg.cl.ToString();
            m_Initkt = m_Fg.kt.ToString();
            m_Initkb = m_Fg.kb.ToString();
            m_Initkl = m_Fg.kl.ToString();
            m_InitUpperMainBar = string.Empty;
            m_InitLowerMainBar = string.Empty;
            m_InitMidBar = m_Fg.MidBar;
            m_InitStirrup = m_Fg.Stirrup;
            m_InitBaseBar = m_Fg.BaseBar;
            m_InitTransmitBar = m_Fg.TransmitBar;
            m_InitStirrupLength = m_Fg.StirrupLength.ToString();
            m_InitBaseBarLength = m_Fg.BaseBarLength.ToString();
        }
        /// <summary>
        /// Sets the type, shape, code and cantilever flags and one flag per parameter to false.
        /// Both seeding blocks call it right after SetInit.
        /// </summary>
        private void InitializeFlag()
        {
            m_TypeChanged = false;
            m_ShapeChanged = false;
            m_CodeChanged = false;
            m_IsCantiChanged = false;
            m_bChanged = false;
            m_h1Changed = false;
            m_h2Changed = false;
            m_h3Changed = false;
            m_dhChanged = false;
            m_B1Changed = false;
            m_B2Changed = false;
            m_BsChanged = false;
            m_BChanged = false;
            m_BStartChanged = false;
            m_BuStartChanged = false;
            m_BIncrementChanged = false;
            m_BuIncrementChanged = false;
            m_BChanged = false;
            m_tChanged = false;
            m_DeltaSChanged = false;
            m_ctChanged = false;
            m_cbChanged = false;
            m_clChanged = false;
            m_ktChanged = false;
            m_kbChanged = false;
            m_klChanged = false;
            m_UpperMainBarChanged = false;
            m_LowerMainBarChanged = false;
            m_MidBarChanged = false;
            m_StirrupChanged = false;
            m_TransmitBarChanged = false;
            m_BaseBarChanged = false;
            m_StirrupLengthChanged = false;
            m_BaseBarLengthChanged = false;
        }
		#endregion
	}
}
