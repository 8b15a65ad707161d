/*
 * Connects the form's controls, and the events of dp, tm and pd, to the form's handler methods in
 * one pass. Hover events from menu items, toolbar items, check boxes, radio buttons, link labels
 * and buttons all go to one shared pair, Control_MouseEnter and Control_MouseLeave. Most commands
 * reachable from both a menu item and a toolbar item are bound to a single Click handler. Layer
 * visibility controls feed LayerStatus_Changed, drawing-mode radio buttons feed Mode_Changed, and
 * dp's drawing, selection, move, copy, undo and measuring events each reach their own dp_ handler.
 * AddHandler must run once, after every referenced field holds its control.
 */
using SYRALIO;
using System;
using System.Windows.Forms;

namespace FootingDesigner
{
    /// <summary>
    /// 画面フォームクラス
    /// </summary>
    public partial class frmDesigner : System.Windows.Forms.Form
    {
        /// <summary>
        /// イベントハンドラの登録
        /// </summary>
        private void AddHandler()
        {
            // Control_MouseEnter is the one target for every hover subscription in this block, so
            // the handler can tell the hovered control only from sender. Each += adds one more
            // delegate to the event's list, so if AddHandler ran a second time, every hover
            // handler would fire twice per event. The explicit new EventHandler(...) form compiles
            // to the same delegate as the bare method group.
            this.mnuNew.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // The toolbar twin of a menu item gets the same hover handler as the menu item. Any
            // per-control lookup keyed on sender inside Control_MouseEnter therefore needs an
            // entry for both the mnu and the tbt object, or hovering one of them will do nothing.
            this.tbtNew.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuOpen.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtOpen.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // Both the import submenu parent mnuImport and its items mnuImportBody, mnuImportCsv
            // and the mnuImportKizukuri pair are hooked for hover. mnuImport itself gets no Click
            // handler anywhere in this method; only its items do.
            this.mnuImportBody.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuImport.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuImportCsv.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuImportKizukuri.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuImportKizukuri2x4.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuSave.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtSave.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuOverWrite.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtOverWrite.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuPrint.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtPrint.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // mnuGenerateBaseLines has no toolbar twin, so it is the only sender that reaches the
            // hover handlers for that command. Its Click is bound further down.
            this.mnuGenerateBaseLines.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuInfo.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtInfo.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // The load command follows the menu-plus-toolbar pattern: mnuLoad and tbtLoad both
            // hover into Control_MouseEnter and, further down, share mnuLoad_Click.
            this.mnuLoad.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtLoad.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // mnuLicenseKey, mnuConfig, mnuParameter and mnuQuit are menu-only, with no tbt
            // counterpart in this method.
            this.mnuLicenseKey.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuConfig.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuParameter.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuQuit.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // The show-all and hide-all commands each pair a menu item with a link label,
            // lnkCheckOn and lnkCheckOff, instead of a toolbar button. Both objects in each pair
            // share the hover handlers here and a single Click handler further down.
            this.mnuShowAll.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.lnkCheckOn.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuHideAll.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.lnkCheckOff.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // From here to chkCode, each layer has a menu item and a check box hooked for hover.
            // The slab layer has two menu items, mnuShowSlabArea and mnuShowSlabBlock, against one
            // check box, chkSlab. This asymmetry also appears in the LayerStatus_Changed wiring
            // below.
            this.mnuShowGrid.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkGrid.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowBaseLine.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkBaseLine.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowSubLine.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkSubLine.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowOutline.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkOutline.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowLocation.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkLocation.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowLineFooting.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkLineFooting.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowPointFooting.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkPointFooting.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowSlabArea.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowSlabBlock.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkSlab.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowVentHole.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkVentHole.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowAnchorBolt.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkAnchorBolt.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowBody.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkBody.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuShowText.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.chkText.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // chkCode has no menu twin. Its state changes go to chkCode_CheckedChanged rather than
            // to LayerStatus_Changed.
            this.chkCode.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // The tdb items tdbSelectArea, tdbSelectMulti, tdbMeasure and tdbZoom are hooked for
            // hover only. Click handlers are bound to their tmn child items, not to the tdb
            // parents themselves.
            this.mnuSelectArea.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tdbSelectArea.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuAreaMove.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnAreaMove.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuAreaCopy.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnAreaCopy.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuAreaDelete.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnAreaDelete.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuSelectMulti.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tdbSelectMulti.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuMultiMove.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnMultiMove.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuMultiCopy.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnMultiCopy.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuMultiDelete.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnMultiDelete.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // Stretch, undo and redo use the mnu-plus-tbt pairing. Whatever enabled state the undo
            // and redo items carry is shared across both objects through the same handlers.
            this.mnuStretch.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtStretch.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuUndo.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtUndo.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuRedo.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtRedo.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // For calculation, only the child items mnuCalcFooting, mnuOutputResult, mnuDesignLoad
            // and mnuStress and their tmn twins are hooked for hover. The parents mnuCalc and
            // tdbCalc get Click handlers further down but no hover handlers.
            this.mnuCalcFooting.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnCalcFooting.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuOutputResult.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnOutputResult.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuDesignLoad.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnDesignLoad.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuStress.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnStress.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // Drawing, list and estimate output each pair a menu item with a toolbar button, using
            // the same shape as the file commands above.
            this.mnuDrawing.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtDrawing.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuList.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtList.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuEstimate.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbtEstimate.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // mnuInitializeFooting has no toolbar twin. mnu3D and tbt3D form an ordinary pair.
            this.mnuInitializeFooting.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnu3D.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tbt3D.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // The measuring parents mnuMeasure and tdbMeasure receive hover events. The four
            // measuring modes below them each pair an mnu item with a tmn item.
            this.mnuMeasure.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tdbMeasure.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuDistanceFromLtoL.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnDistanceFromLtoL.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuDistanceFromPtoP.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnDistanceFromPtoP.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuAngle.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnAngle.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuArea.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnArea.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // Zoom follows the same parent-and-children layout as measuring: mnuZoom and tdbZoom
            // are parents, and mnuAreaZoom and mnuDisplayAll with their tmn twins are the
            // actionable items.
            this.mnuZoom.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tdbZoom.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuAreaZoom.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnAreaZoom.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuDisplayAll.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.tmnDisplayAll.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // The help-menu items are menu-only and are hooked for hover just like the other menu
            // items.
            this.mnuManual.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuDocument.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuTutorialVideo.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.mnuVersion.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // The radio buttons hooked for hover are not the same set as those bound to
            // Mode_Changed below. rdoGrid, rdoSlab and rdoBody get hover handlers here.
            // rdoLocation gets no hover handler, so Control_MouseEnter never receives it as
            // sender.
            this.rdoGrid.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoBaseLine.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoSubLine.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoOutline.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoLineFooting.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoPointFooting.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoSlab.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoVentHole.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoAnchorBolt.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoBody.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.rdoText.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // The five edit buttons complete the hover list. Their Click handlers are bound
            // individually further down.
            this.btnAdd.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.btnEdit.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.btnMove.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.btnCopy.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.btnDelete.MouseEnter += new EventHandler(this.Control_MouseEnter);
            // The MouseLeave block lists the same controls as the MouseEnter block above. Each
            // control given Control_MouseEnter is also given Control_MouseLeave, so anything the
            // enter handler sets on hover can be undone when the pointer leaves.
            this.mnuNew.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtNew.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuOpen.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtOpen.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuImportBody.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuImportCsv.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuImport.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuImportCsv.MouseLeave += new EventHandler(this.Control_MouseLeave);
            // These MouseLeave lines mirror the MouseEnter lines for the same items, in the same
            // order. Every sender that Control_MouseEnter can see is also seen by
            // Control_MouseLeave.
            this.mnuImportKizukuri.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuImportKizukuri2x4.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuSave.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtSave.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuOverWrite.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtOverWrite.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuPrint.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtPrint.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuGenerateBaseLines.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuInfo.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtInfo.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuLoad.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtLoad.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuLicenseKey.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuConfig.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuParameter.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuQuit.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowAll.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.lnkCheckOn.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuHideAll.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.lnkCheckOff.MouseLeave += new EventHandler(this.Control_MouseLeave);
            // The layer controls get leave handlers in the same menu-then-check-box order as their
            // enter handlers, including both slab menu items.
            this.mnuShowGrid.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkGrid.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowBaseLine.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkBaseLine.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowSubLine.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkSubLine.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowOutline.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkOutline.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowLocation.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkLocation.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowLineFooting.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkLineFooting.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowPointFooting.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkPointFooting.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowSlabArea.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowSlabBlock.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkSlab.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowVentHole.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkVentHole.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowAnchorBolt.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkAnchorBolt.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowBody.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkBody.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuShowText.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkText.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.chkCode.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuSelectArea.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tdbSelectArea.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuAreaMove.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnAreaMove.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuAreaCopy.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnAreaCopy.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuAreaDelete.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnAreaDelete.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuSelectMulti.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tdbSelectMulti.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuMultiMove.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnMultiMove.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuMultiCopy.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnMultiCopy.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuMultiDelete.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnMultiDelete.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuStretch.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtStretch.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuUndo.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtUndo.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuRedo.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtRedo.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuCalcFooting.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnCalcFooting.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuOutputResult.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnOutputResult.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuDesignLoad.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnDesignLoad.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuStress.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnStress.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuDrawing.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtDrawing.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuList.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtList.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuEstimate.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbtEstimate.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuInitializeFooting.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnu3D.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tbt3D.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuMeasure.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tdbMeasure.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuDistanceFromLtoL.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnDistanceFromLtoL.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuDistanceFromPtoP.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnDistanceFromPtoP.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuAngle.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnAngle.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuArea.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnArea.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuZoom.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tdbZoom.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuAreaZoom.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnAreaZoom.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuDisplayAll.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.tmnDisplayAll.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuManual.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuDocument.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuTutorialVideo.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.mnuVersion.MouseLeave += new EventHandler(this.Control_MouseLeave);
            // The radio-button leave handlers match the enter set exactly. rdoLocation is absent
            // here as well.
            this.rdoGrid.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoBaseLine.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoSubLine.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoOutline.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoLineFooting.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoPointFooting.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoSlab.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoVentHole.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoAnchorBolt.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoBody.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.rdoText.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.btnAdd.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.btnEdit.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.btnMove.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.btnCopy.MouseLeave += new EventHandler(this.Control_MouseLeave);
            this.btnDelete.MouseLeave += new EventHandler(this.Control_MouseLeave);

            // The wheel handler is attached to the form itself, not to dp. frmDesign_MouseWheel
            // receives MouseEventArgs, whose Delta is a signed multiple of the Windows wheel step
            // of 120 per notch on an ordinary mouse. For example, one notch forward gives +120 and
            // two notches back give -240.
            this.MouseWheel += new MouseEventHandler(this.frmDesign_MouseWheel);
            // SelectedIndexChanged fires when the selected index changes, whether the user clicks
            // a tab or code sets the selection. Clicking the tab that is already selected does not
            // raise it.
            this.tab.SelectedIndexChanged += new EventHandler(this.tab_SelectedIndexChanged);
            // Mode_Changed is bound to CheckedChanged. When radio buttons share a container,
            // switching from rdoBaseLine to rdoSubLine raises it twice: once for the button being
            // cleared and once for the button being checked. A handler that acts on every call,
            // without reading the sender's Checked value, would therefore run its mode switch for
            // both buttons.
            this.rdoBaseLine.CheckedChanged += new EventHandler(this.Mode_Changed);
            this.rdoSubLine.CheckedChanged += new EventHandler(this.Mode_Changed);
            this.rdoOutline.CheckedChanged += new EventHandler(this.Mode_Changed);
            this.rdoLocation.CheckedChanged += new EventHandler(this.Mode_Changed);
            this.rdoLineFooting.CheckedChanged += new EventHandler(this.Mode_Changed);
            // rdoPointFooting, rdoVentHole, rdoAnchorBolt and rdoText join the same Mode_Changed
            // path. rdoSlab and rdoBody are not bound to it; they are wired by Click further down.
            this.rdoPointFooting.CheckedChanged += new EventHandler(this.Mode_Changed);
            this.rdoVentHole.CheckedChanged += new EventHandler(this.Mode_Changed);
            this.rdoAnchorBolt.CheckedChanged += new EventHandler(this.Mode_Changed);
            this.rdoText.CheckedChanged += new EventHandler(this.Mode_Changed);
            // Layer menu items always report through Click. The check boxes are mixed: chkGrid,
            // chkAnchorBolt and chkText use Click, while the rest use CheckedChanged. A CheckBox
            // with AutoCheck flips Checked before raising Click, so both paths see the new state.
            // However, setting Checked from code raises only CheckedChanged, so for the
            // Click-bound boxes that change does not call LayerStatus_Changed.
            this.mnuShowGrid.Click += new EventHandler(this.LayerStatus_Changed);
            this.chkGrid.Click += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowBaseLine.Click += new EventHandler(this.LayerStatus_Changed);
            // Because chkBaseLine is bound through CheckedChanged, any code that sets
            // chkBaseLine.Checked, including code running inside LayerStatus_Changed, calls
            // LayerStatus_Changed again before that assignment returns.
            this.chkBaseLine.CheckedChanged += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowSubLine.Click += new EventHandler(this.LayerStatus_Changed);
            this.chkSubLine.CheckedChanged += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowOutline.Click += new EventHandler(this.LayerStatus_Changed);
            this.chkOutline.CheckedChanged += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowLocation.Click += new EventHandler(this.LayerStatus_Changed);
            this.chkLocation.CheckedChanged += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowLineFooting.Click += new EventHandler(this.LayerStatus_Changed);
            this.chkLineFooting.CheckedChanged += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowPointFooting.Click += new EventHandler(this.LayerStatus_Changed);
            this.chkPointFooting.CheckedChanged += new EventHandler(this.LayerStatus_Changed);
            // Both slab menu items and chkSlab feed the same handler, so LayerStatus_Changed sees
            // three possible senders for one slab check box.
            this.mnuShowSlabArea.Click += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowSlabBlock.Click += new EventHandler(this.LayerStatus_Changed);
            this.chkSlab.CheckedChanged += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowVentHole.Click += new EventHandler(this.LayerStatus_Changed);
            this.chkVentHole.CheckedChanged += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowAnchorBolt.Click += new EventHandler(this.LayerStatus_Changed);
            // chkAnchorBolt is bound by Click, unlike its neighbours, so programmatic changes to
            // its Checked value stay silent.
            this.chkAnchorBolt.Click += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowBody.Click += new EventHandler(this.LayerStatus_Changed);
            this.chkBody.CheckedChanged += new EventHandler(this.LayerStatus_Changed);
            this.mnuShowText.Click += new EventHandler(this.LayerStatus_Changed);
            // chkText is likewise bound by Click. Its menu twin mnuShowText also uses Click, so
            // every text-layer toggle here comes only from a direct click or from PerformClick.
            this.chkText.Click += new EventHandler(this.LayerStatus_Changed);
            // chkCode has its own handler and reacts to CheckedChanged, so it fires on both user
            // and programmatic changes to Checked.
            this.chkCode.CheckedChanged += new EventHandler(this.chkCode_CheckedChanged);
            // Each edit button has a dedicated Click handler, so none of them needs to inspect
            // sender to know which operation was requested.
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnMove.Click += new EventHandler(this.btnMove_Click);
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // rdoSlab and rdoBody use Click instead of CheckedChanged. A RadioButton raises Click
            // on every click, even when it is already checked, and with AutoCheck it becomes
            // checked before the handler runs. Clicking an already selected slab button therefore
            // still calls rdoSlab_Click, while Mode_Changed would not fire in that case.
            this.rdoSlab.Click += new EventHandler(this.rdoSlab_Click);
            this.rdoBody.Click += new EventHandler(this.rdoBody_Click);
            // The slab context items each map to a separate handler. The block-rectangle and
            // block-polygon items are bound to ctmSlabRectangle_Click and ctmSlabPolygon_Click
            // respectively.
            this.ctmSlabArea.Click += new EventHandler(this.ctmSlabArea_Click);
            this.ctmSlabBlockRectangle.Click += new EventHandler(this.ctmSlabRectangle_Click);
            this.ctmSlabBlockPolygon.Click += new EventHandler(this.ctmSlabPolygon_Click);
            // ctmColumn, ctmWall and ctmFloorLoad each reach a handler of their own; no
            // sender-based branching is shared among them.
            this.ctmColumn.Click += new EventHandler(this.ctmColumn_Click);
            this.ctmWall.Click += new EventHandler(this.ctmWall_Click);
            this.ctmFloorLoad.Click += new EventHandler(this.ctmFloorLoad_Click);
            // ctmStartAndEnd, ctmStartAndLength and ctmPolygon each have a separate handler, so
            // each choice is distinguished by which method runs rather than by inspecting sender.
            this.ctmStartAndEnd.Click += new EventHandler(this.ctmStartAndEnd_Click);
            this.ctmStartAndLength.Click += new EventHandler(this.ctmStartAndLength_Click);
            this.ctmPolygon.Click += new EventHandler(this.ctmPolygon_Click);
            // The four ctm move and copy items each have a distinct handler; none of them shares a
            // method with the mnu move or copy commands bound below.
            this.ctmPMove.Click += new EventHandler(this.ctmPMove_Click);
            this.ctmNMove.Click += new EventHandler(this.ctmNMove_Click);
            this.ctmPCopy.Click += new EventHandler(this.ctmPCopy_Click);
            this.ctmNCopy.Click += new EventHandler(this.ctmNCopy_Click);
            // A menu item and its toolbar twin share one Click handler, so both paths run
            // identical code. Changing behaviour inside mnuNew_Click, for example, changes both
            // the menu command and the toolbar command.
            this.mnuNew.Click += new EventHandler(this.mnuNew_Click);
            this.tbtNew.Click += new EventHandler(this.mnuNew_Click);
            this.mnuOpen.Click += new EventHandler(this.mnuOpen_Click);
            this.tbtOpen.Click += new EventHandler(this.mnuOpen_Click);
            // Each import menu item has its own handler. mnuImportSS7 and mnuImportFkit are bound
            // for Click only, with no hover handlers in this method.
            this.mnuImportBody.Click += new EventHandler(this.mnuImportBody_Click);
            this.mnuImportCsv.Click += new EventHandler(this.mnuImportCsv_Click);
            this.mnuImportKizukuri.Click += new EventHandler(this.mnuImportKizukuri_Click);
            this.mnuImportKizukuri2x4.Click += new EventHandler(this.mnuImportKizukuri2x4_Click);
            this.mnuImportSS7.Click += new EventHandler(this.mnuImportSS7_Click);
            this.mnuImportFkit.Click += new EventHandler(this.mnuImportFkit_Click);
            this.mnuSave.Click += new EventHandler(this.mnuSave_Click);
            this.tbtSave.Click += new EventHandler(this.mnuSave_Click);
            this.mnuOverWrite.Click += new EventHandler(this.mnuOverWrite_Click);
            this.tbtOverWrite.Click += new EventHandler(this.mnuOverWrite_Click);
            // Print and project info follow the shared-handler pairing; tbtPrint and tbtInfo carry
            // no separate logic.
            this.mnuPrint.Click += new EventHandler(this.mnuPrint_Click);
            this.tbtPrint.Click += new EventHandler(this.mnuPrint_Click);
            this.mnuInfo.Click += new EventHandler(this.mnuInfo_Click);
            this.tbtInfo.Click += new EventHandler(this.mnuInfo_Click);
            this.mnuLoad.Click += new EventHandler(this.mnuLoad_Click);
            this.tbtLoad.Click += new EventHandler(this.mnuLoad_Click);
            this.mnuLicenseKey.Click += new EventHandler(this.mnuLicenseKey_Click);
            this.mnuConfig.Click += new EventHandler(this.mnuConfig_Click);
            this.mnuParameter.Click += new EventHandler(this.mnuParameter_Click);
            // The three recent-file items share mnuRecentFile_Click, so the handler must use
            // sender to find which entry was chosen. A fourth entry would need its own line here
            // before it could respond to clicks.
            this.mnuRecentFile0.Click += new EventHandler(this.mnuRecentFile_Click);
            this.mnuRecentFile1.Click += new EventHandler(this.mnuRecentFile_Click);
            this.mnuRecentFile2.Click += new EventHandler(this.mnuRecentFile_Click);
            this.mnuQuit.Click += new EventHandler(this.mnuQuit_Click);
            // The menu item and the link label for showing all layers call the same handler, and
            // likewise for hiding. Any cast of sender inside these handlers has to accept both
            // kinds of object.
            this.mnuShowAll.Click += new EventHandler(this.mnuShowAll_Click);
            this.lnkCheckOn.Click += new EventHandler(this.mnuShowAll_Click);
            this.mnuHideAll.Click += new EventHandler(this.mnuHideAll_Click);
            this.lnkCheckOff.Click += new EventHandler(this.mnuHideAll_Click);
            // ctmShowNL and ctmShowNS share ctmShowAxForce_Click, so that handler separates them
            // by sender. ctmShowCode and ctmHideCode each have their own handler.
            this.ctmShowCode.Click += new EventHandler(this.ctmShowCode_Click);
            this.ctmShowNL.Click += new EventHandler(this.ctmShowAxForce_Click);
            this.ctmShowNS.Click += new EventHandler(this.ctmShowAxForce_Click);
            this.ctmHideCode.Click += new EventHandler(this.ctmHideCode_Click);
            this.mnuGenerateBaseLines.Click += new EventHandler(this.mnuGenerateBaseLines_Click);
            // The area and multi-selection operations bind only to leaf items. Each mnu leaf and
            // its tmn twin share one handler, while their tdb parents stay unbound for Click.
            this.mnuAreaMove.Click += new EventHandler(this.mnuAreaMove_Click);
            this.tmnAreaMove.Click += new EventHandler(this.mnuAreaMove_Click);
            this.mnuAreaCopy.Click += new EventHandler(this.mnuAreaCopy_Click);
            this.tmnAreaCopy.Click += new EventHandler(this.mnuAreaCopy_Click);
            this.mnuAreaDelete.Click += new EventHandler(this.mnuAreaDelete_Click);
            this.tmnAreaDelete.Click += new EventHandler(this.mnuAreaDelete_Click);
            this.mnuMultiMove.Click += new EventHandler(this.mnuMultiMove_Click);
            this.tmnMultiMove.Click += new EventHandler(this.mnuMultiMove_Click);
            this.mnuMultiCopy.Click += new EventHandler(this.mnuMultiCopy_Click);
            this.tmnMultiCopy.Click += new EventHandler(this.mnuMultiCopy_Click);
            this.mnuMultiDelete.Click += new EventHandler(this.mnuMultiDelete_Click);
            this.tmnMultiDelete.Click += new EventHandler(this.mnuMultiDelete_Click);
            this.mnuStretch.Click += new EventHandler(this.mnuStretch_Click);
            this.tbtStretch.Click += new EventHandler(this.mnuStretch_Click);
            // Undo and redo commands are triggered here. dp also reports changes to its undo and
            // redo stacks through the two events bound near the end of this method.
            this.mnuUndo.Click += new EventHandler(this.mnuUndo_Click);
            this.tbtUndo.Click += new EventHandler(this.mnuUndo_Click);
            this.mnuRedo.Click += new EventHandler(this.mnuRedo_Click);
            this.tbtRedo.Click += new EventHandler(this.mnuRedo_Click);
            // mnuCalc_Click is bound to the parents mnuCalc and tdbCalc themselves, separately
            // from the child-item handlers that follow, so clicking the parent and picking a child
            // item call different methods.
            this.mnuCalc.Click += new EventHandler(this.mnuCalc_Click);
            this.tdbCalc.Click += new EventHandler(this.mnuCalc_Click);
            this.mnuCalcFooting.Click += new EventHandler(this.mnuCalcFooting_Click);
            this.tmnCalcFooting.Click += new EventHandler(this.mnuCalcFooting_Click);
            this.mnuOutputResult.Click += new EventHandler(this.mnuOutputResult_Click);
            this.tmnOutputResult.Click += new EventHandler(this.mnuOutputResult_Click);
            this.mnuDesignLoad.Click += new EventHandler(this.mnuDesignLoad_Click);
            this.tmnDesignLoad.Click += new EventHandler(this.mnuDesignLoad_Click);
            this.mnuStress.Click += new EventHandler(this.mnuStress_Click);
            this.tmnStress.Click += new EventHandler(this.mnuStress_Click);
            this.mnuDrawing.Click += new EventHandler(this.mnuDrawing_Click);
            this.tbtDrawing.Click += new EventHandler(this.mnuDrawing_Click);
            this.mnuList.Click += new EventHandler(this.mnuList_Click);
            this.tbtList.Click += new EventHandler(this.mnuList_Click);
            this.mnuEstimate.Click += new EventHandler(this.mnuEstimate_Click);
            this.tbtEstimate.Click += new EventHandler(this.mnuEstimate_Click);
            // mnuLoadList gets a Click handler but no hover handlers in this method. mnu3D and
            // tbt3D share mnu3D_Click.
            this.mnuInitializeFooting.Click += new EventHandler(this.mnuInitializeFooting_Click);
            this.mnuLoadList.Click += new EventHandler(this.mnuLoadList_Click);
            this.mnu3D.Click += new EventHandler(this.mnu3D_Click);
            this.tbt3D.Click += new EventHandler(this.mnu3D_Click);

            // Each measuring mode has its own start handler, shared between the mnu item and its
            // tmn twin. The end of a measurement comes back through dp.FinishMeasuring below.
            this.mnuDistanceFromLtoL.Click += new EventHandler(this.mnuDistanceFromLtoL_Click);
            this.tmnDistanceFromLtoL.Click += new EventHandler(this.mnuDistanceFromLtoL_Click);
            this.mnuDistanceFromPtoP.Click += new EventHandler(this.mnuDistanceFromPtoP_Click);
            this.tmnDistanceFromPtoP.Click += new EventHandler(this.mnuDistanceFromPtoP_Click);
            this.mnuArea.Click += new EventHandler(this.mnuArea_Click);
            this.tmnArea.Click += new EventHandler(this.mnuArea_Click);
            this.mnuAngle.Click += new EventHandler(this.mnuAngle_Click);
            this.tmnAngle.Click += new EventHandler(this.mnuAngle_Click);
            // Area zoom and display-all share handlers between menu and toolbar, while mnuZoom and
            // tdbZoom remain hover-only parents.
            this.mnuAreaZoom.Click += new EventHandler(this.mnuAreaZoom_Click);
            this.tmnAreaZoom.Click += new EventHandler(this.mnuAreaZoom_Click);
            this.mnuDisplayAll.Click += new EventHandler(this.mnuDisplayAll_Click);
            this.tmnDisplayAll.Click += new EventHandler(this.mnuDisplayAll_Click);
            // Help items each call a dedicated handler; none of them is shared with a toolbar
            // item.
            this.mnuManual.Click += new EventHandler(this.mnuManual_Click);
            this.mnuDocument.Click += new EventHandler(this.mnuDocument_Click);
            this.mnuTutorialVideo.Click += new EventHandler(this.mnuTutorialVideo_Click);
            this.mnuVersion.Click += new EventHandler(this.mnuVersion_Click);

            // dp's MouseMove and MouseUp use the standard MouseEventHandler signature, so their
            // handlers receive button, position and click count through MouseEventArgs.
            this.dp.MouseMove += new MouseEventHandler(this.dp_MouseMove);
            this.dp.MouseUp += new MouseEventHandler(this.dp_MouseUp);
            // The undo and redo stack notifications are plain EventHandler events, so their
            // handlers receive only sender and EventArgs and no stack contents.
            this.dp.UndoStackChanged += new EventHandler(this.dp_UndoStackChanged);
            this.dp.RedoStackChanged += new EventHandler(this.dp_RedoStackChanged);
            // Five dp events, namely BaseLineDrawn, PointDrawn, LineDrawn, RectangleDrawn and
            // PolygonDrawn, share the delegate type DrawingPanel.ObjectDrawnEventHandler. Each of
            // them is still bound to a different handler method.
            this.dp.BaseLineDrawn += new DrawingPanel.ObjectDrawnEventHandler(this.dp_BaseLineDrawn);
            // Six selection events share DrawingPanel.ObjectSelectedEventHandler: the baseline,
            // point, line, polygon and string events, plus the general ObjectSelected event bound
            // below. Each has its own dp_ handler.
            this.dp.BaseLineSelected += new DrawingPanel.ObjectSelectedEventHandler(this.dp_BaseLineSelected);
            this.dp.PointDrawn += new DrawingPanel.ObjectDrawnEventHandler(this.dp_PointDrawn);
            this.dp.PointSelected += new DrawingPanel.ObjectSelectedEventHandler(this.dp_PointSelected);
            // PointMoved and PointCopied use the ObjectMoved and ObjectCopied delegate types,
            // which the line events reuse below, so points and lines report moves and copies with
            // matching signatures.
            this.dp.PointMoved += new DrawingPanel.ObjectMovedEventHandler(this.dp_PointMoved);
            this.dp.PointCopied += new DrawingPanel.ObjectCopiedEventHandler(this.dp_PointCopied);
            this.dp.LineDrawn += new DrawingPanel.ObjectDrawnEventHandler(this.dp_LineDrawn);
            // LineStartPointed is the only event here that uses
            // DrawingPanel.VertexPointedEventHandler.
            this.dp.LineStartPointed += new DrawingPanel.VertexPointedEventHandler(this.dp_LineStartPointed);
            this.dp.LineSelected += new DrawingPanel.ObjectSelectedEventHandler(this.dp_LineSelected);
            this.dp.LineMoved += new DrawingPanel.ObjectMovedEventHandler(this.dp_LineMoved);
            this.dp.LineCopied += new DrawingPanel.ObjectCopiedEventHandler(this.dp_LineCopied);
            this.dp.RectangleDrawn += new DrawingPanel.ObjectDrawnEventHandler(this.dp_RectangleDrawn);
            this.dp.PolygonDrawn += new DrawingPanel.ObjectDrawnEventHandler(this.dp_PolygonDrawn);
            this.dp.PolygonSelected += new DrawingPanel.ObjectSelectedEventHandler(this.dp_PolygonSelected);
            // dp_StringSelected and dp_ObjectSelected have the same signature, so the compiler
            // would accept either method for either event. The binding on each line is therefore
            // the only thing that decides which handler runs.
            this.dp.StringSelected += new DrawingPanel.ObjectSelectedEventHandler(this.dp_StringSelected);
            this.dp.ObjectSelected += new DrawingPanel.ObjectSelectedEventHandler(this.dp_ObjectSelected);
            // dp_FinishMeasuring is the single handler for the FinishMeasuring event, whichever of
            // the four measuring modes started it.
            this.dp.FinishMeasuring += new DrawingPanel.FinishMeasuringEventHandler(this.dp_FinishMeasuring);
            // tm_Tick is bound with a plain EventHandler, so it receives no event data beyond
            // sender.
            this.tm.Tick += new EventHandler(this.tm_Tick);
            // pd_PrintPage receives System.Drawing.Printing.PrintPageEventArgs. That gives it a
            // Graphics to draw on and a HasMorePages flag, which the printing loop reads after
            // each call to decide whether another page follows.
            this.pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);
        }
    }
}
