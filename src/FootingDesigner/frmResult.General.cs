/*
 * Draws the sections of a printed footing report onto a Graphics surface: general building and
 * ground conditions, the structural policy text, the material and allowable stress tables, and the
 * dead load list. Each method starts at the same top-left origin and moves y down one row height
 * per line, so the drawing order is also the top-to-bottom order on the page. The section heading
 * is taken from the current entry of m_OutputItems. The values come from m_Fd, Footing, Slab and
 * the m_DeadLoadDetail table. OutputPolicy and OutputDeadLoad can span several pages by sharing
 * m_Break and m_ProcIndex: when the next content would pass m_Bottom, they store the index to
 * resume from and set m_Break, and the next call continues from there without drawing the heading
 * again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace FootingDesigner {
    /// <summary>
    /// Fd印刷書の表示フォームクラスです。
    /// </summary>
    public partial class frmResult : Form {

        #region 内部処理メソッド

        /// <summary>
        /// 一般事項を出力します。
        /// </summary>
        /// <param name="g">グラフィックスインターフェース</param>
        private void OutputOutline(Graphics g) {

            // Every section starts at the origin (20, 15). Each printed row moves y down by this
            // height, so rows stack in the same order they are drawn.
            float x = 20f;
            float y = 15f;
            float height = 6f;

            SolidBrush brush = new SolidBrush(Color.Black);
            // Inside this method, this local m_Font hides the form's field of the same name, so
            // every row here uses this 9-point font.
            Font m_Font = new Font("ＭＳ ゴシック", 9f);

            string item = "1. 一般事項";
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            // The heading text is the current m_OutputItems entry with its surrounding spaces
            // trimmed.
            item = m_OutputItems[m_CurrentIndex].Trim();
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            item = "  工法名      " + m_Fd.Construction;
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            item = "  構造区分    " + m_Fd.Structure;
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            item = "  規模        " + m_Fd.BuildSize;
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            item = "  建設地域    " + m_Fd.BuildRegion;
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            item = "  防耐火区分  " + m_Fd.FireProof;
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            // The "0.0" format always shows one decimal place, so a coefficient of 1 prints as
            // "1.0".
            item = "  地域係数    " + m_Fd.QuakeZoneCoef.ToString("0.0");
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            item = "  粗度区分    " + m_Fd.Roughness;
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            item = "  基準風速    " + m_Fd.WindSpeed.ToString() + " (m/s)";
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            // Any characters in the format string other than numeric placeholders are copied as
            // they are, so 6500 prints as "6500.0 (mm)".
            item = "  最高高さ    " + m_Fd.MaxHeight.ToString("0.0 (mm)");
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            item = "  軒高        " + m_Fd.EaveHeight.ToString("0.0 (mm)");
            g.DrawString(item, m_Font, brush, new PointF(x, y));

            // A penthouse adds one more storey to the height list. FloorHeight must therefore hold
            // at least this many entries.
            int stories = m_Fd.NofStories;
            if (m_Fd.HasPentHouse) stories++;
            // Floors are listed from the top down. For example, NofStories = 2 with a penthouse
            // gives stories = 3, so the rows are 3階, 2階 and 1階, read from FloorHeight[2], [1] and
            // [0].
            for (int i = stories; i > 0; i--) {
                y += height;

                // Only the top floor row carries the 階高 label. The lower rows start with the same
                // number of spaces, so the floor numbers line up in the monospaced font.
                if (i == stories) {
                    item = "  階高        " + i.ToString() + "階  " + m_Fd.FloorHeight[i - 1].ToString("0.0 (mm)");
                }
                else {
                    item = "              " + i.ToString() + "階  " + m_Fd.FloorHeight[i - 1].ToString("0.0 (mm)");
                }
                g.DrawString(item, m_Font, brush, new PointF(x, y));
            }

            // After the loop, y is still on the last floor row, so it must move down before the
            // next row is drawn.
            y += height;

            item = "  1階床高     " + m_Fd.FloorLevel.ToString("0.0 (mm)");
            g.DrawString(item, m_Font, brush, new PointF(x, y));
            y += height;

            item = "  延床面積    " + m_Fd.TotalArea.ToString("0.0 (m²)");
            g.DrawString(item, m_Font, brush, new PointF(x, y));

            // These two branches exclude each other. Wall structures list wall height and
            // inflection ratio; otherwise, span-table designs list weight, eave length and snow
            // depth. If neither applies, nothing extra is printed.
            if (m_Fd.IsWallStructure) {
                y += height;
                item = "  1階壁高     " + m_Fd.WallHeight.ToString("0.0 (mm)");
                g.DrawString(item, m_Font, brush, new PointF(x, y));

                y += height;
                item = "  反曲点高比  " + m_Fd.Inflection.ToString("0.0");
                g.DrawString(item, m_Font, brush, new PointF(x, y));
            }
            else if (m_Fd.UseSpanTable) {
                y += height;
                item = "  建物重量    " + m_Fd.BuildWeight;
                g.DrawString(item, m_Font, brush, new PointF(x, y));

                y += height;
                item = "  軒庇の出    " + m_Fd.EaveLength + "mm以下";
                g.DrawString(item, m_Font, brush, new PointF(x, y));

                y += height;
                item = "  積雪深度    " + m_Fd.SnowDeepness + "cm以下";
                g.DrawString(item, m_Font, brush, new PointF(x, y));

                // The snow class row appears only when the region text equals "多雪区域" exactly.
                if (m_Fd.BuildRegion == "多雪区域") {
                    y += height;
                    item = "  耐積雪等級  " + m_Fd.SnowClass;
                    g.DrawString(item, m_Font, brush, new PointF(x, y));
                }
            }

            // The ground and footing rows below are printed in every case and come from the
            // Footing settings rather than m_Fd.
            y += height;
            item = "  地盤種別    " + Footing.SoilType;
            g.DrawString(item, m_Font, brush, new PointF(x, y));

            y += height;
            item = "  基礎種別    " + Footing.FootingType;
            g.DrawString(item, m_Font, brush, new PointF(x, y));

            y += height;
            item = "  地耐力      " + Footing.SoilCapacity.ToString() + " (kN/m²)";
            g.DrawString(item, m_Font, brush, new PointF(x, y));

            y += height;
            item = "  立上り高さ  " + Footing.StandardHeight.ToString() + " (mm)";
            g.DrawString(item, m_Font, brush, new PointF(x, y));

            y += height;
            item = "  根入深さ    " + Footing.StandardDepth.ToString()+ " (mm)";
            g.DrawString(item, m_Font, brush, new PointF(x, y));

            // Only the exact text "べた基礎" prints the two slab rows. Any other footing type prints
            // the base thickness row instead.
            if (Footing.FootingType == "べた基礎") {
                y += height;
                item = "  スラブ天端  GL+" + Slab.StandardLevel.ToString() + " (mm)";
                g.DrawString(item, m_Font, brush, new PointF(x, y));

                y += height;
                item = "  スラブ厚    " + Slab.StandardThickness.ToString() + " (mm)";
                g.DrawString(item, m_Font, brush, new PointF(x, y));
            }
            else {
                y += height;
                item = "  ベース厚    "+ Footing.StandardBaseThickness.ToString() + " (mm)";
                g.DrawString(item, m_Font, brush, new PointF(x, y));
            }

            y += height;
            // The stirrup hook row prints 有り or 無し from a boolean, so it always takes one row.
            if(Footing.HasStirrupHook)
                item = "  ｽﾀｰﾗｯﾌﾟﾌｯｸ  有り";
            else
                item = "  ｽﾀｰﾗｯﾌﾟﾌｯｸ  無し";
            g.DrawString(item, m_Font, brush, new PointF(x, y));
        }

        /// <summary>
        /// 基礎の構造方針を出力します。
        /// </summary>
        /// <param name="g">グラフィックスインターフェース</param>
        private void OutputPolicy(Graphics g) {

            float x = 20f;
            float y = 15f;
            float height = 6f;

            SolidBrush brush = new SolidBrush(Color.Black);
            Font m_Font = new Font("ＭＳ ゴシック", 9f);

            // On a continuation page no heading is drawn, and the first policy line goes one row
            // below the origin.
            string item = string.Empty;

            // 改ページフラグがfalseの場合、先頭ページからの処理
            if (!m_Break) {
                // 改ページインデックスを初期化
                m_ProcIndex = 0;

                item = m_OutputItems[m_CurrentIndex].Trim();
                g.DrawString(item, m_Font, brush, new PointF(x, y));
            }
            else {
                // Clearing the flag here means a further page is requested only if the loop below
                // sets it again.
                m_Break = false;
            }

            // An empty policy prints only the heading and never asks for another page.
            if (m_Fd.Policy == string.Empty) {
                m_Break = false;
            }
            else {
                // Each segment between carriage returns becomes one printed row. Only the blank
                // test below trims the segment; the drawn text is left untrimmed.
                string[] policy = m_Fd.Policy.Split('\r');

                // On a continuation page, the loop resumes at the segment after the last one
                // drawn.
                for (int i = m_ProcIndex; i < policy.Length; i++) {
                    // Segments that are empty or only whitespace are skipped and use no vertical
                    // space.
                    if (policy[i].Trim() != string.Empty) {
                        item = "  " + policy[i];
                        // y moves down before drawing, so the first policy row sits one row below
                        // the heading.
                        y += height;
                        g.DrawString(item, m_Font, brush, new PointF(x, y));

                        // 最終行でない場合
                        if (i < policy.Length - 1) {
                            // The space check runs only while more segments remain, so drawing the
                            // final segment never asks for an extra page. If one more 6-unit row
                            // would pass m_Bottom, the next page resumes at segment i + 1.
                            if (y + height > m_Bottom) {
                                m_ProcIndex = i + 1;
                                m_Break = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// コンクリート・鉄筋の許容応力度を出力します。
        /// </summary>
        /// <param name="g">グラフィックスインターフェース</param>
        private void OutputAllowableStress(Graphics g) {

            float x = 20f;
            float y = 15f;
            // Rows in these tables are 7 units tall, one more than in the text sections, to leave
            // room for the grid lines.
            float height = 7f;

            Pen pen = new Pen(Color.Black, 0.2f);
            SolidBrush brush = new SolidBrush(Color.Black);
            Font font = new Font("ＭＳ ゴシック", 9f);
            // The heading is drawn with the local font; all the table text uses the form's m_Font
            // field.
            string item = m_OutputItems[m_CurrentIndex].Trim();
            g.DrawString(item, font, brush, new PointF(x, y));
            y += height;

            item = "（１）コンクリート・鉄筋の種類";
            g.DrawString(item, m_Font, brush, new PointF(x, y));

            y += height;

            // Grid lines sit 2 units above the text's y for each row's top and 5 units below it
            // for the row's bottom. With a height of 7, one row's bottom line (y + 5) is the next
            // row's top line (y + 7 − 2).
            PointF on = new PointF(20f, y - 2);
            PointF end = new PointF(140f, y - 2);
            g.DrawLine(pen, on, end);

            on = new PointF(20f, y - 2);
            // The vertical lines end at y + 2·7 + 5 = y + 19. This is the bottom line of the third
            // row (bar D19～), whose text sits at y + 14.
            end = new PointF(20f, y + height * 2 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(70f, y - 2);
            end = new PointF(70f, y + height * 2 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(140f, y - 2);
            end = new PointF(140f, y + height * 2 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(20f, y + height - 2);
            end = new PointF(140f, y + height - 2);
            g.DrawLine(pen, on, end);

            // Labels start 2 units right of the borders at x = 20 and x = 70.
            item = "基礎コンクリート";
            g.DrawString(item, m_Font, brush, new PointF(22, y));
            item = Footing.ConcreteType + "コンクリート  Fc = " + Footing.Fc;
            g.DrawString(item, m_Font, brush, new PointF(72, y));

            on = new PointF(20f, y + height - 2);
            end = new PointF(140f, y + height - 2);
            g.DrawLine(pen, on, end);

            y += height;

            item = "鉄筋(D10～D16)";
            g.DrawString(item, m_Font, brush, new PointF(22, y));
            item = Footing.SmallBar;
            g.DrawString(item, m_Font, brush, new PointF(72, y));

            on = new PointF(20f, y + height - 2);
            end = new PointF(140f, y + height - 2);
            g.DrawLine(pen, on, end);

            y += height;

            item = "鉄筋(D19～)";
            g.DrawString(item, m_Font, brush, new PointF(22, y));
            item = Footing.LargeBar;
            g.DrawString(item, m_Font, brush, new PointF(72, y));

            on = new PointF(20f, y + height - 2);
            end = new PointF(140f, y + height - 2);
            g.DrawLine(pen, on, end);

            // Moving down two row heights leaves one blank row between the two tables.
            y += 2 * height;

            item = "（２）コンクリート・鉄筋の許容応力度";
            g.DrawString(item, m_Font, brush, new PointF(x, y));

            y += height;

            // The second table runs from x = 20 to x = 170. It has four header rows (titles,
            // stress kinds, symbols, and 材料/fc row) and three data rows (concrete, D10～D16 bars,
            // D19～ bars).
            on = new PointF(20f, y - 2);
            end = new PointF(170f, y - 2);
            g.DrawLine(pen, on, end);

            // This line sits under the first header row from x = 50, splitting 長期 (50–110) from 短期
            // (110–170) above the sub-columns.
            on = new PointF(50f, y + 5);
            end = new PointF(170f, y + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(20f, y - 2);
            // Full-height verticals end at y + 6·7 + 5, the bottom line of the large-bar data row
            // drawn six rows below.
            end = new PointF(20f, y + height* 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(50f, y - 2);
            end = new PointF(50f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            // The sub-column dividers start at the second header row. Those at 98 and 158 start
            // one row lower, because only the 付着 columns split into 曲げ材/上端 and その他.
            on = new PointF(62f, y + height - 2);
            end = new PointF(62f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(74f, y + height - 2);
            end = new PointF(74f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(86f, y + height - 2);
            end = new PointF(86f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(98f, y + 2 * height - 2);
            end = new PointF(98f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(110f, y - 2);
            end = new PointF(110f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(122f, y + height - 2);
            end = new PointF(122f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(134f, y + height - 2);
            end = new PointF(134f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(146f, y + height - 2);
            end = new PointF(146f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(158f, y + 2 * height - 2);
            end = new PointF(158f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(170f, y - 2);
            end = new PointF(170f, y + height * 6 + 5);
            g.DrawLine(pen, on, end);

            // This diagonal crosses the corner cell of the four header rows, with 許容応力度 at its
            // upper right and 材料 at its lower left.
            on = new PointF(20f, y - 2);
            end = new PointF(50f, y + height * 3 + 5);
            g.DrawLine(pen, on, end);

            item = "許容応力度";
            g.DrawString(item, m_Font, brush, new PointF(30, y));
            item = "長期(N/mm²)";
            g.DrawString(item, m_Font, brush, new PointF(70, y));
            item = "短期(N/mm²)";
            g.DrawString(item, m_Font, brush, new PointF(130, y));
            y += height;

            // These short lines close off the 付着 fa title cell over its two sub-columns in each
            // block.
            on = new PointF(86f, y + 5);
            end = new PointF(110f, y + 5);
            g.DrawLine(pen, on, end);

            on = new PointF(146f, y + 5);
            end = new PointF(170f, y + 5);
            g.DrawLine(pen, on, end);

            item = "圧縮";
            g.DrawString(item, m_Font, brush, new PointF(52, y));
            item = "引張";
            g.DrawString(item, m_Font, brush, new PointF(64, y));
            item = "せん断";
            g.DrawString(item, m_Font, brush, new PointF(75, y));
            item = "付着 fa";
            g.DrawString(item, m_Font, brush, new PointF(92, y));
            item = "圧縮";
            g.DrawString(item, m_Font, brush, new PointF(113, y));
            item = "引張";
            g.DrawString(item, m_Font, brush, new PointF(125, y));
            item = "せん断";
            g.DrawString(item, m_Font, brush, new PointF(135, y));
            item = "付着 fa";
            g.DrawString(item, m_Font, brush, new PointF(152, y));
            y += height;

            item = "rfc";
            g.DrawString(item, m_Font, brush, new PointF(53, y));
            item = "rft";
            g.DrawString(item, m_Font, brush, new PointF(65, y));
            item = "rfs";
            g.DrawString(item, m_Font, brush, new PointF(77, y));
            item = "曲げ材";
            g.DrawString(item, m_Font, brush, new PointF(87, y));
            item = "その他";
            g.DrawString(item, m_Font, brush, new PointF(99, y));
            item = "rfc";
            g.DrawString(item, m_Font, brush, new PointF(113, y));
            item = "rft";
            g.DrawString(item, m_Font, brush, new PointF(125, y));
            item = "rfs";
            g.DrawString(item, m_Font, brush, new PointF(137, y));
            item = "曲げ材";
            g.DrawString(item, m_Font, brush, new PointF(147, y));
            item = "その他";
            g.DrawString(item, m_Font, brush, new PointF(159, y));
            y += height;

            on = new PointF(20f, y + 5);
            end = new PointF(170f, y + 5);
            g.DrawLine(pen, on, end);

            item = "材料";
            g.DrawString(item, m_Font, brush, new PointF(23, y));
            item = "fc";
            g.DrawString(item, m_Font, brush, new PointF(54, y));
            item = "ft";
            g.DrawString(item, m_Font, brush, new PointF(66, y));
            item = "fs";
            g.DrawString(item, m_Font, brush, new PointF(78, y));
            item = "上端";
            g.DrawString(item, m_Font, brush, new PointF(88, y));
            item = "fc";
            g.DrawString(item, m_Font, brush, new PointF(113, y));
            item = "ft";
            g.DrawString(item, m_Font, brush, new PointF(126, y));
            item = "fs";
            g.DrawString(item, m_Font, brush, new PointF(138, y));
            item = "上端";
            g.DrawString(item, m_Font, brush, new PointF(148, y));

            // 水平線
            y += height;
            on = new PointF(20f, y + 5);
            end = new PointF(170f, y + 5);
            g.DrawLine(pen, on, end);

            // In the concrete row, Fc is left-aligned in the first column. The tension cells
            // (62–74 and 122–134) are left blank.
            item = "Fc = " + Footing.Fc.ToString();
            g.DrawString(item, m_Font, brush, new PointF(21, y));
            item = Footing.Fcl.ToString();
            // Each value is right-aligned by subtracting its measured width from a point 2 units
            // left of its cell's right border. For example, a string 6 units wide in the 50–62
            // cell is drawn from x = 54, so it ends at 60.
            SizeF size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(60 - size.Width, y));
            item = Footing.Fsl.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(84 - size.Width, y));
            item = Footing.falU.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(96 - size.Width, y));
            item = Footing.falL.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(108 - size.Width, y));
            item = Footing.Fcs.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(120 - size.Width, y));
            item = Footing.Fss.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(144 - size.Width, y));
            item = Footing.fasU.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(156 - size.Width, y));
            item = Footing.fasL.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(168 - size.Width, y));

            // 水平線
            y += height;
            on = new PointF(20f, y + 5);
            end = new PointF(170f, y + 5);
            g.DrawLine(pen, on, end);

            item = Footing.SmallBar;
            g.DrawString(item, m_Font, brush, new PointF(21, y));
            // The "0" format rounds bar stresses to whole numbers, so 215.3 prints as "215".
            string stress = Footing.ftlSmall.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(60 - size.Width, y));
            stress = Footing.ftlSmall.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(72 - size.Width, y));
            stress = Footing.ftlSmall.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(84 - size.Width, y));
            item = Footing.falU.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(96 - size.Width, y));
            item = Footing.falL.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(108 - size.Width, y));
            stress = Footing.ftsSmall.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(120 - size.Width, y));
            stress = Footing.ftsSmall.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(132 - size.Width, y));
            stress = Footing.ftsSmall.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(144 - size.Width, y));
            item = Footing.fasU.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(156 - size.Width, y));
            item = Footing.fasL.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(168 - size.Width, y));

            // 水平線
            y += height;
            on = new PointF(20f, y + 5);
            end = new PointF(170f, y + 5);
            g.DrawLine(pen, on, end);

            // The large-bar row uses the same column positions as the small-bar row, with its
            // values taken from the Large stress fields.
            item = Footing.LargeBar;
            g.DrawString(item, m_Font, brush, new PointF(21, y));
            string text = Footing.ftlLarge.ToString("0");
            size = g.MeasureString(text, m_Font);
            g.DrawString(text, m_Font, brush, new PointF(60 - size.Width, y));
            stress = Footing.ftlLarge.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(72 - size.Width, y));
            text = "195";
            g.DrawString(text, m_Font, brush, new PointF(84 - size.Width, y));
            item = Footing.falU.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(96 - size.Width, y));
            item = Footing.falL.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(108 - size.Width, y));
            stress = Footing.ftsLarge.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(120 - size.Width, y));
            stress = Footing.ftsLarge.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(132 - size.Width, y));
            stress = Footing.ftsLarge.ToString("0");
            size = g.MeasureString(stress, m_Font);
            g.DrawString(stress, m_Font, brush, new PointF(144 - size.Width, y));
            item = Footing.fasU.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(156 - size.Width, y));
            item = Footing.fasL.ToString();
            size = g.MeasureString(item, m_Font);
            g.DrawString(item, m_Font, brush, new PointF(168 - size.Width, y));
        }

        /// <summary>
        /// 荷重一覧表を出力します。
        /// </summary>
        /// <param name="g">グラフィックスインターフェース</param>
        private void OutputDeadLoad(Graphics g) {

            // Any failure in this method is rethrown as an ApplicationException whose message has
            // the form name and method name appended.
            try {
                float x = 20f;
                float y = 15f;
                float height = 7f;

                Pen pen = new Pen(Color.Black, 0.2f);
                SolidBrush brush = new SolidBrush(Color.Black);

                string item = string.Empty;
                // 改ページフラグがfalseの場合、先頭ページからの処理
                if (!m_Break) {
                    // 改ページインデックスを初期化
                    m_ProcIndex = 0;
                    // m_ProcItem is cleared at the start of the list and set to "設計荷重" only after
                    // every row has been drawn.
                    m_ProcItem = string.Empty;

                    item = m_OutputItems[m_CurrentIndex].Trim();
                    g.DrawString(item, m_Font, brush, new PointF(x, y));

                    // The sub-heading number is built from the heading's text before its first
                    // space. For example, a heading "1.4 荷重一覧" gives "1.4.1 固定荷重". A heading with
                    // no space falls back to the fixed "1.4.1 固定荷重".
                    int pos = item.IndexOf(" ");
                    if (pos != -1)
                        item = item.Substring(0, pos) + ".1 固定荷重";
                    else
                        item = "1.4.1 固定荷重";
                    y += height;
                    g.DrawString(item, m_Font, brush, new PointF(x, y));
                }
                else {
                    m_Break = false;
                }

                // firstItem starts as true, so the first row handled on any page opens with a
                // group header.
                bool firstItem = true;
                bool lastItem = false;

                // The running total is local to this call. Groups never span pages, because a page
                // break is taken only right after a group's total row.
                float total = 0f;
                string strWhere = string.Empty;
                string strOrderBy = "F_Order";

                DataRow[] rows;
                // The empty filter selects all current rows, sorted by F_Order. Grouping relies on
                // rows with the same F_Name being next to each other in this order; a name that
                // appears in two separate runs is printed and totalled as two groups.
                rows = m_DeadLoadDetail.Select(strWhere, strOrderBy, DataViewRowState.CurrentRows);

                for (int i = m_ProcIndex; i < rows.Length; i++) {

                    string type = rows[i]["F_Type"].ToString();
                    string name = rows[i]["F_Name"].ToString();
                    string memo = rows[i]["F_Item"].ToString();
                    float value = Convert.ToSingle(rows[i]["F_Value"]);

                    // 現在表示している荷重名と次の荷重名を取得
                    string nextItem = string.Empty;
                    string backItem = string.Empty;
                    // The first row has no previous name, so it is compared with an empty string.
                    // The last row likewise has no next name.
                    if (i > 0) {
                        backItem = rows[i - 1]["F_Name"].ToString();
                    }

                    if (i < rows.Length - 1) {
                        nextItem = rows[i + 1]["F_Name"].ToString();
                    }

                    // A change of name from the previous row starts a group; a change before the
                    // next row ends one. A group of one row is both first and last.
                    if (name != backItem)
                        firstItem = true;
                    if (name != nextItem)
                        lastItem = true;

                    // 名称がフィールド内の最初の行の場合
                    if (firstItem) {
                        firstItem = false;
                        total = 0f;
                        // The group header shows the type and, in parentheses, the name, once per
                        // group.
                        item = "  " + type + "：(" + name + ")";
                        y += height;
                        g.DrawString(item, m_Font, brush, new PointF(x, y));
                    }
                    total += value;

                    // Shift_JIS counts full-width characters as 2 bytes and half-width ones as 1,
                    // which matches their width in the monospaced font. For example, a memo of
                    // four full-width characters gives 8, so 24 − 8 = 16 is passed with it,
                    // keeping the value column aligned.
                    int byteSize = Encoding.GetEncoding("Shift_JIS").GetByteCount(memo);

                    item = "      " + Fd.ToFormatString(memo, 24, 24 - byteSize) + Fd.ToFormatString(value, "0", 5, 0);
                    y += height;
                    g.DrawString(item, m_Font, brush, new PointF(x, y));

                    // 名称がフィールドの最終行の場合
                    if (lastItem) {
                        lastItem = false;

                        // The rule under a group's value rows is drawn 0.7 of a row below the last
                        // value row's y, from x = 30 to x = 90.
                        PointF on = new PointF(30f, y + 0.7f * height);
                        PointF end = new PointF(90f, y + 0.7f * height);
                        g.DrawLine(pen, on, end);

                        // "計" is 2 bytes in Shift_JIS, so 22 is passed here, in the same way as 24
                        // − byteSize for memo rows.
                        item = "      " + Fd.ToFormatString("計", 24, 22) + Fd.ToFormatString(total, "0", 5, 0) +" (N/m²)";
                        y += height;
                        g.DrawString(item, m_Font, brush, new PointF(x, y));

                        // 最終行でない場合
                        if (i < rows.Length - 1) {
                            // The next group's rows are counted, plus one, to estimate the space
                            // it needs. Apostrophes in the name are doubled for the DataTable
                            // filter expression. For example, a next group of 3 rows gives count =
                            // 4, which needs 28 units below y.
                            int count = m_DeadLoadDetail.Select("F_Name = '" + nextItem.Replace("'", "''") + "'", strOrderBy, DataViewRowState.CurrentRows).Length + 1;

                            // If the next group would not fit, the next page resumes at its first
                            // row. The method returns before m_ProcItem is set.
                            if (y + count * height > m_Bottom) {
                                m_ProcIndex = i + 1;
                                m_Break = true;
                                return;
                            }
                        }
                    }
                }
                // This point is reached only after the last row's group has been drawn with no
                // pending page break.
                m_ProcItem = "設計荷重";
            }
            catch (Exception ex) {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".OutputDeadLoad");
            }
        }

        #endregion
    }
}
