/*
 * Draws the detailed vent-hole check section of the results form onto a Graphics surface, one vent
 * hole per call. For each vent hole in m_VentHoleList it prints the text returned by
 * m_Fd.Check4GoVentHole. It then draws up to three reference tables read from m_St: long-term main
 * bars, short-term main bars and Rgk values. In each table it boxes the cell selected by the vent
 * hole's Parameter strings. Progress across calls is kept in m_ProcIndex and m_Break, and any NG
 * result adds a single notice to m_Sb. Two GetBaseLines overloads collect lines from
 * m_Dp.BaseLines that cross a footing or a given line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using SYRALIO;

namespace FootingDesigner
{
    public partial class frmResult : Form
    {
        /// <summary>
        /// Each call draws at most one vent hole, starting at m_ProcIndex. If more vent holes
        /// remain, it sets m_Break and returns, so the caller must call again, and that later call
        /// skips the heading and resumes at the saved index. When m_Break comes back false, the
        /// section is finished.
        /// </summary>
        private void OutputCheck4GoVentHole(Graphics g)
        {
            // The three tables are declared outside the try so the finally block can dispose
            // whichever ones this call filled, including on the early returns.
            DataTable dt = null;
            DataTable dtShort = null;
            DataTable dtRgk = null;

            try
            {
                // x is the left margin and y the running baseline. y is advanced by pitch before
                // each text line, so successive lines sit 6 units apart.
                float x = 10;
                float y = 15;
                float pitch = 6;
                Font font = new Font("ＭＳ ゴシック", 9);
                SolidBrush brushB = new SolidBrush(Color.Black);
                SolidBrush brushR = new SolidBrush(Color.Red);
                Pen pen = new Pen(Color.Black, 0.2f);
                string cStr = string.Empty;

                //------------------------------------------------------------------
                //	初回のみ見出しを描画
                //------------------------------------------------------------------
                if (m_Break == false)
                {
                    // The heading is drawn only when m_Break is false, that is, on a call that is
                    // not resuming after an earlier call stopped partway through the list.
                    cStr = "【人通口の詳細検定】";
                    g.DrawString(cStr, font, brushB, new PointF(x, y));
                    y += pitch;
                    cStr = "ｽﾊﾟﾝ表を使用して人通口配筋の検討を行う。";
                    g.DrawString(cStr, font, brushB, new PointF(x, y));
                    y += pitch;
                    // The base dimension printed is twice m_Fd.GridPitch; for example, a GridPitch
                    // of 910 prints 1820.
                    cStr = "  建設地域:" + m_Fd.BuildRegion + "  積雪仕様:" + m_Fd.SnowSpec + "  基準寸法:" + (2 * m_Fd.GridPitch).ToString() + "  建物仕様:" + m_Fd.BuildSpec;
                    g.DrawString(cStr, font, brushB, new PointF(x, y));
                }

                //------------------------------------------------------------------
                //	人通口が無いときは終了
                //------------------------------------------------------------------
                if (m_VentHoleList.Count == 0) 
                {
                    // With no vent holes, the break flag is cleared so the caller does not call
                    // again; only the heading, if it was drawn, stays on the page.
                    m_Break = false;
                    return;
                }

                //------------------------------------------------------------------
                //	人通口の描画
                //------------------------------------------------------------------
                float sPitch = 4;

                // The body runs at most once per call: after a non-final vent hole it saves the
                // next index and returns, and after the final one the loop ends. If m_ProcIndex is
                // already at or past the count, nothing is drawn and m_Break is cleared below.
                for (int i = m_ProcIndex; i < m_VentHoleList.Count; i++)
                {
                    // Result text uses an 8-point font; the tables further down switch to 7 point.
                    font = new Font("ＭＳ ゴシック", 8);
                    VentHole vh = m_VentHoleList[i];

                    // The check text is split on carriage returns and each piece has its line
                    // feeds removed. Text separated by "\r\n" therefore yields one drawn line per
                    // line, while text separated only by "\n" would be drawn as a single line.
                    string[] lines = m_Fd.Check4GoVentHole(m_St, vh).Split('\r');
                    for (int j = 0; j < lines.Length; j++)
                    {
                        // y moves down before drawing, so the first result line sits one pitch
                        // below the heading, or at 21 when resuming with y still at 15.
                        y += pitch;
                        cStr = lines[j];
                        cStr = cStr.Replace("\n", "");

                        // Any line containing "NG" anywhere in it is drawn in red.
                        if (cStr.IndexOf("NG") != -1)
                        {
                            g.DrawString(cStr, font, brushR, new PointF(x, y));

                            string matchStr = "・人通口の検討でNGが出ています。\r\n";

                            // The notice is appended to the shared m_Sb only when its exact text
                            // is not already there, so it appears once however many lines or vent
                            // holes report NG.
                            if (m_Sb.ToString().IndexOf(matchStr) == -1 )
                                m_Sb.Append(matchStr);
                        }
                        else
                        {
                            g.DrawString(cStr, font, brushB, new PointF(x, y));
                        }
                    }

                    //長期荷重時の主筋量の枠
                    font = new Font("ＭＳ ゴシック", 7);
                    // Long-term table layout: a caption, a two-row header, then one row per
                    // span-table record. sPitch (4) is the row height used by all three tables.
                    cStr = "長期荷重時の主筋量  ※①1-D13   ②2-D13   ③1-D13,1-D16   ④2-D16   ⑤1-D16,1-D19   ⑥2-D19";
                    g.DrawString(cStr, font, brushB, new PointF(15, y));
                    y += pitch/2;
                    // The header occupies y to y + 2 * sPitch, so top starts on the first data row
                    // and is later shifted down to the highlighted row.
                    float top = y + (2 * sPitch);
                    g.DrawLine(pen, new PointF(15, y), new PointF(180, y));
                    // The middle header line starts at 45, so the location and span cells span
                    // both header rows while the λ heading sits above the nine value columns.
                    g.DrawLine(pen, new PointF(45, y + sPitch), new PointF(180, y + sPitch));
                    g.DrawLine(pen, new PointF(15, y + 2 * sPitch), new PointF(180, y + 2 * sPitch));

                    // Lines at 15, 30 and 45 bound the location and span columns. From 45 to 180,
                    // a line every 15 units bounds nine λ columns; the inner ones are drawn only
                    // in the lower header row.
                    g.DrawLine(pen, new PointF(15, y), new PointF(15, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(30, y), new PointF(30, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(45, y), new PointF(45, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(60, y + sPitch), new PointF(60, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(75, y + sPitch), new PointF(75, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(90, y + sPitch), new PointF(90, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(105, y + sPitch), new PointF(105, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(120, y + sPitch), new PointF(120, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(135, y + sPitch), new PointF(135, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(150, y + sPitch), new PointF(150, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(165, y + sPitch), new PointF(165, y + 2 * sPitch));
                    g.DrawLine(pen, new PointF(180, y), new PointF(180, y + 2 * sPitch));

                    cStr = "部  位";
                    // Labels are placed a quarter row (1 unit) below the row's top so they sit
                    // inside their cell.
                    g.DrawString(cStr, font, brushB, new PointF(19, y + sPitch / 4));
                    cStr = "ｽﾊﾟﾝ";
                    g.DrawString(cStr, font, brushB, new PointF(35, y + sPitch / 4));
                    cStr = "単位負担面積λ(m2/m)";
                    g.DrawString(cStr, font, brushB, new PointF(100, y + sPitch / 4));
                    y += sPitch;
                    cStr = "Lg(mm)";
                    g.DrawString(cStr, font, brushB, new PointF(34, y + sPitch / 4));
                    // These nine λ headings line up, in order, with the F_10 through F_26 fields
                    // drawn in the same columns for each record.
                    cStr = "1.0";
                    g.DrawString(cStr, font, brushB, new PointF(50, y + sPitch / 4));
                    cStr = "1.2";
                    g.DrawString(cStr, font, brushB, new PointF(65, y + sPitch / 4));
                    cStr = "1.4";
                    g.DrawString(cStr, font, brushB, new PointF(80, y + sPitch / 4));
                    cStr = "1.6";
                    g.DrawString(cStr, font, brushB, new PointF(95, y + sPitch / 4));
                    cStr = "1.8";
                    g.DrawString(cStr, font, brushB, new PointF(110, y + sPitch / 4));
                    cStr = "2.0";
                    g.DrawString(cStr, font, brushB, new PointF(125, y + sPitch / 4));
                    cStr = "2.2";
                    g.DrawString(cStr, font, brushB, new PointF(140, y + sPitch / 4));
                    cStr = "2.4";
                    g.DrawString(cStr, font, brushB, new PointF(155, y + sPitch / 4));
                    cStr = "2.6";
                    g.DrawString(cStr, font, brushB, new PointF(170, y + sPitch / 4));

                    // xLocation holds the previous record's location, so a location is printed
                    // only on the first row of a run of equal values.
                    string xLocation = string.Empty;

                    //スパン表の長期主筋を参照する
                    dt = m_St.GetBeamLongTable(vh.h1, vh.h2, vh.Footing.SpanTableLocation, true);
                    // The empty filter selects every current row; sorting by location and then
                    // span keeps each location's rows together for the run check below.
                    DataRow[] dr = dt.Select(string.Empty, "F_Location, F_Span", DataViewRowState.CurrentRows);

                    for (int j = 0; j < dr.Length; j++)
                    {
                        DataRow row = dr[j];
                        string Location = row["F_Location"].ToString();
                        string Span = row["F_Span"].ToString();
                        string d10 = row["F_10"].ToString();
                        string d12 = row["F_12"].ToString();
                        string d14 = row["F_14"].ToString();
                        string d16 = row["F_16"].ToString();
                        string d18 = row["F_18"].ToString();
                        string d20 = row["F_20"].ToString();
                        string d22 = row["F_22"].ToString();
                        string d24 = row["F_24"].ToString();
                        string d26 = row["F_26"].ToString();

                        // Each record adds one row below the header, and its lines are drawn from
                        // y to y + sPitch.
                        y += sPitch;

                        // The full-width bottom line from 15 is drawn only after the sixth record
                        // and the last one. Other rows start the line at 30, leaving the location
                        // cell open so that those rows share one location cell.
                        if (j == 5 || j == (dr.Length - 1))
                            g.DrawLine(pen, new PointF(15, y + sPitch), new PointF(180, y + sPitch));
                        else
                            g.DrawLine(pen, new PointF(30, y + sPitch), new PointF(180, y + sPitch));

                        g.DrawLine(pen, new PointF(15, y), new PointF(15, y + sPitch));
                        g.DrawLine(pen, new PointF(30, y), new PointF(30, y + sPitch));
                        g.DrawLine(pen, new PointF(45, y), new PointF(45, y + sPitch));
                        g.DrawLine(pen, new PointF(60, y), new PointF(60, y + sPitch));
                        g.DrawLine(pen, new PointF(75, y), new PointF(75, y + sPitch));
                        g.DrawLine(pen, new PointF(90, y), new PointF(90, y + sPitch));
                        g.DrawLine(pen, new PointF(105, y), new PointF(105, y + sPitch));
                        g.DrawLine(pen, new PointF(120, y), new PointF(120, y + sPitch));
                        g.DrawLine(pen, new PointF(135, y), new PointF(135, y + sPitch));
                        g.DrawLine(pen, new PointF(150, y), new PointF(150, y + sPitch));
                        g.DrawLine(pen, new PointF(165, y), new PointF(165, y + sPitch));
                        g.DrawLine(pen, new PointF(180, y), new PointF(180, y + sPitch));

                        // Comparing with the previous record's location prints the location text
                        // only where it changes.
                        if (Location != xLocation)
                        {
                            cStr = Location;
                            g.DrawString(cStr, font, brushB, new PointF(19, y + sPitch / 4));
                        }


                        cStr = Span;
                        g.DrawString(cStr, font, brushB, new PointF(35, y + sPitch / 4));
                        cStr = d10;
                        // Each value is centred in its 15-wide column: the column's left edge plus
                        // 7.5 minus half the measured width. For example, a string 5 units wide in
                        // the column starting at 45 is drawn at 47.5.
                        SizeF sz = g.MeasureString(cStr, font);
                        g.DrawString(cStr, font, brushB, new PointF(45 + 7.5f - sz.Width / 2, y + sPitch / 4));
                        cStr = d12;
                        sz = g.MeasureString(cStr, font);
                        g.DrawString(cStr, font, brushB, new PointF(60 + 7.5f - sz.Width / 2, y + sPitch / 4));
                        cStr = d14;
                        sz = g.MeasureString(cStr, font);
                        g.DrawString(cStr, font, brushB, new PointF(75 + 7.5f - sz.Width / 2, y + sPitch / 4));
                        cStr = d16;
                        sz = g.MeasureString(cStr, font);
                        g.DrawString(cStr, font, brushB, new PointF(90 + 7.5f - sz.Width / 2, y + sPitch / 4));
                        cStr = d18;
                        sz = g.MeasureString(cStr, font);
                        g.DrawString(cStr, font, brushB, new PointF(105 + 7.5f - sz.Width / 2, y + sPitch / 4));
                        cStr = d20;
                        sz = g.MeasureString(cStr, font);
                        g.DrawString(cStr, font, brushB, new PointF(120 + 7.5f - sz.Width / 2, y + sPitch / 4));
                        cStr = d22;
                        sz = g.MeasureString(cStr, font);
                        g.DrawString(cStr, font, brushB, new PointF(135 + 7.5f - sz.Width / 2, y + sPitch / 4));
                        cStr = d24;
                        sz = g.MeasureString(cStr, font);
                        g.DrawString(cStr, font, brushB, new PointF(150 + 7.5f - sz.Width / 2, y + sPitch / 4));
                        cStr = d26;
                        sz = g.MeasureString(cStr, font);
                        g.DrawString(cStr, font, brushB, new PointF(165 + 7.5f - sz.Width / 2, y + sPitch / 4));

                        // Saved for the comparison on the next record.
                        xLocation = Location;
                    }

                    //x範囲のハイライト表示
                    string h1 = vh.Parameter[2];
                    // Parameter[2] sets the highlighted row and Parameter[3] the column. h1 moves
                    // top down by 0 to 5 rows, so only the first six data rows can be boxed; an
                    // unmatched h1 leaves top on the first data row.
                    string h2 = vh.Parameter[3];

                    if (h1 == "1820" || h1 == "2000")       //1820or2000
                        top = top + 0;
                    else if (h1 == "2730" || h1 == "3000")  //2730or3000
                        top = top + (1 * sPitch);
                    else if (h1 == "3640" || h1 == "4000")  //3640or4000
                        top = top + (2 * sPitch);
                    else if (h1 == "4550" || h1 == "5000")  //4550or5000
                        top = top + (3 * sPitch);
                    else if (h1 == "5460" || h1 == "6000")  //5460or6000
                        top = top + (4 * sPitch);
                    else if (h1 == "6370" || h1 == "7000")  //6370or7000
                        top = top + (5 * sPitch);

                    // h2 selects the column. The box's left edge is 15 + offset + 1, one unit
                    // inside the column; it is 13 wide and sPitch - 1 high, with a half-unit top
                    // inset. For example, h1 "2730" with h2 "1.4" gives top one row down and a box
                    // at x 76, inside the column that starts at 75. An unmatched h2 draws no box.
                    if (h2 == "1" || h2 == "1.0") //1
                        g.DrawRectangle(pen, 15 + 30 + 1.0f, top + .5f, 13, sPitch - 1);
                    else if (h2 == "1.2")   //1.2
                        g.DrawRectangle(pen, 15 + 45 + 1.0f, top + .5f, 13, sPitch - 1);
                    else if (h2 == "1.4")   //1.4
                        g.DrawRectangle(pen, 15 + 60 + 1.0f, top + .5f, 13, sPitch - 1);
                    else if (h2 == "1.6")   //1.6
                        g.DrawRectangle(pen, 15 + 75 + 1.0f, top + .5f, 13, sPitch - 1);
                    else if (h2 == "1.8")   //1.8
                        g.DrawRectangle(pen, 15 + 90 + 1.0f, top + .5f, 13, sPitch - 1);
                    else if (h2 == "2" || h2 == "2.0")   //2
                        g.DrawRectangle(pen, 15 + 105 + 1.0f, top + .5f, 13, sPitch - 1);
                    else if (h2 == "2.2")   //2.2
                        g.DrawRectangle(pen, 15 + 120 + 1.0f, top + .5f, 13, sPitch - 1);
                    else if (h2 == "2.4")   //2.4
                        g.DrawRectangle(pen, 15 + 135 + 1.0f, top + .5f, 13, sPitch - 1);
                    else if (h2 == "2.6")   //2.6
                        g.DrawRectangle(pen, 15 + 150 + 1.0f, top + .5f, 13, sPitch - 1);

                    //短期水平荷重時の主筋量の枠
                    //----------------------------------------------------------------------
                    //	短期表
                    //----------------------------------------------------------------------
                    if (vh.MainBarShort != string.Empty) 
                    {
                        // The short-term table is drawn only when the vent hole has a non-empty
                        // MainBarShort; it starts 1.5 pitch below the current y.
                        y += 1.5f * pitch;
                        cStr = "短期水平荷重時の主筋量  ※①1-D13   ②2-D13   ③1-D13,1-D16   ④2-D16   ⑤1-D16,1-D19   ⑥2-D19";
                        g.DrawString(cStr, font, brushB, new PointF(15, y));
                        y += pitch / 2;
                        // top is reset to this table's first data row, two header rows below the
                        // caption line.
                        top = y + (2 * sPitch);
                        g.DrawLine(pen, new PointF(15, y), new PointF(135, y));
                        // The middle header line starts at 75, so the first three header cells
                        // span both rows and the Lw heading covers the three length columns below
                        // it.
                        g.DrawLine(pen, new PointF(75, y + sPitch), new PointF(135, y + sPitch));
                        g.DrawLine(pen, new PointF(15, y + 2 * sPitch), new PointF(135, y + 2 * sPitch));

                        g.DrawLine(pen, new PointF(15, y), new PointF(15, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(35, y), new PointF(35, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(55, y), new PointF(55, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(75, y), new PointF(75, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(95, y + sPitch), new PointF(95, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(115, y + sPitch), new PointF(115, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(135, y), new PointF(135, y + 2 * sPitch));

                        cStr = "告示表三";
                        g.DrawString(cStr, font, brushB, new PointF(20, y + sPitch / 4));
                        cStr = "接合部倍率";
                        g.DrawString(cStr, font, brushB, new PointF(39, y + sPitch / 4));
                        cStr = "引抜力";
                        g.DrawString(cStr, font, brushB, new PointF(61, y + sPitch / 4));
                        cStr = "耐力壁長さLw(mm)";
                        g.DrawString(cStr, font, brushB, new PointF(95, y + sPitch / 4));
                        y += sPitch;
                        cStr = "Nc(kN)";
                        g.DrawString(cStr, font, brushB, new PointF(61, y + sPitch / 4));
                        cStr = "910";
                        g.DrawString(cStr, font, brushB, new PointF(83, y + sPitch / 4));
                        cStr = "1365";
                        g.DrawString(cStr, font, brushB, new PointF(102, y + sPitch / 4));
                        cStr = "1820";
                        g.DrawString(cStr, font, brushB, new PointF(122, y + sPitch / 4));

                        //スパン表の短期主筋を参照する
                        dtShort = m_St.GetBeamShortTable(vh.h1, vh.h2, true);
                        // Rows are ordered by F_N. F_N and F_Nc are converted to float and
                        // formatted with two and one decimals, so 2.5 becomes "2.50" and "2.5"; a
                        // DBNull value makes Convert.ToSingle throw, which the catch below
                        // rewraps.
                        dr = dtShort.Select(string.Empty, "F_N", DataViewRowState.CurrentRows);

                        for (int j = 0; j < dr.Length; j++)
                        {

                            DataRow row = dr[j];
                            string Kokuji = row["F_Kokuji"].ToString();
                            string N = Convert.ToSingle(row["F_N"]).ToString("0.00");
                            string Nc = Convert.ToSingle(row["F_Nc"]).ToString("0.0");
                            string d910 = row["F_0910"].ToString();
                            string d1365 = row["F_1365"].ToString();
                            string d1820 = row["F_1820"].ToString();

                            y += sPitch;

                            // Every short-term row draws its own full-width bottom line, with no
                            // merged cells as in the long-term table.
                            g.DrawLine(pen, new PointF(15, y + sPitch), new PointF(135, y + sPitch));
                            g.DrawLine(pen, new PointF(15, y), new PointF(15, y + sPitch));
                            g.DrawLine(pen, new PointF(35, y), new PointF(35, y + sPitch));
                            g.DrawLine(pen, new PointF(55, y), new PointF(55, y + sPitch));
                            g.DrawLine(pen, new PointF(75, y), new PointF(75, y + sPitch));
                            g.DrawLine(pen, new PointF(95, y), new PointF(95, y + sPitch));
                            g.DrawLine(pen, new PointF(115, y), new PointF(115, y + sPitch));
                            g.DrawLine(pen, new PointF(135, y), new PointF(135, y + sPitch));

                            cStr = Kokuji;
                            g.DrawString(cStr, font, brushB, new PointF(24, y + sPitch / 4));
                            cStr = N;
                            g.DrawString(cStr, font, brushB, new PointF(43, y + sPitch / 4));
                            cStr = Nc;
                            SizeF sz = g.MeasureString(cStr, font);
                            // Nc is right-aligned to x 68 by subtracting its full measured width.
                            g.DrawString(cStr, font, brushB, new PointF(68 - sz.Width, y + sPitch / 4));
                            cStr = d910;
                            sz = g.MeasureString(cStr, font);
                            // Length values are centred in 20-wide columns, at the column's left
                            // edge plus 10 minus half the width.
                            g.DrawString(cStr, font, brushB, new PointF(75 + 10 - sz.Width / 2, y + sPitch / 4));
                            cStr = d1365;
                            sz = g.MeasureString(cStr, font);
                            g.DrawString(cStr, font, brushB, new PointF(95 + 10 - sz.Width / 2, y + sPitch / 4));
                            cStr = d1820;
                            sz = g.MeasureString(cStr, font);
                            g.DrawString(cStr, font, brushB, new PointF(115 + 10 - sz.Width / 2, y + sPitch / 4));
                        }

                        //基準表三範囲のハイライト表示
                        string Nc2 = vh.Parameter[4];
                        // Parameter[4] moves top down by 0 to 8 rows, and Parameter[5] picks one
                        // of three length columns, each matched by two spellings. For example, Nc2
                        // "7.5" with Lw "1365" boxes the third data row at x 96, 18 wide. An
                        // unmatched Lw draws no box.
                        string Lw = vh.Parameter[5];

                        if (Nc2 == "3.4") //3.4
                            top = top + (0 * sPitch);
                        else if (Nc2 == "5.1")  //5.1
                            top = top + (1 * sPitch);
                        else if (Nc2 == "7.5")  //7.5
                            top = top + (2 * sPitch);
                        else if (Nc2 == "8.5")  //8.5
                            top = top + (3 * sPitch);
                        else if (Nc2 == "10" || Nc2 == "10.0")  //10
                            top = top + (4 * sPitch);
                        else if (Nc2 == "15" || Nc2 == "15.0")  //15
                            top = top + (5 * sPitch);
                        else if (Nc2 == "20" || Nc2 == "20.0")  //20
                            top = top + (6 * sPitch);
                        else if (Nc2 == "25" || Nc2 == "25.0")  //25
                            top = top + (7 * sPitch);
                        else if (Nc2 == "30" || Nc2 == "30.0")  //30
                            top = top + (8 * sPitch);

                        // Each length box starts one unit inside its 20-wide column and is 18
                        // wide.
                        if (Lw == "910" || Lw == "1000") //910
                            g.DrawRectangle(pen, 75 + 1.0f, top + .5f, 18, sPitch - 1);
                        else if (Lw == "1365" || Lw == "1500")   //1365
                            g.DrawRectangle(pen, 95 + 1.0f, top + .5f, 18, sPitch - 1);
                        else if (Lw == "1820" || Lw == "2000")   //1820
                            g.DrawRectangle(pen, 115 + 1.0f, top + .5f, 18, sPitch - 1);
                    }

                    //----------------------------------------------------------------------
                    //	Rgk表
                    //----------------------------------------------------------------------
                    if (vh.MainBarShort != string.Empty && vh.Footing.BeamType.IndexOf("中間")!= -1)
                    {
                        // The Rgk table is added only when the short-term value is present and the
                        // footing's BeamType contains "中間".
                        y += 1.5f * pitch;
                        cStr = "Rgkの値";
                        g.DrawString(cStr, font, brushB, new PointF(15, y));
                        y += pitch / 2;
                        top = y + (2 * sPitch);
                        g.DrawLine(pen, new PointF(15, y), new PointF(135, y));
                        // The middle header line starts at 35, so the span cell spans both header
                        // rows and the load-position heading covers the five ratio columns.
                        g.DrawLine(pen, new PointF(35, y + sPitch), new PointF(135, y + sPitch));
                        g.DrawLine(pen, new PointF(15, y + 2 * sPitch), new PointF(135, y + 2 * sPitch));

                        g.DrawLine(pen, new PointF(15, y), new PointF(15, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(35, y), new PointF(35, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(55, y + sPitch), new PointF(55, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(75, y + sPitch), new PointF(75, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(95, y + sPitch), new PointF(95, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(115, y + sPitch), new PointF(115, y + 2 * sPitch));
                        g.DrawLine(pen, new PointF(135, y), new PointF(135, y + 2 * sPitch));

                        cStr = "基礎梁ｽﾊﾟﾝ";
                        g.DrawString(cStr, font, brushB, new PointF(19, y + sPitch / 4));
                        cStr = "荷重位置 L-Lw(P)";
                        g.DrawString(cStr, font, brushB, new PointF(75, y + sPitch / 4));
                        y += sPitch;
                        cStr = "L(P)";
                        g.DrawString(cStr, font, brushB, new PointF(23, y + sPitch / 4));
                        cStr = "0.5";
                        g.DrawString(cStr, font, brushB, new PointF(43, y + sPitch / 4));
                        cStr = "1.0";
                        g.DrawString(cStr, font, brushB, new PointF(63, y + sPitch / 4));
                        cStr = "1.5";
                        g.DrawString(cStr, font, brushB, new PointF(83, y + sPitch / 4));
                        cStr = "2.0";
                        g.DrawString(cStr, font, brushB, new PointF(103, y + sPitch / 4));
                        cStr = "2.5";
                        g.DrawString(cStr, font, brushB, new PointF(123, y + sPitch / 4));

                        //Rgk表を参照する
                        dtRgk = m_St.GetRgkTable();
                        // Spans are sorted in descending order, so the largest span is the first
                        // data row, which is the row that a zero offset below boxes.
                        dr = dtRgk.Select(string.Empty, "F_Span DESC", DataViewRowState.CurrentRows);

                        for (int j = 0; j < dr.Length; j++)
                        {
                            string Span = dr[j]["F_Span"].ToString();
                            string fr05 = dr[j]["F_05"].ToString();
                            string fr10 = dr[j]["F_10"].ToString();
                            string fr15 = dr[j]["F_15"].ToString();
                            string fr20 = dr[j]["F_20"].ToString();
                            string fr25 = dr[j]["F_25"].ToString();

                            // Only the exact string "1.00" in the 1.5, 2.0 and 2.5 columns is
                            // shown as " -- "; a value stored in any other text form, such as "1",
                            // is printed as it is.
                            if (fr15 == "1.00") fr15 = " -- ";
                            if (fr20 == "1.00") fr20 = " -- ";
                            if (fr25 == "1.00") fr25 = " -- ";

                            y += sPitch;

                            // Like the short-term table, each Rgk row is fully boxed with its own
                            // bottom line.
                            g.DrawLine(pen, new PointF(15, y + sPitch), new PointF(135, y + sPitch));
                            g.DrawLine(pen, new PointF(15, y), new PointF(15, y + sPitch));
                            g.DrawLine(pen, new PointF(35, y), new PointF(35, y + sPitch));
                            g.DrawLine(pen, new PointF(55, y), new PointF(55, y + sPitch));
                            g.DrawLine(pen, new PointF(75, y), new PointF(75, y + sPitch));
                            g.DrawLine(pen, new PointF(95, y), new PointF(95, y + sPitch));
                            g.DrawLine(pen, new PointF(115, y), new PointF(115, y + sPitch));
                            g.DrawLine(pen, new PointF(135, y), new PointF(135, y + sPitch));

                            cStr = Span;
                            g.DrawString(cStr, font, brushB, new PointF(23, y + sPitch / 4));
                            cStr = fr05;
                            g.DrawString(cStr, font, brushB, new PointF(43, y + sPitch / 4));
                            cStr = fr10;
                            g.DrawString(cStr, font, brushB, new PointF(63, y + sPitch / 4));
                            cStr = fr15;
                            g.DrawString(cStr, font, brushB, new PointF(83, y + sPitch / 4));
                            cStr = fr20;
                            g.DrawString(cStr, font, brushB, new PointF(103, y + sPitch / 4));
                            cStr = fr25;
                            g.DrawString(cStr, font, brushB, new PointF(123, y + sPitch / 4));
                        }

                        //Rgk範囲のハイライト表示
                        string loadA = vh.Parameter[7];
                        // Parameter[7] moves top down by 0 to 6 rows, from "5.0P" to "2.0P", and
                        // Parameter[8] picks one of five columns starting at 35. For example,
                        // loadA "4.0P" with loadP "1.0P" boxes the third data row at x 56.
                        // Unmatched values leave top on the first row or draw no box.
                        string loadP = vh.Parameter[8];

                        if (loadA == "5.0P") //5.0P
                            top = top + (0 * sPitch);
                        else if (loadA == "4.5P")  //4.5P
                            top = top + (1 * sPitch);
                        else if (loadA == "4.0P")  //4.0P
                            top = top + (2 * sPitch);
                        else if (loadA == "3.5P")  //3.5P
                            top = top + (3 * sPitch);
                        else if (loadA == "3.0P")  //3.0P
                            top = top + (4 * sPitch);
                        else if (loadA == "2.5P")  //2.5P
                            top = top + (5 * sPitch);
                        else if (loadA == "2.0P")  //2.0P
                            top = top + (6 * sPitch);

                        if (loadP == "0.5P") //0.5P
                            g.DrawRectangle(pen, 35 + 1.0f, top + .5f, 18, sPitch - 1);
                        else if (loadP == "1.0P")   //1.0P
                            g.DrawRectangle(pen, 55 + 1.0f, top + .5f, 18, sPitch - 1);
                        else if (loadP == "1.5P")   //1.5P
                            g.DrawRectangle(pen, 75 + 1.0f, top + .5f, 18, sPitch - 1);
                        else if (loadP == "2.0P")   //2.0P
                            g.DrawRectangle(pen, 95 + 1.0f, top + .5f, 18, sPitch - 1);
                        else if (loadP == "2.5P")   //2.5P
                            g.DrawRectangle(pen, 115 + 1.0f, top + .5f, 18, sPitch - 1);
                    }

                    //------------------------------------------------------------------
                    //	残データのチェック
                    //------------------------------------------------------------------
                    if (i < m_VentHoleList.Count-1)	//最終データでないとき
                    {
                        // Saving the next index and setting m_Break makes the caller call again;
                        // that next call skips the heading and starts with this vent hole's
                        // successor.
                        m_ProcIndex = i + 1;
                        m_Break = true;
                        return;
                    }
                }

                // Reached after the final vent hole, or when m_ProcIndex was already past the end;
                // clearing m_Break tells the caller the section is complete.
                m_Break = false;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an ApplicationException whose message carries the
                // form's Name and this method's name.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".OutputCheck4GoVentHole)");
            }
            finally
            {
                // Runs on every exit, including both early returns, so each table fetched during
                // this call is disposed.
                if (dt != null) dt.Dispose();
                if (dtShort != null) dtShort.Dispose();
                if (dtRgk != null) dtRgk.Dispose();
            }
        }

        /// <summary>
        /// Returns the base lines from m_Dp.BaseLines whose Name is not empty and that
        /// HasCrossPoint, called with true, reports as crossing the footing's LObject. They are
        /// kept in list order, and any failure is rethrown as an ApplicationException carrying only
        /// the original message.
        /// </summary>
        private List<LineObject> GetBaseLines(Footing fg)
        {
            try
            {
                List<LineObject> llst = new List<LineObject>();

                for (int i = 0; i < m_Dp.BaseLines.Count; i++)
                {
                    if (m_Dp.BaseLines[i].Name != string.Empty)
                    {
                        LineObject wLine = m_Dp.BaseLines[i];

                        if (wLine.HasCrossPoint(fg.LObject, true))
                            llst.Add(wLine);
                    }
                }

                return llst;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// Returns every base line that HasCrossPoint reports as crossing baseLine, sorted with
        /// LineSortComparer. The Name test is on baseLine itself, so an unnamed baseLine gives an
        /// empty list, while crossing lines are added whatever their own Name.
        /// </summary>
        private List<LineObject> GetBaseLines(LineObject baseLine)
        {
            List<LineObject> llst = new List<LineObject>();

            for (int i = 0; i < m_Dp.BaseLines.Count; i++)
            {
                LineObject wLine = m_Dp.BaseLines[i];

                if (wLine.HasCrossPoint(baseLine))
                {
                    if (baseLine.Name != string.Empty)
                    {
                        llst.Add(wLine);
                    }
                }
            }

            // Unlike the footing overload, which keeps list order, this result is ordered by
            // LineSortComparer before it is returned.
            LineSortComparer lsc = new LineSortComparer();
            llst.Sort(lsc);
            return llst;
        }

        
    }
}
