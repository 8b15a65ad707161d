/*
 * Shows the rows of the given Fd's ParameterTable in an editable grid, checks every row when OK is
 * pressed, and then copies each value into members of Footing, Slab and VentHole, which are
 * reached through their type names. Load builds a filtered, sorted DataView over the table and
 * binds it to fg. Only after that does it attach the menu, button and grid handlers, so grid edits
 * go straight into the table rows. Check marks each bad cell with a column error that the grid
 * displays, and SaveData runs only when Check returns true. The Cancel property stays true unless
 * both steps succeed, so a caller reads it after the form closes to learn whether settings were
 * applied.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
	/// <summary>
	/// フレーム専用ﾊﾟﾗﾒｰﾀ設定ﾌｫｰﾑ
	/// </summary>
	public class frmParameter : System.Windows.Forms.Form
	{
        #region ﾌｫｰﾑ変数
        /// <summary>
        /// The source of all data on this form: ShowTable binds a view of its ParameterTable, and
        /// Check and SaveData walk that table's rows directly. It is only stored in the constructor
        /// and first read in Load, so a null fd shows up there as a wrapped ShowTable error in a
        /// warning box rather than as a constructor failure.
        /// </summary>
        private Fd m_Fd = null;
        /// <summary>
        /// Starts true and is set false only in btnOk_Click, after Check passes and SaveData
        /// returns without throwing. Closing by the cancel button, Escape or the title bar leaves
        /// it true. Nothing in this class sets it back to true, so it reports how the last close of
        /// this instance went.
        /// </summary>
        private bool m_Cancel = true;

        /// <summary>
        /// Attached to fg in InitializeComponent. Its three items get their click handlers only in
        /// AddHandler, which runs at the end of Load.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctm;
        /// <summary>
        /// Copies the grid content to the clipboard through ctmCopy_Click; the designer gives it
        /// Ctrl+C as its shortcut key.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ctmCopy;
        /// <summary>
        /// Runs the grid's SelectAllEx through ctmSelectAll_Click; the designer gives it Ctrl+A as
        /// its shortcut key.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ctmSelectAll;
        /// <summary>
        /// Opens a print preview of the grid through ctmPrint_Click; unlike the other two items it
        /// has no shortcut key.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ctmPrint;
        /// <summary>
        /// Its only item is sl. fg_MouseMove and fg_MouseLeave write through sts.Items[0], while
        /// the button hover handlers write to sl directly, so both kinds of hint land in the same
        /// label and each replaces the other's text.
        /// </summary>
        private System.Windows.Forms.StatusStrip sts;
        /// <summary>
        /// Hint label shared by the buttons and the grid; it starts empty and is cleared whenever
        /// the mouse leaves a button or the grid.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel sl;
        /// <summary>
        /// A fixed prompt above the grid; no handler here reads or changes it.
        /// </summary>
        private System.Windows.Forms.Label lblPrompt;
        /// <summary>
        /// Bound to the DataView made in ShowTable. ShowTable also fixes its layout by column
        /// index, so code here relies on column 2 being the read-only caption column and column 3
        /// the value column whose ComboList fg_BeforeEdit rewrites.
        /// </summary>
        private SYRALIO.C1FlexGridEx fg;
        /// <summary>
        /// The form's CancelButton, with DialogResult Cancel, so Escape acts like a click on it.
        /// CausesValidation is false, so moving focus to it does not first raise validation on the
        /// grid.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// The form's AcceptButton, so Enter fires btnOk_Click once AddHandler has attached it. It
        /// has no DialogResult of its own, so the form closes from here only when btnOk_Click
        /// reaches Close.
        /// </summary>
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// Container that ctm is created in; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region ﾌﾟﾛﾊﾟﾃｨ
        /// <summary>
        /// ｷｬﾝｾﾙﾎﾞﾀﾝの有無
        /// </summary>
        public bool Cancel
        {
            // Read by the caller after the form has closed. False means Check passed and SaveData
            // handled every row. True also follows a SaveData exception, and in that case the rows
            // handled before the failing one have already been assigned.
            get { return this.m_Cancel; }
        }
        #endregion

		#region ｺﾝｽﾄﾗｸﾀ・ﾃﾞｽﾄﾗｸﾀ
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public frmParameter(Fd fd)
		{
            // Creates the controls and hooks only the Load event. The menu, button and grid
            // handlers are attached later, in AddHandler.
            this.InitializeComponent();
            // Kept for Load; the table is not read before the form is shown, so the caller may
            // still fill fd between construction and showing.
            this.m_Fd = fd;
		}
        #endregion

        #region ﾌｫｰﾑｲﾍﾞﾝﾄ
        /// <summary>
        /// Runs once when the form first appears. ShowTable binds the grid before AddHandler
        /// attaches fg_MouseMove and fg_BeforeEdit, because both read the F_Item column, which
        /// exists only after binding.
        /// </summary>
        private void frmParameter_Load(object sender, System.EventArgs e)
        {
            // A failure in ShowTable is shown and not rethrown, so the form still opens, possibly
            // with an unbound or partly laid-out grid. The finally block attaches the handlers and
            // resets the cursor either way.
            try
            {
                //ｶｰｿﾙを待機ｶｰｿﾙに
                this.Cursor = Cursors.WaitCursor;

                //ﾌｫｰﾑに表題を設定
                this.Text = System.Windows.Forms.Application.ProductName + "：ﾊﾟﾗﾒｰﾀ設定";

                //ﾃﾞｰﾀの表示
                this.ShowTable();
            }
            catch (Exception ex)
            {
                // The message carries the "(frmParameter.ShowTable)" suffix that ShowTable
                // appends, using the Name set in InitializeComponent, so the user can see which
                // step failed.
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                //ｲﾍﾞﾝﾄの初期化
                this.AddHandler();

                //ｶｰｿﾙを標準に
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region ﾌｫｰﾑ・ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
        /// <summary>
        /// Shared by btnOk and btnCancel. It picks the text by the sender's Name string, which the
        /// designer sets to "btnOk" and "btnCancel", so renaming either control quietly stops its
        /// hint. Any other sender leaves sl unchanged.
        /// </summary>
        private void Control_MouseEnter(object sender, System.EventArgs e)
        {
            //ｺﾝﾄﾛｰﾙを取得
            Control ctl = (Control)sender;

            switch (ctl.Name)
            {
                case "btnOk":
                    this.sl.Text = "設定を保存して" + "ﾒﾆｭｰを閉じます。。";
                    break;
                case "btnCancel":
                    this.sl.Text = "ｷｬﾝｾﾙして" + "ﾒﾆｭｰを閉じます。";
                    break;
            }
        }
        /// <summary>
        /// One leave handler for both buttons. Clearing here keeps a button hint from staying up
        /// after the mouse has moved away.
        /// </summary>
        private void Control_MouseLeave(object sender, System.EventArgs e)
        {
            this.sl.Text = "";
        }
        private void ctmCopy_Click(object sender, System.EventArgs e)
        {
            // SetClipEx is a method of the grid class itself, and its result is handed to the
            // clipboard unchanged. SetDataObject with one argument does not keep the data after
            // the application exits.
            Clipboard.SetDataObject(this.fg.SetClipEx(true, ""));
        }
        private void ctmSelectAll_Click(object sender, System.EventArgs e)
        {
            // Delegates to the grid's own SelectAllEx; this handler adds no logic of its own.
            this.fg.SelectAllEx();
        }
        /// <summary>
        /// Prints the bound grid through a preview dialog. Redraw and ShowCursor are turned off
        /// first so the current-cell marker does not show up on the pages. Any error is shown as a
        /// warning and not passed on.
        /// </summary>
        private void ctmPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Turned off before the print settings change and turned back on in finally, so
                // the grid paints only once, even when PrintGrid throws.
                this.fg.Redraw = false;
                this.fg.ShowCursor = false;

                // Used as the page header text passed to PrintGrid below.
                string ti = "パラメータ設定";
                // Margins are in hundredths of an inch, so 100 gives a one-inch margin on every
                // side. They are set on the document's default page settings on every click, which
                // replaces whatever margins the last preview left behind.
                this.fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 100;
                this.fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 100;
                this.fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 100;
                this.fg.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 100;
                // A new bold 12-point font is made for the header on each print.
                this.fg.PrintParameters.HeaderFont = new Font("ＭＳ Ｐゴシック", 12.0F, FontStyle.Bold);
                // The document name is the product name followed by ﾄﾞｷｭﾒﾝﾄ, and ti is the header.
                // In the footer, {0} and {1} take the page number and the page count, and the
                // leading tab moves the text out of the left section. On page 3 of 5 it reads " 3
                // / 5".
                this.fg.PrintGrid(System.Windows.Forms.Application.ProductName + "ﾄﾞｷｭﾒﾝﾄ",
                                  PrintGridFlags.ShowPreviewDialog, ti, "\t {0} / {1}");
            }
            catch (Exception ex)
            {
                // Print and preview errors end here, so a failed print never closes the form or
                // leaves it in a half-set state.
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Restored in finally so the grid always gets its cursor and painting back,
                // whether printing finished, was cancelled in the preview or threw.
                this.fg.ShowCursor = true;
                this.fg.Redraw = true;
                // Leaves the form with the normal cursor after the print preview closes.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Check, then SaveData, then Close, in that order. SaveData converts values with
        /// Convert.ToSingle, Convert.ToBoolean and Enum.Parse, and Check is what keeps text those
        /// calls reject out of the rows it covers. On a failed check the form stays open with the
        /// bad cells marked, because ShowTable turned on ShowErrors.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            //ﾁｪｯｸ
            if (!this.Check())
            {
                // One general message no matter how many rows failed; each row's own text sits on
                // its F_Value cell in the grid.
                MessageBox.Show("設定に不備があります。",System.Windows.Forms.Application.ProductName,
                                MessageBoxButtons.OK,MessageBoxIcon.Warning);
                // Leaves before SaveData, so nothing is written and m_Cancel stays true.
                return;
            }

            //保存
            try
            {
                // Reads every row of ParameterTable, including rows the grid hides.
                this.SaveData();
            }
            catch (Exception ex)
            {
                // Shows the wrapped message with its "(frmParameter.SaveData)" suffix. The form
                // stays open, so the user can correct the value and press OK again.
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Skips both the flag and Close. Members assigned before the failing row keep
                // their new values.
                return;
            }

            //ﾌｫｰﾑを閉じる
            this.m_Cancel = false;
            // m_Cancel is set false just before this so that the caller, which reads Cancel after
            // the form has gone, sees that the values were applied.
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without copying anything to Footing, Slab or VentHole. Edits already typed
            // into the grid stay in ParameterTable, because the grid is bound to a view of it, and
            // this handler does not undo them.
            this.Close();
        }

        /// <summary>
        /// Shows a hint for the parameter under the mouse. The hint is chosen by the row's F_Item
        /// code rather than by its caption, so it follows the parameter wherever F_Order puts that
        /// row. Codes without a case clear the text.
        /// </summary>
        private void fg_MouseMove(object sender, MouseEventArgs e)
        {
            int r = this.fg.MouseRow;
            int c = this.fg.MouseCol;

            // r > 0 skips the heading row 0 and c > 0 skips the narrow row-header column 0. Any
            // position whose row or column index is not above zero leaves the current text as it
            // is.
            if (r > 0 && c > 0)
            {
                // Reads F_Item by column name from the grid row. This works whatever index that
                // column has and whether or not it is visible. Because the row comes from the
                // grid, r goes through the view's filter and sort, so it does not have to line up
                // with the table's row order.
                switch (this.fg[r,"F_Item"].ToString())
                {
                    case "ConcreteType": //ｺﾝｸﾘｰﾄ種別
                        this.sts.Items[0].Text = "ｺﾝｸﾘｰﾄ種別を設定します。";
                        break;
                    // SmallBar and LargeBar split bar grades by diameter: D10 to D16 use SmallBar
                    // and D19 and up use LargeBar. fg_BeforeEdit offers the same two grade choices
                    // for both.
                    case "SmallBar": //細径(D10～D16)鉄筋種別
                        this.sts.Items[0].Text = "細径(D10～D16)鉄筋種別を設定します。";
                        break;
                    case "LargeBar": //太径(D19～)鉄筋種別
                        this.sts.Items[0].Text = "太径(D19～)鉄筋種別を設定します。";
                        break;
                    case "SgRc": //鉄筋ｺﾝｸﾘｰﾄの比重(kN/m3)
                        this.sts.Items[0].Text = "鉄筋ｺﾝｸﾘｰﾄの比重(kN/m3)を設定します。";
                        break;
                    case "SgC": //ｺﾝｸﾘｰﾄの比重(kN/m3)
                        this.sts.Items[0].Text = "ｺﾝｸﾘｰﾄの比重(kN/m3)を設定します。";
                        break;
                    case "SgSoil": //土の比重(kN/m3)
                        this.sts.Items[0].Text = "土の比重(kN/m3)を設定します。";
                        break;
                    case "EarthPressureCoef": //土圧係数
                        this.sts.Items[0].Text = "土圧係数を設定します。";
                        break;
                    // The 1≦α≦4 in this hint matches Check's inclusive bounds: 1 and 4 pass, 4.5
                    // fails.
                    case "AlphaMax": //せん断ｽﾊﾟﾝ比αの最大値(1≦α≦4)
                        this.sts.Items[0].Text = "せん断ｽﾊﾟﾝ比αの最大値(1≦α≦4)を設定します。";
                        break;
                    case "BaseExtRatio": //ﾍﾞｰｽの跳ね出し寸法/ﾍﾞｰｽ厚の最大値
                        this.sts.Items[0].Text = "ﾍﾞｰｽの跳ね出し寸法/ﾍﾞｰｽ厚の最大値を設定します。";
                        break;
                    // Check sets only a lower bound for this value: 180 passes and 179 fails.
                    case "BaseMax": //布基礎ﾍﾞｰｽ幅の最大値(mm)
                        this.sts.Items[0].Text = "布基礎ﾍﾞｰｽ幅の最大値(mm)を設定します。";
                        break;
                    case "StirrupPitchMax": //ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最大値(mm)
                        this.sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最大値(mm)を設定します。";
                        break;
                    case "StirrupPitchMin": //ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最小値(mm)
                        this.sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最小値(mm)を設定します。";
                        break;
                    case "BaseBarPitchMax": //布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最大値(mm)
                        this.sts.Items[0].Text = "布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最大値(mm)を設定します。";
                        break;
                    case "BaseBarPitchMin": //布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最小値(mm)
                        this.sts.Items[0].Text = "布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最小値(mm)を設定します。";
                        break;
                    case "StirrupKt": //ｽﾀｰﾗｯﾌﾟ上部のかぶり厚(mm)
                        this.sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟ上部のかぶり厚(mm)を設定します。";
                        break;
                    case "StirrupKb": //ｽﾀｰﾗｯﾌﾟ下部のかぶり厚(mm)
                        this.sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟ下部のかぶり厚(mm)を設定します。";
                        break;
                    case "StirrupKl": //ﾍﾞｰｽ下部のかぶり厚(mm)
                        this.sts.Items[0].Text = "ﾍﾞｰｽ下部のかぶり厚(mm)を設定します。";
                        break;
                    case "StirrupKs": //ｽﾀｰﾗｯﾌﾟ(ｼﾝｸﾞﾙ)の横方向かぶり厚(mm)
                        this.sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟ(ｼﾝｸﾞﾙ)の横方向かぶり厚(mm)を設定します。";
                        break;
                    case "StirrupKsDouble": //ｽﾀｰﾗｯﾌﾟ(ﾀﾞﾌﾞﾙ)の横方向かぶり厚(mm)
                        this.sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟ(ﾀﾞﾌﾞﾙ)の横方向かぶり厚(mm)を設定します。";
                        break;
                    case "TransmitBarKs": //布基礎配力筋の横方向かぶり厚(mm)
                        this.sts.Items[0].Text = "布基礎配力筋の横方向かぶり厚(mm)を設定します。";
                        break;
                    // Unlike most texts here, this one already ends in 設定します and gets no suffix
                    // added.
                    case "UseBarCenter": //主筋位置を鉄筋中心で押さえるか否かを設定します。
                        this.sts.Items[0].Text = "主筋位置を鉄筋中心で押さえるか否かを設定します。";
                        break;
                    case "UpperBarCenter": //1段筋の場合の基礎梁上面～上端筋中心(mm)
                        this.sts.Items[0].Text = "1段筋の場合の基礎梁上面～上端筋中心(mm)を設定します。";
                        break;
                    case "LowerBarCenter": //1段筋の場合の基礎梁下面～下端筋中心(mm)
                        this.sts.Items[0].Text = "1段筋の場合の基礎梁下面～下端筋中心(mm)を設定します。";
                        break;
                    case "DualUpperBarCenter": //2段筋の場合の基礎梁上面～上端筋中心(2本の中間)(mm)
                        this.sts.Items[0].Text = "2段筋の場合の基礎梁上面～上端筋中心(2本の中間)(mm)を設定します。";
                        break;
                    case "DualLowerBarCenter": //2段筋の場合の基礎梁下面～下端筋中心(2本の中間)(mm)
                        this.sts.Items[0].Text = "2段筋の場合の基礎梁下面～下端筋中心(2本の中間)(mm)を設定します。";
                        break;
                    case "DualMainBarPitch": //主筋が2段となった場合のﾋﾟｯﾁ(mm)を設定します。
                        this.sts.Items[0].Text = "主筋が2段となった場合のﾋﾟｯﾁ(mm)を設定します。";
                        break;
                    case "UpperBarCenterFromStpTop": //ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ上端～上端筋中心(mm)を設定します。
                        this.sts.Items[0].Text = "ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ上端～上端筋中心(mm)を設定します。";
                        break;
                    case "LowerBarCenterFromStpBottom": //ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ下端～下端筋中心(mm)を設定します。
                        this.sts.Items[0].Text = "ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ下端～下端筋中心(mm)を設定します。";
                        break;
                    case "MainBarMin": //主筋最小径を設定します。
                        this.sts.Items[0].Text = "主筋最小径を設定します。";
                        break;
                    case "MainBarMax": //主筋最大径を設定します。
                        this.sts.Items[0].Text = "主筋最大径を設定します。";
                        break;
                    case "StirrupPitchRound": //ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの丸め寸法(mm)を設定します。
                        this.sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの丸め寸法(mm)を設定します。";
                        break;
                    case "BaseBarPitchRound": //布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの丸め寸法(mm)を設定します。
                        this.sts.Items[0].Text = "布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの丸め寸法(mm)を設定します。";
                        break;
                    case "UseBeamAtMin": //主筋鉄筋量の算定に最小鉄筋量を考慮するか否か。
                        this.sts.Items[0].Text = "主筋鉄筋量の算定に最小鉄筋量を考慮するか否か。";
                        break;
                    // The second part of the hint tells the user to choose False for welded
                    // stirrups. False is one of the two texts the True/False list in fg_BeforeEdit
                    // offers.
                    case "HasStirrupHook": //ｽﾀｰﾗｯﾌﾟがﾌｯｸ付きか否かを設定します。溶接鉄筋の場合、False
                        this.sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟがﾌｯｸ付きか否かを設定します。溶接鉄筋の場合、False";
                        break;
                    case "IsMainBarDualSame": //主筋が2段の場合、鉄筋径を揃えるか否かを設定します。
                        this.sts.Items[0].Text = "主筋が2段の場合、鉄筋径を揃えるか否かを設定します。";
                        break;
                    case "IsMainBarSame": //上端筋・下端筋の鉄筋径をそろえるか否かを設定します。
                        this.sts.Items[0].Text = "上端筋・下端筋の鉄筋径をそろえるか否かを設定します。";
                        break;
                    case "IsFulcrumCrossPoint": //基礎梁の十字交差部を支点とするか否かを設定します。
                        this.sts.Items[0].Text = "基礎梁の十字交差部を支点とするか否かを設定します。";
                        break;
                    // The two words in this hint are the only values Check accepts, and the names
                    // Enum.Parse in SaveData turns into FootingLoadEnum members.
                    case "DesignLoad": //べた基礎基礎梁の設計荷重の取り方を設定します。Average…平均, Peak…最大値
                        this.sts.Items[0].Text = "べた基礎基礎梁の設計荷重の取り方を設定します。Average…平均, Peak…最大値";
                        break;
                    // Check limits this to 1 through 2 inclusive. fg_BeforeEdit gives it no list,
                    // so the value is typed.
                    case "TriangleRatio": //亀甲分割時の三角形ｴﾘｱの負担幅割増係数を設定します。
                        this.sts.Items[0].Text = "亀甲分割時の三角形ｴﾘｱの負担幅割増係数を設定します。";
                        break;
                    case "JointMainBar": //主筋同士に継手を設けるか否かを設定します。
                        this.sts.Items[0].Text = "主筋同士に継手を設けるか否かを設定します。";
                        break;
                    case "JointMidBar": //腹筋同士に継手を設けるか否かを設定します。
                        this.sts.Items[0].Text = "腹筋同士に継手を設けるか否かを設定します。";
                        break;
                    case "JointTransmitBar": //配力筋同士に継手を設けるか否かを設定します。
                        this.sts.Items[0].Text = "配力筋同士に継手を設けるか否かを設定します。";
                        break;
                    case "LevelingConcreteThickness": //捨てｺﾝｸﾘｰﾄ厚(mm)を設定します。
                        this.sts.Items[0].Text = "捨てｺﾝｸﾘｰﾄ厚(mm)を設定します。";
                        break;
                    case "LevelingConcreteExtLength": //捨てｺﾝｸﾘｰﾄ出寸法(mm)を設定します。
                        this.sts.Items[0].Text = "捨てｺﾝｸﾘｰﾄ出寸法(mm)を設定します。";
                        break;
                    case "CobbleStoneThickness": //割栗厚(mm)を設定します。
                        this.sts.Items[0].Text = "割栗厚(mm)を設定します。";
                        break;
                    case "StandardThickness": //標準ｽﾗﾌﾞ厚(mm)を設定します。
                        this.sts.Items[0].Text = "標準ｽﾗﾌﾞ厚(mm)を設定します。";
                        break;
                    case "StandardLevel": //標準ｽﾗﾌﾞ天端ﾚﾍﾞﾙ(GL+)を設定します。
                        this.sts.Items[0].Text = "標準ｽﾗﾌﾞ天端ﾚﾍﾞﾙ(GL+)を設定します。";
                        break;
                    // The row code here is SlabBarMaxPitch, while SaveData writes it to
                    // Slab.MaxPitch. The code and the member name differ, so search for both when
                    // tracing a slab pitch.
                    case "SlabBarMaxPitch": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの最大値(mm)を設定します。
                        this.sts.Items[0].Text = "ｽﾗﾌﾞ筋ﾋﾟｯﾁの最大値(mm)を設定します。";
                        break;
                    case "SlabBarMinPitch": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの最小値(mm)を設定します。
                        this.sts.Items[0].Text = "ｽﾗﾌﾞ筋ﾋﾟｯﾁの最小値(mm)を設定します。";
                        break;
                    case "SlabUpperBarCenter": //ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)を設定します。
                        this.sts.Items[0].Text = "ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)を設定します。";
                        break;
                    case "SlabLowerBarCenter": //ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)を設定します。
                        this.sts.Items[0].Text = "ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)を設定します。";
                        break;
                    case "SlabDoubleUpperBarCenter": //ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)を設定します。
                        this.sts.Items[0].Text = "ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)を設定します。";
                        break;
                    case "SlabDoubleLowerBarCenter": //ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)を設定します。
                        this.sts.Items[0].Text = "ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)を設定します。";
                        break;
                    case "SlabEndLength": //ｽﾗﾌﾞ筋の端部曲げ長さ(mm)を設定します。
                        this.sts.Items[0].Text = "ｽﾗﾌﾞ筋の端部曲げ長さ(mm)を設定します。";
                        break;
                    case "SlabPitchRound": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの丸め寸法(mm)を設定します。
                        this.sts.Items[0].Text = "ｽﾗﾌﾞ筋ﾋﾟｯﾁの丸め寸法(mm)を設定します。";
                        break;
                    // Check only requires this row and SlabMaxBar to be non-empty, and SaveData
                    // keeps the text as it is.
                    case "SlabMinBar": //ｽﾗﾌﾞ筋最小径を設定します。
                        this.sts.Items[0].Text = "ｽﾗﾌﾞ筋最小径を設定します。";
                        break;
                    case "SlabMaxBar": //ｽﾗﾌﾞ筋最大径を設定します。
                        this.sts.Items[0].Text = "ｽﾗﾌﾞ筋最大径を設定します。";
                        break;
                    case "SlabUseBarCenter": //ｽﾗﾌﾞ筋位置を鉄筋中心で押さえるか否かを設定します。
                        this.sts.Items[0].Text = "ｽﾗﾌﾞ筋位置を鉄筋中心で押さえるか否かを設定します。";
                        break;
                    case "VentHoleWidth": //人通口幅(mm)を設定します。
                        this.sts.Items[0].Text = "人通口幅(mm)を設定します。";
                        break;
                    case "VentHoleHeight": //人通口高さ(mm)を設定します。
                        this.sts.Items[0].Text = "人通口高さ(mm)を設定します。";
                        break;
                    case "IgnoreVentHoleUnderWall": //壁下の人通口を最小鉄筋量とするか否かを設定します。
                        // This is the only hint built from two literals. Its second sentence says
                        // that with False the bars are checked against the largest stress of the
                        // foundation beam placed there.
                        this.sts.Items[0].Text = "壁下の人通口を最小鉄筋量とするか否かを設定します。" +
                                                 "Falseとした場合、配置された基礎梁の最大応力で検討します。";
                        break;
                    case "UseUnit": //ﾕﾆｯﾄ鉄筋を使用するか否か
                        this.sts.Items[0].Text = "ﾕﾆｯﾄ鉄筋を使用するか否かを設定します。";
                        break;
                    case "UnitMaxLength": //ﾕﾆｯﾄ鉄筋の最大寸法(mm)
                        this.sts.Items[0].Text = "ﾕﾆｯﾄ鉄筋の最大寸法(mm)を設定します。";
                        break;
                    // The D10 to D25 rows for cut length, lap length, and straight and corner
                    // joint bar length have no case of their own in Check. They are checked there
                    // by a substring test in its default branch.
                    case "CutLengthD10": //D10の定尺寸法(mm)
                        this.sts.Items[0].Text = "D10の定尺寸法(mm)を設定します。";
                        break;
                    case "CutLengthD13": //D13の定尺寸法(mm)
                        this.sts.Items[0].Text = "D13の定尺寸法(mm)を設定します。";
                        break;
                    case "CutLengthD16": //D16の定尺寸法(mm)
                        this.sts.Items[0].Text = "D16の定尺寸法(mm)を設定します。";
                        break;
                    case "CutLengthD19": //D19の定尺寸法(mm)
                        this.sts.Items[0].Text = "D19の定尺寸法(mm)を設定します。";
                        break;
                    case "CutLengthD22": //D22の定尺寸法(mm)
                        this.sts.Items[0].Text = "D22の定尺寸法(mm)を設定します。";
                        break;
                    case "CutLengthD25": //D25の定尺寸法(mm)
                        this.sts.Items[0].Text = "D25の定尺寸法(mm)を設定します。";
                        break;
                    case "LapLengthD10": //D10の重ね継手長さ(mm)
                        this.sts.Items[0].Text = "D10の重ね継手長さ(mm)を設定します。";
                        break;
                    case "LapLengthD13": //D13の重ね継手長さ(mm)
                        this.sts.Items[0].Text = "D13の重ね継手長さ(mm)を設定します。";
                        break;
                    case "LapLengthD16": //D16の重ね継手長さ(mm)
                        this.sts.Items[0].Text = "D16の重ね継手長さ(mm)を設定します。";
                        break;
                    case "LapLengthD19": //D19の重ね継手長さ(mm)
                        this.sts.Items[0].Text = "D19の重ね継手長さ(mm)を設定します。";
                        break;
                    case "LapLengthD22": //D22の重ね継手長さ(mm)
                        this.sts.Items[0].Text = "D22の重ね継手長さ(mm)を設定します。";
                        break;
                    case "LapLengthD25": //D25の重ね継手長さ(mm)
                        this.sts.Items[0].Text = "D25の重ね継手長さ(mm)を設定します。";
                        break;
                    case "SJointLengthD10": //D10のｽﾄﾚｰﾄ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D10のｽﾄﾚｰﾄ継手筋長さ(mm)を設定します。";
                        break;
                    case "SJointLengthD13": //D13のｽﾄﾚｰﾄ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D13のｽﾄﾚｰﾄ継手筋長さ(mm)を設定します。";
                        break;
                    case "SJointLengthD16": //D16のｽﾄﾚｰﾄ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D16のｽﾄﾚｰﾄ継手筋長さ(mm)を設定します。";
                        break;
                    case "SJointLengthD19": //D19のｽﾄﾚｰﾄ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D19のｽﾄﾚｰﾄ継手筋長さ(mm)を設定します。";
                        break;
                    case "SJointLengthD22": //D22のｽﾄﾚｰﾄ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D22のｽﾄﾚｰﾄ継手筋長さ(mm)を設定します。";
                        break;
                    case "SJointLengthD25": //D25のｽﾄﾚｰﾄ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D25のｽﾄﾚｰﾄ継手筋長さ(mm)を設定します。";
                        break;
                    case "CJointLengthD10": //D10のｺｰﾅｰ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D10のｺｰﾅｰ継手筋長さ(mm)を設定します。";
                        break;
                    case "CJointLengthD13": //D13のｺｰﾅｰ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D13のｺｰﾅｰ継手筋長さ(mm)を設定します。";
                        break;
                    case "CJointLengthD16": //D16のｺｰﾅｰ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D16のｺｰﾅｰ継手筋長さ(mm)を設定します。";
                        break;
                    case "CJointLengthD19": //D19のｺｰﾅｰ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D19のｺｰﾅｰ継手筋長さ(mm)を設定します。";
                        break;
                    case "CJointLengthD22": //D22のｺｰﾅｰ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D22のｺｰﾅｰ継手筋長さ(mm)を設定します。";
                        break;
                    case "CJointLengthD25": //D25のｺｰﾅｰ継手筋長さ(mm)
                        this.sts.Items[0].Text = "D25のｺｰﾅｰ継手筋長さ(mm)を設定します。";
                        break;
                    // Clearing on codes with no case keeps the previous row's hint from staying up
                    // while the mouse is over a row that has none.
                    default:
                        this.sts.Items[0].Text = "";
                        break;
                }
            }
        }
        private void fg_MouseLeave(object sender, EventArgs e)
        {
            // Clears the hint once the mouse leaves the grid, so it does not describe a row the
            // user is no longer pointing at.
            this.sts.Items[0].Text = "";
        }

        /// <summary>
        /// Sets the drop-down list of column 3 just before a cell is edited. ComboList belongs to
        /// the whole column, so each edit rewrites it for the current row's F_Item. The default
        /// case empties it, so a numeric row such as SgRc gets a plain editor instead of the list
        /// left from the row edited before it.
        /// </summary>
        private void fg_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Without a bound view there is no F_Item column to read. This guard covers a grid
            // that stayed unbound because ShowTable failed before setting DataSource.
            if (this.fg.DataSource == null) return;

            // Uses e.Row, the row about to be edited, and not the row under the mouse.
            switch (this.fg[e.Row,"F_Item"].ToString())
            {
                case "ConcreteType": //ｺﾝｸﾘｰﾄ
                    // SaveData copies whichever text is stored to Footing.ConcreteType unchanged,
                    // and Check only tests that it is not empty.
                    this.fg.Cols[3].ComboList = "普通|軽量１種|軽量２種";
                    break;
                case "SmallBar": //細径(D10～D16)鉄筋種別
                case "LargeBar": //太径(D19～)鉄筋種別
                    // Both bar rows get the same two grades; the text chosen is stored as it
                    // stands.
                    this.fg.Cols[3].ComboList = "SD295A|SD345";
                    break;
                case "MainBarMin": //主筋最小径
                case "MainBarMax": //主筋最大径
                case "SlabBarMin": //ｽﾗﾌﾞ筋最小径
                case "SlabBarMax": //ｽﾗﾌﾞ筋最大径
                    // The diameters offered start at D13, while the cut and lap length rows go
                    // down to D10.
                    this.fg.Cols[3].ComboList = "D13|D16|D19|D22|D25";
                    break;
                case "UseBeamAtMin": //主筋鉄筋量の算定に最小鉄筋量を考慮するか否か。
                case "UseBarCenter": //主筋位置を鉄筋中心で押さえるか否かを設定します。
                case "HasStirrupHook": //ｽﾀｰﾗｯﾌﾟがﾌｯｸ付きか否かを設定します。溶接鉄筋の場合、False
                case "IsMainBarDualSame": //主筋が2段の場合、鉄筋径を揃えるか否かを設定します。
                case "IsMainBarSame": //上端筋・下端筋の鉄筋径をそろえるか否かを設定します。
                case "IsFulcrumCrossPoint": //基礎梁の十字交差部を支点とするか否かを設定します。
                case "JointMainBar": //主筋同士に継手を設けるか否かを設定します。
                case "JointMidBar": //腹筋同士に継手を設けるか否かを設定します。
                case "JointTransmitBar": //配力筋同士に継手を設けるか否かを設定します。
                case "SlabUseBarCenter": //ｽﾗﾌﾞ筋位置を鉄筋中心で押さえるか否かを設定します。
                case "IgnoreVentHoleUnderWall": //壁下の人通口を最小鉄筋量とするか否かを設定します。
                case "UseUnit": //ﾕﾆｯﾄ鉄筋を使用するか否か
                    // "True" and "False" are exactly the texts Check accepts. Check compares them
                    // case-sensitively, so a stored "true" would fail there even though
                    // Convert.ToBoolean in SaveData could parse it.
                    this.fg.Cols[3].ComboList = "True|False";
                    break;
                case "DesignLoad": //べた基礎基礎梁の設計荷重の取り方を設定します。Average…平均, Peak…最大値
                    // Both texts must match the FootingLoadEnum member names, because the
                    // Enum.Parse overload in SaveData is case-sensitive.
                    this.fg.Cols[3].ComboList = "Average|Peak";
                    break;
                default:
                    // Empties the list left from another row, so this column opens as a plain text
                    // editor.
                    this.fg.Cols[3].ComboList = "";
                    break;
            }
        }
        #endregion

        #region 共通ﾒｿｯﾄﾞ
        /// <summary>
        /// ｲﾍﾞﾝﾄ設定
        /// </summary>
        private void AddHandler()
        {
            // Called once, from the finally block of Load, after ShowTable. Calling it again would
            // attach every handler a second time, and each click would then run twice.
            this.btnOk.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.btnCancel.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            this.btnOk.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            this.btnCancel.MouseLeave += new System.EventHandler(this.Control_MouseLeave);

            // Menu items do nothing until this point; from here their shortcut keys and clicks
            // reach the handlers.
            this.ctmCopy.Click += new System.EventHandler(this.ctmCopy_Click);
            this.ctmSelectAll.Click += new System.EventHandler(this.ctmSelectAll_Click);
            this.ctmPrint.Click += new System.EventHandler(this.ctmPrint_Click);
            // btnOk_Click is reached both by a click and, through AcceptButton, by the Enter key.
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            // Grid handlers are attached last. fg_MouseMove and fg_BeforeEdit read the F_Item
            // column, which exists only after ShowTable has bound the view.
            this.fg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fg_MouseMove);
            this.fg.MouseLeave += new System.EventHandler(this.fg_MouseLeave);
            this.fg.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_BeforeEdit);
        }
        /// <summary>
        /// ﾃﾝﾌﾟﾚｰﾄ入力情報の保存
        /// </summary>
        private void SaveData()
        {
            // Walks every row of ParameterTable in table order, not in the grid's F_Order, and
            // sends each value by its F_Item code to one member of Footing, Slab or VentHole. A
            // row whose code matches no case is skipped, so it is neither applied nor rejected
            // here.
            try
            {
                // The index covers rows hidden by the F_Show filter as well, so hidden parameters
                // are applied from whatever value the table already holds.
                for (int i = 0; i < this.m_Fd.ParameterTable.Rows.Count; i++)
                {
                    DataRow dr = this.m_Fd.ParameterTable.Rows[i];

                    // A DBNull code becomes an empty string and matches no case, so that row is
                    // passed over.
                    switch (dr["F_Item"].ToString())
                    {
                        case "ConcreteType": //ｺﾝｸﾘｰﾄ種別
                            // Text settings are stored as the cell text; a DBNull value becomes an
                            // empty string and no conversion can fail.
                            Footing.ConcreteType = dr["F_Value"].ToString();
                            break;
                        case "SmallBar": //細径(D10～D16)鉄筋種別
                            Footing.SmallBar = dr["F_Value"].ToString();
                            break;
                        case "LargeBar": //太径(D19～)鉄筋種別
                            Footing.LargeBar = dr["F_Value"].ToString();
                            break;
                        case "SgRc": //鉄筋ｺﾝｸﾘｰﾄの比重(kN/m3)
                            // For numeric rows, Check has already required IsNumeric, so a stored
                            // "24" becomes 24f here. A conversion that does throw ends the loop at
                            // this row and is wrapped in the catch below.
                            Footing.SgRc = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SgC": //ｺﾝｸﾘｰﾄの比重(kN/m3)
                            Footing.SgC = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SgSoil": //土の比重(kN/m3)
                            Footing.SgSoil = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "EarthPressureCoef": //土圧係数
                            Footing.EarthPressureCoef = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "AlphaMax": //せん断ｽﾊﾟﾝ比αの最大値(1≦α≦4)
                            Footing.AlphaMax = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "BaseExtRatio": //ﾍﾞｰｽの跳ね出し寸法/ﾍﾞｰｽ厚の最大値
                            Footing.BaseExtRatio = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "BaseMax": //布基礎ﾍﾞｰｽ幅の最大値(mm)
                            Footing.BaseMax = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "StirrupPitchMax": //ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最大値(mm)
                            Footing.StirrupPitchMax = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "StirrupPitchMin": //ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最小値(mm)
                            Footing.StirrupPitchMin = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "BaseBarPitchMax": //布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最大値(mm)
                            Footing.BaseBarPitchMax = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "BaseBarPitchMin": //布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最小値(mm)
                            Footing.BaseBarPitchMin = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "StirrupKt": //ｽﾀｰﾗｯﾌﾟ上部のかぶり厚(mm)
                            Footing.StirrupKt = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "StirrupKb": //ｽﾀｰﾗｯﾌﾟ下部のかぶり厚(mm)
                            Footing.StirrupKb = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "StirrupKl": //ﾍﾞｰｽ下部のかぶり厚(mm)
                            Footing.StirrupKl = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "StirrupKs": //ｽﾀｰﾗｯﾌﾟ横のかぶり厚(mm)
                            Footing.StirrupKs = Convert.ToSingle(dr["F_Value"]);
                            break;
                            case "StirrupKsDouble": //ｽﾀｰﾗｯﾌﾟ(ﾀﾞﾌﾞﾙ)の横方向かぶり厚(mm)
                            Footing.StirrupKsDouble = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "TransmitBarKs": //布基礎配力筋の横方向かぶり厚(mm)
                            Footing.TransmitBarKs = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "UpperBarCenter": //1段筋の場合の基礎梁上面～上端筋中心(mm)
                            Footing.UpperBarCenter = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "LowerBarCenter": //1段筋の場合の基礎梁下面～下端筋中心(mm)
                            Footing.LowerBarCenter = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "DualUpperBarCenter": //2段筋の場合の基礎梁上面～上端筋中心(mm)
                            Footing.DualUpperBarCenter = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "DualLowerBarCenter": //2段筋の場合の基礎梁下面～下端筋中心(mm)
                            Footing.DualLowerBarCenter = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "DualMainBarPitch": //2段筋の場合の主筋ﾋﾟｯﾁ(mm)
                            Footing.DualMainBarPitch = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "UpperBarCenterFromStpTop": //ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ上端～上端筋中心(mm)
                            Footing.UpperBarCenterFromStpTop = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "LowerBarCenterFromStpBottom": //ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ下端～下端筋中心(mm)
                            Footing.LowerBarCenterFromStpBottom = Convert.ToSingle(dr["F_Value"]);
                            break;
                        // Main bar diameters are stored as codes such as "D13", not as numbers.
                        case "MainBarMin": //主筋最小径
                            Footing.MainBarMin = dr["F_Value"].ToString();
                            break;
                        case "MainBarMax": //主筋最大径
                            Footing.MainBarMax = dr["F_Value"].ToString();
                            break;
                        case "StirrupPitchRound": //ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの丸め寸法
                            Footing.StirrupPitchRound = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "BaseBarPitchRound": //ﾍﾞｰｽ筋ﾋﾟｯﾁの丸め寸法
                            Footing.BaseBarPitchRound = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "UseBeamAtMin": //主筋鉄筋量の算定に最小鉄筋量を考慮するか否か。
                            // Convert.ToBoolean ignores case, but Check has already narrowed the
                            // text to the exact spellings "True" and "False".
                            Footing.UseBeamAtMin = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "UseBarCenter": //主筋位置を鉄筋中心で押さえるか否か
                            Footing.UseBarCenter = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "HasStirrupHook": //ｽﾀｰﾗｯﾌﾟがﾌｯｸ付きか否か
                            Footing.HasStirrupHook = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "IsMainBarDualSame":
                            Footing.IsMainBarDualSame = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "IsMainBarSame":
                            Footing.IsMainBarSame = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        // IsFulcrumCrossPoint has no case of its own in Check, so this conversion
                        // is the first place its text is tested. Anything other than a Boolean
                        // word throws and is wrapped below.
                        case "IsFulcrumCrossPoint":
                            Footing.IsFulcrumCrossPoint = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "DesignLoad":
                            // This Enum.Parse overload is case-sensitive: "Peak" parses, while
                            // "peak" would throw. Check lets through only "Average" and "Peak".
                            Footing.DesignLoad = (FootingLoadEnum)Enum.Parse(typeof(FootingLoadEnum), dr["F_Value"].ToString());
                            break;
                        case "TriangleRatio":
                            // Written to Slab rather than Footing. Check keeps it within 1 to 2,
                            // so "1.2" is stored as 1.2f and 2.5 never gets here.
                            Slab.TriangleRatio = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "JointMainBar": //主筋同士に継手を設けるか否か
                            Footing.JointMainBar = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "JointMidBar": //腹筋同士に継手を設けるか否か
                            Footing.JointMidBar = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "JointTransmitBar": //配力筋同士に継手を設けるか否か
                            Footing.JointTransmitBar = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "LevelingConcreteThickness": //捨てｺﾝｸﾘｰﾄ厚(mm)
                            Footing.LevelingConcreteThickness = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "LevelingConcreteExtLength": //捨てｺﾝｸﾘｰﾄ出寸法(mm)
                            Footing.LevelingConcreteExtLength = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CobbleStoneThickness": //割栗厚(mm)
                            Footing.CobbleStoneThickness = Convert.ToSingle(dr["F_Value"]);
                            break;
                            case "StandardThickness": //標準ｽﾗﾌﾞ厚(mm)を設定します。
                            // StandardThickness and StandardLevel reach no specific test in Check,
                            // so this conversion is the first check on their text. A non-numeric
                            // entry throws here, and the wrapped message is shown by btnOk_Click.
                            Slab.StandardThickness = Convert.ToSingle(dr["F_Value"]);
                            break;
                            case "StandardLevel": //標準ｽﾗﾌﾞ天端ﾚﾍﾞﾙ(GL+)を設定します。
                            Slab.StandardLevel = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SlabBarMinPitch": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの最小値(mm)を設定します。
                            // The row code SlabBarMinPitch fills Slab.MinPitch; the code and the
                            // member name differ.
                            Slab.MinPitch = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SlabBarMaxPitch": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの最大値(mm)を設定します。
                            Slab.MaxPitch = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SlabUpperBarCenter": //ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)を設定します。
                            Slab.UpperBarCenter = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SlabLowerBarCenter": //ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)を設定します。
                            Slab.LowerBarCenter = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SlabDoubleUpperBarCenter": //ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)を設定します。
                            Slab.DoubleUpperBarCenter = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SlabDoubleLowerBarCenter": //ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)を設定します。
                            Slab.DoubleLowerBarCenter = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SlabEndLength": //ｽﾗﾌﾞ筋の端部曲げ長さ(mm)を設定します。
                            Slab.EndLength = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SlabPitchRound": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの丸め寸法(mm)を設定します。
                            Slab.PitchRound = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SlabMinBar":  //ｽﾗﾌﾞ筋最小径を設定します。
                            // Slab bar diameters are kept as text codes, the same as MainBarMin
                            // and MainBarMax.
                            Slab.MinBar = dr["F_Value"].ToString();
                            break;
                        case "SlabMaxBar": //ｽﾗﾌﾞ筋最大径を設定します。
                            Slab.MaxBar = dr["F_Value"].ToString();
                            break;
                        case "SlabUseBarCenter": //ｽﾗﾌﾞ筋位置を鉄筋中心で押さえるか否かを設定します。
                            Slab.UseBarCenter = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "VentHoleWidth": //人通口幅(mm)
                            // VentHoleWidth and VentHoleHeight fill StandardWidth and
                            // StandardHeight on VentHole. Check requires both to be greater than
                            // zero.
                            VentHole.StandardWidth = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "VentHoleHeight": //人通口高さ(mm)
                            VentHole.StandardHeight = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "IgnoreVentHoleUnderWall": //壁下の人通口を最小鉄筋量とするか否か。
                            VentHole.IgnoreUnderWall = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "UseUnit": //ﾕﾆｯﾄ鉄筋を使用するか否か
                            // Check allows only "True" or "False" here, so the conversion
                            // succeeds.
                            Footing.UseUnit = Convert.ToBoolean(dr["F_Value"]);
                            break;
                        case "UnitMaxLength": //ﾕﾆｯﾄ鉄筋の最大寸法
                            // Check requires at least 100 here, so 100 is stored and 99 never gets
                            // here.
                            Footing.UnitMaxLength = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CutLengthD10": //D10の定尺
                            // There is one member for each of the six diameters D10 to D25.
                            // Check's default branch requires at least 1000, so 1000 is stored and
                            // 999 never gets here.
                            Footing.CutLengthD10 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CutLengthD13": //D13の定尺
                            Footing.CutLengthD13 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CutLengthD16": //D16の定尺
                            Footing.CutLengthD16 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CutLengthD19": //D19の定尺
                            Footing.CutLengthD19 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CutLengthD22": //D22の定尺
                            Footing.CutLengthD22 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CutLengthD25": //D25の定尺
                            Footing.CutLengthD25 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "LapLengthD10": //D10の重ね継手長さ
                            // Lap lengths pass Check's default branch only when greater than zero,
                            // so 0 is never stored.
                            Footing.LapLengthD10 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "LapLengthD13": //D13の重ね継手長さ
                            Footing.LapLengthD13 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "LapLengthD16": //D16の重ね継手長さ
                            Footing.LapLengthD16 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "LapLengthD19": //D19の重ね継手長さ
                            Footing.LapLengthD19 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "LapLengthD22": //D22の重ね継手長さ
                            Footing.LapLengthD22 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "LapLengthD25": //D25の重ね継手長さ
                            Footing.LapLengthD25 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SJointLengthD10": //D10のｽﾄﾚｰﾄ継手筋長さ
                            // Straight joint bar lengths, like lap lengths, must be greater than
                            // zero in Check.
                            Footing.SJointLengthD10 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SJointLengthD13": //D13のｽﾄﾚｰﾄ継手筋長さ
                            Footing.SJointLengthD13 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SJointLengthD16": //D16のｽﾄﾚｰﾄ継手筋長さ
                            Footing.SJointLengthD16 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SJointLengthD19": //D19のｽﾄﾚｰﾄ継手筋長さ
                            Footing.SJointLengthD19 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SJointLengthD22": //D22のｽﾄﾚｰﾄ継手筋長さ
                            Footing.SJointLengthD22 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "SJointLengthD25": //D25のｽﾄﾚｰﾄ継手筋長さ
                            Footing.SJointLengthD25 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CJointLengthD10": //D10のｺｰﾅｰ継手筋長さ
                            // Corner joint bar lengths follow the same greater-than-zero rule in
                            // Check.
                            Footing.CJointLengthD10 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CJointLengthD13": //D13のｺｰﾅｰ継手筋長さ
                            Footing.CJointLengthD13 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CJointLengthD16": //D16のｺｰﾅｰ継手筋長さ
                            Footing.CJointLengthD16 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CJointLengthD19": //D19のｺｰﾅｰ継手筋長さ
                            Footing.CJointLengthD19 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CJointLengthD22": //D22のｺｰﾅｰ継手筋長さ
                            Footing.CJointLengthD22 = Convert.ToSingle(dr["F_Value"]);
                            break;
                        case "CJointLengthD25": //D25のｺｰﾅｰ継手筋長さ
                            Footing.CJointLengthD25 = Convert.ToSingle(dr["F_Value"]);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Same suffix pattern, e.g. "...(frmParameter.SaveData)". btnOk_Click shows this
                // message. If it is thrown, m_Cancel stays true and the form stays open.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".SaveData)");
            }
        }
        /// <summary>
        /// ﾃﾝﾌﾟﾚｰﾄ入力情報の表示
        /// </summary>
        private void ShowTable()
        {
            // Builds the view the user edits and fixes the grid layout. Redraw stays off for the
            // whole setup, so the grid paints once, in finally, even when a step throws.
            try
            {
                //ﾃﾞｰﾀ表示開始
                this.fg.Redraw = false;

                //ﾃﾞｰﾀﾋﾞｭｰを作成
                string rowFilter = "F_Show = true";
                // The filter hides rows whose F_Show is false, and the sort orders the rest by
                // F_Order. CurrentRows leaves out rows deleted from the table. Both strings name
                // table columns, so renaming F_Show or F_Order in ParameterTable breaks the view
                // here.
                string sort = "F_Order";
                // The view reads the table itself rather than a copy. Values typed into fg
                // therefore land in the ParameterTable rows that Check and SaveData later read,
                // and the errors Check sets on those rows come back through the view to the grid.
                DataView dataView = new DataView(this.m_Fd.ParameterTable, rowFilter, sort, DataViewRowState.CurrentRows);

                //ﾌﾚｰﾑ専用ﾊﾟﾗﾒｰﾀ
                this.fg.DataSource = dataView;
                // The cursor cell is shown so the user can see which value is being edited.
                this.fg.ShowCursor = true;
                // Makes the grid show the column errors that Check sets with SetColumnError, which
                // is how each failing row gets its own message.
                this.fg.ShowErrors = true;
                // The selection is highlighted only while the grid has focus.
                this.fg.HighLight = HighLightEnum.WithFocus;
                // Every other row gets a beige background so long lists stay readable.
                this.fg.Styles.Alternate.BackColor = Color.Beige;

                //編集を許可
                this.fg.AllowAddNew = false;
                // Only existing cells can be edited, which keeps the set of parameters exactly the
                // set of rows in the table.
                this.fg.AllowEditing = true;
                // Rows cannot be deleted from the grid, so Check and SaveData always see every
                // parameter.
                this.fg.AllowDelete = false;
                // Sorting is off so rows stay in F_Order; a header click cannot reorder them.
                this.fg.AllowSorting = AllowSortingEnum.None;
                // Column 2 holds the item caption and is read-only, which leaves column 3 as the
                // only editable visible column.
                this.fg.Cols[2].AllowEditing = false;

                //見出し行表示
                this.fg[0, 1] = "ｺｰﾄﾞ";
                // Headings go into fixed row 0 by position, after the row-header column 0, in the
                // order of the view's columns: code, item, value, show flag and display order.
                this.fg[0, 2] = "項目";
                this.fg[0, 3] = "設定";
                this.fg[0, 4] = "表示";
                this.fg[0, 5] = "表示順";

                //見出し行：中央/ﾃﾞｰﾀ行：左
                for (int i = 1; i < this.fg.Cols.Count; i++)
                {
                    // Starts at 1 to skip the row-header column. Headings are centred and data is
                    // left-aligned.
                    this.fg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                    // Values are left-aligned even for numeric rows, so typed text and chosen list
                    // items line up the same way.
                    this.fg.Cols[i].TextAlign = TextAlignEnum.LeftCenter;
                }

                //列幅
                this.fg.Cols[0].Width = 20;
                // Columns 1, 4 and 5 are hidden, so only the caption and the value show.
                // fg_MouseMove and fg_BeforeEdit still read F_Item by name, and hiding a column
                // does not change that.
                this.fg.Cols[1].Visible = false;
                // The caption column is the widest, so long Japanese captions stay readable.
                this.fg.Cols[2].Width = 320;
                // The value column is sized for both typed numbers and list items such as
                // "Average" or "SD345".
                this.fg.Cols[3].Width = 250;
                this.fg.Cols[4].Visible = false;
                this.fg.Cols[5].Visible = false;
                // Rows are kept at least 19 pixels high.
                this.fg.Rows.MinSize = 19;
            }
            catch (Exception ex)
            {
                // Adds "(frmParameter.ShowTable)" so the message Load shows names this step;
                // finally still turns Redraw back on.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".ShowTable)");
            }
            finally
            {
                //ﾃﾞｰﾀ表示終了
                this.fg.Redraw = true;
            }

        }
        /// <summary>
        /// 入力情報のﾁｪｯｸ
        /// </summary>
        /// <returns></returns>
        private bool Check()
        {
            // Checks every row by its F_Item code and records a message on the F_Value column of
            // each row that fails. Returns false if any row failed; the caller then shows one
            // summary, and the grid shows the messages on the cells.
            bool ok = true;
            // Runs first because the loop only ever adds errors. Without it, a value corrected
            // since the last OK press would keep its old message.
            Fd.ClearGridErr(this.m_Fd.ParameterTable); //ｴﾗｰ情報をｸﾘｱ
            // Also checks every table row, including rows hidden by the "F_Show = true" filter.
            // ok is never set back to true, and the loop does not stop at the first failure, so
            // every failing row gets its own error text in one pass.
            for (int i = 0; i < this.m_Fd.ParameterTable.Rows.Count; i++)
            {
                // Rows come from the table, so the order here is table order, not F_Order.
                DataRow dr = this.m_Fd.ParameterTable.Rows[i];
                //ﾃﾝﾌﾟﾚｰﾄ別にﾁｪｯｸ
                switch (dr["F_Item"].ToString())
                {
                    // Selection rows only need non-empty text. DBNull turns into an empty string,
                    // so a value that was never set fails here too.
                    case "ConcreteType": //ｺﾝｸﾘｰﾄ種別
                        if (dr["F_Value"].ToString() == string.Empty)
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "SmallBar": //細径(D10～D16)鉄筋種別
                        if (dr["F_Value"].ToString() == string.Empty)
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "LargeBar": //太径(D19～)鉄筋種別
                        if (dr["F_Value"].ToString() == string.Empty)
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "SgRc": //鉄筋ｺﾝｸﾘｰﾄの比重(kN/m3)
                        // For numeric rows, IsNumeric runs first so Convert.ToSingle only sees
                        // text that can convert. A non-numeric entry and an out-of-range number
                        // get the same message. For SgRc, "0" and "-1" fail and "24" passes.
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val <= 0)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                        }
                        break;
                    case "SgC": //ｺﾝｸﾘｰﾄの比重(kN/m3)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val <= 0)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                        }
                        break;
                    case "SgSoil": //土の比重(kN/m3)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val <= 0)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                        }
                        break;
                    case "EarthPressureCoef": //土圧係数
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Both ends are excluded: 0.5 passes, while 0 and 1 both fail.
                            if (val <= 0 || 1 <= val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0～1の範囲で数値を入力して下さい。※推奨値:0.5");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0～1の範囲で数値を入力して下さい。※推奨値:0.5");
                        }
                        break;
                    case "AlphaMax": //せん断ｽﾊﾟﾝ比αの最大値(1≦α≦4)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Both ends are included: 1 and 4 pass, while 0.9 and 4.1 fail.
                            if (val < 1 || 4 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "1～4の範囲で数値を入力して下さい。※推奨値:1");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "1～4の範囲で数値を入力して下さい。※推奨値:1");
                        }
                        break;
                    case "BaseExtRatio": //ﾍﾞｰｽの跳ね出し寸法/ﾍﾞｰｽ厚の最大値
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Only a lower bound: 1 passes and 0.5 fails.
                            if (val < 1)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "1以上の数値を入力して下さい。※推奨値:4");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "1以上の数値を入力して下さい。※推奨値:4");
                        }
                        break;
                    case "BaseMax": //布基礎ﾍﾞｰｽ幅の最大値(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Only a lower bound: 180 passes and 179 fails.
                            if (val < 180)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "180以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "180以上の数値を入力して下さい。");
                        }
                        break;
                    case "StirrupPitchMax": //ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最大値(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // 50 and 300 pass, 49 and 301 fail. Each bound is tested on its own
                            // row; nothing here compares StirrupPitchMin with StirrupPitchMax.
                            if (val < 50 || 300 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "StirrupPitchMin": //ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの最小値(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 50 || 300 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "BaseBarPitchMax": //布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最大値(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 50 || 300 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "BaseBarPitchMin": //布基礎ﾍﾞｰｽ筋ﾋﾟｯﾁの最小値(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 50 || 300 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                        }
                        break;
                    // SlabBarPitchMax and SlabBarPitchMin use the same 50 to 300 range as the
                    // SlabBarMaxPitch and SlabBarMinPitch cases further down.
                    case "SlabBarPitchMax": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの最大値(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 50 || 300 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "SlabBarPitchMin": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの最小値(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 50 || 300 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "StirrupKt": //ｽﾀｰﾗｯﾌﾟ上部のかぶり厚(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // 40 passes and 39.5 fails; the same 40 floor applies to StirrupKs,
                            // StirrupKsDouble, UpperBarCenter and DualUpperBarCenter.
                            if (val < 40)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                        }
                        break;
                    case "StirrupKb": //ｽﾀｰﾗｯﾌﾟ下部のかぶり厚(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // 60 passes and 59 fails; StirrupKl, TransmitBarKs, LowerBarCenter and
                            // DualLowerBarCenter use the same floor.
                            if (val < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "StirrupKl": //ﾍﾞｰｽ下部のかぶり厚(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "StirrupKs": //ｽﾀｰﾗｯﾌﾟ横のかぶり厚(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 40)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                        }
                        break;
                    case "StirrupKsDouble": //ｽﾀｰﾗｯﾌﾟ(ﾀﾞﾌﾞﾙ)の横方向かぶり厚(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 40)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                        }
                        break;
                    case "TransmitBarKs": //布基礎配力筋の横方向かぶり厚(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "UpperBarCenter": //1段筋の場合の基礎梁上面～上端筋中心(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 40)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                        }
                        break;
                    case "LowerBarCenter": //1段筋の場合の基礎梁下面～下端筋中心(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "DualUpperBarCenter": //2段筋の場合の基礎梁上面～上端筋中心(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 40)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "40以上の数値を入力して下さい。");
                        }
                        break;
                    case "DualLowerBarCenter": //2段筋の場合の基礎梁下面～下端筋中心(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "DualMainBarPitch": //2段筋の場合の主筋ﾋﾟｯﾁ(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Both ends are included: 20 and 100 pass, while 19 and 101 fail.
                            if (val < 20 || 100 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "20～100の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "20～100の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "UpperBarCenterFromStpTop": //ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ上端～上端筋中心(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Only a lower bound: 15 passes and 14 fails, for both hookless
                            // distances.
                            if (val < 15)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "15以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "15以上の数値を入力して下さい。");
                        }
                        break;
                    case "LowerBarCenterFromStpBottom": //ﾌｯｸ無の場合のｽﾀｰﾗｯﾌﾟ下端～下端筋中心(mm)
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 15)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "15以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "15以上の数値を入力して下さい。");
                        }
                        break;
                    case "MainBarMin": //主筋最小径
                        // Only emptiness is tested; any non-empty text, not just a list diameter,
                        // passes.
                        if (dr["F_Value"].ToString() == string.Empty)
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "MainBarMax": //主筋最大径
                        if (dr["F_Value"].ToString() == string.Empty)
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "StirrupPitchRound": //ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁの丸め寸法
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Rounding steps from 1 to 100 pass; 0 fails, so there is never a zero
                            // rounding step.
                            if (val < 1 || 100 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "1～100の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "1～100の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "BaseBarPitchRound": //ﾍﾞｰｽ筋ﾋﾟｯﾁの丸め寸法
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 1 || 100 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "1～100の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "1～100の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "UseBeamAtMin": //主筋鉄筋量の算定に最小鉄筋量を考慮するか否か。
                        // Empty text, or any text other than exactly "True" or "False", fails with
                        // the same message. "true" fails as well, because the comparison is
                        // case-sensitive.
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "UseBarCenter": //主筋位置を鉄筋中心で押さえるか否か。
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "HasStirrupHook": //ｽﾀｰﾗｯﾌﾟがﾌｯｸ付きか否か。
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "IsMainBarDualSame":
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "IsMainBarSame":
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "DesignLoad":
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            // Only the exact FootingLoadEnum names pass, which is what keeps
                            // Enum.Parse in SaveData from throwing.
                            if (str != "Average" && str != "Peak")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "TriangleRatio":
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // 1 and 2 pass; 1.5 passes and 2.01 fails.
                            if (val < 1 || 2 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "1～2の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "1～2の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "JointMainBar": //主筋同士に継手を設けるか否か。
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "JointMidBar": //腹筋同士に継手を設けるか否か。
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "JointTransmitBar": //配力筋同士に継手を設けるか否か。
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "LevelingConcreteThickness": //捨てｺﾝｸﾘｰﾄ厚(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Zero is allowed here, unlike for the specific gravities: 0 passes
                            // and -1 fails.
                            if (val < 0)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                        }
                        break;
                    case "LevelingConcreteExtLength": //捨てｺﾝｸﾘｰﾄ出寸法(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 0)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                        }
                        break;
                    case "CobbleStoneThickness": //割栗厚(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 0)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                        }
                        break;
                    case "SlabBarMinPitch": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの最小値(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Slab pitches use the same inclusive 50 to 300 range as the footing
                            // pitches.
                            if (val < 50 || 300 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "SlabBarMaxPitch": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの最大値(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 50 || 300 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "50～300の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "SlabUpperBarCenter": //ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Slab bar centre distances need at least 60, for both single and
                            // double bar layouts.
                            if (val < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "SlabLowerBarCenter": //ｼﾝｸﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "SlabDoubleUpperBarCenter": //ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ上面～上端筋中心(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "SlabDoubleLowerBarCenter": //ﾀﾞﾌﾞﾙ配筋の場合のｽﾗﾌﾞ下面～下端筋中心(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "SlabEndLength": //ｽﾗﾌﾞ筋の端部曲げ長さ(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // 0 passes and -1 fails.
                            if (val < 0)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0以上の数値を入力して下さい。");
                        }
                        break;
                    case "SlabPitchRound": //ｽﾗﾌﾞ筋ﾋﾟｯﾁの丸め寸法(mm)を設定します。
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Same 1 to 100 range as the footing pitch rounding steps.
                            if (val < 1 || 100 < val)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "1～100の範囲で数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "1～100の範囲で数値を入力して下さい。");
                        }
                        break;
                    case "SlabMinBar": //ｽﾗﾌﾞ筋最小径を設定します。
                        if (dr["F_Value"].ToString() == string.Empty)
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "SlabMaxBar": //ｽﾗﾌﾞ筋最大径を設定します。
                        if (dr["F_Value"].ToString() == string.Empty)
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "SlabUseBarCenter": //ｽﾗﾌﾞ筋位置を鉄筋中心で押さえるか否かを設定します。
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "VentHoleWidth":
                    case "VentHoleHeight":
                        // Width and height share one test: each must be above zero, so 0 fails and
                        // 0.1 passes.
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            if (val <= 0)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                        }
                        break;
                    case "IgnoreVentHoleUnderWall": //壁下の人通口を最小鉄筋量とするか否か。
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "UseUnit": //ﾕﾆｯﾄ鉄筋を使用するか否か
                        if (dr["F_Value"].ToString() != string.Empty)
                        {
                            string str = dr["F_Value"].ToString();
                            if (str != "True" && str != "False")
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "選択して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "選択して下さい。");
                        }
                        break;
                    case "UnitMaxLength": //ﾕﾆｯﾄ鉄筋の最大寸法
                        if (Information.IsNumeric(dr["F_Value"]))
                        {
                            float val = Convert.ToSingle(dr["F_Value"]);
                            // Only a lower bound: 100 passes and 99 fails.
                            if (val < 100)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "100以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "100以上の数値を入力して下さい。");
                        }
                        break;
                    default:
                        //定尺・重ね継手長さ・継手筋長さ
                        string item = dr["F_Item"].ToString();
                        // The default branch checks rows by a substring of the code, trying
                        // CutLength, LapLength, SJointLength and CJointLength in that order.
                        // "LapLengthD16" contains no "CutLength", so it lands in the second test.
                        // A code that matches none, such as StandardThickness, passes without a
                        // check.
                        if (item.IndexOf("CutLength") != -1)
                        {
                            if (Information.IsNumeric(dr["F_Value"]))
                            {
                                float val = Convert.ToSingle(dr["F_Value"]);
                                // Cut lengths need at least 1000: 1000 passes and 999 fails.
                                if (val < 1000)
                                {
                                    ok = false;
                                    dr.SetColumnError("F_Value", "1000以上の数値を入力して下さい。");
                                }
                            }
                            else
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "1000以上の数値を入力して下さい。");
                            }
                        }
                        else if (item.IndexOf("LapLength") != -1)
                        {
                            if (Information.IsNumeric(dr["F_Value"]))
                            {
                                float val = Convert.ToSingle(dr["F_Value"]);
                                // Lap lengths must be above zero: 0 fails and 1 passes.
                                if (val <= 0)
                                {
                                    ok = false;
                                    dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                                }
                            }
                            else
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                            }
                        }
                        else if (item.IndexOf("SJointLength") != -1)
                        {
                            if (Information.IsNumeric(dr["F_Value"]))
                            {
                                float val = Convert.ToSingle(dr["F_Value"]);
                                // Straight joint bar lengths must be above zero.
                                if (val <= 0)
                                {
                                    ok = false;
                                    dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                                }
                            }
                            else
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                            }
                        }
                        else if (item.IndexOf("CJointLength") != -1)
                        {
                            if (Information.IsNumeric(dr["F_Value"]))
                            {
                                float val = Convert.ToSingle(dr["F_Value"]);
                                // Corner joint bar lengths must be above zero.
                                if (val <= 0)
                                {
                                    ok = false;
                                    dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                                }
                            }
                            else
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                            }
                        }
                        break;
                }
            }
            // True only when no row set ok to false during this pass.
            return ok;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed parts are released only when disposing is true. components holds ctm, and
			// the child controls are disposed by base.Dispose as part of the form.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameter));
			this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctmCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ctmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.ctmPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.fg = new SYRALIO.C1FlexGridEx();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.ctm.SuspendLayout();
			this.sts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// ctm
			// 
			this.ctm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmCopy,
            this.ctmSelectAll,
            this.ctmPrint});
			this.ctm.Name = "ctm";
			this.ctm.Size = new System.Drawing.Size(177, 70);
			// 
			// ctmCopy
			// 
			this.ctmCopy.AutoToolTip = true;
			this.ctmCopy.Image = ((System.Drawing.Image)(resources.GetObject("ctmCopy.Image")));
			this.ctmCopy.Name = "ctmCopy";
			this.ctmCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.ctmCopy.Size = new System.Drawing.Size(176, 22);
			this.ctmCopy.Text = "ｺﾋﾟｰ(&C)";
			this.ctmCopy.ToolTipText = "ｺﾋﾟｰ(Copy)";
			// 
			// ctmSelectAll
			// 
			this.ctmSelectAll.AutoToolTip = true;
			this.ctmSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("ctmSelectAll.Image")));
			this.ctmSelectAll.Name = "ctmSelectAll";
			this.ctmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.ctmSelectAll.Size = new System.Drawing.Size(176, 22);
			this.ctmSelectAll.Text = "全て選択(&A)";
			this.ctmSelectAll.ToolTipText = "全て選択(Select All)";
			// 
			// ctmPrint
			// 
			this.ctmPrint.Image = ((System.Drawing.Image)(resources.GetObject("ctmPrint.Image")));
			this.ctmPrint.Name = "ctmPrint";
			this.ctmPrint.Size = new System.Drawing.Size(176, 22);
			this.ctmPrint.Text = "印刷(&P)";
			// 
			// sts
			// 
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
			this.sts.Location = new System.Drawing.Point(0, 429);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(634, 22);
			this.sts.TabIndex = 4;
			// 
			// sl
			// 
			this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			this.sl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(149, 12);
			this.lblPrompt.TabIndex = 3;
			this.lblPrompt.Text = "ﾊﾟﾗﾒｰﾀを設定して下さい。";
			this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fg
			// 
			this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			this.fg.ContextMenuStrip = this.ctm;
			this.fg.Location = new System.Drawing.Point(5, 30);
			this.fg.Name = "fg";
			this.fg.Size = new System.Drawing.Size(620, 355);
			this.fg.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(555, 395);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(480, 395);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(70, 25);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// frmParameter
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(634, 451);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.fg);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmParameter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmParameter_Load);
			this.ctm.ResumeLayout(false);
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
