/*
 * Draws the design-load table for the records whose F_Item is '1階床' onto a print page, and
 * continues it on a later page when the records do not fit. The method draws a numbered heading, a
 * two-row column header and then one table row per record, where a 固定 row opens a group and a 合計
 * row closes it. Form fields carry the page state: m_Break tells whether the previous call stopped
 * at a page break, m_ProcIndex holds the record to resume from, and m_Bottom is the lowest y a
 * group may reach. A call with m_Break set skips the heading and resumes at m_ProcIndex, drawing
 * the column header again first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FootingDesigner
{
    public partial class frmResult : Form
    {
        //------------------------------------
        //設計荷重表出力
        //------------------------------------
        //g:Graphic
        private void OutputDesignLoad(Graphics g)
        {
            try
            {
                //表示位置の初期状態
                float x = 20;
                // Coordinates are in the Graphics object's page units. x stays at the left edge
                // and only y moves down as rows are drawn.
                float y = 15;
                // cell is the row height: the header takes two cells and each record one. Because
                // cell is a float, cell * 2 / 3 gives about 4.67 rather than a truncated 4.
                float cell = 7;

                //ペン・ブラシの作成
                Pen pen = new Pen(Color.Black, 0.2F);
                SolidBrush brush = new SolidBrush(Color.Black);
                Font font2 = new Font("ＭＳ ゴシック", 9);

                //処理中の項目
                string p_Item = string.Empty;

                //座標
                PointF p1;
                PointF p2;

                //荷重選択文字列と並び順文字列
                string selString;
                string ordString;

                //検索された荷重行
                DataRow[] selRow;

                //改ページでなければ項目名を出力
                if (!this.m_Break)
                {
                    //初期化
                    m_ProcIndex = 0;
                    // Only a fresh start resets m_ProcIndex, so a resumed call keeps the index
                    // saved at the break.
                    p_Item = m_OutputItems[m_CurrentIndex].Trim();
                    // The heading number is the text of the current output item before its first
                    // space, with '.2' appended: an item '1.4 基礎' gives '1.4.2 設計荷重'. An item with
                    // no space falls back to 1.4.2.
                    int pos = p_Item.IndexOf(" ");
                    if (pos != -1)
                        p_Item = p_Item.Substring(0, pos) + ".2 設計荷重";
                    else
                        p_Item = "1.4.2 設計荷重";
                    g.DrawString(p_Item, font2, brush, new PointF(x, y));
                }
                else
                {
                    //改ページの時は表題出力をスキップ
                    this.m_Break = false;
                }

                //表題分だけ改行
                y += 5;

                //縦線1
                p1 = new PointF(x, y);
                // The header lines are two cells tall at offsets 0, 20, 55, 75, 105, 120 and 150.
                // The lines at 90 and 135 start one cell lower because they only split the
                // long-term and snow columns into floor and frame halves under a shared title.
                p2 = new PointF(x, (y + (2 * cell)));
                g.DrawLine(pen, p1, p2);

                //縦線2
                p1 = new PointF(x + 20, y);
                p2 = new PointF(x + 20, (y + (2 * cell)));
                g.DrawLine(pen, p1, p2);

                //縦線3
                p1 = new PointF(x + 55, y);
                p2 = new PointF(x + 55, (y + (2 * cell)));
                g.DrawLine(pen, p1, p2);

                //縦線4
                p1 = new PointF(x + 75, y);
                p2 = new PointF(x + 75, (y + (2 * cell)));
                g.DrawLine(pen, p1, p2);

                //縦線5
                p1 = new PointF(x + 90, y + cell);
                p2 = new PointF(x + 90, (y + (2 * cell)));
                g.DrawLine(pen, p1, p2);

                //縦線6
                p1 = new PointF(x + 105, y);
                p2 = new PointF(x + 105, (y + (2 * cell)));
                g.DrawLine(pen, p1, p2);

                //縦線7
                p1 = new PointF(x + 120, y);
                p2 = new PointF(x + 120, (y + (2 * cell)));
                g.DrawLine(pen, p1, p2);

                //縦線8
                p1 = new PointF(x + 135, y + cell);
                p2 = new PointF(x + 135, (y + (2 * cell)));
                g.DrawLine(pen, p1, p2);

                //縦線9
                p1 = new PointF(x + 150, y);
                p2 = new PointF(x + 150, y + (2 * cell));
                g.DrawLine(pen, p1, p2);

                //部位
                p_Item = "部  位";
                // One-line titles sit two thirds of a cell down, near the middle of the two-cell
                // header. Two-part titles put the upper text at one third and the sub-title at
                // four thirds.
                g.DrawString(p_Item, font2, brush, new PointF(x + 5, y + (cell * 2 / 3)));

                //荷重名称
                p_Item = "荷重名称";
                g.DrawString(p_Item, font2, brush, new PointF(x + 30, y + (cell * 2 / 3)));

                //荷重項目
                p_Item = "荷重項目";
                g.DrawString(p_Item, font2, brush, new PointF(x + 58, y + (cell * 2 / 3)));

                //長期
                if (m_Fd.BuildRegion != "多雪区域")
                {
                    // In a heavy-snow build region the long-term title is longer, and it is
                    // started at offset 77 instead of 81.5.
                    p_Item = "長期(N/m\u00b2)";
                    g.DrawString(p_Item, font2, brush, new PointF(x + 81.5F, y + (cell / 3)));
                }
                else
                {
                    p_Item = "長期積雪時(N/m\u00b2)";
                    g.DrawString(p_Item, font2, brush, new PointF(x + 77F, y + (cell / 3)));
                }

                //床用
                p_Item = "床用";
                g.DrawString(p_Item, font2, brush, new PointF(x + 79, y + (cell * 4 / 3)));

                //架構用
                p_Item = "架構用";
                g.DrawString(p_Item, font2, brush, new PointF(x + 92, y + (cell * 4 / 3)));

                //地震時
                p_Item = "地震時";
                g.DrawString(p_Item, font2, brush, new PointF(x + 107, y + (cell / 3)));
                p_Item = "(N/m\u00b2)";
                g.DrawString(p_Item, font2, brush, new PointF(x + 107, y + (cell * 4 / 3)));

                //積雪時
                p_Item = "積雪時(N/m\u00b2)";
                g.DrawString(p_Item, font2, brush, new PointF(x + 125, y + (cell / 3)));

                //床用
                p_Item = "床用";
                g.DrawString(p_Item, font2, brush, new PointF(x + 124, y + (cell * 4 / 3)));

                //架構用
                p_Item = "架構用";
                g.DrawString(p_Item, font2, brush, new PointF(x + 137, y + (cell * 4 / 3)));

                //横線1
                p1 = new PointF(x, y);
                p2 = new PointF(x + 150, y);
                g.DrawLine(pen, p1, p2);

                // The short lines one cell down close only the shared titles, so the single
                // columns stay open through both header rows.
                y += cell;

                //横線2
                p1 = new PointF(x + 75, y);
                p2 = new PointF(x + 105, y);
                g.DrawLine(pen, p1, p2);

                //横線3
                p1 = new PointF(x + 120, y);
                p2 = new PointF(x + 150, y);
                g.DrawLine(pen, p1, p2);
                y += cell;

                //横線4
                p1 = new PointF(x, y);
                p2 = new PointF(x + 150, y);
                // This full-width line closes the header, and y now marks the top of the first
                // data row. The records that follow are those in m_DesignLoad with F_Item '1階床',
                // sorted by F_Order. Drawing starts at m_ProcIndex, so a resumed page continues
                // where the last one stopped.
                g.DrawLine(pen, p1, p2);

                //選択文字列
                selString = "F_Item = '1階床'";

                //並び順
                ordString = "F_Order";

                //並び順を適用して行を取得
                selRow = m_DesignLoad.Select(selString, ordString, DataViewRowState.CurrentRows);

                //m_ProcIndexから処理
                for (int i = m_ProcIndex; i < selRow.Length; i++)
                {
                    //部位
                    string item = selRow[i]["F_Item"].ToString();

                    //荷重名称
                    string name = selRow[i]["F_Name"].ToString();

                    //荷重項目
                    string type = selRow[i]["F_Type"].ToString();

                    //長期床用
                    float longFloor = Convert.ToSingle(selRow[i]["F_LongFloor"]);

                    //長期架構用
                    float longStructure = Convert.ToSingle(selRow[i]["F_LongStructure"]);

                    //地震時
                    float quake = Convert.ToSingle(selRow[i]["F_Quake"]);

                    //積雪時床用
                    float snowFloor = Convert.ToSingle(selRow[i]["F_SnowFloor"]);

                    //積雪時架構用
                    float snowStructure = Convert.ToSingle(selRow[i]["F_SnowStructure"]);

                    //固定表示
                    if (type == "固定")
                    {
                        //部位 
                        g.DrawString(item, font2, brush, new PointF(x + 1.5F, y + (cell / 3)));

                        //荷重名称 
                        g.DrawString(name, font2, brush, new PointF(x + 21.5F, y + (cell / 3)));

                        //縦線1
                        p1 = new PointF(x, y);
                        // A 固定 row opens a group. The part and load names are written only here,
                        // and every column line is drawn four cells deep from this row, so it
                        // frames the rows that follow. Other row types draw no vertical lines of
                        // their own.
                        p2 = new PointF(x, y + (4 * cell));
                        g.DrawLine(pen, p1, p2);

                        //縦線2
                        p1 = new PointF(x + 20, y);
                        p2 = new PointF(x + 20, y + (4 * cell));
                        g.DrawLine(pen, p1, p2);

                        //縦線3
                        p1 = new PointF(x + 55, y);
                        p2 = new PointF(x + 55, y + (4 * cell));
                        g.DrawLine(pen, p1, p2);

                        //縦線4
                        p1 = new PointF(x + 75, y);
                        p2 = new PointF(x + 75, y + (4 * cell));
                        g.DrawLine(pen, p1, p2);

                        //縦線5
                        p1 = new PointF(x + 90, y);
                        p2 = new PointF(x + 90, y + (4 * cell));
                        g.DrawLine(pen, p1, p2);

                        //縦線6
                        p1 = new PointF(x + 105, y);
                        p2 = new PointF(x + 105, y + (4 * cell));
                        g.DrawLine(pen, p1, p2);

                        //縦線7
                        p1 = new PointF(x + 120, y);
                        p2 = new PointF(x + 120, y + (4 * cell));
                        g.DrawLine(pen, p1, p2);

                        //縦線8
                        p1 = new PointF(x + 135, y);
                        p2 = new PointF(x + 135, y + (4 * cell));
                        g.DrawLine(pen, p1, p2);

                        //縦線9
                        p1 = new PointF(x + 150, y);
                        p2 = new PointF(x + 150, y + (4 * cell));
                        g.DrawLine(pen, p1, p2);
                    }

                    //荷重項目
                    g.DrawString(type, font2, brush, new PointF(x + 61, y + (cell / 3)));

                    //長期床用
                    p_Item = Fd.ToFormatString(longFloor, "0", 5, 0);
                    // The five values are read with Convert.ToSingle, so a null database value in
                    // any of them throws and reaches the catch below. Each value is formatted by
                    // Fd.ToFormatString with the same arguments and drawn just right of its column
                    // line.
                    g.DrawString(p_Item, font2, brush, new PointF(x + 79, y + (cell / 3)));

                    //長期架構用
                    p_Item = Fd.ToFormatString(longStructure, "0", 5, 0);
                    g.DrawString(p_Item, font2, brush, new PointF(x + 94, y + (cell / 3)));
 
                    //地震時
                    p_Item = Fd.ToFormatString(quake, "0", 5, 0);
                    g.DrawString(p_Item, font2, brush, new PointF(x + 109, y + (cell / 3)));

                    //積雪時床用
                    p_Item = Fd.ToFormatString(snowFloor, "0", 5, 0);
                    g.DrawString(p_Item, font2, brush, new PointF(x + 124, y + (cell / 3)));

                    //積雪時架構用
                    p_Item = Fd.ToFormatString(snowStructure, "0", 5, 0);
                    g.DrawString(p_Item, font2, brush, new PointF(x + 139, y + (cell / 3)));

                    //横線1
                    if (type != "合計")
                    {
                        // An ordinary row gets a line under the value columns only, starting at
                        // 55. This leaves the part and name cells merged down the group.
                        p1 = new PointF(x + 55, y + cell);
                        p2 = new PointF(x + 150, y + cell);
                        g.DrawLine(pen, p1, p2);
                    }

                    //横線2
                    if (type == "合計")
                    {
                        // A 合計 row ends its group with a full-width line.
                        p1 = new PointF(x, y + cell);
                        p2 = new PointF(x + 150, y + cell);
                        g.DrawLine(pen, p1, p2);
                    }

                    //合計の出力が改ページに掛からないかどうか
                    if (type == "合計")
                    {
                        // The test runs after a total row is drawn and before y advances. It asks
                        // whether a next four-cell group would pass m_Bottom. With cell 7, y 200
                        // and m_Bottom 225, 200 + 28 = 228 is over the limit. The next record's
                        // index is then saved, m_Break is set and the method returns.
                        if (y + (4 * cell) > m_Bottom)
                        {
                            //現在の位置の1つ後のインデックスを格納
                            m_ProcIndex = i + 1;

                            //次ページを未印刷フラグにしてブレーク
                            m_Break = true;
                            return;
                        }
                    }
                    // Every record, total or not, moves y down one cell.
                    y += cell;
                }

                //改ページ済
                m_Break = false;

                // Getting here means every selected record was drawn, so m_Break is left cleared.
                return;
            }
            catch (Exception e)
            {
                // The new exception adds the form's Name and the method name to the original
                // message. The original exception is not attached as the inner exception, so its
                // stack trace is lost.
                throw new ApplicationException(e.Message + "(" + this.Name + ".OutputDesignLoad");
            }
        }

    }
}
