/*
 * Draws one page of a ruled table of reinforcement check results onto a Graphics surface, for the
 * rows of one type taken from the table that m_Fd.GetCheckFootingTable builds from m_FootingList.
 * Paging state lives in form fields. m_ProcIndex is the index of the first filtered row to draw.
 * m_Break says whether this call continues a list begun on an earlier page, in which case the
 * titles are skipped and only the legend and column headers are redrawn. When the page is full,
 * the method stores the next row index, sets m_Break and returns, so a later call with the same
 * type resumes from that row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace FootingDesigner
{
    public partial class frmResult : Form
    {
        /// <summary>
        /// Draws the header block and as many rows of the given type as fit above m_Bottom, with y
        /// growing down from offsetY. type is compared with "基礎梁" and "人通口". The filter, titles and
        /// column layout all depend on it and on Footing.FootingType. The table rules and text are
        /// placed in the Graphics' current page units, so the offsets assume the caller has set a
        /// unit in which a 175-wide table fits.
        /// </summary>
        private void OutputCheckFootingList(Graphics g, string type)
        {
            // Declared outside the try so that the finally block can dispose the table even when
            // drawing throws.
            DataTable tbl = null;
            try
            {
                // offsetX is the left edge of the table, and every column position below is added
                // to it. offsetY is the running vertical cursor, which only ever moves down.
                float offsetX = 15;
                float offsetY = 15;
                // pt is the height of one text line. A header takes 3 * pt and each data row 2 *
                // pt, and sub-lines are placed at fractions of it (pt / 3 = 2, 0.83 * pt ≈ 5, 1.33
                // * pt ≈ 8).
                float pt = 6;

                // A 9-size font, used only for the item title. f1 is later replaced by a 6-size
                // font for everything in the table.
                Font f1 = new Font("ＭＳ ゴシック", 9);

                SolidBrush blackBrush = new SolidBrush(Color.Black);
                SolidBrush redBrush = new SolidBrush(Color.Red);

                Pen blackPen = new Pen(Color.Black, 0.2F);

                string msg = string.Empty;

                // The titles are drawn only on the first page of a list. On a continuation page
                // (m_Break true), the legend and the table header start straight at offsetY = 15.
                if (m_Break == false)
                {
                    // For "基礎梁", the page opens with the current entry of m_OutputItems at the
                    // top, then the heading one line below. Traced: title at 15, heading at 21,
                    // legend at 27.
                    if (type == "基礎梁")
                    {
                        msg = m_OutputItems[m_CurrentIndex].Trim();
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX, offsetY));
                        offsetY += pt;
                        msg = @"【基礎梁の検定結果一覧】";
                        g.DrawString(msg, m_Font, blackBrush, new PointF(offsetX + 5, offsetY));
                    }
                    else
                    {
                        // Any other type gets no item title. The heading is still pushed down one
                        // line so that it sits where it would sit under a title.
                        offsetY += pt;
                        msg = @"【人通口の検定結果一覧】";
                        g.DrawString(msg, m_Font, blackBrush, new PointF(offsetX + 5, offsetY));
                    }
                }

                // The at/atl/ats legend is drawn on every page, including continuation pages.
                offsetY += pt;
                msg = @"  凡例：at…配筋量(mm²)  atl…長期で決まる必要鉄筋量(mm²)  ats…短期で決まる必要鉄筋量(mm²)";
                g.DrawString(msg, m_Font, blackBrush, new PointF(offsetX + 5, offsetY));

                // The second legend line, for the cl/cll/cls values, is drawn only when base-bar
                // data will be drawn. This is the same condition as the extra sub-lines in the
                // header and rows below.
                if (Footing.FootingType == "布基礎" && type == "基礎梁")
                {
                    offsetY += pt;
                    msg = @"        cl…ﾍﾞｰｽ筋周長  cll…長期で決まるﾍﾞｰｽ筋の必要周長  cls…短期で決まるﾍﾞｰｽ筋の必要周長";
                    g.DrawString(msg, m_Font, blackBrush, new PointF(offsetX + 5, offsetY));
                }

                // From here on, f1 is the small table font. The earlier 9-size font object is
                // simply replaced.
                f1 = new Font("ＭＳ ゴシック", 6);

                // The header box begins 5 below the last legend line. In the 基礎梁 case with the
                // extra legend line, that gives 15 + 6 + 6 + 6 + 5 = 38.
                offsetY += 5;
                PointF p1 = new PointF(offsetX, offsetY);
                // Column borders at x = 0, 25, 35 and 55 span the full header height of 3 * pt.
                // These columns hold one-word captions that need no sub-header.
                PointF p2 = new PointF(offsetX, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                p1 = new PointF(offsetX+25, offsetY);
                p2 = new PointF(offsetX+25, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);

                p1 = new PointF(offsetX + 35, offsetY);
                p2 = new PointF(offsetX + 35, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                p1 = new PointF(offsetX + 55, offsetY);
                p2 = new PointF(offsetX + 55, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);

                // Borders at 75, 85, 95 and 105 are drawn only in the lowest third (2 * pt to 3 *
                // pt). The top caption "上段:上端筋" can then run across the at/atl/ats/判定 columns,
                // while the sub-header row is split into cells.
                p1 = new PointF(offsetX + 75, offsetY + 2 * pt);
                p2 = new PointF(offsetX + 75, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                p1 = new PointF(offsetX + 85, offsetY + 2 * pt);
                p2 = new PointF(offsetX + 85, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                p1 = new PointF(offsetX + 95, offsetY + 2 * pt);
                p2 = new PointF(offsetX + 95, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                p1 = new PointF(offsetX + 105, offsetY + 2 * pt);
                p2 = new PointF(offsetX + 105, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                // The border at 115 separates the main-bar block from the stirrup block and runs
                // the full header height. 135 to 165 repeat the split-bottom pattern for the
                // right-hand block, and 175 closes the table.
                p1 = new PointF(offsetX + 115, offsetY);
                p2 = new PointF(offsetX + 115, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);

                p1 = new PointF(offsetX + 135, offsetY + 2 * pt);
                p2 = new PointF(offsetX + 135, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                p1 = new PointF(offsetX + 145, offsetY + 2 * pt);
                p2 = new PointF(offsetX + 145, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                p1 = new PointF(offsetX + 155, offsetY + 2 * pt);
                p2 = new PointF(offsetX + 155, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                p1 = new PointF(offsetX + 165, offsetY + 2 * pt);
                p2 = new PointF(offsetX + 165, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);
                p1 = new PointF(offsetX + 175, offsetY);
                p2 = new PointF(offsetX + 175, offsetY + 3 * pt);
                g.DrawLine(blackPen, p1, p2);

                // The first header line carries captions at pt / 3 below the top. Each is placed
                // by hand a few units inside its column.
                msg = "配置";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 10, offsetY + pt / 3));
                msg = "符号";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 27, offsetY + pt / 3));
                msg = "仕様";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 42, offsetY + pt / 3));
                msg = "上段:上端筋";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 79, offsetY + pt / 3));
                msg = @"上段:ｽﾀｰﾗｯﾌﾟ(鉄筋量)";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 139, offsetY + pt / 3));
                msg = @"下段:下端筋";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 79, offsetY + pt + pt / 3));

                // In the base-bar case, two more captions fill the right-hand block at 0.83 * pt
                // and 1.33 * pt. These match the sub-line positions used for the base-bar values
                // in each data row.
                if (Footing.FootingType == "布基礎" && type == "基礎梁")
                {
                    msg = @"中段:ﾍﾞｰｽ筋(鉄筋量)";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 139, offsetY + 0.83F * pt));
                    msg = @"下段:ﾍﾞｰｽ筋(周長)";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 139, offsetY + 1.33F * pt));
                }

                // The top rule of the header is drawn last so that it spans the full width 0 to
                // 175 over the vertical borders.
                p1 = new PointF(offsetX, offsetY);
                p2 = new PointF((offsetX + 175), offsetY);
                g.DrawLine(blackPen, p1, p2);
                // This moves the cursor to the sub-header line. Its top rule starts at 55, because
                // the first three columns need no sub-header.
                offsetY += 2 * pt;

                // The sub-header rule starts at x = 55, leaving the first three columns merged
                // over the whole header height.
                p1 = new PointF((offsetX + 55), offsetY);
                p2 = new PointF((offsetX + 175), offsetY);
                g.DrawLine(blackPen, p1, p2);
                msg = "配筋";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 62, offsetY + pt / 3));
                msg = "at";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 78, offsetY + pt / 3));
                msg = "atl";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 88, offsetY + pt / 3));
                msg = "ats";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 98, offsetY + pt / 3));
                msg = "判定";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 108, offsetY + pt / 3));
                msg = "配筋";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 122, offsetY + pt / 3));

                // With no base-bar data, the right-hand sub-headers sit on a single line.
                // Otherwise, at/atl/ats are raised to 0.15 * pt and cl/cll/cls are stacked below
                // them at 0.6 * pt, so that both fit in the one pt-high sub-header line.
                if (Footing.FootingType == "べた基礎" || type == "人通口")
                {
                    msg = "at";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 138, offsetY + pt / 3));
                    msg = "atl";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 148, offsetY + pt / 3));
                    msg = "ats";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 158, offsetY + pt / 3));
                }
                else
                {
                    msg = "at";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 138, offsetY + 0.15F * pt));
                    msg = "atl";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 148, offsetY + 0.15F * pt));
                    msg = "ats";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 158, offsetY + 0.15F * pt));

                    msg = "cl";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 138, offsetY + 0.6F * pt));
                    msg = "cll";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 148, offsetY + 0.6F * pt));
                    msg = "cls";
                    g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 158, offsetY + 0.6F * pt));
                }
                msg = "判定";
                g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 168, offsetY + pt / 3));
                // This moves the cursor to the bottom of the header. The rule drawn here is the
                // top edge of the first data row.
                offsetY += pt;

                p1 = new PointF(offsetX, offsetY);
                p2 = new PointF((offsetX + 175), offsetY);
                g.DrawLine(blackPen, p1, p2);

                // The check table is fetched fresh on each call, including continuation pages.
                // Rows are then picked by type and ordered by F_Order, so that the same index
                // range lines up across pages.
                tbl = m_Fd.GetCheckFootingTable(m_FootingList);
                // The filter keeps rows whose F_Type equals type exactly. A type with no matching
                // rows leaves an empty array, and the header is drawn with no rows under it.
                string filter = "F_Type = '" + type + "'";
                string sort = "F_Order";
                DataRow[] rows = tbl.Select(filter, sort, DataViewRowState.CurrentRows);
                // The loop starts at m_ProcIndex rather than 0, which is how a continuation page
                // skips rows already printed. m_ProcIndex must be 0 for the first page of a list,
                // or earlier rows are left out.
                for (int r = m_ProcIndex; r < rows.Length; r++)
                {
                    string location = rows[r]["F_Location"].ToString();
                    string code = rows[r]["F_Code"].ToString();
                    string spec1 = string.Empty;
                    string spec2 = string.Empty;
                    // F_Spec is split on commas. With two or more parts, the first two are joined
                    // by a space on the first line. With exactly three parts, the third goes on
                    // the second line. For example, "a,b,c" gives "a b" over "c". A value with no
                    // comma leaves the cell blank, and a fourth or later part is never shown.
                    string[] specText = rows[r]["F_Spec"].ToString().Split(new char[] { ',' });
                    if (specText.Length > 1)
                        spec1 = specText[0] + " " + specText[1];
                    if (specText.Length == 3)
                        spec2 = specText[2];
                    string upperMainBar = rows[r]["F_UpperMainBar"].ToString();
                    // A DBNull in a numeric field is read as 0. Since 0 is not drawn, a null and a
                    // real zero both appear as an empty cell.
                    float upperAt = 0;
                    if (rows[r]["F_UpperAt"].Equals(DBNull.Value) == false)
                        upperAt = Convert.ToSingle(rows[r]["F_UpperAt"]);
                    float upperAtl = 0;
                    if (rows[r]["F_UpperAtl"].Equals(DBNull.Value) == false)
                        upperAtl = Convert.ToSingle(rows[r]["F_UpperAtl"]);
                    float upperAts = 0;
                    if (rows[r]["F_UpperAts"].Equals(DBNull.Value) == false)
                        upperAts = Convert.ToSingle(rows[r]["F_UpperAts"]);
                    string upperJudge = rows[r]["F_UpperJudge"].ToString();
                    g.DrawString(location, f1, blackBrush, new PointF(offsetX + 1, offsetY + pt / 3));
                    g.DrawString(code, f1, blackBrush, new PointF(offsetX + 26, offsetY + pt / 3));
                    g.DrawString(spec1, f1, blackBrush, new PointF(offsetX + 36, offsetY + pt / 3));
                    // The second spec line is drawn one pt lower, in the row's second text line.
                    if (spec2 != string.Empty)
                        g.DrawString(spec2, f1, blackBrush, new PointF(offsetX + 36, offsetY + pt + pt / 3));
                    g.DrawString(upperMainBar, f1, blackBrush, new PointF(offsetX + 56, offsetY + pt / 3));
                    // Each number is right-aligned by measuring its text and subtracting the width
                    // from a right edge 2 inside the cell border. For example, if "123.4" measures
                    // 5 wide, it starts at offsetX + 78 and ends at offsetX + 83, inside the 75–85
                    // cell.
                    if (upperAt != 0)
                    {
                        msg = upperAt.ToString("0.0");
                        SizeF s = g.MeasureString(msg, f1);
                        // ToString("0.0") rounds to one decimal place, so 12.34 prints as 12.3.
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 83 - s.Width, offsetY + pt / 3));
                    }
                    if (upperAtl != 0)
                    {
                        msg = upperAtl.ToString("0.0");
                        SizeF s = g.MeasureString(msg, f1);
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 93 - s.Width, offsetY + pt / 3));
                    }
                    if (upperAts != 0)
                    {
                        msg = upperAts.ToString("0.0");
                        SizeF s = g.MeasureString(msg, f1);
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 103 - s.Width, offsetY + pt / 3));
                    }
                    // A judgement string containing "NG" anywhere is drawn in red, and any other
                    // text is drawn in black. The check is case-sensitive.
                    if (upperJudge.IndexOf("NG") == -1)
                        g.DrawString(upperJudge, f1, blackBrush, new PointF(offsetX + 106, offsetY + pt / 3));
                    else
                        g.DrawString(upperJudge, f1, redBrush, new PointF(offsetX + 106, offsetY + pt / 3));

                    // The stirrup values share the first text line with the upper main bar, in the
                    // right-hand block. They use right edges 143, 153 and 163 and the judgement at
                    // 166.
                    string stirrup = rows[r]["F_Stirrup"].ToString();
                    float stirrupAt = 0;
                    if (rows[r]["F_StirrupAt"].Equals(DBNull.Value) == false)
                        stirrupAt = Convert.ToSingle(rows[r]["F_StirrupAt"]);
                    float stirrupAtl = 0;
                    if (rows[r]["F_StirrupAtl"].Equals(DBNull.Value) == false)
                        stirrupAtl = Convert.ToSingle(rows[r]["F_StirrupAtl"]);
                    float stirrupAts = 0;
                    if (rows[r]["F_StirrupAts"].Equals(DBNull.Value) == false)
                        stirrupAts = Convert.ToSingle(rows[r]["F_StirrupAts"]);
                    string stirrupJudge = rows[r]["F_StirrupJudge"].ToString();
                    // The stirrup bar text starts at 116, just inside the 115 border. The numeric
                    // cells to its right follow the same zero-means-blank and right-align rules as
                    // the main bars.
                    g.DrawString(stirrup, f1, blackBrush, new PointF(offsetX + 116, offsetY + pt / 3));
                    if (stirrupAt != 0)
                    {
                        msg = stirrupAt.ToString("0.0");
                        SizeF s = g.MeasureString(msg, f1);
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 143 - s.Width, offsetY + pt / 3));
                    }
                    if (stirrupAtl != 0)
                    {
                        msg = stirrupAtl.ToString("0.0");
                        SizeF s = g.MeasureString(msg, f1);
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 153 - s.Width, offsetY + pt / 3));
                    }
                    if (stirrupAts != 0)
                    {
                        msg = stirrupAts.ToString("0.0");
                        SizeF s = g.MeasureString(msg, f1);
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 163 - s.Width, offsetY + pt / 3));
                    }
                    if (stirrupJudge.IndexOf("NG") == -1)
                        g.DrawString(stirrupJudge, f1, blackBrush, new PointF(offsetX + 166, offsetY + pt / 3));
                    else
                        g.DrawString(stirrupJudge, f1, redBrush, new PointF(offsetX + 166, offsetY + pt / 3));

                    // The lower main bar repeats the upper-bar layout on the row's second text
                    // line, at offsetY + pt + pt / 3.
                    string lowerMainBar = rows[r]["F_LowerMainBar"].ToString();
                    float lowerAt = 0;
                    if (rows[r]["F_LowerAt"].Equals(DBNull.Value) == false)
                        lowerAt = Convert.ToSingle(rows[r]["F_LowerAt"]);
                    float lowerAtl = 0;
                    if (rows[r]["F_LowerAtl"].Equals(DBNull.Value) == false)
                        lowerAtl = Convert.ToSingle(rows[r]["F_LowerAtl"]);
                    float lowerAts = 0;
                    if (rows[r]["F_LowerAts"].Equals(DBNull.Value) == false)
                        lowerAts = Convert.ToSingle(rows[r]["F_LowerAts"]);
                    string lowerJudge = rows[r]["F_LowerJudge"].ToString();

                    // The same x positions as the upper bar are used, so the two lines align in
                    // columns.
                    g.DrawString(lowerMainBar, f1, blackBrush, new PointF(offsetX + 56, offsetY + pt + pt / 3));
                    if (lowerAt != 0)
                    {
                        msg = lowerAt.ToString("0.0");
                        SizeF s = g.MeasureString(msg, f1);
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 83 - s.Width, offsetY + pt + pt / 3));
                    }
                    if (lowerAtl != 0)
                    {
                        msg = lowerAtl.ToString("0.0");
                        SizeF s = g.MeasureString(msg, f1);
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 93 - s.Width, offsetY + pt + pt / 3));
                    }
                    if (lowerAts != 0)
                    {
                        msg = lowerAts.ToString("0.0");
                        SizeF s = g.MeasureString(msg, f1);
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 103 - s.Width, offsetY + pt + pt / 3));
                    }
                    if (lowerJudge.IndexOf("NG") == -1)
                        g.DrawString(lowerJudge, f1, blackBrush, new PointF(offsetX + 106, offsetY + pt + pt / 3));
                    else
                        g.DrawString(lowerJudge, f1, redBrush, new PointF(offsetX + 106, offsetY + pt + pt / 3));

                    // Base-bar amount and perimeter values exist only in this case. They are drawn
                    // at 0.83 * pt and 1.33 * pt in the right-hand block, under the stirrup line
                    // at pt / 3, so the block holds three sub-lines within the row's 2 * pt
                    // height.
                    if (Footing.FootingType == "布基礎" && type == "基礎梁")
                    {
                        string baseBar = rows[r]["F_BaseBar"].ToString();
                        float baseAt = 0;
                        if (rows[r]["F_BaseAt"].Equals(DBNull.Value) == false)
                            baseAt = Convert.ToSingle(rows[r]["F_BaseAt"]);
                        float baseAtl = 0;
                        if (rows[r]["F_BaseAtl"].Equals(DBNull.Value) == false)
                            baseAtl = Convert.ToSingle(rows[r]["F_BaseAtl"]);
                        float baseAts = 0;
                        if (rows[r]["F_BaseAts"].Equals(DBNull.Value) == false)
                           baseAts = Convert.ToSingle(rows[r]["F_BaseAts"]);
                        string baseAtJudge = rows[r]["F_BaseAtJudge"].ToString();

                        // The base-bar amount line reuses the stirrup block's columns, with the
                        // bar text at 116 and values right-aligned at 143, 153 and 163.
                        g.DrawString(baseBar, f1, blackBrush, new PointF(offsetX + 116, offsetY + 0.83F * pt));
                        if (baseAt != 0)
                        {
                            msg = baseAt.ToString("0.0");
                            SizeF s = g.MeasureString(msg, f1);
                            g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 143 - s.Width, offsetY + 0.83F * pt));
                        }
                        if (baseAtl != 0)
                        {
                            msg = baseAtl.ToString("0.0");
                            SizeF s = g.MeasureString(msg, f1);
                            g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 153 - s.Width, offsetY + 0.83F * pt));
                        }
                        if (baseAts != 0)
                        {
                            msg = baseAts.ToString("0.0");
                            SizeF s = g.MeasureString(msg, f1);
                            g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 163 - s.Width, offsetY + 0.83F * pt));
                        }
                        if (baseAtJudge.IndexOf("NG") == -1)
                            g.DrawString(baseAtJudge, f1, blackBrush, new PointF(offsetX + 166, offsetY + 0.83F * pt));
                        else
                            g.DrawString(baseAtJudge, f1, redBrush, new PointF(offsetX + 166, offsetY + 0.83F * pt));

                        // The fixed label "周長" marks the perimeter sub-line. It is right-aligned
                        // against the 135 border so that it sits in the bar-text column.
                        msg = "周長";
                        SizeF t = g.MeasureString(msg, f1);
                        // Measuring the label puts its right edge exactly on offsetX + 135, with
                        // no inset.
                        g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 135 - t.Width, offsetY + 1.33F * pt));

                        float baseCl = 0;
                        if (rows[r]["F_BaseCl"].Equals(DBNull.Value) == false)
                            baseCl = Convert.ToSingle(rows[r]["F_BaseCl"]);
                        float baseCll = 0;
                        if (rows[r]["F_BaseCll"].Equals(DBNull.Value) == false)
                            baseCll = Convert.ToSingle(rows[r]["F_BaseCll"]);
                        float baseCls = 0;
                        if (rows[r]["F_BaseCls"].Equals(DBNull.Value) == false)
                            baseCls = Convert.ToSingle(rows[r]["F_BaseCls"]);
                        string baseClJudge = rows[r]["F_BaseClJudge"].ToString();
                        if (baseCl != 0)
                        {
                            msg = baseCl.ToString("0.0");
                            SizeF s = g.MeasureString(msg, f1);
                            g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 143 - s.Width, offsetY + 1.33F * pt));
                        }
                        if (baseCll != 0)
                        {
                            msg = baseCll.ToString("0.0");
                            SizeF s = g.MeasureString(msg, f1);
                            g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 153 - s.Width, offsetY + 1.33F * pt));
                        }
                        if (baseCls != 0)
                        {
                            msg = baseCls.ToString("0.0");
                            SizeF s = g.MeasureString(msg, f1);
                            g.DrawString(msg, f1, blackBrush, new PointF(offsetX + 163 - s.Width, offsetY + 1.33F * pt));
                        }
                        if (baseClJudge.IndexOf("NG") == -1)
                            g.DrawString(baseClJudge, f1, blackBrush, new PointF(offsetX + 166, offsetY + 1.33F * pt));
                        else
                            g.DrawString(baseClJudge, f1, redBrush, new PointF(offsetX + 166, offsetY + 1.33F * pt));
                    }

                    // The row's vertical borders are drawn after its text, at every column edge
                    // and over the full 2 * pt height, unlike the header's split borders.
                    p1 = new PointF(offsetX, offsetY);
                    p2 = new PointF(offsetX, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 25, offsetY);
                    p2 = new PointF(offsetX + 25, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 35, offsetY);
                    p2 = new PointF(offsetX + 35, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 55, offsetY);
                    p2 = new PointF(offsetX + 55, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 75, offsetY);
                    p2 = new PointF(offsetX + 75, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 85, offsetY);
                    p2 = new PointF(offsetX + 85, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 95, offsetY);
                    p2 = new PointF(offsetX + 95, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 105, offsetY);
                    p2 = new PointF(offsetX + 105, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 115, offsetY);
                    p2 = new PointF(offsetX + 115, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 135, offsetY);
                    p2 = new PointF(offsetX + 135, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 145, offsetY);
                    p2 = new PointF(offsetX + 145, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 155, offsetY);
                    p2 = new PointF(offsetX + 155, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 165, offsetY);
                    p2 = new PointF(offsetX + 165, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    p1 = new PointF(offsetX + 175, offsetY);
                    p2 = new PointF(offsetX + 175, offsetY + 2 * pt);
                    g.DrawLine(blackPen, p1, p2);
                    // This advances the cursor by one row height and draws the row's bottom rule,
                    // which also serves as the top edge of the next row.
                    offsetY += 2 * pt;
                    p1 = new PointF(offsetX, offsetY);
                    p2 = new PointF((offsetX + 175), offsetY);
                    g.DrawLine(blackPen, p1, p2);

                    // The page-full check runs after each row is drawn. It compares the next line
                    // position with m_Bottom, so the row that triggers it is already on this page.
                    if (offsetY + pt > m_Bottom)
                    {
                        // Storing r + 1 makes the next call begin with the first row not yet
                        // drawn. m_Break tells that call to skip the titles.
                        m_ProcIndex = r + 1;
                        m_Break = true;
                        return;
                    }
                }
                // Reached only when every remaining row fit. This marks the list finished, so the
                // next call for a type draws its titles again.
                m_Break = false;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an ApplicationException whose message carries the
                // form Name and this method's name. Only the message text is kept, not the
                // original exception object.
                throw new ApplicationException(ex.Message + "(" + Name + ".OutputCheckFootingList)");
            }
            finally
            {
                // The DataTable is released whether drawing finished, paused for a page break or
                // threw.
                if (tbl != null) tbl.Dispose();
            }
        }
    }
}
