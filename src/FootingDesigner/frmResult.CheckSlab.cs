/*
 * Draws three parts of the slab check printout onto a Graphics page: a table of ground pressure
 * and bar checks by slab area and block, the detailed check text, and a per-slab span table with
 * the matching cells boxed. Each method draws one page per call and shares form state across
 * calls. m_Break says the previous call stopped at a page end, and m_ProcIndex holds the index of
 * the first row, line or slab still to draw. A method that runs out of room stores the next index,
 * sets m_Break and returns; once everything is drawn it clears m_Break. Text containing NG is
 * drawn with the red brush.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SYRALIO;
namespace FootingDesigner
{
    //************************************************************
    // 計算書出力結果フォーム
    //************************************************************
    public partial class frmResult : Form
    {
        //-------------------
        // 計算書をを出力する
        //-------------------
        private void OutputCheckSlabList(Graphics g)
        {
            // Declared before the try so that the finally block can dispose the table even when
            // drawing throws.
            DataTable dataTable = null;
    
            try {
                // Layout units: left margin 15, top 15 and 6 per text row. Every column position
                // below is an offset from hPosition.
                float hPosition = 15f;
                float vPosition = 15f;
                float vPitch = 6f;
                Pen pen = new Pen(Color.Black, 0.2f);
                SolidBrush brush = new SolidBrush(Color.Black);
                // Red brush, used only for judgement cells whose text contains NG.
                SolidBrush brush2 = new SolidBrush(Color.Red);
                string printStr = string.Empty;

                // On a fresh start the saved index is reset and the title lines are drawn. On a
                // continuation page they are skipped, so the table starts higher. Fresh page: item
                // at 15, capacity line at 21, legend at 27, table top at 32. Continuation page:
                // legend at 21, table top at 26.
                if (!m_Break) {
                    // Resetting only when not resuming lets a continuation call pick up at the
                    // saved row.
                    m_ProcIndex = 0;
                    m_ProcItem = string.Empty;
                    printStr = m_OutputItems[m_CurrentIndex].Trim();
                    g.DrawString(printStr, m_Font, brush, new PointF(hPosition, vPosition));
                    printStr = "【スラブの検定結果一覧】  長期地耐力 = " + Footing.SoilCapacity.ToString() + "(kN/㎡)";
                    vPosition += vPitch;
                    g.DrawString(printStr, m_Font, brush, new PointF(hPosition, vPosition));
                }
                else {
                    // Continuation page: the flag is cleared here and set again further down if
                    // this page also overflows.
                    m_Break = false;
                }

                // The legend is drawn on every page, so continuation pages still explain the
                // abbreviations used in the header.
                printStr = " 凡例：σ…接地圧(kN/㎡)  at…配筋量(㎟)  atH…横筋必要鉄筋量(㎟)  atV…縦筋必要鉄筋量(㎟)";
                vPosition += vPitch;
                g.DrawString(printStr, m_Font, brush, new PointF(hPosition, vPosition));

                // Table text uses a 7-point font, smaller than m_Font, which is used for the title
                // and legend lines.
                Font fontYd = new Font("ＭＳ ゴシック", 7f);
                // The header starts 5 below the legend and is two rows tall (2 × vPitch = 12).
                vPosition += 5f;
                // Vertical rules of the two-row header, as offsets: 0 area, 15 block, 30
                // placement, 65 σ, 77 judgement, 92 horizontal bars, 131 vertical bars, 170 right
                // edge.
                PointF p1 = new PointF(hPosition, vPosition);
                PointF p2 = new PointF(hPosition, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);
                p1 = new PointF(hPosition + 15f, vPosition);
                p2 = new PointF(hPosition + 15f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);
                p1 = new PointF(hPosition + 30f, vPosition);
                p2 = new PointF(hPosition + 30f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);

                p1 = new PointF(hPosition + 65f, vPosition);
                p2 = new PointF(hPosition + 65f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);
                p1 = new PointF(hPosition + 77f, vPosition);
                p2 = new PointF(hPosition + 77f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);

                p1 = new PointF(hPosition + 92f, vPosition);
                p2 = new PointF(hPosition + 92f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);
                // The rules at 104 and 116, and at 143 and 155 below, start one row down. In the
                // first header row 横筋 and 縦筋 each span three sub-columns; in the second row they
                // split into at, atH/atV and judgement.
                p1 = new PointF(hPosition + 104f, vPosition + vPitch);
                p2 = new PointF(hPosition + 104f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);

                p1 = new PointF(hPosition + 116f, vPosition + vPitch);
                p2 = new PointF(hPosition + 116f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);

                p1 = new PointF(hPosition + 131f, vPosition);
                p2 = new PointF(hPosition + 131f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);
                p1 = new PointF(hPosition + 143f, vPosition + vPitch);
                p2 = new PointF(hPosition + 143f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);

                p1 = new PointF(hPosition + 155f, vPosition + vPitch);
                p2 = new PointF(hPosition + 155f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);

                p1 = new PointF(hPosition + 170f, vPosition);
                p2 = new PointF(hPosition + 170f, vPosition + 2f * vPitch);
                g.DrawLine(pen, p1, p2);

                printStr = "ｽﾗﾌﾞｴﾘｱ";
                // Labels sit a third of a row below their row's top. First-row labels use
                // vPosition, and sub-column labels use vPosition + vPitch.
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 3f, vPosition + vPitch / 3f));
                printStr = "ﾌﾞﾛｯｸ";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 19f, vPosition + vPitch / 3f));
                printStr = "配置";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 45f, vPosition + vPitch / 3f));
                printStr = "σ";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 70f, vPosition + vPitch / 3f));
                printStr = "判定";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 82f, vPosition + vPitch / 3f));
                printStr = "横筋";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 109f, vPosition + vPitch / 3f));
                printStr = "縦筋";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 148f, vPosition + vPitch / 3f));

                printStr = "at";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 97f, vPosition + vPitch + vPitch / 3f));
                printStr = "atH";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 108f, vPosition + vPitch + vPitch / 3f));
                printStr = "判定";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 121f, vPosition + vPitch + vPitch / 3f));
                printStr = "at";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 136f, vPosition + vPitch + vPitch / 3f));
                printStr = "atV";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 148f, vPosition + vPitch + vPitch / 3f));
                printStr = "判定";
                g.DrawString(printStr, fontYd, brush, new PointF(hPosition + 160f, vPosition + vPitch + vPitch / 3f));

                p1 = new PointF(hPosition, vPosition);
                p2 = new PointF(hPosition + 170f, vPosition);
                g.DrawLine(pen, p1, p2);
                vPosition += vPitch;

                // The middle rule runs only from 92 to 170, under the bar groups, so the left
                // columns read as single two-row cells.
                p1 = new PointF(hPosition + 92f, vPosition);
                p2 = new PointF(hPosition + 170f, vPosition);
                g.DrawLine(pen, p1, p2);
                vPosition += vPitch;

                p1 = new PointF(hPosition, vPosition);
                p2 = new PointF(hPosition + 170f, vPosition);
                g.DrawLine(pen, p1, p2);

                // The rows are fetched again on every page and sorted by F_Order. The saved
                // m_ProcIndex points at the same row only while that result is the same on each
                // call.
                dataTable = m_Fd.GetCheckSlabTable(m_SlabList);
                string filterStr = "";
                string sortStr = "F_Order";
                DataRow[] dataRows = dataTable.Select(filterStr, sortStr, DataViewRowState.CurrentRows);
                // Starts at the saved index: 0 on a fresh start, otherwise the first row not yet
                // printed.
                for (int i = m_ProcIndex; i < dataRows.Length; i++) {
                    // 検索該当行数分ループ
                    string area1 = dataRows[i]["F_Area"].ToString();
                    // Every field is read through ToString, so a DBNull value becomes an empty
                    // string and falls into the empty-text branches below.
                    string block1 = dataRows[i]["F_Block"].ToString();
                    string location1 = dataRows[i]["F_Location"].ToString();
                    string groundPressure = dataRows[i]["F_GroundPressure"].ToString();
                    string adjGroundPressure = dataRows[i]["F_JudgeGroundPressure"].ToString();
                    string hMeshPitchBarArea = dataRows[i]["F_HBar"].ToString();
                    string asHBar = dataRows[i]["F_AtH"].ToString();
                    string adjHBar = dataRows[i]["F_JudgeH"].ToString();
                    string vMeshPitchBarArea = dataRows[i]["F_VBar"].ToString();
                    string asVBar = dataRows[i]["F_AtV"].ToString();
                    string adjVBar = dataRows[i]["F_JudgeV"].ToString();
                    string nextBlock;

                    // A row with no block is drawn as an area row. It holds the area name, the
                    // ground pressure with its judgement, and the two bar texts as they stand.
                    if (block1 == string.Empty) {
                        g.DrawString(area1, fontYd, brush, new PointF(hPosition + 1f, vPosition + vPitch / 3f));

                        // A numeric pressure is reformatted to one decimal and right-aligned to
                        // end at offset 75, two units short of the judgement rule; for example
                        // 12.345 is printed as 12.3. A non-numeric pressure is not drawn at all.
                        if (Information.IsNumeric(groundPressure)) {
                            groundPressure = Convert.ToSingle(groundPressure).ToString("0.0");
                            SizeF sz = g.MeasureString(groundPressure, fontYd);
                            g.DrawString(groundPressure, fontYd, brush, new PointF(hPosition + 75f - sz.Width, vPosition + vPitch / 3f));
                        }

                        // IndexOf("NG") is a plain substring test, so any judgement containing NG
                        // switches to the red brush.
                        if (adjGroundPressure.IndexOf("NG") == -1)
                            g.DrawString(adjGroundPressure, fontYd, brush, new PointF(hPosition + 79f, vPosition + vPitch / 3f));
                        else
                            g.DrawString(adjGroundPressure, fontYd, brush2, new PointF(hPosition + 79f, vPosition + vPitch / 3f));

                        // In area rows the bar texts are drawn left-aligned and unformatted, one
                        // unit inside each bar group.
                        g.DrawString(hMeshPitchBarArea, fontYd, brush, new PointF(hPosition + 93f, vPosition + vPitch / 3f));
                        g.DrawString(vMeshPitchBarArea, fontYd, brush, new PointF(hPosition + 132f, vPosition + vPitch / 3f));

                        // Area rows get no rules at offsets 15 and 30, nor inside the bar groups.
                        // The area name and the bar texts can therefore run across those columns.
                        p1 = new PointF(hPosition, vPosition);
                        p2 = new PointF(hPosition, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 65f, vPosition);
                        p2 = new PointF(hPosition + 65f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 77f, vPosition);
                        p2 = new PointF(hPosition + 77f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 92f, vPosition);
                        p2 = new PointF(hPosition + 92f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 131f, vPosition);
                        p2 = new PointF(hPosition + 131f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 170f, vPosition);
                        p2 = new PointF(hPosition + 170f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);
                    }
                    else {
                        // On a block row the area name is drawn only when it is the first row of
                        // this call. A page that starts mid-area still shows which area its blocks
                        // belong to.
                        if (i == m_ProcIndex)
                            g.DrawString(area1, fontYd, brush, new PointF(hPosition + 1f, vPosition + vPitch / 3f));

                        g.DrawString(block1, fontYd, brush, new PointF(hPosition + 16f, vPosition + vPitch / 3f));
                        g.DrawString(location1, fontYd, brush, new PointF(hPosition + 31f, vPosition + vPitch / 3f));

                        // Bar values are right-aligned one unit left of each sub-column's right
                        // rule: 103 for at (rule 104), 115 for atH, 142 for the vertical at and
                        // 154 for atV.
                        if (Information.IsNumeric(hMeshPitchBarArea)) {
                            hMeshPitchBarArea = Convert.ToSingle(hMeshPitchBarArea).ToString("0.0");
                            SizeF sz = g.MeasureString(hMeshPitchBarArea, fontYd);
                            g.DrawString(hMeshPitchBarArea, fontYd, brush, new PointF(hPosition + 103f - sz.Width, vPosition + vPitch / 3f));
                        }

                        // These required-area texts are only tested for emptiness. Any non-empty
                        // text goes through Convert.ToSingle, and a value it cannot parse ends in
                        // the catch below.
                        if (asHBar != string.Empty) {
                            asHBar = Convert.ToSingle(asHBar).ToString("0.0");
                            SizeF sz = g.MeasureString(asHBar, fontYd);
                            g.DrawString(asHBar, fontYd, brush, new PointF(hPosition + 115f - sz.Width, vPosition + vPitch / 3f));
                        }

                        if (adjHBar.IndexOf("NG") == -1)
                            g.DrawString(adjHBar, fontYd, brush, new PointF(hPosition + 118f, vPosition + vPitch / 3f));
                        else
                            g.DrawString(adjHBar, fontYd, brush2, new PointF(hPosition + 118f, vPosition + vPitch / 3f));

                        if (vMeshPitchBarArea != string.Empty) {
                            vMeshPitchBarArea = Convert.ToSingle(vMeshPitchBarArea).ToString("0.0");
                            SizeF sz = g.MeasureString(vMeshPitchBarArea, fontYd);
                            g.DrawString(vMeshPitchBarArea, fontYd, brush, new PointF(hPosition + 142f - sz.Width, vPosition + vPitch / 3f));
                        }

                        if (asVBar != string.Empty) {
                            asVBar = Convert.ToSingle(asVBar).ToString("0.0");
                            SizeF sz = g.MeasureString(asVBar, fontYd);
                            g.DrawString(asVBar, fontYd, brush, new PointF(hPosition + 154f - sz.Width, vPosition + vPitch / 3f));
                        }

                        if (adjVBar.IndexOf("NG") == -1)
                            g.DrawString(adjVBar, fontYd, brush, new PointF(hPosition + 157f, vPosition + vPitch / 3f));
                        else
                            g.DrawString(adjVBar, fontYd, brush2, new PointF(hPosition + 157f, vPosition + vPitch / 3f));

                        // Block rows get every column rule, including the bar sub-columns, unlike
                        // area rows.
                        p1 = new PointF(hPosition, vPosition);
                        p2 = new PointF(hPosition, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 15f, vPosition);
                        p2 = new PointF(hPosition + 15f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 30f, vPosition);
                        p2 = new PointF(hPosition + 30f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 92f, vPosition);
                        p2 = new PointF(hPosition + 92f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 104f, vPosition);
                        p2 = new PointF(hPosition + 104f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 116f, vPosition);
                        p2 = new PointF(hPosition + 116f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 131f, vPosition);
                        p2 = new PointF(hPosition + 131f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 143f, vPosition);
                        p2 = new PointF(hPosition + 143f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 155f, vPosition);
                        p2 = new PointF(hPosition + 155f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);

                        p1 = new PointF(hPosition + 170f, vPosition);
                        p2 = new PointF(hPosition + 170f, vPosition + vPitch);
                        g.DrawLine(pen, p1, p2);
                    }

                    // The bottom rule depends on the next row. If that row is an area row, or
                    // there is no next row, the rule spans the full width. If it is another block,
                    // the rule starts at 15 and leaves the area column open, so consecutive blocks
                    // share one area cell.
                    vPosition += vPitch;
                    nextBlock = string.Empty;

                    // The guard stops the read past the last row. nextBlock then stays empty, so
                    // the last row closes the table with a full-width rule.
                    if (i < dataRows.Length - 1)
                        nextBlock = dataRows[i + 1]["F_Block"].ToString();

                    if (nextBlock == string.Empty) {
                        p1 = new PointF(hPosition, vPosition);
                        p2 = new PointF(hPosition + 170f, vPosition);
                        g.DrawLine(pen, p1, p2);
                    }
                    else {
                        p1 = new PointF(hPosition + 15f, vPosition);
                        p2 = new PointF(hPosition + 170f, vPosition);
                        g.DrawLine(pen, p1, p2);
                    }

                    // The page check runs after a row is drawn and asks whether one more row fits
                    // above m_Bottom. For example, with m_Bottom at 270 and vPosition at 266, 272
                    // > 270 ends the page, and the next call resumes at i + 1.
                    if (vPosition + vPitch > m_Bottom) {
                        m_ProcIndex = i + 1;
                        m_Break = true;
                        return;
                    }
                }
                // Reached only when every remaining row fitted. Clearing the flag lets the next
                // section start fresh.
                m_Break = false;
            }
            catch (Exception ex) {
                // Any failure is rethrown as an ApplicationException whose message names the form
                // and this method.
                throw new ApplicationException(ex.Message + "(" + Name + ".OutputCheckSlabList)");
            }
            finally {
                // Runs on both the page-break return and normal completion, as well as when an
                // exception is thrown.
                if (dataTable != null)
                    dataTable.Dispose();
            }
        }

        //-------------------
        // 計算書をを出力する
        //-------------------
        private void OutputCheckSlab(Graphics g)
        {
            try {
                // The left margin here is 10, five units left of the list table's.
                float hPosition = 10f;
                float vPosition = 15f;
                float vPitch = 6f;
                Font fontYd = new Font("ＭＳ ゴシック", 9f);
                SolidBrush brush = new SolidBrush(Color.Black);
                SolidBrush brush2 = new SolidBrush(Color.Red);
                Pen pen = new Pen(Color.Black, 0.2f);
                string printStr = string.Empty;

                if (!m_Break) {
                    // 改ページの際は繰り返し出力しない
                    printStr = "【スラブの詳細検定】";
                    g.DrawString(printStr, fontYd, brush, new PointF(hPosition, vPosition));
                }

                // With no slabs the section draws only its title and reports itself finished.
                if (m_SlabList.Count == 0) {
                    m_Break = false;
                    return;
                }

                // On every page the first text line goes one row below the title position (at 21),
                // whether or not the title was drawn.
                vPosition += vPitch;
                fontYd = new Font("ＭＳ ゴシック", 7f);
                // The check text is regenerated on each call and split on carriage returns.
                // m_ProcIndex is not reset here, so it must be 0 on the first call for output to
                // begin at the first line.
                string[] str = m_Fd.CheckSlab(m_SlabList, m_SlabAll, false).Split('\r');
                for (int i = m_ProcIndex; i < str.Length; i++) {
                    // 出力する見出し数分ループ

                    if (str[i].Trim() != string.Empty) {
                        if (i == 0)
                            printStr = str[i];
                        else
                            printStr = "  " + str[i];

                        // Removes the \n of a \r\n pair, which lands at the start of the next
                        // piece after splitting on \r; for example "A\r\nB" splits into "A" and
                        // "\nB".
                        printStr = printStr.Replace("\n", "");
                        string nextStr = string.Empty;
                        if (i < str.Length - 1)
                            nextStr = str[i + 1];

                        // When the following line contains either section heading, the page ends
                        // after this line, so that section begins on a fresh page.
                        bool heading = (nextStr.IndexOf("<<転倒及び短期の検討>>") != -1 | nextStr.IndexOf("<<配筋>>") != -1);
                        // This test looks for " NG" with a leading space, which is narrower than
                        // the bare NG test used in the other two methods.
                        if (printStr.IndexOf(" NG") != -1) {
                            g.DrawString(printStr, fontYd, brush2, new PointF(hPosition, vPosition));
                            string str2 = "・スラブの検討でNGが出ています。\r\n";
                            // The notice is appended only if the builder does not already contain
                            // it, so repeated NG lines and pages add it once.
                            if (m_Sb.ToString().IndexOf(str2) == -1)
                                m_Sb.Append(str2);
                        }
                        else {
                            g.DrawString(printStr, fontYd, brush, new PointF(hPosition, vPosition));
                        }

                        // Blank lines never reach this point, so they take no vertical space.
                        vPosition += vPitch;
                        // Ends the page when more lines remain and another row would pass
                        // m_Bottom, or when a heading follows. In both cases the next call resumes
                        // at i + 1.
                        if ((i < str.Length - 1 && vPosition + vPitch > m_Bottom) | heading) {
                            m_ProcIndex = i + 1;
                            m_Break = true;
                            return;
                        }
                    }
                }
                // Reached once all lines are drawn; the flag is cleared for the next section.
                m_Break = false;
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message + "(" + Name + ".OutputCheckSlab)");
            }
        }

        //-------------------
        // 計算書をを出力する
        //-------------------
        private void OutputCheck4GoSlab(Graphics g)
        {
            // Declared outside the try so that the finally block can dispose the span table.
            DataTable dt = null;
            try {
                // The span table is fetched once per call and reused for every slab drawn on this
                // page.
                dt = m_St.GetSlabTable();
                float hPosition = 10f;
                float vPosition = 15f;
                float vPitch = 6f;
                Font fontYd = new Font("ＭＳ ゴシック", 9f);
                SolidBrush brush = new SolidBrush(Color.Black);
                SolidBrush brush2 = new SolidBrush(Color.Red);
                Pen pen = new Pen(Color.Black, 0.2f);
                string printStr = string.Empty;

                // The header block occupies rows 15 to 33 on the first page only. Later pages
                // leave that space blank, because the slab blocks are placed at fixed positions.
                if (!m_Break) {
                    printStr = m_OutputItems[m_CurrentIndex].Trim();
                    g.DrawString(printStr, fontYd, brush, new PointF(hPosition, vPosition));
                    vPosition += vPitch;
                    printStr = "ｽﾊﾟﾝ表を使用してｽﾗﾌﾞ配筋の検討を行う。";
                    g.DrawString(printStr, fontYd, brush, new PointF(hPosition, vPosition));
                    vPosition += vPitch;
                    // The base dimension printed is twice GridPitch; for example a GridPitch of
                    // 455 prints 910.
                    printStr = "  建設地域:" + m_Fd.BuildRegion + "  積雪仕様:" + m_Fd.SnowSpec + "  基準寸法:" + (2f * m_Fd.GridPitch) + "  建物仕様:" + m_Fd.BuildSpec;
                    g.DrawString(printStr, fontYd, brush, new PointF(hPosition, vPosition));
                    vPosition += vPitch;
                    printStr = "  ※鉄筋量(mm2) = 1000 x 鉄筋断面積 / ﾋﾟｯﾁ";
                    g.DrawString(printStr, fontYd, brush, new PointF(hPosition, vPosition));
                }

                // With no slabs, only the header is drawn and the section is reported finished.
                if (m_SlabList.Count == 0) {
                    m_Break = false;
                    return;
                }

                // Span table rows are 4 units high, smaller than the 6-unit text rows.
                float vPitch2 = 4f;
                // Two slabs share a page: an even index goes in the upper half and an odd index in
                // the lower half. This works only while m_ProcIndex is even when a call starts.
                // The break at the end of the loop keeps it so, because it always stores an even i
                // + 1.
                for (int i = m_ProcIndex; i < m_SlabList.Count; i++) {
                    // スラブ数分ループ
                    fontYd = new Font("ＭＳ ゴシック", 8f);
                    Slab slab = m_SlabList[i];
                    // Each slab's result text is split on \r, and the \n pieces are stripped per
                    // line below.
                    string[] str = m_Fd.Check4GoSlab(m_St, slab).Split('\r');

                    // The text block starts at 39 for the upper slab and at 150 for the lower one.
                    // At 6 per line there is room for six lines before the table title at 75 or
                    // 186.
                    if (i % 2 == 0)
                        vPosition = 39f;
                    else
                        vPosition = 150f;

                    string beforeLocation;
                    float[] val;
                    string location;

                    for (int k = 0; k < str.Length; k++) {
                        printStr = str[k];
                        printStr = printStr.Replace("\n", "");
                        // Any line containing NG is drawn red and adds the notice once. Blank
                        // lines here still advance a full row.
                        if (printStr.IndexOf("NG") != -1) {
                            string str3 = "・スラブの検討でNGが出ています。\r\n";
                            g.DrawString(printStr, fontYd, brush2, new PointF(hPosition, vPosition));
                            if (m_Sb.ToString().IndexOf(str3) == -1)
                                m_Sb.Append(str3);
                        }
                        else {
                            g.DrawString(printStr, fontYd, brush, new PointF(hPosition, vPosition));
                        }
                        vPosition += vPitch;
                    }

                    fontYd = new Font("ＭＳ ゴシック", 7f);

                    // The span table's top rule sits at 79 or 190, 40 below the start of the
                    // slab's text block.
                    if (i % 2 == 0)
                        vPosition = 79f;
                    else
                        vPosition = 190f;

                    printStr = "べた基礎底盤の配筋";
                    // The title sits one table row above the top rule. Columns run from x 20 to
                    // 140 in 20-unit steps: location, short length, then short and long direction
                    // for the thinner slab and for the thicker slab.
                    g.DrawString(printStr, fontYd, brush, new PointF(20f, vPosition - vPitch2));
                    PointF p1 = new PointF(20f, vPosition);
                    PointF p2 = new PointF(140f, vPosition);
                    g.DrawLine(pen, p1, p2);

                    // The middle header rule starts at 60, so the location and short-length
                    // headings span both header rows. The rules at 80 and 120 likewise begin one
                    // row down, under the thickness headings.
                    p1 = new PointF(60f, vPosition + vPitch2);
                    p2 = new PointF(140f, vPosition + vPitch2);
                    g.DrawLine(pen, p1, p2);

                    p1 = new PointF(20f, vPosition + 2f * vPitch2);
                    p2 = new PointF(140f, vPosition + 2f * vPitch2);
                    g.DrawLine(pen, p1, p2);

                    p1 = new PointF(20f, vPosition);
                    p2 = new PointF(20f, vPosition + 2f * vPitch2);
                    g.DrawLine(pen, p1, p2);

                    p1 = new PointF(40f, vPosition);
                    p2 = new PointF(40f, vPosition + 2f * vPitch2);
                    g.DrawLine(pen, p1, p2);

                    p1 = new PointF(60f, vPosition);
                    p2 = new PointF(60f, vPosition + 2f * vPitch2);
                    g.DrawLine(pen, p1, p2);

                    p1 = new PointF(80f, vPosition + vPitch2);
                    p2 = new PointF(80f, vPosition + 2f * vPitch2);
                    g.DrawLine(pen, p1, p2);

                    p1 = new PointF(100f, vPosition);
                    p2 = new PointF(100f, vPosition + 2f * vPitch2);
                    g.DrawLine(pen, p1, p2);

                    p1 = new PointF(120f, vPosition + vPitch2);
                    p2 = new PointF(120f, vPosition + 2f * vPitch2);
                    g.DrawLine(pen, p1, p2);

                    p1 = new PointF(140f, vPosition);
                    p2 = new PointF(140f, vPosition + 2f * vPitch2);
                    g.DrawLine(pen, p1, p2);

                    printStr = "部  位";
                    g.DrawString(printStr, fontYd, brush, new PointF(26f, vPosition + vPitch2 / 4f));
                    printStr = "短辺長さ(mm)";
                    g.DrawString(printStr, fontYd, brush, new PointF(42f, vPosition + vPitch2 / 4f));

                    // The thickness headings follow the region: 150 and 200 when BuildRegion is
                    // 一般地域, and 200 and 250 for any other value.
                    if (m_Fd.BuildRegion == "一般地域")
                        printStr = "底盤厚150(mm)";
                    else
                        printStr = "底盤厚200(mm)";

                    g.DrawString(printStr, fontYd, brush, new PointF(71f, vPosition + vPitch2 / 4f));

                    if (m_Fd.BuildRegion == "一般地域")
                        printStr = "底盤厚200(mm)";
                    else
                        printStr = "底盤厚250(mm)";

                    g.DrawString(printStr, fontYd, brush, new PointF(111f, vPosition + vPitch2 / 4f));
                    vPosition += vPitch2;
                    printStr = "短辺方向";
                    g.DrawString(printStr, fontYd, brush, new PointF(65f, vPosition + vPitch2 / 4f));
                    printStr = "長辺方向";
                    g.DrawString(printStr, fontYd, brush, new PointF(85f, vPosition + vPitch2 / 4f));
                    printStr = "短辺方向";
                    g.DrawString(printStr, fontYd, brush, new PointF(105f, vPosition + vPitch2 / 4f));
                    printStr = "長辺方向";
                    g.DrawString(printStr, fontYd, brush, new PointF(125f, vPosition + vPitch2 / 4f));
                    // Reset for each slab, so the first data row always prints its location.
                    beforeLocation = string.Empty;
                    // Every slab gets the same rows in F_Order; only the boxes drawn afterwards
                    // differ between slabs.
                    DataRow[] dataRows = dt.Select(string.Empty, "F_Order", DataViewRowState.CurrentRows);

                    for (int k = 0; k < dataRows.Length; k++) {
                        DataRow dataRow = dataRows[k];
                        location = dataRow["F_Location"].ToString();
                        string printStr2 = dataRow["F_SLength"].ToString();
                        string printStr3 = dataRow["F_ThinS"].ToString();
                        string printStr4 = dataRow["F_ThinL"].ToString();
                        string printStr5 = dataRow["F_ThickS"].ToString();
                        string printStr6 = dataRow["F_ThickL"].ToString();
                        // The top of row k is at tableTop + (k + 2) × 4, the same offset that the
                        // box code uses.
                        vPosition = vPosition + vPitch2;

                        // The row's bottom rule starts at 20 after the fourth row (k == 3) and
                        // after the last row, and at 40 otherwise. Rows 0–3 and rows 4 onward thus
                        // each form one merged location cell.
                        if (k == 3 | k == dataRows.Length - 1)
                            p1 = new PointF(20f, vPosition + vPitch2);
                        else
                            p1 = new PointF(40f, vPosition + vPitch2);

                        p2 = new PointF(140f, vPosition + vPitch2);
                        g.DrawLine(pen, p1, p2);
                        p1 = new PointF(20f, vPosition);
                        p2 = new PointF(20f, vPosition + vPitch2);
                        g.DrawLine(pen, p1, p2);
                        p1 = new PointF(40f, vPosition);
                        p2 = new PointF(40f, vPosition + vPitch2);
                        g.DrawLine(pen, p1, p2);
                        p1 = new PointF(60f, vPosition);
                        p2 = new PointF(60f, vPosition + vPitch2);
                        g.DrawLine(pen, p1, p2);
                        p1 = new PointF(80f, vPosition);
                        p2 = new PointF(80f, vPosition + vPitch2);
                        g.DrawLine(pen, p1, p2);
                        p1 = new PointF(100f, vPosition);
                        p2 = new PointF(100f, vPosition + vPitch2);
                        g.DrawLine(pen, p1, p2);
                        p1 = new PointF(120f, vPosition);
                        p2 = new PointF(120f, vPosition + vPitch2);
                        g.DrawLine(pen, p1, p2);
                        p1 = new PointF(140f, vPosition);
                        p2 = new PointF(140f, vPosition + vPitch2);
                        g.DrawLine(pen, p1, p2);

                        // The location is printed only when it differs from the previous row's,
                        // matching the merged cells.
                        if (location != beforeLocation) {
                            printStr = location;
                            g.DrawString(printStr, fontYd, brush, new PointF(26f, vPosition + vPitch2 / 4f));
                        }

                        // The short length is left-aligned at 47. The four bar texts are centred
                        // on x 70, 90, 110 and 130 by subtracting half their measured width.
                        printStr = printStr2;
                        g.DrawString(printStr, fontYd, brush, new PointF(47f, vPosition + vPitch2 / 4f));
                        printStr = printStr3;
                        SizeF sz = g.MeasureString(printStr, fontYd);
                        g.DrawString(printStr, fontYd, brush, new PointF(70f - sz.Width / 2f, vPosition + vPitch2 / 4f));
                        printStr = printStr4;
                        sz = g.MeasureString(printStr, fontYd);
                        g.DrawString(printStr, fontYd, brush, new PointF(90f - sz.Width / 2f, vPosition + vPitch2 / 4f));
                        printStr = printStr5;
                        sz = g.MeasureString(printStr, fontYd);
                        g.DrawString(printStr, fontYd, brush, new PointF(110f - sz.Width / 2f, vPosition + vPitch2 / 4f));
                        printStr = printStr6;
                        sz = g.MeasureString(printStr, fontYd);
                        g.DrawString(printStr, fontYd, brush, new PointF(130f - sz.Width / 2f, vPosition + vPitch2 / 4f));

                        beforeLocation = location;
                    }

                    // The values are used as val[0] = short length and val[1] = thickness. They
                    // are compared against exact values below, so a short length outside the
                    // listed pairs draws no box.
                    val = m_St.GetAdjustedValue(slab.Object.ShortLength, slab.Thickness);
                    location = m_Fd.GetSlabLocation(m_Dp, slab.Object);
                    float shortLength = val[0];
                    float thickness = val[1];
                    // tableTop must equal the table top chosen above (79 for the upper half, 190 for
                    // the lower half), or the boxes will miss their cells.
                    float tableTop = 79f;

                    if (i % 2 == 1)
                        tableTop = 190f;

                    // Picks the data row to box: rows 0–3 for 2階部 and rows 4–7 for any other
                    // location, one row per short-length pair. For example, a lower-half slab
                    // elsewhere with short length 3000 and thickness 200 lands in row 5: y = 190 +
                    // 7 × 4 + 0.5 = 218.5, boxes at x 101 and 121.
                    if (location == "２階部") {
                        if (shortLength == 1820f || shortLength == 2000f) {
                            if (thickness == 150f) {
                                // A thickness of exactly 150 boxes the two left bar columns (x
                                // 60–100); any other value boxes the two right ones (x 100–140).
                                // Each 18 × 3 box sits inset inside a 20 × 4 cell.
                                g.DrawRectangle(pen, 61f, tableTop + (2f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                                g.DrawRectangle(pen, 81f, tableTop + (2f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            }
                            else {
                                g.DrawRectangle(pen, 101f, tableTop + (2f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                                g.DrawRectangle(pen, 121f, tableTop + (2f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            }
                        }
                        else if (shortLength == 2730f || shortLength == 3000f) {
                            if (thickness == 150f) {
                                g.DrawRectangle(pen, 61f, tableTop + (3f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                                g.DrawRectangle(pen, 81f, tableTop + (3f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            }
                            else {
                                g.DrawRectangle(pen, 101f, tableTop + (3f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                                g.DrawRectangle(pen, 121f, tableTop + (3f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            }
                        }
                        else if (shortLength == 3640f || shortLength == 4000f) {
                            if (thickness == 150f) {
                                g.DrawRectangle(pen, 61f, tableTop + (4f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                                g.DrawRectangle(pen, 81f, tableTop + (4f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            }
                            else {
                                g.DrawRectangle(pen, 101f, tableTop + (4f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                                g.DrawRectangle(pen, 121f, tableTop + (4f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            }
                        }
                        else if (shortLength == 4550f || shortLength == 5000f) {
                            if (thickness == 150f) {
                                g.DrawRectangle(pen, 61f, tableTop + (5f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                                g.DrawRectangle(pen, 81f, tableTop + (5f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            }
                            else {
                                g.DrawRectangle(pen, 101f, tableTop + (5f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                                g.DrawRectangle(pen, 121f, tableTop + (5f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            }
                        }
                    }
                    else if (shortLength == 1820f || shortLength == 2000f) {
                        if (thickness == 150f) {
                            g.DrawRectangle(pen, 61f, tableTop + (6f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            g.DrawRectangle(pen, 81f, tableTop + (6f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                        }
                        else {
                            g.DrawRectangle(pen, 101f, tableTop + (6f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            g.DrawRectangle(pen, 121f, tableTop + (6f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                        }
                    }
                    else if (shortLength == 2730f || shortLength == 3000f) {
                        if (thickness == 150f) {
                            g.DrawRectangle(pen, 61f, tableTop + (7f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            g.DrawRectangle(pen, 81f, tableTop + (7f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                        }
                        else {
                            g.DrawRectangle(pen, 101f, tableTop + (7f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            g.DrawRectangle(pen, 121f, tableTop + (7f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                        }
                    }
                    else if (shortLength == 3640f || shortLength == 4000f) {
                        if (thickness == 150f) {
                            g.DrawRectangle(pen, 61f, tableTop + (8f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            g.DrawRectangle(pen, 81f, tableTop + (8f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                        }
                        else {
                            g.DrawRectangle(pen, 101f, tableTop + (8f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            g.DrawRectangle(pen, 121f, tableTop + (8f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                        }
                    }
                    else if (shortLength == 4550f || shortLength == 5000f) {
                        if (thickness == 150f) {
                            g.DrawRectangle(pen, 61f, tableTop + (9f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            g.DrawRectangle(pen, 81f, tableTop + (9f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                        }
                        else {
                            g.DrawRectangle(pen, 101f, tableTop + (9f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                            g.DrawRectangle(pen, 121f, tableTop + (9f * vPitch2) + 0.5f, 18f, vPitch2 - 1f);
                        }
                    }

                    // After a lower-half slab, if more slabs remain, the page ends and the next
                    // call resumes at the next even index. For example, five slabs print as pages
                    // 0–1, 2–3 and 4, and the last call clears m_Break.
                    if (i < m_SlabList.Count - 1 && i % 2 == 1) {
                        m_ProcIndex = i + 1;
                        m_Break = true;
                        return;
                    }
                }
                m_Break = false;
            }
            catch (Exception ex) {
                // Any failure is rethrown as an ApplicationException whose message names the form
                // and this method.
                throw new ApplicationException(ex.Message + "(" + Name + ".OutputCheck4GoSlab)");
            }
            finally {
                // Disposes the span table whether the call finished, broke the page or threw.
                if (dt != null)
                    dt.Dispose();
            }
        }
    }
}
