/*
 * Draws two sections of a printed result report onto a Graphics, one page per call: a line-by-line
 * base check text, and a span-table check of strip-footing bases with a ruled table for each
 * footing. Both methods share paging state with the caller. m_Break is true when a call continues
 * a section from an earlier page, and m_ProcIndex is where that call resumes. Each method sets
 * m_Break true and returns to ask for another page, or sets it false once the section is finished.
 * Any printed line reporting NG is drawn in red, and a warning sentence is added once to m_Sb.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;

namespace FootingDesigner
{
    /// <summary>
    /// フォーム結果
    /// </summary>
    public partial class frmResult : System.Windows.Forms.Form
    {
        #region メソッド
        /// <summary>
        /// Prints the base check text from m_Fd.CheckBase, one line every hh units down from the
        /// heading. It resumes at line m_ProcIndex, so for the text to print from its first line
        /// m_ProcIndex must be 0 on the first call. It ends a page at the bottom margin m_Bottom,
        /// or before a line that starts a new subsection.
        /// </summary>
        private void OutputCheckBase(System.Drawing.Graphics g)
        {
            try{
                float x = 10;
                float y = 15;
                // Line pitch in the page units of g. The heading sits at y=15, and the first text
                // line sits one pitch below it, at 21.
                float hh = 6;
                System.Drawing.Font font = new System.Drawing.Font("ＭＳ ゴシック", 9);
                System.Drawing.SolidBrush sbrBlack = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                System.Drawing.SolidBrush sbrRed = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 0.2f);
                string s = string.Empty;
                // The heading is drawn only on the first page of the section. On a continuation
                // page, y still advances once at the next step, so the text restarts at 21.
                if (!m_Break)
                {
                    //項目名を出力する
                    s = m_OutputItems[m_CurrentIndex].Trim();
                    g.DrawString(s, font, sbrBlack, new PointF(x, y));
                }

                // With no footings only the heading is printed, and m_Break is cleared so the
                // caller moves on without a blank continuation page.
                if (m_FootingList.Count == 0)
                {
                    m_Break = false;
                    return;
                }

                //ベースの検討は座標を改行する
                y += hh;

                //ベースの検討を出力する
                font = new System.Drawing.Font("ＭＳ ゴシック", 7);
                // The whole text is regenerated and split on every call. m_ProcIndex indexes into
                // this array, so the text must come out the same on each call for a page to resume
                // at the right line.
                string[] ss = m_Fd.CheckBase(m_FootingList).Split('\r');
                for (int i = m_ProcIndex; i < ss.Length; i++)
                {
                    // Blank pieces are skipped without moving y, but they still count toward the
                    // index stored in m_ProcIndex.
                    if (ss[i].Trim() != String.Empty)
                    {
                        // Only piece 0, the first line of the text, is printed flush left. Every
                        // later line, including the first line on a continuation page, is indented
                        // two spaces.
                        if (i == 0) s = ss[i];
                        else s = "  " + ss[i];
                        // Splitting on '\r' leaves the '\n' of each CRLF at the start of the next
                        // piece, and it is removed here before drawing.
                        s = s.Replace("\n", "");
                        string sNext = String.Empty;
                        if (i < ss.Length - 1) sNext = ss[i + 1];
                        // If the following line holds one of the two subsection markers, the page
                        // is ended after the current line, so each marked subsection starts at the
                        // top of a new page.
                        bool bNewPage = (sNext.IndexOf("<<転倒及び短期の検討>>") != -1 || sNext.IndexOf("<<ﾍﾞｰｽ筋の検討>>") != -1);
                        // The match needs a space before NG, so NG joined to the preceding text is
                        // not flagged here.
                        if (s.IndexOf(" NG") != -1)
                        {
                            g.DrawString(s, font, sbrRed, new PointF(x, y));
                            string sMessage = "・ベースの検討でNGが出ています。\r\n";
                            // The warning goes into m_Sb only if m_Sb does not already contain it,
                            // so repeated NG lines or later pages add it once.
                            if (m_Sb.ToString().IndexOf(sMessage) == -1) m_Sb.Append(sMessage);
                        }
                        else
                        {
                            g.DrawString(s, font, sbrBlack, new PointF(x, y));
                        }
                        y += hh;
                        // The page breaks when another line follows and the next line would pass
                        // m_Bottom. For example, with m_Bottom at 275 and y at 270 after
                        // advancing, 270 + 6 = 276 > 275, so the page ends. It also breaks when
                        // the next line is a subsection marker.
                        if ((i < ss.Length - 1 && y + hh > m_Bottom) || bNewPage)
                        {
                            // The next page resumes at the line after the one just drawn. A blank
                            // next line is simply skipped there.
                            m_ProcIndex = i + 1;
                            m_Break = true;
                            return;
                        }
                    }
                }
                // Every line has been printed, so the section is complete and no further page is
                // requested.
                m_Break = false;
                return;
            }
            catch (Exception ex){
                // Any failure is rethrown as an ApplicationException whose message is the original
                // message plus the form's Name and the method name. The original exception object
                // is not attached.
                throw new ApplicationException(ex.Message + "(" + Name + ".OutputCheckBase");
            }
        }

        //印刷項目(スパン表による布基礎底盤の検討)
        private void OutputCheck4GoBase(System.Drawing.Graphics g){
            // OutputCheck4GoBase prints, for each footing, the lines from m_Fd.Check4GoBase, a
            // base-width table from m_St.GetBaseTable, and an optional table of adjusted widths.
            // It puts two footings per page. dt and dt1 hold the tables fetched last and are
            // disposed in the finally block on every exit path.
            DataTable dt = null;
            DataTable dt1 = null;
            try{
                float x = 10;
                float y = 15;
                float hh = 6;
                System.Drawing.Font font = new System.Drawing.Font("ＭＳ ゴシック", 9);
                System.Drawing.SolidBrush sbrBlack = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                System.Drawing.SolidBrush sbrRed = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 0.2f);
                string s = string.Empty;
                //改ページの続きでなければ見出しを出力する
                if (!m_Break)
                {
                    //項目名を出力する
                    s = m_OutputItems[m_CurrentIndex].Trim();
                    // The heading block of title, explanation and region/snow/building specs
                    // appears only on the first page of the section, like in OutputCheckBase.
                    g.DrawString(s, font, sbrBlack, new PointF(x, y));
                    y += hh;

                    //  文章:スパン表を使用して布基礎底盤の検討を行う。
                    s = "ｽﾊﾟﾝ表を使用して布基礎底盤の検討を行う。";
                    g.DrawString(s, font, sbrBlack, new PointF(x, y));
                    y += hh;

                    //  説明: 建設地域、積雪仕様、建物仕様
                    s = "  建設地域:" + m_Fd.BuildRegion + "  積雪仕様:" + m_Fd.SnowSpec + "  建物仕様:" + m_Fd.BuildSpec;
                    // Nothing further below this line depends on y, because the footing loop
                    // resets y for each footing.
                    g.DrawString(s, font, sbrBlack, new PointF(x, y));
                }

                //布基礎の要素リストが空の場合は改ページせずリターンする
                if (m_FootingList.Count == 0)
                {
                    // With no footings only the heading block is printed, and the section ends
                    // without requesting another page.
                    m_Break = false;
                    return;
                }

                //表の行の高さ
                float mh = 4f;
                // Resumes at footing m_ProcIndex. An even index is drawn in the upper half of the
                // page (y starting at 27), and an odd index in the lower half (y starting at 150).
                for (int i = m_ProcIndex; i < m_FootingList.Count; i++)
                {
                    // The font is reset to size 8 for the check text, because the table part of
                    // the previous footing switched it to 7.
                    font = new System.Drawing.Font("ＭＳ ゴシック", 8);

                    //布基礎を取得する
                    Footing footing = m_FootingList[i];

                    //スパン表の検討を改行で分割する
                    string[] ss = m_Fd.Check4GoBase(m_St, footing).Split('\r');

                    //印刷行を印刷する
                    if (i % 2 == 0) y = 27;
                    else y = 150;
                    // y advances before each line, so the first line lands at 33 or 156. Blank
                    // lines are not skipped here and still take up a pitch.
                    for (int j = 0; j < ss.Length; j++)
                    {
                        y += hh;
                        s = ss[j];
                        s = s.Replace("\n", "");
                        // Unlike the base check, any occurrence of NG in the line, with or without
                        // a space, turns it red and adds the warning.
                        if (s.IndexOf("NG") != -1)
                        {
                            g.DrawString(s, font, sbrRed, new PointF(x, y));
                            string sMessage = "・布基礎底盤の検討でNGが出ています。\r\n";
                            if (m_Sb.ToString().IndexOf(sMessage) == -1) m_Sb.Append(sMessage);
                        }
                        else
                        {
                            g.DrawString(s, font, sbrBlack, new PointF(x, y));
                        }
                    }

                    //布基礎底盤の印刷文を印刷する
                    font = new System.Drawing.Font("ＭＳ ゴシック", 7);
                    // The caption sits at the y of the last check line, and the table starts half
                    // a pitch below it.
                    s = "布基礎底盤の幅  ※上段…底盤幅(mm)  下段…底盤補強筋ピッチ(mm)";
                    g.DrawString(s, font, sbrBlack, new PointF(15f, y));
                    y += hh / 2f;

                    // yc marks the top of the first data row, two header rows (2 × mh = 8) below
                    // the table top. It is the reference point for the highlight box drawn later.
                    float yc = y + 2f * mh;

                    //枠を印刷する
                    PointF p0 = new PointF(15, y);
                    // The header grid is two rows high and spans x 15 to 180. The middle rule
                    // starts at 45 and the dividers at 60–165 cover only the lower row. So the
                    // location and soil-capacity cells span both rows, and the λ caption spans the
                    // whole upper row.
                    PointF p1 = new PointF(180, y);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(45, y + mh);
                    p1 = new PointF(180, y + mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(15, y + 2f * mh);
                    p1 = new PointF(180, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(15, y);
                    p1 = new PointF(15, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(30, y);
                    p1 = new PointF(30, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(45, y);
                    p1 = new PointF(45, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(60, y + mh);
                    p1 = new PointF(60, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(75, y + mh);
                    p1 = new PointF(75, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(90, y + mh);
                    p1 = new PointF(90, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(105, y + mh);
                    p1 = new PointF(105, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(120, y + mh);
                    p1 = new PointF(120, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(135, y + mh);
                    p1 = new PointF(135, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(150, y + mh);
                    p1 = new PointF(150, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(165, y + mh);
                    p1 = new PointF(165, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    p0 = new PointF(180, y);
                    p1 = new PointF(180, y + 2f * mh);
                    g.DrawLine(pen, p0, p1);

                    //文字を書く
                    s = "部  位";
                    // Text is drawn a quarter row (1 unit) below each row's top edge so it sits
                    // inside the 4-unit row.
                    g.DrawString(s, font, sbrBlack, new PointF(18f, y + mh / 4f));

                    s = "地耐力";
                    g.DrawString(s, font, sbrBlack, new PointF(34f, y + mh / 4f));

                    s = "単位負担面積λ(m2/m)";
                    g.DrawString(s, font, sbrBlack, new PointF(100f, y + mh / 4f));

                    y += mh;

                    s = "(kN/m2)";
                    g.DrawString(s, font, sbrBlack, new PointF(33f, y + mh / 4f));

                    s = "1.0";
                    // Nine λ columns, 1.0 to 2.6 in steps of 0.2, each 15 units wide starting at
                    // x=45. They line up with the data columns F_10 through F_26.
                    g.DrawString(s, font, sbrBlack, new PointF(50f, y + mh / 4f));

                    s = "1.2";
                    g.DrawString(s, font, sbrBlack, new PointF(65f, y + mh / 4f));

                    s = "1.4";
                    g.DrawString(s, font, sbrBlack, new PointF(80f, y + mh / 4f));

                    s = "1.6";
                    g.DrawString(s, font, sbrBlack, new PointF(95f, y + mh / 4f));

                    s = "1.8";
                    g.DrawString(s, font, sbrBlack, new PointF(110f, y + mh / 4f));

                    s = "2.0";
                    g.DrawString(s, font, sbrBlack, new PointF(125f, y + mh / 4f));

                    s = "2.2";
                    g.DrawString(s, font, sbrBlack, new PointF(140f, y + mh / 4f));

                    s = "2.4";
                    g.DrawString(s, font, sbrBlack, new PointF(155f, y + mh / 4f));

                    s = "2.6";
                    g.DrawString(s, font, sbrBlack, new PointF(170f, y + mh / 4f));

                    // These hold the previous row's location and soil capacity, so that a repeated
                    // value is printed only once and its cells read as merged.
                    string sLac = string.Empty;
                    string sSp = string.Empty;

                    //底盤幅の表を取得する
                    dt = m_St.GetBaseTable(footing.h1, footing.h2, footing.SpanTableLocation);

                    //並び替えを行う
                    DataRow[] drs = dt.Select(string.Empty, "F_Location, F_SoilCapacity, F_IsWidth DESC", DataViewRowState.CurrentRows);

                    //表を出力する
                    for (int j = 0; j < drs.Length; j++)
                    {
                        //表の内容を読み込む
                        DataRow dr = drs[j];
                        // The rows have been sorted by location, then soil capacity, then
                        // F_IsWidth descending, so each group's rows come in a fixed order. s3 to
                        // s11 are the values under λ = 1.0 to 2.6.
                        string s1 = dr["F_Location"].ToString();
                        string s2 = dr["F_SoilCapacity"].ToString();
                        string s3 = dr["F_10"].ToString();
                        string s4 = dr["F_12"].ToString();
                        string s5 = dr["F_14"].ToString();
                        string s6 = dr["F_16"].ToString();
                        string s7 = dr["F_18"].ToString();
                        string s8 = dr["F_20"].ToString();
                        string s9 = dr["F_22"].ToString();
                        string s10 = dr["F_24"].ToString();
                        string s11 = dr["F_26"].ToString();

                        //印刷行を印刷する
                        y += mh;

                        //罫線を印刷する
                        if (j == drs.Length - 1)
                        {
                            // The last row gets a full-width bottom rule that closes the table.
                            p0 = new PointF(15, y + mh);
                            p1 = new PointF(180, y + mh);
                            g.DrawLine(pen, p0, p1);
                        }
                        else if (j % 2 == 0)
                        {
                            p0 = new PointF(45, y + mh);
                            p1 = new PointF(180, y + mh);
                        }
                        else
                        {
                            // After an odd row, a rule from x=30 ends the soil-capacity group but
                            // leaves the location column open. A location label therefore spans
                            // all of its soil-capacity groups.
                            p0 = new PointF(30, y + mh);
                            p1 = new PointF(180, y + mh);
                            g.DrawLine(pen, p0, p1);
                        }

                        // Vertical dividers are drawn at all eleven column boundaries for every
                        // data row.
                        p0 = new PointF(15, y);
                        p1 = new PointF(15, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(30, y);
                        p1 = new PointF(30, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(45, y);
                        p1 = new PointF(45, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(60, y);
                        p1 = new PointF(60, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(75, y);
                        p1 = new PointF(75, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(90, y);
                        p1 = new PointF(90, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(105, y);
                        p1 = new PointF(105, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(120, y);
                        p1 = new PointF(120, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(135, y);
                        p1 = new PointF(135, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(150, y);
                        p1 = new PointF(150, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(165, y);
                        p1 = new PointF(165, y + mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(180, y);
                        p1 = new PointF(180, y + mh);
                        g.DrawLine(pen, p0, p1);

                        //文字を書く
                        if (s1 != sLac)
                        {
                            // The location is printed only when it differs from the previous row.
                            // The first row always differs, because sLac starts empty.
                            s = s1;
                            g.DrawString(s, font, sbrBlack, new PointF(18f, y + mh / 4f));
                        }
                        if (s2 != sSp)
                        {
                            s = s2;
                            g.DrawString(s, font, sbrBlack, new PointF(36f, y + mh / 4f));
                        }

                        //文字列の中心を合わせる
                        s = s3;
                        // Centres the value in its column. The x is the left edge of the previous
                        // column plus 37.5, minus half the text width. For s3 that is 15 + 37.5 =
                        // 52.5, the middle of the 45–60 column, and each later column is shifted
                        // by 15, so s11 centres at 172.5.
                        SizeF sz = g.MeasureString(s, font);
                        g.DrawString(s, font, sbrBlack, new PointF(15f + 75f / 2f - sz.Width / 2f, y + mh / 4f));

                        s = s4;
                        sz = g.MeasureString(s, font);
                        g.DrawString(s, font, sbrBlack, new PointF(30f + 75f / 2f - sz.Width / 2f, y + mh / 4f));

                        s = s5;
                        sz = g.MeasureString(s, font);
                        g.DrawString(s, font, sbrBlack, new PointF(45f + 75f / 2f - sz.Width / 2f, y + mh / 4f));

                        s = s6;
                        sz = g.MeasureString(s, font);
                        g.DrawString(s, font, sbrBlack, new PointF(60f + 75f / 2f - sz.Width / 2f, y + mh / 4f));

                        s = s7;
                        sz = g.MeasureString(s, font);
                        g.DrawString(s, font, sbrBlack, new PointF(75f + 75f / 2f - sz.Width / 2f, y + mh / 4f));

                        s = s8;
                        sz = g.MeasureString(s, font);
                        g.DrawString(s, font, sbrBlack, new PointF(90f + 75f / 2f - sz.Width / 2f, y + mh / 4f));

                        s = s9;
                        sz = g.MeasureString(s, font);
                        g.DrawString(s, font, sbrBlack, new PointF(105f + 75f / 2f - sz.Width / 2f, y + mh / 4f));

                        s = s10;
                        sz = g.MeasureString(s, font);
                        g.DrawString(s, font, sbrBlack, new PointF(120f + 75f / 2f - sz.Width / 2f, y + mh / 4f));

                        s = s11;
                        sz = g.MeasureString(s, font);
                        g.DrawString(s, font, sbrBlack, new PointF(135f + 75f / 2f - sz.Width / 2f, y + mh / 4f));

                        //前の行と比較できるように変数を設定する
                        sLac = s1;
                        // Remembering both values here makes the merged-cell check on the next row
                        // compare against this row.
                        sSp = s2;

                        //該当する欄に枠を印刷する
                        if (j == drs.Length - 1)
                        {
                            // After the last row, a box marks the footing's own table cell.
                            // BaseParameter[4] ("30", "50" or "70") moves yc down by 0, 8 or 16,
                            // one two-row group per soil capacity. This relies on the sorted table
                            // having those groups in that order. Any other value leaves yc on the
                            // first group.
                            string s4Gou = footing.BaseParameter[4];
                            string sSpan = footing.BaseParameter[5];
                            if (s4Gou == "30") yc += 0;
                            else if (s4Gou == "50") yc += 2f * mh;
                            else if (s4Gou == "70") yc += 4f * mh;

                            // BaseParameter[5] picks the λ column: the box starts 1 unit inside
                            // the column's left edge, is 13 wide and 2 × mh − 1 = 7 high, covering
                            // both rows of the group. For "1.4" it is drawn at x=76. A value not
                            // listed draws no box.
                            if (sSpan == "1" || sSpan == "1.0") g.DrawRectangle(pen, 46, yc + 0.5f, 13, 2f * mh - 1);
                            else if (sSpan == "1.2") g.DrawRectangle(pen, 61, yc + 0.5f, 13, 2f * mh - 1);
                            else if (sSpan == "1.4") g.DrawRectangle(pen, 76, yc + 0.5f, 13, 2f * mh - 1);
                            else if (sSpan == "1.6") g.DrawRectangle(pen, 91, yc + 0.5f, 13, 2f * mh - 1);
                            else if (sSpan == "1.8") g.DrawRectangle(pen, 106, yc + 0.5f, 13, 2f * mh - 1);
                            else if (sSpan == "2" || sSpan == "2.0") g.DrawRectangle(pen, 121, yc + 0.5f, 13, 2f * mh - 1);
                            else if (sSpan == "2.2") g.DrawRectangle(pen, 136, yc + 0.5f, 13, 2f * mh - 1);
                            else if (sSpan == "2.4") g.DrawRectangle(pen, 151, yc + 0.5f, 13, 2f * mh - 1);
                            else if (sSpan == "2.6") g.DrawRectangle(pen, 166, yc + 0.5f, 13, 2f * mh - 1);
                        }
                    }

                    //基礎梁の下げ深さがある場合は必要底盤幅の表を印刷する
                    if (footing.BaseParameter[7] != string.Empty)
                    {
                        // A non-empty BaseParameter[7] is treated as a beam lowering depth and
                        // triggers a second table, placed 1.5 pitches below the first.
                        y += 1.5f * hh;

                        //注意書きを出力する
                        s = "基礎梁の下げ深さ" + footing.BaseParameter[7] + "mmに応じて必要な底盤幅 (地耐力 " + footing.BaseParameter[4] + "kN/m2)";
                        // The caption uses BaseParameter[4] as the soil capacity figure.
                        g.DrawString(s, font, sbrBlack, new PointF(15f, y));

                        y += hh / 2f;

                        // yc is reset to the first data row of this second table for the
                        // beam-width highlight.
                        yc = y + 2f * mh;

                        //表の枠(項目)を印刷する
                        p0 = new PointF(15, y);
                        // This table has five 20-unit columns from x 15 to 115, with two header
                        // lines and no middle rule.
                        p1 = new PointF(115, y);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(15, y + 2f * mh);
                        p1 = new PointF(115, y + 2f * mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(15, y);
                        p1 = new PointF(15, y + 2f * mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(35, y);
                        p1 = new PointF(35, y + 2f * mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(55, y);
                        p1 = new PointF(55, y + 2f * mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(75, y);
                        p1 = new PointF(75, y + 2f * mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(95, y);
                        p1 = new PointF(95, y + 2f * mh);
                        g.DrawLine(pen, p0, p1);

                        p0 = new PointF(115, y);
                        p1 = new PointF(115, y + 2f * mh);
                        g.DrawLine(pen, p0, p1);

                        s = "必要底盤幅";
                        g.DrawString(s, font, sbrBlack, new PointF(19f, y + mh / 4f));

                        s = "元の底盤幅";
                        g.DrawString(s, font, sbrBlack, new PointF(39f, y + mh / 4f));

                        s = "下げ深さ";
                        g.DrawString(s, font, sbrBlack, new PointF(60f, y + mh / 4f));

                        s = "見かけの地耐力";
                        g.DrawString(s, font, sbrBlack, new PointF(76f, y + mh / 4f));

                        s = "基礎梁幅";
                        g.DrawString(s, font, sbrBlack, new PointF(100f, y + mh / 4f));

                        y += mh;

                        s = "(mm)";
                        g.DrawString(s, font, sbrBlack, new PointF(22f, y + mh / 4f));

                        s = "(mm)";
                        g.DrawString(s, font, sbrBlack, new PointF(42f, y + mh / 4f));

                        s = "(mm)";
                        g.DrawString(s, font, sbrBlack, new PointF(62f, y + mh / 4f));

                        s = "(kN/mm2)";
                        g.DrawString(s, font, sbrBlack, new PointF(80f, y + mh / 4f));

                        s = "(mm)";
                        g.DrawString(s, font, sbrBlack, new PointF(102f, y + mh / 4f));

                        //梁の下げ深さの値を取得する
                        float fLowerDepth = Convert.ToSingle(footing.BaseParameter[7]);
                        // Convert.ToSingle throws on text that is not a number. That exception
                        // ends the page through the catch block below.
                        dt1 = m_St.GetAdjustedBaseTable(fLowerDepth, Footing.SoilCapacity);

                        //並び替えを行う
                        drs = dt1.Select(string.Empty, "F_OriginalBaseWidth", DataViewRowState.CurrentRows);

                        //枠内を印刷する
                        for (int j = 0; j < drs.Length; j++)
                        {
                            //表の各データを読み込む
                            DataRow dr1 = drs[j];
                            // The rows arrive sorted by F_OriginalBaseWidth ascending, and each
                            // row is printed with its bottom rule.
                            string s1 = dr1["F_BaseWidth"].ToString();
                            string s2 = dr1["F_OriginalBaseWidth"].ToString();
                            string s3 = dr1["F_LowerDepth"].ToString();
                            string s4 = dr1["F_ApparentSoilCapacity"].ToString();
                            string s5 = dr1["F_b"].ToString();

                            y += mh;

                            //罫線を印刷する
                            p0 = new PointF(15, y + mh);
                            p1 = new PointF(115, y + mh);
                            g.DrawLine(pen, p0, p1);

                            p0 = new PointF(15, y);
                            p1 = new PointF(15, y + mh);
                            g.DrawLine(pen, p0, p1);

                            p0 = new PointF(35, y);
                            p1 = new PointF(35, y + mh);
                            g.DrawLine(pen, p0, p1);

                            p0 = new PointF(55, y);
                            p1 = new PointF(55, y + mh);
                            g.DrawLine(pen, p0, p1);

                            p0 = new PointF(75, y);
                            p1 = new PointF(75, y + mh);
                            g.DrawLine(pen, p0, p1);

                            p0 = new PointF(95, y);
                            p1 = new PointF(95, y + mh);
                            g.DrawLine(pen, p0, p1);

                            p0 = new PointF(115, y);
                            p1 = new PointF(115, y + mh);
                            g.DrawLine(pen, p0, p1);

                            //文字列
                            s = s1;
                            // Values are right-aligned 7 units inside each column's right border.
                            // For example, s1 ends at 28 in the 15–35 column, and later columns
                            // follow every 20 units.
                            SizeF sf = g.MeasureString(s, font);
                            g.DrawString(s, font, sbrBlack, new PointF(28f - sf.Width, y + mh / 4f));

                            s = s2;
                            sf = g.MeasureString(s, font);
                            g.DrawString(s, font, sbrBlack, new PointF(48f - sf.Width, y + mh / 4f));

                            s = s3;
                            sf = g.MeasureString(s, font);
                            g.DrawString(s, font, sbrBlack, new PointF(68f - sf.Width, y + mh / 4f));

                            s = s4;
                            sf = g.MeasureString(s, font);
                            g.DrawString(s, font, sbrBlack, new PointF(88f - sf.Width, y + mh / 4f));

                            s = s5;
                            sf = g.MeasureString(s, font);
                            g.DrawString(s, font, sbrBlack, new PointF(108f - sf.Width, y + mh / 4f));
                        }

                        //基礎梁幅に対応する欄に枠を印刷する
                        string sBeam = footing.BaseParameter[8];
                        // BaseParameter[8] is a beam width from 400 to 900 in steps of 100, and it
                        // selects data rows 0 to 5. For example, "600" boxes the row starting at
                        // yc + 8. This assumes the sorted table lists those widths in that order;
                        // any other value draws no box.
                        if (sBeam == "400") g.DrawRectangle(pen, 16, yc + 0.5f, 18, mh - 1);
                        else if (sBeam == "500") g.DrawRectangle(pen, 16, yc + 1f * mh + 0.5f, 18, mh - 1);
                        else if (sBeam == "600") g.DrawRectangle(pen, 16, yc + 2f * mh + 0.5f, 18, mh - 1);
                        else if (sBeam == "700") g.DrawRectangle(pen, 16, yc + 3f * mh + 0.5f, 18, mh - 1);
                        else if (sBeam == "800") g.DrawRectangle(pen, 16, yc + 4f * mh + 0.5f, 18, mh - 1);
                        else if (sBeam == "900") g.DrawRectangle(pen, 16, yc + 5f * mh + 0.5f, 18, mh - 1);
                    }

                    //2件ごとに改ページを行う
                    if (i < m_FootingList.Count - 1 && i % 2 == 1)
                    {
                        // A page is ended after each odd-index footing unless it is the last one.
                        // With three footings, the first call draws 0 and 1 and resumes at 2; the
                        // second call draws 2 and finishes.
                        m_ProcIndex = i + 1;
                        m_Break = true;
                        return;
                    }
                }

                // Every footing has been drawn, so the section ends.
                m_Break = false;
                return;
            }
            catch (Exception ex)
            {
                // This is wrapped the same way as in OutputCheckBase, with only the message text
                // carried over.
                throw new ApplicationException(ex.Message + "(" + Name + ".OutputCheck4GoBase");
            }
            finally
            {
                // The tables assigned last are released whether the method finishes, ends a page
                // or throws.
                if (dt != null) dt.Dispose();
                if (dt1 != null) dt1.Dispose();
            }
        }
        #endregion
    }
}
