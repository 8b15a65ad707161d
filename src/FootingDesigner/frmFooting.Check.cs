using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data;

namespace FootingDesigner
{
    public partial class frmFooting : System.Windows.Forms.Form
    {
        #region 内部サブルーチン

        /// <summary>
        /// Marks which parameters the user has edited by comparing each row's current text with the
        /// value it was first loaded with. Flags are only ever set to true here, so reverting a
        /// value to its original text leaves the flag on. The comparison is an exact string match,
        /// so "100" and "100.0" count as a change.
        /// </summary>
        private void SetChangedFlag()
        {
            // With no table loaded, every flag is left as it was.
            if (m_Table != null)
            {
                for (int i = 0; i < m_Table.Rows.Count; i++)
                {
                    var mydr = m_Table.Rows[i];
                    var F_Item = mydr["F_Item"].ToString();
                    var F_Value = mydr["F_Value"].ToString();
                    // The string switch is case-sensitive, so "b" and "B" are separate parameters
                    // with separate flags. Items not listed here (for example "bw", "bo", "h1" of
                    // other tables, "天端ﾚﾍﾞﾙ(GL+)") never raise a change flag.
                    switch (F_Item)
                    {
                        case "b":
                            {
                                if (F_Value != m_Initb)
                                    m_bChanged = true;
                                break;
                            }

                        case "h1":
                            {
                                if (F_Value != m_Inith1)
                                    m_h1Changed = true;
                                break;
                            }

                        case "h2":
                            {
                                if (F_Value != m_Inith2)
                                    m_h2Changed = true;
                                break;
                            }

                        case "h3":
                            {
                                if (F_Value != m_Inith3)
                                    m_h3Changed = true;
                                break;
                            }

                        case "dh":
                            {
                                if (F_Value != m_Initdh)
                                    m_dhChanged = true;
                                break;
                            }

                        case "B1":
                            {
                                if (F_Value != m_InitB1)
                                    m_B1Changed = true;
                                break;
                            }

                        case "B2":
                            {
                                if (F_Value != m_InitB2)
                                    m_B2Changed = true;
                                break;
                            }

                        case "Bs":
                            {
                                if (F_Value != m_InitBs)
                                    m_BsChanged = true;
                                break;
                            }

                        case "B(初期値)":
                            {
                                if (F_Value != m_InitBStart)
                                    m_BStartChanged = true;
                                break;
                            }

                        case "Bu(初期値)":
                            {
                                if (F_Value != m_InitBuStart)
                                    m_BuStartChanged = true;
                                break;
                            }

                        case "Bの増分":
                            {
                                if (F_Value != m_InitBIncrement)
                                    m_BIncrementChanged = true;
                                break;
                            }

                        case "Buの増分":
                            {
                                if (F_Value != m_InitBuIncrement)
                                    m_BuIncrementChanged = true;
                                break;
                            }

                        case "B":
                            {
                                if (F_Value != m_InitB)
                                    m_BChanged = true;
                                break;
                            }

                        case "t":
                            {
                                if (F_Value != m_Initt)
                                    m_tChanged = true;
                                break;
                            }

                        case "ΔS":
                            {
                                if (F_Value != m_InitDeltaS)
                                    m_DeltaSChanged = true;
                                break;
                            }

                        case "ct(上端筋芯)":
                            {
                                if (F_Value != m_Initct)
                                    m_ctChanged = true;
                                break;
                            }

                        case "cb(下端筋芯)":
                            {
                                if (F_Value != m_Initcb)
                                    m_cbChanged = true;
                                break;
                            }

                        case "cl(ﾍﾞｰｽ筋芯)":
                            {
                                if (F_Value != m_Initcl)
                                    m_clChanged = true;
                                break;
                            }

                        case "kt(かぶり)":
                            {
                                if (F_Value != m_Initkt)
                                    m_ktChanged = true;
                                break;
                            }

                        case "kb(かぶり)":
                            {
                                if (F_Value != m_Initkb)
                                    m_kbChanged = true;
                                break;
                            }

                        case "kl(かぶり)":
                            {
                                if (F_Value != m_Initkl)
                                    m_klChanged = true;
                                break;
                            }

                        case "主筋(上)":
                            {
                                if (F_Value != m_InitUpperMainBar)
                                    m_UpperMainBarChanged = true;
                                break;
                            }

                        case "主筋(下)":
                            {
                                if (F_Value != m_InitLowerMainBar)
                                    m_LowerMainBarChanged = true;
                                break;
                            }

                        case "腹筋":
                            {
                                if (F_Value != m_InitMidBar)
                                    m_MidBarChanged = true;
                                break;
                            }

                        case "ｽﾀｰﾗｯﾌﾟ":
                            {
                                if (F_Value != m_InitStirrup)
                                    m_StirrupChanged = true;
                                break;
                            }

                        case "ﾍﾞｰｽ筋":
                            {
                                if (F_Value != m_InitBaseBar)
                                    m_BaseBarChanged = true;
                                break;
                            }

                        case "配力筋":
                            {
                                if (F_Value != m_InitTransmitBar)
                                    m_TransmitBarChanged = true;
                                break;
                            }

                        case "ｽﾀｰﾗｯﾌﾟ部材長":
                            {
                                if (F_Value != m_InitStirrupLength)
                                    m_StirrupLengthChanged = true;
                                break;
                            }

                        case "ﾍﾞｰｽ筋部材長":
                            {
                                if (F_Value != m_InitBaseBarLength)
                                    m_BaseBarLengthChanged = true;
                                break;
                            }
                    }
                }
            }
        }


