/*
 * Draws one page of the foundation-beam main-bar check onto a Graphics surface, treating one
 * footing per call. On a first call (m_Break false) it prints the heading. For the footing at
 * m_ProcIndex it prints the text returned by m_Fd.Check4GoFooting, shows NG lines in red and
 * records a warning in m_Sb. It then draws a long-term bar table, an optional short-term table and
 * an optional Rgk table, each with a box around the footing's own cell. If footings remain,
 * m_ProcIndex and m_Break tell the next call where to resume; the last footing clears m_Break.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace FootingDesigner
{
    /// <summary>
    /// 結果表示フォーム。
    /// </summary>
    public partial class frmResult : Form
    {
        /// <summary>
        /// 梁主筋の検討を表示する。
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        private void OutputCheck4GoFooting(Graphics g)
        {
            // The three tables are declared outside the try so the finally block can dispose
            // whichever of them were actually fetched before a failure.
            DataTable dt = null;
            DataTable dt1 = null;
            DataTable dt2 = null;
            try
            {
                // Layout origin and line pitch in the Graphics' current page units; sy only grows
                // as the method draws downward, and every block below is placed relative to it.
                float sx = 10;
                float sy = 15;
                float hh = 6;
                // The heading uses a 9-point font; fn7 is later replaced with 8-point for the
                // check text and 7-point for the tables, despite its name.
                Font fn7 = new Font("ＭＳ ゴシック", 9);
                SolidBrush bk = new SolidBrush(Color.Black);
                SolidBrush rd = new SolidBrush(Color.Red);
                Pen pk = new Pen(Color.Black, 0.2F);

                string st = string.Empty;
                // m_Break is true when a previous call stopped partway through the footing list,
                // so the heading is drawn only on the page that starts the output.
                if (m_Break == false)
                {
                    // 出力項目名を表示する。
                    st = m_OutputItems[m_CurrentIndex].Trim();
                    g.DrawString(st, fn7, bk, new PointF(sx, sy));
                    sy += hh;
                    // Fixed description line saying the beam reinforcement is checked using span
                    // tables.
                    st = "ｽﾊﾟﾝ表を使用して基礎梁配筋の検討を行う。";
                    g.DrawString(st, fn7, bk, new PointF(sx, sy));
                    sy += hh;
                    // The reference dimension shown is twice m_Fd.GridPitch, so a pitch of 455
                    // prints as 910.
                    st = "  建設地域:" + m_Fd.BuildRegion + "  積雪仕様:" + m_Fd.SnowSpec +
                        "  基準寸法:" + (2.0F * m_Fd.GridPitch).ToString() + "  建物仕様:" + m_Fd.BuildSpec;
                    g.DrawString(st, fn7, bk, new PointF(sx, sy));
                }
                // With no footings only the heading is drawn, and m_Break is cleared so no
                // continuation is signalled.
                if (m_FootingList.Count == 0)
                {
                    m_Break = false;
                    return;
                }

                // sp is the height of one table row; all three tables use it for header and data
                // rows.
                float sp = 4.0F;
                // Starts at m_ProcIndex rather than zero so a continuation call resumes with the
                // footing the previous call left off at; the return near the end of the body means
                // at most one footing is drawn per call.
                for (int i = m_ProcIndex; i < m_FootingList.Count; i++)
                {
                    // A new 8-point font is created for each footing because fn7 is switched to
                    // 7-point further down in the same iteration.
                    fn7 = new Font("ＭＳ ゴシック", 8);
                    Footing fp = m_FootingList[i];
                    // Check4GoFooting returns a multi-line report; splitting on carriage return
                    // and then removing line feeds handles "\r\n" separators as well as a bare
                    // "\r".
                    string[] sStr = m_Fd.Check4GoFooting(m_St, fp).Split('\r');
                    for (int j = 0; j < sStr.Length; j++)
                    {
                        // sy advances before drawing, so the first report line sits one line below
                        // the heading or below the top margin.
                        sy += hh;
                        st = sStr[j];
                        st = st.Replace("\n", "");
                        // Any line containing "NG" is drawn in red and also triggers the summary
                        // warning.
                        if (st.IndexOf("NG") != -1)
                        {
                            g.DrawString(st, fn7, rd, new PointF(sx, sy));
                            string cs = "・基礎梁の検討でNGが出ています。\r\n";
                            // The warning is appended only if m_Sb does not already contain it, so
                            // many NG lines or several footings still add it just once.
                            if (m_Sb.ToString().IndexOf(cs) == -1) m_Sb.Append(cs);
                        }
                        else
                        {
                            g.DrawString(st, fn7, bk, new PointF(sx, sy));
                        }
                    }
                    fn7 = new Font("ＭＳ ゴシック", 7);
                    // Legend for the circled numbers used in the table cells, each mapping to a
                    // bar count and size.
                    st = "長期荷重時の主筋量  " +
                         "※①1-D13   ②2-D13   ③1-D13,1-D16   ④2-D16   ⑤1-D16,1-D19   ⑥2-D19";
                    g.DrawString(st, fn7, bk, new PointF(15, sy));
                    // Only half a line is skipped after the legend so the table sits close under
                    // it.
                    sy += hh / 2.0F;
                    // y2 is the top of the first data row: two header rows of height sp lie below
                    // sy, and the highlight offset is added to this later.
                    float y2 = sy + 2.0F * sp;

                    // 梁主筋を表示する。
                    PointF p1 = new PointF(15, sy);
                    // Top border across the full table width, x 15 to 180.
                    PointF p2 = new PointF(180, sy);
                    g.DrawLine(pk, p1, p2);
                    // Middle header line starts at 45 so the location and span header cells span
                    // both header rows.
                    p1 = new PointF(45, sy + 1.0F * sp);
                    p2 = new PointF(180, sy + 1.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    // Bottom border of the two-row header.
                    p1 = new PointF(15, sy + 2.0F * sp);
                    p2 = new PointF(180, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    // Vertical lines at 15, 30 and 45 run through both header rows; the λ
                    // sub-column lines from 60 onward only through the lower row.
                    p1 = new PointF(15, sy);
                    p2 = new PointF(15, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(30, sy);
                    p2 = new PointF(30, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(45, sy);
                    p2 = new PointF(45, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(60, sy + 1.0F * sp);
                    p2 = new PointF(60, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(75, sy + 1.0F * sp);
                    p2 = new PointF(75, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(90, sy + 1.0F * sp);
                    p2 = new PointF(90, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(105, sy + 1.0F * sp);
                    p2 = new PointF(105, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(120, sy + 1.0F * sp);
                    p2 = new PointF(120, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(135, sy + 1.0F * sp);
                    p2 = new PointF(135, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(150, sy + 1.0F * sp);
                    p2 = new PointF(150, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    p1 = new PointF(165, sy + 1.0F * sp);
                    p2 = new PointF(165, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    // Right border spans both header rows.
                    p1 = new PointF(180, sy + 0.0F * sp);
                    p2 = new PointF(180, sy + 2.0F * sp);
                    g.DrawLine(pk, p1, p2);
                    // Header captions are offset by a quarter row to roughly centre 7-point text
                    // vertically in a cell.
                    st = "部  位";
                    g.DrawString(st, fn7, bk, new PointF(19, sy + sp / 4.0F));
                    st = "ｽﾊﾟﾝ";
                    g.DrawString(st, fn7, bk, new PointF(35, sy + sp / 4.0F));
                    st = "単位負担面積λ(m2/m)";
                    g.DrawString(st, fn7, bk, new PointF(100, sy + sp / 4.0F));
                    // Move to the second header row, which holds the Lg caption and the nine λ
                    // values.
                    sy += sp;
                    st = "Lg(mm)";
                    g.DrawString(st, fn7, bk, new PointF(34, sy + sp / 4.0F));
                    // λ column captions 1.0 to 2.6 in steps of 0.2, each column 15 units wide
                    // starting at x 45; they correspond to data fields F_10 to F_26.
                    st = "1.0";
                    g.DrawString(st, fn7, bk, new PointF(50, sy + sp / 4.0F));
                    st = "1.2";
                    g.DrawString(st, fn7, bk, new PointF(65, sy + sp / 4.0F));
                    st = "1.4";
                    g.DrawString(st, fn7, bk, new PointF(80, sy + sp / 4.0F));
                    st = "1.6";
                    g.DrawString(st, fn7, bk, new PointF(95, sy + sp / 4.0F));
                    st = "1.8";
                    g.DrawString(st, fn7, bk, new PointF(110, sy + sp / 4.0F));
                    st = "2.0";
                    g.DrawString(st, fn7, bk, new PointF(125, sy + sp / 4.0F));
                    st = "2.2";
                    g.DrawString(st, fn7, bk, new PointF(140, sy + sp / 4.0F));
                    st = "2.4";
                    g.DrawString(st, fn7, bk, new PointF(155, sy + sp / 4.0F));
                    st = "2.6";
                    g.DrawString(st, fn7, bk, new PointF(170, sy + sp / 4.0F));
                    // ys holds the previous row's location so repeated locations are printed only
                    // once.
                    string ys = string.Empty;
                    // Fetches the long-term span table for this footing's h1, h2 and span-table
                    // location; it is disposed in finally.
                    dt = m_St.GetBeamLongTable(fp.h1, fp.h2, fp.SpanTableLocation, true);
                    // Sorting by location then span groups rows of one location together, which
                    // the location merging and the highlight offsets below depend on.
                    DataRow[] drs = dt.Select(string.Empty, "F_Location, F_Span", DataViewRowState.CurrentRows);
                    for (int k = 0; k < drs.Length; k++)
                    {
                        DataRow dr = drs[k];
                        string fLocation = dr["F_Location"].ToString();
                        string fSpan = dr["F_Span"].ToString();
                        string f1 = dr["F_10"].ToString();
                        string f2 = dr["F_12"].ToString();
                        string f3 = dr["F_14"].ToString();
                        string f4 = dr["F_16"].ToString();
                        string f5 = dr["F_18"].ToString();
                        string f6 = dr["F_20"].ToString();
                        string f7 = dr["F_22"].ToString();
                        string f8 = dr["F_24"].ToString();
                        string f9 = dr["F_26"].ToString();

                        sy += sp;
                        // The bottom border reaches the location column only after the sixth row
                        // (k == 5) and after the last row; other rows start it at 30 so the
                        // location cell looks merged across its rows.
                        if (k == 5 || k == drs.Length - 1)
                            p1 = new PointF(15, sy + sp);
                        else
                            p1 = new PointF(30, sy + sp);
                        p2 = new PointF(180, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        // Each data row redraws all vertical lines from its top to its bottom
                        // edge.
                        p1 = new PointF(15, sy + 0);
                        p2 = new PointF(15, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(30, sy + 0);
                        p2 = new PointF(30, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(45, sy + 0);
                        p2 = new PointF(45, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(60, sy + 0);
                        p2 = new PointF(60, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(75, sy + 0);
                        p2 = new PointF(75, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(90, sy + 0);
                        p2 = new PointF(90, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(105, sy + 0);
                        p2 = new PointF(105, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(120, sy + 0);
                        p2 = new PointF(120, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(135, sy + 0);
                        p2 = new PointF(135, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(150, sy + 0);
                        p2 = new PointF(150, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(165, sy + 0);
                        p2 = new PointF(165, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(180, sy + 0);
                        p2 = new PointF(180, sy + sp);
                        g.DrawLine(pk, p1, p2);
                        // The location text is written only when it differs from the previous row,
                        // for example on the first of several rows with the same location.
                        if (fLocation != ys)
                        {
                            st = fLocation;
                            g.DrawString(st, fn7, bk, new PointF(19, sy + sp / 4.0F));
                        }
                        st = fSpan;
                        g.DrawString(st, fn7, bk, new PointF(35, sy + sp / 4.0F));
                        st = f1;
                        // Values are centred in their columns: 52.5 is the midpoint of 45 to 60,
                        // so a text 6 units wide starts at 49.5.
                        SizeF sf = g.MeasureString(st, fn7);
                        g.DrawString(st, fn7, bk, new PointF(52.5F - sf.Width / 2.0F, sy + sp / 4.0F));
                        st = f2;
                        sf = g.MeasureString(st, fn7);
                        g.DrawString(st, fn7, bk, new PointF(67.5F - sf.Width / 2.0F, sy + sp / 4.0F));
                        st = f3;
                        sf = g.MeasureString(st, fn7);
                        g.DrawString(st, fn7, bk, new PointF(82.5F - sf.Width / 2.0F, sy + sp / 4.0F));
                        st = f4;
                        sf = g.MeasureString(st, fn7);
                        g.DrawString(st, fn7, bk, new PointF(97.5F - sf.Width / 2.0F, sy + sp / 4.0F));
                        st = f5;
                        sf = g.MeasureString(st, fn7);
                        g.DrawString(st, fn7, bk, new PointF(112.5F - sf.Width / 2.0F, sy + sp / 4.0F));
                        st = f6;
                        sf = g.MeasureString(st, fn7);
                        g.DrawString(st, fn7, bk, new PointF(127.5F - sf.Width / 2.0F, sy + sp / 4.0F));
                        st = f7;
                        sf = g.MeasureString(st, fn7);
                        g.DrawString(st, fn7, bk, new PointF(142.5F - sf.Width / 2.0F, sy + sp / 4.0F));
                        st = f8;
                        sf = g.MeasureString(st, fn7);
                        g.DrawString(st, fn7, bk, new PointF(157.5F - sf.Width / 2.0F, sy + sp / 4.0F));
                        st = f9;
                        sf = g.MeasureString(st, fn7);
                        g.DrawString(st, fn7, bk, new PointF(172.5F - sf.Width / 2.0F, sy + sp / 4.0F));
                        // Remember this row's location for the merge test on the next row.
                        ys = fLocation;
                    }
                    // BeamParameter[2] holds the footing's span and [3] its λ; both are compared
                    // as text, so a value such as "1820.0" matches nothing.
                    string bss = fp.BeamParameter[2];
                    string bsp = fp.BeamParameter[3];
                    // Each span pair moves the highlight down whole rows from the first data row,
                    // for example "3640" adds 2 × 4 = 8 and boxes the third row; an unmatched span
                    // leaves the box on the first row.
                    if (bss == "1820" || bss == "2000")
                    { y2 += 0.0F * sp; }
                    else if (bss == "2730" || bss == "3000")
                    { y2 += 1.0F * sp; }
                    else if (bss == "3640" || bss == "4000")
                    { y2 += 2.0F * sp; }
                    else if (bss == "4550" || bss == "5000")
                    { y2 += 3.0F * sp; }
                    else if (bss == "5460" || bss == "6000")
                    { y2 += 4.0F * sp; }
                    else if (bss == "6370" || bss == "7000")
                    { y2 += 5.0F * sp; }
                    // λ picks the column; the box starts 1 unit inside the column's left line and
                    // is 13 wide and sp − 1 tall, offset 0.5 down, so it sits inside the cell
                    // borders; an unmatched λ draws no box.
                    if (bsp == "1" || bsp == "1.0")
                        g.DrawRectangle(pk, 46, y2 + 0.5F, 13, sp - 1);
                    else if (bsp == "1.2")
                        g.DrawRectangle(pk, 61, y2 + 0.5F, 13, sp - 1);
                    else if (bsp == "1.4")
                        g.DrawRectangle(pk, 76, y2 + 0.5F, 13, sp - 1);
                    else if (bsp == "1.6")
                        g.DrawRectangle(pk, 91, y2 + 0.5F, 13, sp - 1);
                    else if (bsp == "1.8")
                        g.DrawRectangle(pk, 106, y2 + 0.5F, 13, sp - 1);
                    else if (bsp == "2" || bsp == "2.0")
                        g.DrawRectangle(pk, 121, y2 + 0.5F, 13, sp - 1);
                    else if (bsp == "2.2")
                        g.DrawRectangle(pk, 136, y2 + 0.5F, 13, sp - 1);
                    else if (bsp == "2.4")
                        g.DrawRectangle(pk, 151, y2 + 0.5F, 13, sp - 1);
                    else if (bsp == "2.6")
                        g.DrawRectangle(pk, 166, y2 + 0.5F, 13, sp - 1);

                    // The short-term horizontal-load table is drawn only when the footing has a
                    // short-term main-bar value.
                    if (fp.MainBarShort != string.Empty)
                    {
                        // 梁主筋を表示する。
                        sy += 1.5F * hh;
                        // Same circled-number legend as the long-term table, here for the
                        // short-term case.
                        st = "短期水平荷重時の主筋量  " +
                             "※①1-D13   ②2-D13   ③1-D13,1-D16   ④2-D16   ⑤1-D16,1-D19   ⑥2-D19";
                        g.DrawString(st, fn7, bk, new PointF(15, sy));
                        sy += hh / 2.0F;
                        // As before, y2 marks the top of the first data row below the two header
                        // rows.
                        y2 = sy + 2.0F * sp;

                        // This table is 120 wide, x 15 to 135, with 20-unit columns; the middle
                        // header line starts at 75 so the first three header cells span both rows.
                        p1 = new PointF(15, sy);
                        p2 = new PointF(135, sy);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(75, sy + 1.0F * sp);
                        p2 = new PointF(135, sy + 1.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(15, sy + 2.0F * sp);
                        p2 = new PointF(135, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(15, sy);
                        p2 = new PointF(15, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(35, sy);
                        p2 = new PointF(35, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(55, sy);
                        p2 = new PointF(55, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(75, sy);
                        p2 = new PointF(75, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(95, sy + 1.0F * sp);
                        p2 = new PointF(95, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(115, sy + 1.0F * sp);
                        p2 = new PointF(115, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(135, sy + 0.0F * sp);
                        p2 = new PointF(135, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        // Header cells: notification table three, joint multiplier, pull-out force
                        // Nc, and bearing wall length Lw.
                        st = "告示表三";
                        g.DrawString(st, fn7, bk, new PointF(20, sy + sp / 4.0F));
                        st = "接合部倍率";
                        g.DrawString(st, fn7, bk, new PointF(39, sy + sp / 4.0F));
                        st = "引抜力";
                        g.DrawString(st, fn7, bk, new PointF(61, sy + sp / 4.0F));
                        st = "耐力壁長さLw(mm)";
                        g.DrawString(st, fn7, bk, new PointF(95, sy + sp / 4.0F));
                        sy += sp;
                        st = "Nc(kN)";
                        g.DrawString(st, fn7, bk, new PointF(61, sy + sp / 4.0F));
                        // Wall length captions 910, 1365 and 1820 match data fields F_0910, F_1365
                        // and F_1820.
                        st = "910";
                        g.DrawString(st, fn7, bk, new PointF(83, sy + sp / 4.0F));
                        st = "1365";
                        g.DrawString(st, fn7, bk, new PointF(102, sy + sp / 4.0F));
                        st = "1820";
                        g.DrawString(st, fn7, bk, new PointF(122, sy + sp / 4.0F));
                        // Fetches the short-term table for this footing's h1 and h2; it is
                        // disposed in finally.
                        dt1 = m_St.GetBeamShortTable(fp.h1, fp.h2, true);
                        // Rows are ordered by ascending joint multiplier F_N, which the row
                        // offsets for BeamParameter[4] below rely on.
                        drs = dt1.Select(string.Empty, "F_N", DataViewRowState.CurrentRows);
                        for (int k = 0; k < drs.Length; k++)
                        {
                            DataRow dr = drs[k];
                            string fKokuji = dr["F_Kokuji"].ToString();
                            // F_N and F_Nc are converted to float and formatted to two and one
                            // decimals; a null or non-numeric cell makes Convert.ToSingle throw,
                            // which ends up in the catch.
                            string fN = Convert.ToSingle(dr["F_N"]).ToString("0.00");
                            string fNc = Convert.ToSingle(dr["F_Nc"]).ToString("0.0");
                            string f1 = dr["F_0910"].ToString();
                            string f2 = dr["F_1365"].ToString();
                            string f3 = dr["F_1820"].ToString();

                            sy += sp;
                            p1 = new PointF(15, sy + sp);
                            p2 = new PointF(135, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(15, sy + 0);
                            p2 = new PointF(15, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(35, sy + 0);
                            p2 = new PointF(35, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(55, sy + 0);
                            p2 = new PointF(55, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(75, sy + 0);
                            p2 = new PointF(75, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(95, sy + 0);
                            p2 = new PointF(95, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(115, sy + 0);
                            p2 = new PointF(115, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(135, sy + 0);
                            p2 = new PointF(135, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            st = fKokuji;
                            g.DrawString(st, fn7, bk, new PointF(24, sy + sp / 4.0F));
                            st = fN;
                            g.DrawString(st, fn7, bk, new PointF(43, sy + sp / 4.0F));
                            st = fNc;
                            SizeF sf = g.MeasureString(st, fn7);
                            // Nc is right-aligned against x 68 by subtracting its full measured
                            // width, unlike the centred columns.
                            g.DrawString(st, fn7, bk, new PointF(68 - sf.Width, 0.0F + sy + sp / 4.0F));
                            st = f1;
                            sf = g.MeasureString(st, fn7);
                            // Wall-length values are centred on 85, 105 and 125, the midpoints of
                            // the 20-wide columns.
                            g.DrawString(st, fn7, bk, new PointF(85 - sf.Width / 2.0F, sy + sp / 4.0F));
                            st = f2;
                            sf = g.MeasureString(st, fn7);
                            g.DrawString(st, fn7, bk, new PointF(105 - sf.Width / 2.0F, sy + sp / 4.0F));
                            st = f3;
                            sf = g.MeasureString(st, fn7);
                            g.DrawString(st, fn7, bk, new PointF(125 - sf.Width / 2.0F, sy + sp / 4.0F));
                        }
                        // BeamParameter[4] is the footing's joint multiplier and [5] its wall
                        // length, both matched as text.
                        string bss2 = fp.BeamParameter[4];
                        string bsp2 = fp.BeamParameter[5];
                        // Multipliers 3.4 to 30 map to row offsets 0 to 8 in the F_N sort order,
                        // so "8.5" adds 3 × 4 = 12 and boxes the fourth row.
                        if (bss2 == "3.4")
                        { y2 += 0.0F * sp; }
                        else if (bss2 == "5.1")
                        { y2 += 1.0F * sp; }
                        else if (bss2 == "7.5")
                        { y2 += 2.0F * sp; }
                        else if (bss2 == "8.5")
                        { y2 += 3.0F * sp; }
                        else if (bss2 == "10" || bss2 == "10.0")
                        { y2 += 4.0F * sp; }
                        else if (bss2 == "15" || bss2 == "15.0")
                        { y2 += 5.0F * sp; }
                        else if (bss2 == "20" || bss2 == "20.0")
                        { y2 += 6.0F * sp; }
                        else if (bss2 == "25" || bss2 == "25.0")
                        { y2 += 7.0F * sp; }
                        else if (bss2 == "30" || bss2 == "30.0")
                        { y2 += 8.0F * sp; }
                        // Wall length picks the column; the box is 18 wide inside a 20-wide
                        // column, and 1000, 1500 and 2000 share columns with 910, 1365 and 1820.
                        if (bsp2 == "910" || bsp2 == "1000")
                            g.DrawRectangle(pk, 76, y2 + 0.5F, 18, sp - 1);
                        else if (bsp2 == "1365" || bsp2 == "1500")
                            g.DrawRectangle(pk, 96, y2 + 0.5F, 18, sp - 1);
                        else if (bsp2 == "1820" || bsp2 == "2000")
                            g.DrawRectangle(pk, 116, y2 + 0.5F, 18, sp - 1);
                    }

                    // The Rgk table is drawn only for beams whose type text contains "中間".
                    if (fp.BeamType.IndexOf("中間") != -1)
                    {
                        // Rgkの値
                        sy += 1.5F * hh;
                        st = "Rgkの値";
                        g.DrawString(st, fn7, bk, new PointF(15, sy));
                        sy += hh / 2.0F;
                        // y2 again marks the top of the first Rgk data row.
                        y2 = sy + 2.0F * sp;

                        p1 = new PointF(15, sy);
                        p2 = new PointF(135, sy);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(35, sy + 1.0F * sp);
                        p2 = new PointF(135, sy + 1.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(15, sy + 2.0F * sp);
                        p2 = new PointF(135, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(15, sy);
                        p2 = new PointF(15, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(35, sy);
                        p2 = new PointF(35, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(55, sy + 1.0F * sp);
                        p2 = new PointF(55, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(75, sy + 1.0F * sp);
                        p2 = new PointF(75, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(95, sy + 1.0F * sp);
                        p2 = new PointF(95, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(115, sy + 1.0F * sp);
                        p2 = new PointF(115, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        p1 = new PointF(135, sy + 0.0F * sp);
                        p2 = new PointF(135, sy + 2.0F * sp);
                        g.DrawLine(pk, p1, p2);
                        // Two-row header: span L(P) on the left and load position L − Lw(P) across
                        // five sub-columns from x 35 to 135.
                        st = "基礎梁ｽﾊﾟﾝ";
                        g.DrawString(st, fn7, bk, new PointF(19, sy + sp / 4.0F));
                        st = "荷重位置 L-Lw(P)";
                        g.DrawString(st, fn7, bk, new PointF(75, sy + sp / 4.0F));
                        sy += sp;
                        st = "L(P)";
                        g.DrawString(st, fn7, bk, new PointF(23, sy + sp / 4.0F));
                        // Load-position captions 0.5 to 2.5 correspond to data fields F_05 to
                        // F_25.
                        st = "0.5";
                        g.DrawString(st, fn7, bk, new PointF(43, sy + sp / 4.0F));
                        st = "1.0";
                        g.DrawString(st, fn7, bk, new PointF(63, sy + sp / 4.0F));
                        st = "1.5";
                        g.DrawString(st, fn7, bk, new PointF(83, sy + sp / 4.0F));
                        st = "2.0";
                        g.DrawString(st, fn7, bk, new PointF(103, sy + sp / 4.0F));
                        st = "2.5";
                        g.DrawString(st, fn7, bk, new PointF(123, sy + sp / 4.0F));
                        // Fetches the Rgk table with no footing-specific arguments; it is disposed
                        // in finally.
                        dt2 = m_St.GetRgkTable();
                        // Sorted by span descending, so the largest span is the first row,
                        // matching the offsets used for BeamParameter[7].
                        drs = dt2.Select(string.Empty, "F_Span DESC", DataViewRowState.CurrentRows);
                        for (int k = 0; k < drs.Length; k++)
                        {
                            string fSpan = drs[k]["F_Span"].ToString();
                            string f05 = drs[k]["F_05"].ToString();
                            string f10 = drs[k]["F_10"].ToString();
                            string f15 = drs[k]["F_15"].ToString();
                            string f20 = drs[k]["F_20"].ToString();
                            string f25 = drs[k]["F_25"].ToString();
                            // An exact text value of "1.00" in the three right-hand columns is
                            // shown as " -- "; the 0.5 and 1.0 columns always show the value.
                            if (f15 == "1.00") f15 = " -- ";
                            if (f20 == "1.00") f20 = " -- ";
                            if (f25 == "1.00") f25 = " -- ";
                            sy += sp;
                            p1 = new PointF(15, sy + sp);
                            p2 = new PointF(135, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(15, sy + 0);
                            p2 = new PointF(15, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(35, sy + 0);
                            p2 = new PointF(35, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(55, sy + 0);
                            p2 = new PointF(55, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(75, sy + 0);
                            p2 = new PointF(75, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(95, sy + 0);
                            p2 = new PointF(95, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(115, sy + 0);
                            p2 = new PointF(115, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            p1 = new PointF(135, sy + 0);
                            p2 = new PointF(135, sy + sp);
                            g.DrawLine(pk, p1, p2);
                            st = fSpan;
                            // Rgk values are drawn left-aligned at fixed positions rather than
                            // centred by measured width.
                            g.DrawString(st, fn7, bk, new PointF(23, sy + sp / 4.0F));
                            st = f05;
                            g.DrawString(st, fn7, bk, new PointF(43, sy + sp / 4.0F));
                            st = f10;
                            g.DrawString(st, fn7, bk, new PointF(63, sy + sp / 4.0F));
                            st = f15;
                            g.DrawString(st, fn7, bk, new PointF(83, sy + sp / 4.0F));
                            st = f20;
                            g.DrawString(st, fn7, bk, new PointF(103, sy + sp / 4.0F));
                            st = f25;
                            g.DrawString(st, fn7, bk, new PointF(123, sy + sp / 4.0F));
                        }
                        // BeamParameter[7] is the footing's span and [8] its load position, both
                        // with a trailing "P".
                        string rgkss = fp.BeamParameter[7];
                        string rgksp = fp.BeamParameter[8];
                        // Spans from "5.0P" down to "2.0P" map to row offsets 0 to 6, matching the
                        // descending sort; "3.5P" adds 3 × 4 = 12 and boxes the fourth row.
                        if (rgkss == "5.0P")
                        { y2 += 0.0F * sp; }
                        else if (rgkss == "4.5P")
                        { y2 += 1.0F * sp; }
                        else if (rgkss == "4.0P")
                        { y2 += 2.0F * sp; }
                        else if (rgkss == "3.5P")
                        { y2 += 3.0F * sp; }
                        else if (rgkss == "3.0P")
                        { y2 += 4.0F * sp; }
                        else if (rgkss == "2.5P")
                        { y2 += 5.0F * sp; }
                        else if (rgkss == "2.0P")
                        { y2 += 6.0F * sp; }
                        // Load position picks the column from x 36 upward in steps of 20; an
                        // unmatched value draws no box.
                        if (rgksp == "0.5P")
                            g.DrawRectangle(pk, 36, y2 + 0.5F, 18, sp - 1);
                        else if (rgksp == "1.0P")
                            g.DrawRectangle(pk, 56, y2 + 0.5F, 18, sp - 1);
                        else if (rgksp == "1.5P")
                            g.DrawRectangle(pk, 76, y2 + 0.5F, 18, sp - 1);
                        else if (rgksp == "2.0P")
                            g.DrawRectangle(pk, 96, y2 + 0.5F, 18, sp - 1);
                        else if (rgksp == "2.5P")
                            g.DrawRectangle(pk, 116, y2 + 0.5F, 18, sp - 1);
                    }

                    // If more footings remain, the next index is saved and m_Break set so the next
                    // call continues there and skips the heading; this return keeps each call to
                    // one footing.
                    if (i < m_FootingList.Count - 1)
                    {
                        m_ProcIndex = i + 1;
                        m_Break = true;
                        return;
                    }

                }
                // Reached after the last footing, or immediately if m_ProcIndex is already past
                // the end, clearing the continuation flag.
                m_Break = false;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as ApplicationException with the form name and method
                // name appended to the message; the original exception object is not kept.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".OutputCheck4GoFooting)");
            }
            finally
            {
                // Disposes each DataTable that was fetched, whether the method returned normally,
                // stopped early for the next page, or threw.
                if (dt != null) { dt.Dispose(); }
                if (dt1 != null) { dt1.Dispose(); }
                if (dt2 != null) { dt2.Dispose(); }
            }
        }
    }
}
