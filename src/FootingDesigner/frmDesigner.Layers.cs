/*
 * Handles the designer form's user-interface events: status-bar help text, tab switching, layer
 * visibility, the code and axial-force overlay, and selection of the input mode. Hovering over a
 * menu item, toolbar item or control writes a fixed explanation into slExplain, and leaving it
 * clears the text. Layer visibility is mirrored between the chk* checkboxes and the mnuShow* menu
 * items. The shared flag m_AvoidLayerStatusChanged makes the layer and code handlers return early
 * while code sets a check state itself. Mode selection, from the layer radio buttons or from the
 * slab and body context menus, follows one pattern: reset fonts and command enablement, bold the
 * chosen button, set m_Mode, run the Add, Edit or Copy button handler, then call SetCommandStatus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting;

namespace FootingDesigner
{
    public partial class frmDesigner : Form
    {
        //■■■【以下、イベントプロシージャを定義】■■■

        #region メソッド

        #region 説明文表示

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            //------------------------------------------
            //説明文表示
            //------------------------------------------
            //<引数>
            //   sender   :イベント発生オブジェクト
            //   e        :イベント引数
            //<注意>
            //※チップヘルプ機能はそのままだと機能が重いので説明文表示にしてある。
            //------------------------------------------

            string name = string.Empty;
            // Each 'as' cast yields null unless sender is of that type. No sender can be more than
            // one of these four types, so at most one branch below supplies the name. A sender of
            // any other type leaves name as initialised.
            Control ctr = sender as Control;
            ToolStripMenuItem mnu = sender as ToolStripMenuItem;
            ToolStripButton btn = sender as ToolStripButton;
            ToolStripDropDownButton tdb = sender as ToolStripDropDownButton;

            // The order of these checks does not change the result, because the four types do not
            // derive from one another.
            if (ctr != null) name = ctr.Name;
            else if (mnu != null) name = mnu.Name;
            else if (tdb != null) name = tdb.Name;
            else if (btn != null) name = btn.Name;

            // Names are matched exactly. A name with no case leaves slExplain unchanged, so
            // whatever it held stays; normally that is the cleared text from Control_MouseLeave.
            switch (name)
            {
                // Each stacked case pairs a menu item with its toolbar twin, so hovering over
                // either one gives the same text. For example, mnuNew and tbtNew both show the
                // new-data message.
                case "mnuNew":
                case "tbtNew":
                    slExplain.Text = "既存ﾃﾞｰﾀをｸﾘｱして新規入力を行います。";
                    break;
                case "mnuOpen":
                case "tbtOpen":
                    slExplain.Text = "既存ﾃﾞｰﾀを開きます。";
                    break;
                case "mnuImportBody":
                    slExplain.Text = "既存ﾃﾞｰﾀから躯体のみをｲﾝﾎﾟｰﾄします。";
                    break;
                case "mnuImport":
                    slExplain.Text = "他の形式のﾃﾞｰﾀをｲﾝﾎﾟｰﾄします。";
                    break;
                case "mnuImportCsv":
                    slExplain.Text = "所定ﾌｫｰﾏｯﾄのCSVﾃﾞｰﾀをｲﾝﾎﾟｰﾄします。";
                    break;
                case "mnuImportKizukuri":
                    slExplain.Text = "KIZUKURIﾃﾞｰﾀ(Jdoﾌｧｲﾙ)をｲﾝﾎﾟｰﾄします。";
                    break;
                case "mnuImportKizukuri2x4":
                    slExplain.Text = "KIZUKURI2x4ﾃﾞｰﾀ(Wdoﾌｧｲﾙ)をｲﾝﾎﾟｰﾄします。";
                    break;
                case "mnuSave":
                case "tbtSave":
                    slExplain.Text = "名前を付けてﾃﾞｰﾀを保存します。";
                    break;
                case "mnuOverWrite":
                case "tbtOverWrite":
                    slExplain.Text = "ﾃﾞｰﾀを上書保存します。";
                    break;
                case "mnuPrint":
                case "tbtPrint":
                    slExplain.Text = "表示されているﾃﾞｰﾀを印刷します。";
                    break;
                case "mnuGenerateBaseLines":
                    slExplain.Text = "等ﾋﾟｯﾁの通り芯を自動生成します。";
                    break;
                case "mnuInfo":
                case "tbtInfo":
                    slExplain.Text = "物件情報を入力します。";
                    break;
                case "mnuLoad":
                case "tbtLoad":
                    slExplain.Text = "荷重ﾃﾞｰﾀを入力します。";
                    break;
                case "mnuLicenseKey":
                    slExplain.Text = "ﾗｲｾﾝｽｷｰを入力します。";
                    break;
                case "mnuConfig":
                    slExplain.Text = "初期設定を行います。";
                    break;
                case "mnuParameter":
                    slExplain.Text = "ﾊﾟﾗﾒｰﾀ設定を行います。";
                    break;
                case "mnuQuit":
                    slExplain.Text = "ｱﾌﾟﾘｹｰｼｮﾝを終了します。";
                    break;
                // The lnkCheckOn and lnkCheckOff entries share the show-all and hide-all text with
                // their menu items.
                case "mnuShowAll":
                case "lnkCheckOn":
                    slExplain.Text = "全てのﾚｲﾔを表示状態にします。";
                    break;
                case "mnuHideAll":
                case "lnkCheckOff":
                    slExplain.Text = "全てのﾚｲﾔを非表示状態にします。";
                    break;
                // From here on, each mnuShow* menu item and the chk* checkbox for the same layer
                // share one text, matching the pairs that LayerStatus_Changed keeps in sync.
                case "mnuShowGrid":
                case "chkGrid":
                    slExplain.Text = "ｸﾞﾘｯﾄﾞﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowBaseLine":
                case "chkBaseLine":
                    slExplain.Text = "通り芯ﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowSubLine":
                case "chkSubLine":
                    slExplain.Text = "補助線ﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowOutline":
                case "chkOutline":
                    slExplain.Text = "外形線ﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowLocation":
                case "chkLocation":
                    slExplain.Text = "2階部指定ﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowLineFooting":
                case "chkLineFooting":
                    slExplain.Text = "連続基礎ﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowPointFooting":
                case "chkPointFooting":
                    slExplain.Text = "独立基礎ﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                // The slab layer has two menu items but only one checkbox, so mnuShowSlabArea,
                // mnuShowSlabBlock and chkSlab each get their own text. LayerStatus_Changed maps
                // chkSlab onto both menu items.
                case "mnuShowSlabArea":
                    slExplain.Text = "ｽﾗﾌﾞｴﾘｱﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowSlabBlock":
                    slExplain.Text = "ｽﾗﾌﾞﾌﾞﾛｯｸﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "chkSlab":
                    slExplain.Text = "ｽﾗﾌﾞﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowVentHole":
                case "chkVentHole":
                    slExplain.Text = "人通口ﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowAnchorBolt":
                case "chkAnchorBolt":
                    slExplain.Text = "ｱﾝｶｰﾎﾞﾙﾄﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowBody":
                case "chkBody":
                    slExplain.Text = "1階躯体ﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                case "mnuShowText":
                case "chkText":
                    slExplain.Text = "文字ﾚｲﾔの表示・非表示を切り替えます。";
                    break;
                // chkCode has no menu twin. Changing its check opens the ctmCode menu through
                // chkCode_CheckedChanged.
                case "chkCode":
                    slExplain.Text = "基礎符号, 軸力等の表示・非表示を切り替えます。";
                    break;
                // tdb* names come through the ToolStripDropDownButton cast. Their tmn* items share
                // text with the matching mnu* entries.
                case "mnuSelectArea":
                case "tdbSelectArea":
                    slExplain.Text = "ｴﾘｱ選択による移動・複写・削除を実行します。";
                    break;
                case "mnuAreaMove":
                case "tmnAreaMove":
                    slExplain.Text = "ｴﾘｱ選択による移動を実行します。";
                    break;
                case "mnuAreaCopy":
                case "tmnAreaCopy":
                    slExplain.Text = "ｴﾘｱ選択による複写を実行します。";
                    break;
                case "mnuAreaDelete":
                case "tmnAreaDelete":
                    slExplain.Text = "ｴﾘｱ選択による削除を実行します。";
                    break;
                case "mnuSelectMulti":
                case "tdbSelectMulti":
                    slExplain.Text = "複数選択による移動・複写・削除を実行します。";
                    break;
                case "mnuMultiMove":
                case "tmnMultiMove":
                    slExplain.Text = "複数選択による移動を実行します。";
                    break;
                case "mnuMultiCopy":
                case "tmnMultiCopy":
                    slExplain.Text = "複数選択による複写を実行します。";
                    break;
                case "mnuMultiDelete":
                case "tmnMultiDelete":
                    slExplain.Text = "複数選択による削除を実行します。";
                    break;
                case "mnuStretch":
                case "tbtStretch":
                    slExplain.Text = "ｽﾄﾚｯﾁを実行します。";
                    break;
                case "mnuUndo":
                case "tbtUndo":
                    slExplain.Text = "操作を元に戻します。";
                    break;
                case "mnuRedo":
                case "tbtRedo":
                    slExplain.Text = "元に戻した操作をやり直します。";
                    break;
                case "mnuCalcFooting":
                case "tmnCalcFooting":
                    slExplain.Text = "基礎・ｽﾗﾌﾞの断面を自動算定します。";
                    break;
                case "mnuOutputResult":
                case "tmnOutputResult":
                    slExplain.Text = "構造計算書を出力します。";
                    break;
                case "mnuDesignLoad":
                case "tmnDesignLoad":
                    slExplain.Text = "基礎梁の設計荷重を表示します。";
                    break;
                case "mnuStress":
                case "tmnStress":
                    slExplain.Text = "応力図を表示します。";
                    break;
                case "mnuDrawing":
                case "tbtDrawing":
                    slExplain.Text = "構造図(DXF)を出力します。";
                    break;
                case "mnuList":
                case "tbtList":
                    slExplain.Text = "基礎ﾘｽﾄを表示し、符号付を行います。";
                    break;
                case "mnuEstimate":
                case "tbtEstimate":
                    slExplain.Text = "積算ﾘｽﾄを表示します。";
                    break;
                // mnuInitializeFooting has no toolbar twin, and its message also states what the
                // reset does to the reinforcement.
                case "mnuInitializeFooting":
                    slExplain.Text = "基礎梁配筋の初期化を行います。主筋は削除され、ｽﾀｰﾗｯﾌﾟ, 腹筋, ﾍﾞｰｽ筋, 配力筋は最小径のものがｾｯﾄされます。";
                    break;
                case "mnu3D":
                case "tbt3D":
                    slExplain.Text = "3Dﾋﾞｭｰを表示します。";
                    break;
                case "mnuMeasure":
                case "tdbMeasure":
                    slExplain.Text = "距離, 角度, 面積等を計測します。";
                    break;
                case "mnuDistanceFromLtoL":
                case "tmnDistanceFromLtoL":
                    slExplain.Text = "指定した2線間の距離(mm)を計測します。";
                    break;
                case "mnuDistanceFromPtoP":
                case "tmnDistanceFromPtoP":
                    slExplain.Text = "指定した2点間の距離(mm)を計測します。";
                    break;
                case "mnuAngle":
                case "tmnAngle":
                    slExplain.Text = "指定した2線間の角度(deg)を計測します。";
                    break;
                case "mnuArea":
                case "tmnArea":
                    slExplain.Text = "多角形の面積(m2)を計測します。";
                    break;
                case "mnuZoom":
                case "tdbZoom":
                    slExplain.Text = "画面表示を拡大・縮小します。";
                    break;
                case "mnuAreaZoom":
                case "tmnAreaZoom":
                    slExplain.Text = "指定したｴﾘｱを拡大します。";
                    break;
                case "mnuDisplayAll":
                case "tmnDisplayAll":
                    slExplain.Text = "全画面表示に戻ります。";
                    break;
                case "mnuManual":
                    slExplain.Text = "操作ﾏﾆｭｱﾙを表示します。";
                    break;
                case "mnuDocument":
                    slExplain.Text = "技術ﾄﾞｷｭﾒﾝﾄを表示します。";
                    break;
                case "mnuTutorialVideo":
                    slExplain.Text = "ﾁｭｰﾄﾘｱﾙﾋﾞﾃﾞｵを閲覧します(外部ｻｲﾄ)。";
                    break;
                case "mnuVersion":
                    slExplain.Text = "ｱﾌﾟﾘｹｰｼｮﾝのﾊﾞｰｼﾞｮﾝ情報を表示します。";
                    break;
                // rdo* names are the layer radio buttons. Their selection is processed by
                // Mode_Changed, or by the ctm* handlers for slab and body.
                case "rdoGrid":
                    slExplain.Text = "ｸﾞﾘｯﾄﾞﾚｲﾔを選択します。";
                    break;
                case "rdoBaseLine":
                    slExplain.Text = "通り芯ﾚｲﾔを選択します。";
                    break;
                case "rdoSubLine":
                    slExplain.Text = "補助線ﾚｲﾔを選択します。";
                    break;
                case "rdoOutline":
                    slExplain.Text = "外形線ﾚｲﾔを選択します。";
                    break;
                case "rdoLineFooting":
                    slExplain.Text = "連続基礎ﾚｲﾔを選択します。";
                    break;
                case "rdoPointFooting":
                    slExplain.Text = "独立基礎ﾚｲﾔを選択します。";
                    break;
                case "rdoSlab":
                    slExplain.Text = "ｽﾗﾌﾞﾚｲﾔを選択します。";
                    break;
                case "rdoVentHole":
                    slExplain.Text = "人通口ﾚｲﾔを選択します。";
                    break;
                case "rdoAnchorBolt":
                    slExplain.Text = "ｱﾝｶｰﾎﾞﾙﾄﾚｲﾔを選択します。";
                    break;
                case "rdoBody":
                    slExplain.Text = "1階躯体ﾚｲﾔを選択します。";
                    break;
                case "rdoText":
                    slExplain.Text = "ﾃｷｽﾄﾚｲﾔを選択します。";
                    break;
                // btn* are the command buttons whose click handlers Mode_Changed and the ctm*
                // handlers call directly.
                case "btnAdd":
                    slExplain.Text = "ｵﾌﾞｼﾞｪｸﾄを追加します。";
                    break;
                case "btnEdit":
                    slExplain.Text = "ｵﾌﾞｼﾞｪｸﾄを編集します。";
                    break;
                case "btnMove":
                    slExplain.Text = "ｵﾌﾞｼﾞｪｸﾄを移動します。";
                    break;
                case "btnCopy":
                    slExplain.Text = "ｵﾌﾞｼﾞｪｸﾄを複写します。";
                    break;
                case "btnDelete":
                    slExplain.Text = "ｵﾌﾞｼﾞｪｸﾄを削除します。";
                    break;
            }
        }

        /// <summary>
        /// Clears whatever Control_MouseEnter wrote. Because MouseEnter leaves the text untouched
        /// for unlisted names, this reset is what stops an earlier explanation from lingering.
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            //-------------------------------------------------
            //説明文削除表示
            //-------------------------------------------------
            //<引数>
            //   sender   :イベント発生オブジェクト
            //   e        :イベント引数
            //-------------------------------------------------

            //説明文
            slExplain.Text = string.Empty;
        }

        #endregion

        #region フォーム操作

        /// <summary>
        /// The three refresh steps run in a fixed order: control status, then layer setup, then
        /// layer status. If one step throws, the steps after it are skipped for this tab change and
        /// the message is shown as a warning.
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            //------------------------------------------
            //フォーム操作
            //------------------------------------------
            //<引数>
            //   sender   :イベント発生オブジェクト
            //   e        :イベント引数
            //<説明>
            //  ﾀﾌﾞに応じてｺﾏﾝﾄﾞﾎﾞﾀﾝの有効・無効及びﾚｲﾔ表示状態を切り替える。
            //------------------------------------------

            try
            {
                //通常ﾚｲﾔ設定
                SetControlStatus();

                SetLayer();

                // Layer status is refreshed last, after SetLayer. The layer and code handlers
                // below also end with this call.
                SetLayerStatus();
            }
            catch (Exception ex)
            {
                // Errors are reported as a warning box captioned with the product name, and the
                // handler then returns normally. The other handlers in this file follow the same
                // pattern.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region ﾚｲﾔ表示設定

        /// <summary>
        /// Keeps each chk* layer checkbox and its mnuShow* menu item in agreement, then applies the
        /// result through SetLayerStatus. A checkbox sender pushes its state to the menu item. A
        /// menu sender first flips its own check and then pushes the new value to the checkbox.
        /// </summary>
        private void LayerStatus_Changed(object sender, EventArgs e)
        {
            //--------------------------------------------------------
            //各ﾚｲﾔ表示ｽﾃｰﾀｽ変更時(ﾁｪｯｸする前のｲﾍﾞﾝﾄ発生)
            //--------------------------------------------------------
            //<引数>
            //   sender   :イベント発生オブジェクト
            //   e        :イベント引数
            //<説明>
            //ﾚｲﾔ表示状態ﾁｪｯｸ→対象ﾚｲﾔの表示状態をｾｯﾄ。
            //--------------------------------------------------------

            try
            {
                // While code is setting check states itself (the ctm* code handlers set this flag
                // around chkCode), this handler does nothing: no sync and no SetLayerStatus call.
                if (m_AvoidLayerStatusChanged) return;

                CheckBox chkLayer = sender as CheckBox;
                ToolStripMenuItem mnuLayer = sender as ToolStripMenuItem;

                // At most one of the two casts succeeds. A sender of any other type skips both
                // branches but still reaches SetLayerStatus.
                if (chkLayer != null)
                {
                    // Copy the checkbox state to the matching menu item. Checkboxes not listed
                    // here, such as chkCode, change no menu item.
                    if (chkLayer == chkGrid) mnuShowGrid.Checked = chkGrid.Checked;
                    else if (chkLayer == chkBaseLine) mnuShowBaseLine.Checked = chkBaseLine.Checked;
                    else if (chkLayer == chkSubLine) mnuShowSubLine.Checked = chkSubLine.Checked;
                    else if (chkLayer == chkOutline) mnuShowOutline.Checked = chkOutline.Checked;
                    else if (chkLayer == chkLocation) mnuShowLocation.Checked = chkLocation.Checked;
                    else if (chkLayer == chkLineFooting) mnuShowLineFooting.Checked = chkLineFooting.Checked;
                    else if (chkLayer == chkPointFooting) mnuShowPointFooting.Checked = chkPointFooting.Checked;
                    else if (chkLayer == chkSlab)
                    {
                        // One slab checkbox drives both slab menu items. CheckBox.Checked is also
                        // true in the Indeterminate state, so clicking a mixed chkSlab that ends
                        // up checked or indeterminate turns both Area and Block on.
                        mnuShowSlabArea.Checked = chkSlab.Checked;
                        mnuShowSlabBlock.Checked = chkSlab.Checked;
                    }
                    else if (chkLayer == chkVentHole) mnuShowVentHole.Checked = chkVentHole.Checked;
                    else if (chkLayer == chkAnchorBolt) mnuShowAnchorBolt.Checked = chkAnchorBolt.Checked;
                    else if (chkLayer == chkBody) mnuShowBody.Checked = chkBody.Checked;
                    else if (chkLayer == chkText) mnuShowText.Checked = chkText.Checked;
                }
                else if (mnuLayer != null)
                {
                    // The menu item's check is toggled here in code. The checkbox below is then
                    // set from this new value.
                    mnuLayer.Checked = !mnuLayer.Checked;

                    // Grid stands alone as a plain if. A grid sender therefore also runs through
                    // the chain below, where no branch matches it.
                    if (mnuLayer == mnuShowGrid) chkGrid.Checked = mnuShowGrid.Checked;

                    if (mnuLayer == mnuShowBaseLine) chkBaseLine.Checked = mnuShowBaseLine.Checked;
                    else if (mnuLayer == mnuShowSubLine) chkSubLine.Checked = mnuShowSubLine.Checked;
                    else if (mnuLayer == mnuShowOutline) chkOutline.Checked = mnuShowOutline.Checked;
                    else if (mnuLayer == mnuShowLocation) chkLocation.Checked = mnuShowLocation.Checked;
                    else if (mnuLayer == mnuShowLineFooting) chkLineFooting.Checked = mnuShowLineFooting.Checked;
                    else if (mnuLayer == mnuShowPointFooting) chkPointFooting.Checked = mnuShowPointFooting.Checked;
                    else if (mnuLayer == mnuShowSlabArea || mnuLayer == mnuShowSlabBlock)
                    {
                        // Both menus on gives Checked, and both off gives unchecked. A mix, e.g.
                        // Area on and Block off, gives Indeterminate; this is the only place in
                        // this file that sets that third state.
                        if (mnuShowSlabArea.Checked && mnuShowSlabBlock.Checked) chkSlab.Checked = true;
                        else if (!mnuShowSlabArea.Checked && !mnuShowSlabBlock.Checked) chkSlab.Checked = false;
                        else chkSlab.CheckState = CheckState.Indeterminate;
                    }
                    else if (mnuLayer == mnuShowVentHole) chkVentHole.Checked = mnuShowVentHole.Checked;
                    else if (mnuLayer == mnuShowAnchorBolt) chkAnchorBolt.Checked = mnuShowAnchorBolt.Checked;
                    else if (mnuLayer == mnuShowBody) chkBody.Checked = mnuShowBody.Checked;
                    else if (mnuLayer == mnuShowText) chkText.Checked = mnuShowText.Checked;
                }

                // Runs for both sender kinds once the pair agrees, so the layer display follows
                // the synced state.
                SetLayerStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 文字表示操作

        /// <summary>
        /// Instead of applying the check directly, a user change of chkCode opens the ctmCode menu.
        /// The chosen ctm* item then sets chkCode.Checked itself.
        /// </summary>
        private void chkCode_CheckedChanged(object sender, EventArgs e)
        {
            // This guard stops the menu from reopening when ctmShowCode_Click,
            // ctmShowAxForce_Click or ctmHideCode_Click set chkCode.Checked.
            if (m_AvoidLayerStatusChanged) return;

            // The point is relative to chkCode, so (Width, 0) puts the menu's top-left corner at
            // the checkbox's top-right corner.
            ctmCode.Show(chkCode, new Point(chkCode.Width, 0));//ﾒﾆｭｰ表示
        }

        /// <summary>
        /// Marks chkCode checked without re-triggering its menu, draws the codes, and refreshes
        /// layer status even if drawing throws.
        /// </summary>
        private void ctmShowCode_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is raised around this assignment, so chkCode_CheckedChanged and
                // LayerStatus_Changed both return early for it.
                m_AvoidLayerStatusChanged = true;
                chkCode.Checked = true;
                // Cleared right after, so a later user click on chkCode opens the menu again.
                m_AvoidLayerStatusChanged = false;

                DrawCode();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Placed in finally, so layer status is refreshed whether or not DrawCode
                // succeeded.
                SetLayerStatus();
            }
        }

        /// <summary>
        /// Shared by the axial-force menu items; the sender decides which variant is drawn.
        /// </summary>
        private void ctmShowAxForce_Click(object sender, EventArgs e)
        {
            try
            {
                m_AvoidLayerStatusChanged = true;
                chkCode.Checked = true;
                m_AvoidLayerStatusChanged = false;

                // This is a direct cast. A sender that is not a ToolStripMenuItem throws
                // InvalidCastException, which the catch shows as a warning, and SetLayerStatus
                // still runs.
                ToolStripMenuItem tmnAxForce = (ToolStripMenuItem)sender;

                bool is_N;

                // is_N is true only when the sender is ctmShowNL; any other menu item gives false.
                if (tmnAxForce == ctmShowNL) is_N = true; else is_N = false;

                // EraseAxForce runs before DrawAxForce on every call, including when the same
                // variant is chosen again.
                EraseAxForce();
                DrawAxForce(is_N);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                SetLayerStatus();
            }
        }

        /// <summary>
        /// Clears chkCode under the guard, then erases both the codes and the axial forces. Unlike
        /// the two show handlers, it has no finally block calling SetLayerStatus.
        /// </summary>
        private void ctmHideCode_Click(object sender, EventArgs e)
        {
            try
            {
                m_AvoidLayerStatusChanged = true;
                chkCode.Checked = false;
                m_AvoidLayerStatusChanged = false;

                // Both erase calls run, so hiding also removes whatever ctmShowAxForce_Click drew.
                EraseCode();
                EraseAxForce();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 入力補助操作

        #region ﾓｰﾄﾞ変更イベント

        /// <summary>
        /// Only the names listed in the switch change m_Mode. Any other radio button that reaches
        /// this handler still gets the font change and the SetCommandStatus call.
        /// </summary>
        private void Mode_Changed(object sender, EventArgs e)
        {
            //------------------------------------------
            //ﾓｰﾄﾞ変更イベント
            //------------------------------------------
            //<引数>
            //   sender   :イベント発生オブジェクト
            //   e        :イベント引数
            //<説明>
            //  ﾗｼﾞｵﾎﾞﾀﾝのｷｬﾌﾟｼｮﾝを表示し、ﾓｰﾄﾞを切り替える。
            //------------------------------------------

            try
            {
                // This is a direct cast. A sender that is not a RadioButton throws, and the catch
                // shows the message as a warning.
                RadioButton rdo = (RadioButton)sender;

                // Checking a radio button unchecks its sibling, and both can raise this handler.
                // Returning here leaves the work to the newly checked button.
                if (!rdo.Checked) return;

                // These calls run before rdo.Font is set below. If they ran after it, any font
                // reset they do would overwrite the bold on the chosen button.
                SetDefaultLayerButtonFont();
                SetCommandButtonEnabled();

                // A new bold 9-point font object is created on every selection.
                Font fL = new Font("ＭＳ ゴシック", 9, FontStyle.Bold);

                rdo.Font = fL;

                // Grid, base-line and sub-line modes start Copy. Outline and location modes start
                // Add. Footing, vent-hole and anchor-bolt modes keep Add if it is current and
                // otherwise use Edit. Text mode always uses Edit.
                switch (rdo.Name)
                {
                    case "rdoGrid":
                        m_Mode = SelectedModeEnum.Grid;
                        btnCopy_Click(btnCopy, EventArgs.Empty);
                        break;
                    case "rdoBaseLine":
                        m_Mode = SelectedModeEnum.BaseLine;
                        btnCopy_Click(btnCopy, EventArgs.Empty);
                        break;
                    case "rdoSubLine":
                        m_Mode = SelectedModeEnum.SubLine;
                        btnCopy_Click(btnCopy, EventArgs.Empty);
                        break;
                    case "rdoOutline":
                        // The outline layer is made visible before Add starts. The checkbox is set
                        // only when it is currently off.
                        if (!chkOutline.Checked) chkOutline.Checked = true;
                        m_Mode = SelectedModeEnum.OutlinePolygon;
                        btnAdd_Click(btnCopy, EventArgs.Empty);
                        break;
                    case "rdoLocation":
                        // Same as for the outline mode: the location layer is switched on if
                        // hidden, then Add starts.
                        if (!chkLocation.Checked) chkLocation.Checked = true;
                        m_Mode = SelectedModeEnum.Location;
                        btnAdd_Click(btnCopy, EventArgs.Empty);
                        break;
                    case "rdoLineFooting":
                        m_Mode = SelectedModeEnum.LineFooting;
                        // Worked case: if m_Command is Add, choosing this button reruns Add. If
                        // m_Command holds any other command value, it switches to Edit.
                        if (m_Command == SelectedCommandEnum.Add) btnAdd_Click(btnAdd, EventArgs.Empty);
                        else btnEdit_Click(btnEdit, EventArgs.Empty);
                        break;
                    case "rdoPointFooting":
                        m_Mode = SelectedModeEnum.PointFooting;
                        if (m_Command == SelectedCommandEnum.Add) btnAdd_Click(btnAdd, EventArgs.Empty);
                        else btnEdit_Click(btnEdit, EventArgs.Empty);
                        break;
                    case "rdoVentHole":
                        m_Mode = SelectedModeEnum.VentHole;
                        if (m_Command == SelectedCommandEnum.Add) btnAdd_Click(btnAdd, EventArgs.Empty);
                        else btnEdit_Click(btnEdit, EventArgs.Empty);
                        break;
                    case "rdoAnchorBolt":
                        m_Mode = SelectedModeEnum.AnchorBolt;
                        if (m_Command == SelectedCommandEnum.Add) btnAdd_Click(btnAdd, EventArgs.Empty);
                        else btnEdit_Click(btnEdit, EventArgs.Empty);
                        break;
                    case "rdoText":
                        m_Mode = SelectedModeEnum.Text;
                        // Text mode ignores the current command and always goes to Edit.
                        btnEdit_Click(btnEdit, EventArgs.Empty);
                        break;
                }

                // Called after every checked selection, including names not in the switch, which
                // leave m_Mode as it was.
                SetCommandStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 独立基礎等のﾗｼﾞｵﾎﾞﾀﾝがﾁｪｯｸされたら布基礎が未入力でないか確認してから処理する

        /// <summary>
        /// rdoSlab has no case in Mode_Changed's switch. Its click opens ctmSlab, whose items set
        /// the slab modes.
        /// </summary>
        private void rdoSlab_Click(object sender, EventArgs e)
        {
            // The exact string comparison blocks the slab menu. When it matches, only the warning
            // is shown, and m_Mode and the command stay unchanged.
            if (Footing.FootingType == "布基礎")
            {
                MessageBox.Show("物件情報で布基礎が設定されています。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else ctmSlab.Show(rdoSlab, new Point(rdoSlab.Width, 0));//ﾒﾆｭｰ表示
        }

        /// <summary>
        /// rdoBody likewise only opens ctmBody. The body modes are set by ctmColumn_Click,
        /// ctmWall_Click and ctmFloorLoad_Click.
        /// </summary>
        private void rdoBody_Click(object sender, EventArgs e)
        {
            // Shown at the button's right edge, in the same way as the ctmCode and ctmSlab menus.
            ctmBody.Show(rdoBody, new Point(rdoBody.Width, 0));//ﾒﾆｭｰ表示
        }

        #endregion

        #region ｷｬﾌﾟｼｮﾝ付きのﾗｼﾞｵﾎﾞﾀﾝを選択

        /// <summary>
        /// Same steps as Mode_Changed, but the bold goes on rdoSlab because the mode comes from a
        /// menu item rather than from the button itself. There is no Checked test here.
        /// </summary>
        private void ctmSlabArea_Click(object sender, EventArgs e)
        {
            try
            {
                SetDefaultLayerButtonFont();
                SetCommandButtonEnabled();

                Font fL = new Font("ＭＳ ゴシック", 9, FontStyle.Bold);

                rdoSlab.Font = fL;

                m_Mode = SelectedModeEnum.SlabArea;
                // Slab area keeps Add if it is current and otherwise falls back to Edit, like the
                // footing modes.
                if (m_Command == SelectedCommandEnum.Add) btnAdd_Click(btnAdd, EventArgs.Empty);
                else btnEdit_Click(btnEdit, EventArgs.Empty);

                SetCommandStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The slab-block modes always start Add, whatever the current command.
        /// </summary>
        private void ctmSlabRectangle_Click(object sender, EventArgs e)
        {
            try
            {
                SetDefaultLayerButtonFont();
                SetCommandButtonEnabled();

                Font fL = new Font("ＭＳ ゴシック", 9, FontStyle.Bold);

                rdoSlab.Font = fL;

                m_Mode = SelectedModeEnum.SlabBlockRectangle;
                // Always Add: for example, if Edit was current, choosing this item switches to
                // Add.
                btnAdd_Click(btnAdd, EventArgs.Empty);

                SetCommandStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctmSlabPolygon_Click(object sender, EventArgs e)
        {
            try
            {
                SetDefaultLayerButtonFont();
                SetCommandButtonEnabled();

                Font fL = new Font("ＭＳ ゴシック", 9, FontStyle.Bold);

                rdoSlab.Font = fL;

                m_Mode = SelectedModeEnum.SlabBlockPolygon;
                // Same as the rectangle variant: the polygon block mode always starts Add.
                btnAdd_Click(btnAdd, EventArgs.Empty);

                SetCommandStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The body modes bold rdoBody and, like the footing modes, keep Add if it is current or
        /// fall back to Edit.
        /// </summary>
        private void ctmColumn_Click(object sender, EventArgs e)
        {
            try
            {
                SetDefaultLayerButtonFont();
                SetCommandButtonEnabled();

                Font fL = new Font("ＭＳ ゴシック", 9, FontStyle.Bold);

                rdoBody.Font = fL;

                m_Mode = SelectedModeEnum.Column;
                // With m_Command at Add, column input continues in Add; any other command value
                // moves to Edit.
                if (m_Command == SelectedCommandEnum.Add) btnAdd_Click(btnAdd, EventArgs.Empty);
                else btnEdit_Click(btnEdit, EventArgs.Empty);

                SetCommandStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctmWall_Click(object sender, EventArgs e)
        {
            try
            {
                SetDefaultLayerButtonFont();
                SetCommandButtonEnabled();

                Font fL = new Font("ＭＳ ゴシック", 9, FontStyle.Bold);

                rdoBody.Font = fL;

                m_Mode = SelectedModeEnum.Wall;
                // Wall mode uses the same Add-or-Edit choice as column mode.
                if (m_Command == SelectedCommandEnum.Add) btnAdd_Click(btnAdd, EventArgs.Empty);
                else btnEdit_Click(btnEdit, EventArgs.Empty);

                SetCommandStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctmFloorLoad_Click(object sender, EventArgs e)
        {
            try
            {
                SetDefaultLayerButtonFont();
                SetCommandButtonEnabled();

                Font fL = new Font("ＭＳ ゴシック", 9, FontStyle.Bold);

                rdoBody.Font = fL;

                // Floor mode uses the same Add-or-Edit choice. SetCommandStatus then refreshes the
                // command state for the new mode.
                m_Mode = SelectedModeEnum.Floor;
                if (m_Command == SelectedCommandEnum.Add) btnAdd_Click(btnAdd, EventArgs.Empty);
                else btnEdit_Click(btnEdit, EventArgs.Empty);

                SetCommandStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