        /// <summary>
    /// フラッグ制御テーブルを表示
    /// </summary>
    private void ShowTable()
        {
            // Redraw is turned off while the grid is rebuilt and turned back on in finally, so the
            // grid repaints even if setup throws.
            try
            {
                fg.Redraw = false;
                string filter = string.Empty;
                string sort = "F_Order";
                // An empty filter keeps every current row, and sorting on F_Order makes the grid
                // follow the display order rather than the order rows sit in the table.
                var dv = new DataView(m_Table, filter, sort, DataViewRowState.CurrentRows);
                fg.DataSource = dv;
                fg.ShowCursor = true;
                fg.ShowErrors = true;
                fg.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
                fg.AllowAddNew = false;
                fg.AllowEditing = true;
                fg.AllowDelete = false;
                fg.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
                fg.Cols.Frozen = 1;
                // These header positions assume the view's columns arrive as F_Item, F_Value,
                // F_Order in columns 1 to 3, with column 0 as the fixed row header.
                fg[0, 1] = "ﾊﾟﾗﾒｰﾀ";
                fg[0, 2] = "値";
                fg[0, 3] = "表示順";
                for (int i = 1, loopTo = fg.Cols.Count - 1; i <= loopTo; i++)
                {
                    fg.Cols[i].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                    fg.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                }

                // Parameter names stay read-only; only the value column can be edited.
                fg.Cols[1].AllowEditing = false;
                // A zero width hides the row-header column, and the display-order column is kept
                // for sorting but hidden from the user.
                fg.Cols[0].Width = 0;
                fg.Cols[1].Width = 110;
                fg.Cols[2].Width = 80;
                fg.Cols[3].Visible = false;
                fg.Rows.MinSize = 18;

                // フォントスタイル設定
                fg.Styles.Add("AutoCalc");
                fg.Styles["AutoCalc"].ForeColor = Color.Green;
                fg.Styles["AutoCalc"].Font = new System.Drawing.Font("ＭＳ ゴシック", 9.0f, FontStyle.Underline);
                for (int i = 1, loopTo1 = fg.Rows.Count - 1; i <= loopTo1; i++)
                {
                    // Looks the item up by column name, so the data source must contain an F_Item
                    // column.
                    var F_Item = fg[i, "F_Item"].ToString();
                    // These are the rows whose values are computed automatically; their names are
                    // shown green and underlined to set them apart from plain inputs.
                    if (F_Item == "B" | F_Item == "主筋(上)" | F_Item == "主筋(下)" | F_Item == "ｽﾀｰﾗｯﾌﾟ" | F_Item == "ﾍﾞｰｽ筋")
                    {
                        var rg = fg.GetCellRange(i, 1);
                        rg.Style = fg.Styles["AutoCalc"];
                    }
                }
            }
            catch (Exception ex)
            {
                // The message gets the form name and method appended so the caller can tell where
                // it came from.
                throw new ApplicationException(ex.Message + "(" + Name + ".ShowTable)");
            }
            finally
            {
                fg.Redraw = true;
            }
        }
        #endregion
        #region 外部サブルーチン

        /// <summary>
        /// Validates the whole form and marks every problem at once instead of stopping at the
        /// first. ok only ever moves from true to false, so it returns true only when no rule
        /// failed.
        /// </summary>
        public bool Check()
        {
            bool ok = true;
            // Earlier error icons and row errors are cleared first so marks from a previous run do
            // not linger after the input has been corrected.
            Fd.ClearErrIcon(err, this);
            Fd.ClearGridErr(m_Table);
            // Bar sizes accepted for main bars, 腹筋, 配力筋, stirrups and base bars.
            string[] mainBar = new[] { "D10", "D13", "D16", "D19", "D22", "D25" };

            // 物件情報で選択した基礎種別と異なる場合はｴﾗｰ
            if (Footing.FootingType == "布基礎")
            {
                // The footing type chosen on this form must match the one chosen in the project
                // information: 布基礎 there rules out rdoBeta, and anything else rules out rdoNuno.
                if (rdoBeta.Checked)
                {
                    ok = false;
                    err.SetError(rdoBeta, "物件情報で選択した基礎種別と異なります。");
                }
            }
            else if (rdoNuno.Checked)
            {
                ok = false;
                err.SetError(rdoNuno, "物件情報で選択した基礎種別と異なります。");
            }

            // 底版形状の選択なしはｴﾗｰ
            if (cboShape.SelectedIndex == -1)
            {
                ok = false;
                err.SetError(cboShape, "選択して下さい。");
            }

            // GLとの関係式確認用
            float h1 = 0.0f;
            // These stay 0 when their row is missing or not numeric, and the h1+h2=t+h3 check
            // below then uses 0 for them.
            float h2 = 0f;
            float h3 = 0f;
            float t = 0f;

            // 基礎形式の型で異なる場合はｴﾗｰ
            string stirrup = string.Empty;
            string baseBar = string.Empty;
            for (int i = 0, loopTo = m_Table.Rows.Count - 1; i <= loopTo; i++)
            {
                var mydr = m_Table.Rows[i];
                var F_Item = mydr["F_Item"].ToString();
                var F_Value = mydr["F_Value"].ToString();
                switch (F_Item)
                {
                    // These only need to be numeric; negative values are accepted.
                    case "天端ﾚﾍﾞﾙ(GL+)":
                    case "h1":
                    case "ΔS":
                        {
                            if (!Information.IsNumeric(F_Value))
                            {
                                ok = false;
                                mydr.SetColumnError("F_Value", "数値を入力して下さい。");
                            }

                            // The IsNumeric guard keeps Convert.ToSingle from throwing on bad
                            // text; the error itself has already been set above.
                            if (F_Item == "h1" && Information.IsNumeric(F_Value))
                                h1 = Convert.ToSingle(F_Value);
                            break;
                        }

                    // These must be numeric and zero or more.
                    case "h3":
                    case "B1":
                    case "B2":
                    case "ｽﾀｰﾗｯﾌﾟ部材長":
                        {
                            if (Information.IsNumeric(F_Value))
                            {
                                if (Convert.ToSingle(F_Value) < 0f)
                                {
                                    ok = false;
                                    mydr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                                }
                            }
                            else
                            {
                                ok = false;
                                mydr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                            }

                            if (F_Item == "h3" && Information.IsNumeric(F_Value))
                                h3 = Convert.ToSingle(F_Value);
                            break;
                        }

                    // These must be numeric and strictly greater than zero.
                    case "bw":
                    case "b":
                    case "bo":
                    case "h2":
                    case "B(初期値)":
                    case "Bu(初期値)":
                    case "Bの増分":
                    case "Buの増分":
                    case "Bs":
                    case "t":
                        {
                            if (Information.IsNumeric(F_Value))
                            {
                                if (Convert.ToSingle(F_Value) <= 0f)
                                {
                                    ok = false;
                                    mydr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                                }
                            }
                            else
                            {
                                ok = false;
                                mydr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                            }

                            if (F_Item == "h2" && Information.IsNumeric(F_Value))
                                h2 = Convert.ToSingle(F_Value);
                            else if (F_Item == "t" && Information.IsNumeric(F_Value))
                                t = Convert.ToSingle(F_Value);
                            break;
                        }

                    case "kt(かぶり)":
                        {
                            if (Information.IsNumeric(F_Value))
                            {
                                // Top cover must be at least 40.
                                if (Convert.ToSingle(F_Value) < 40f)
                                {
                                    ok = false;
                                    mydr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                                }
                            }
                            else
                            {
                                ok = false;
                                mydr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                            }

                            break;
                        }

                    case "kb(かぶり)":
                    case "kl(かぶり)":
                        {
                            if (Information.IsNumeric(F_Value))
                            {
                                // Bottom and base-bar cover must be at least 60.
                                if (Convert.ToSingle(F_Value) < 60f)
                                {
                                    ok = false;
                                    mydr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                                }
                            }
                            else
                            {
                                ok = false;
                                mydr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }

                            break;
                        }

                    case "主筋(上)":
                    case "主筋(下)":
                        {
                            // An empty value is accepted. Otherwise the value is a comma-separated
                            // list of "count-size" groups, e.g. "2-D13,3-D16". The count must be a
                            // positive integer with no leading zero and the size must be in
                            // mainBar, so "0-D13", "2-D12" and a trailing comma ("2-D13,") all
                            // fail.
                            if ((F_Value ?? "") != string.Empty)
                            {
                                string[] set = F_Value.Split(',');
                                for (int j = 0, loopTo1 = set.Length - 1; j <= loopTo1; j++)
                                {
                                    string[] word = set[j].Split('-');
                                    if (word.Length == 2)
                                    {
                                        var m = Regex.Match(word[0], @"^[1-9][0-9]*$");
                                        if (!m.Success || !mainBar.Contains(word[1]))
                                        {
                                            ok = false;
                                            mydr.SetColumnError("F_Value", "n-Dxxの形式で入力して下さい。");
                                        }
                                    }
                                    else
                                    {
                                        ok = false;
                                        mydr.SetColumnError("F_Value", "n-Dxxの形式で入力して下さい。");
                                    }
                                }
                            }

                            break;
                        }

                    case "腹筋":
                        {
                            if ((F_Value ?? "") != string.Empty)
                            {
                                // Accepts either "count-size" such as "2-D10" or a bare size such
                                // as "D10"; empty is allowed.
                                string[] word = F_Value.Split('-');
                                if (word.Length == 2)
                                {
                                    var m = Regex.Match(word[0], @"^[1-9][0-9]*$");
                                    if (!m.Success || !mainBar.Contains(word[1]))
                                    {
                                        ok = false;
                                        mydr.SetColumnError("F_Value", "n-Dxxの形式で入力して下さい。");
                                    }
                                }
                                else if (!mainBar.Contains(F_Value))
                                {
                                    ok = false;
                                    mydr.SetColumnError("F_Value", "n-Dxxの形式で入力して下さい。");
                                }
                            }

                            break;
                        }

                    case "配力筋":
                        {
                            // Only checked for 布基礎, where it is required. The same two forms as 腹筋
                            // are accepted.
                            if (rdoNuno.Checked)
                            {
                                if ((F_Value ?? "") != string.Empty)
                                {
                                    string[] word = F_Value.Split('-');
                                    if (word.Length == 2)
                                    {
                                        var m = Regex.Match(word[0], @"^[1-9][0-9]*$");
                                        if (!m.Success || !mainBar.Contains(word[1]))
                                        {
                                            ok = false;
                                            mydr.SetColumnError("F_Value", "n-Dxxの形式で入力して下さい。");
                                        }
                                    }
                                    else if (!mainBar.Contains(F_Value))
                                    {
                                        ok = false;
                                        mydr.SetColumnError("F_Value", "n-Dxxの形式で入力して下さい。");
                                    }
                                }
                                else
                                {
                                    ok = false;
                                    mydr.SetColumnError("F_Value", "n-Dxxの形式で入力して下さい。");
                                }
                            }

                            break;
                        }

                    case "ｽﾀｰﾗｯﾌﾟ":
                        {
                            // Always required. Only the part before the first "@" is checked
                            // against mainBar, so "D10@200" passes as "D10". The text after "@" is
                            // not validated.
                            if ((F_Value ?? "") != string.Empty)
                            {
                                string value = F_Value;
                                int pos = value.IndexOf("@");
                                if (pos != -1)
                                    value = F_Value.Substring(0, pos);
                                if (!mainBar.Contains(value))
                                {
                                    ok = false;
                                    mydr.SetColumnError("F_Value", "D10, D13, D16, D19, D22, D25のいずれかを入力して下さい。");
                                }

                                // The full text, including any spacing after "@", is kept for the
                                // base-bar comparison below.
                                stirrup = F_Value;
                            }
                            else
                            {
                                ok = false;
                                mydr.SetColumnError("F_Value", "D10, D13, D16, D19, D22, D25のいずれかを入力して下さい。");
                            }

                            break;
                        }

                    case "ﾍﾞｰｽ筋":
                        {
                            // Only checked and required for 布基礎; otherwise baseBar stays empty.
                            if (rdoNuno.Checked)
                            {
                                if ((F_Value ?? "") != string.Empty)
                                {
                                    string value = F_Value;
                                    int pos = value.IndexOf("@");
                                    if (pos != -1)
                                        value = F_Value.Substring(0, pos);
                                    if (!mainBar.Contains(value))
                                    {
                                        ok = false;
                                        mydr.SetColumnError("F_Value", "D10, D13, D16, D19, D22, D25のいずれかを入力して下さい。");
                                    }

                                    baseBar = F_Value;
                                }
                                else
                                {
                                    ok = false;
                                    mydr.SetColumnError("F_Value", "D10, D13, D16, D19, D22, D25のいずれかを入力して下さい。");
                                }
                            }

                            break;
                        }
                }
            }

            // h1+h2=t+h3ﾁｪｯｸ
            if (cboShape.Text == "Ｌ形・立上り無し" || cboShape.Text == "Ｉ形・立上り無し")
            {
                // For the two shapes without an upstand, the sums must match exactly, with no
                // tolerance. For example, h1=300, h2=500, t=150 and h3=650 give 800 on both sides
                // and pass.
                if (h1 + h2 != t + h3)
                {
                    ok = false;
                    err.SetError(lblParameter, "h1+h2=t+h3となるよう入力して下さい。");
                }
            }

            // ﾍﾞｰｽ筋とｽﾀｰﾗｯﾌﾟの整合性
            if (rdoNuno.Checked && cboShape.Text == "Ｌ形")
            {
                // For an L-shaped 布基礎 the stirrup and base bar must be identical strings, spacing
                // included, so "D13@200" against "D13@250" fails.
                if (stirrup != baseBar)
                {
                    ok = false;
                    err.SetError(lblParameter, "ｽﾀｰﾗｯﾌﾟとﾍﾞｰｽ筋を合わせて下さい。");
                }
            }

            return ok;
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
